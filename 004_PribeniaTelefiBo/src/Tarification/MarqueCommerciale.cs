/*
 * Describes a commercial brand by code, with its display, letter and offer labels.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class MarqueCommerciale
    {
        [DataMember]
	    public virtual string Code { get; set; } 

        [DataMember]  
	    public virtual string Libelle { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
	    public virtual string LibelleCourrier { get; set; }

        [DataMember]
        public virtual string LibelleOffre { get; set; }
    }
}
