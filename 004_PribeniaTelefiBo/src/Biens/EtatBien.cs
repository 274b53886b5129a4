/*
 * Subclasses CodeLibelle, adding no members beyond constructors that pass arguments to its base.
 */
namespace Pribenia.Telefi.Bo.Biens
{
    public class EtatBien : CodeLibelle
    {
        public EtatBien(string code, string libelle) : base(code, libelle)
        { }

        public EtatBien() { }
    }
}
