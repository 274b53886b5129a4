/*
 * A CodeLibelle that adds a settable, overridable Libelle property.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    public class OrigineApport : CodeLibelle
    {
        public virtual string Libelle
        {
            get;
            set;
        }
    }
}
