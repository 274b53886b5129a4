using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class StatutMandat
    {

        /// <summary>
        /// The parameterless constructor serves deserialisation; the other one sets only the code.
        /// </summary>
        public StatutMandat()
        { 
        }

        public StatutMandat(string codeStatut)
        {
            this.CodeStatut = codeStatut;
        }

        [DataMember]
        public virtual string CodeStatut { get; set; }//Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual string CodeLangue { get; set; }//Ne NULL jamais MAJ 13/01/2011

        [DataMember]
        public virtual string Libelle { get; set; }//Ne NULL jamais MAJ 13/01/2011

    }
}
