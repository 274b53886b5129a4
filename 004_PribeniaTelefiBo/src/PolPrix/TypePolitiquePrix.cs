/*
 * Id-and-label record whose IdTypePolitiquePrix is the value EqualsExceptDatesCloture compares
 * between two policies.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    [System.Serializable]
    [DataContract(Namespace = "")]
    public class TypePolitiquePrix
    {
	    [DataMember]
        public virtual int IdTypePolitiquePrix { get; set; }

	    [DataMember]
        public virtual string Libelle { get; set; }
    }
}
