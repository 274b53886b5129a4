/*
 * A CodeLibelle with a settable mail label.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    public class ProduitFinancier : CodeLibelle
    {
        public virtual string LibelleMail
        {
            get;
            set;
        }
    }
}
