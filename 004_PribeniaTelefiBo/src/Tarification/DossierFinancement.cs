/*
 * Wraps a single Tarif, which the constructor creates empty so that Tarification starts non-null.
 * Print delegates to Tarif.Print and returns that text. The class is not a DataContract, unlike
 * its neighbours.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Classe dediée à l'identification du tarif
    /// </summary>
    public class DossierFinancement
    {
        public Tarif Tarification { get; set; }

        public DossierFinancement()
        {
            this.Tarification = new Tarif();
        }

        public string Print()
        {
            // The builder receives at most one Append, so the result is either the tariff's text
            // or an empty string.
            StringBuilder sbAfficheDossierFinancement = new StringBuilder();
            // The constructor sets Tarification, but the public setter can replace it with null.
            // In that case Print returns "" instead of throwing.
            if (this.Tarification != null)
            {
                sbAfficheDossierFinancement.Append(this.Tarification.Print());
            }

            return sbAfficheDossierFinancement.ToString();
        }
    }
}
