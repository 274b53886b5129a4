/*
 * Minimal code and label pair, both virtual strings, serialized in the empty XML namespace.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class TaxeList
    {
        [DataMember]
        public virtual string Code
        {
            get;
            set;
        }

        [DataMember]
        public virtual string Libelle
        {
            get;
            set;
        }
    }
}
