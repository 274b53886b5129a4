/*
 * Subclasses CodeLibelle without adding members; both constructors only forward to the matching
 * base constructor.
 */
namespace Pribenia.Telefi.Bo.Biens
{
    public class TypeUsageBien : CodeLibelle
    {
        public TypeUsageBien(string code, string libelle)
            : base(code, libelle)
        {
        }
        public TypeUsageBien()
            : base()
        {
        }
    }
}
