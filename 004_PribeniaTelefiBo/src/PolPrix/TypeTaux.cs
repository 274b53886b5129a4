/*
 * Data-contract record of an integer IdTypeTaux and its Libelle, serialized with an empty XML
 * namespace.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    [DataContract(Namespace = "")]
    public class TypeTaux
    {
	    [DataMember]
        public virtual int IdTypeTaux { get; set; }

	    [DataMember]
        public virtual string Libelle { get; set; }
    } 
    
}
