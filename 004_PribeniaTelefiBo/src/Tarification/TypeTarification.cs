/*
 * Code and label pair, both virtual strings, serialized in the empty XML namespace; unlike
 * TypeStructure it does not derive from CodeLibelle.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class TypeTarification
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
