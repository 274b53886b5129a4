/*
 * A CodeLibelle adding a mail label and a combined code-and-label string.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    public class ProduitCommercial : CodeLibelle
    {
        public string CodeEtLibelle
        {
            get
            {
                // Left-aligns Code in seven characters: Code "AB", Libelle "Auto" gives "AB      -
                // Auto"; longer codes are not cut.
                return string.Format("{0,-7} - {1}", this.Code, this.Libelle);
            }
        }

        public virtual string LibelleMail
        {
            get;
            set;
        }
    }
}
