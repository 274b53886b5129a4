/*
 * Revenue type built on CodeLibelle from a code and label, or empty.
 */
namespace Pribenia.Telefi.Bo.Tiers
{
    public class TypeRevenu : CodeLibelle
    {
        public TypeRevenu(string code, string libelle) : base(code, libelle)
        {
        }

        public TypeRevenu()
        {
        }
    }
}
