using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// Note on a quotation; IsReference preserves the shared Tarif reference in the graph.
    /// </summary>
    [DataContract(IsReference= true, Namespace = "")]
    public class Note
    {
        public Note()
        { 
            
        }
        

        /// <summary>
        /// Builds a note known only by its identifier.
        /// </summary>
        public Note(int idNote)
        {
            this.IdNote = idNote;
        }

        [DataMember]
        public virtual DateTime DateCreation { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual NoteEmetteurType EmetteurType { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual int IdNote { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual string LibelleNote { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual string LoginCreation { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual string NomCreation { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual string NomAssistante { get; set; } //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual Tarif Tarification { get; set; }//Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual NoteType Type { get; set; }//Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual bool EstMailEnvoye { get; set; }
    }
}
