using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// One status change on a quotation, with author and date.
    /// </summary>
    [DataContract(Namespace = "")]
    public class StatutHisto
    {
        [DataMember]
	    public virtual int Id { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
	    public virtual string CodeStatut { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
	    public virtual string LoginCreation { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
	    public virtual string NomCreation { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
	    public virtual DateTime DateCreation { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual long IdTarification { get; set; } //Ne NULL jamais MAJ 13/01/2011

    }
}
