/*
 * Charge type built on CodeLibelle from a code and label, or empty.
 */
namespace Pribenia.Telefi.Bo.Tiers
{
    public class TypeCharge : CodeLibelle
    {
        public TypeCharge(string code, string libelle) : base(code, libelle)
        {
        }

        public TypeCharge()
        {
        }
    }
}
