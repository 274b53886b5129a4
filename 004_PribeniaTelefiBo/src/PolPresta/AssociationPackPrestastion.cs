/*
 * Serializable pair linking a CodePack to a CodePrestationCommerciale, with both strings exposed
 * as data members.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    [DataContract(Namespace = "")]
    public class AssociationPackPrestastion
    {
	    [DataMember]
        public virtual string CodePack { get; set; }

	    [DataMember]
        public virtual string CodePrestationCommerciale { get; set; }

    }
}
