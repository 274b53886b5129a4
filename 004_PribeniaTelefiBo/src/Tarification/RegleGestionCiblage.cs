/*
 * Holds a targeting rule keyed by code: status, provenance, and optional day counts for transfer,
 * information and purge.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class RegleGestionCiblage
    {
        [DataMember]
	    public virtual string CodeRegleGestionCiblage { get; set; }

        [DataMember]
	    public virtual string CodeStatut { get; set; }

        [DataMember]
	    public virtual string CodeProvenance { get; set; }

        [DataMember]
	    public virtual int? NbJoursTransfert { get; set; }

        [DataMember]
	    public virtual int? NbJoursInformation { get; set; }

        [DataMember]
        public virtual int? NbJoursEpuration { get; set; }
    }
}
