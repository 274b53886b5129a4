/*
 * Holds a serializable error record with a code, a numeric type, a label, a comment and a language
 * code, written in the empty XML namespace. Each constructor fills only part of the record.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Application
{
    [DataContract(Namespace = "")]
    public class Erreur
    {
        [DataMemberAttribute]
        public virtual string CodeErreur { get; set; }

        [DataMemberAttribute]
        public virtual int CodeTypeErreur { get; set; }

        [DataMemberAttribute]
        public virtual string Libelle { get; set; }

        [DataMemberAttribute]
        public virtual string Commentaire { get; set; }


        public Erreur()
        {
        }

        [DataMemberAttribute]
        public virtual string CodeLangue { get; set; }


        public Erreur(string tCodeErreur)
        {
            CodeErreur = tCodeErreur;
        }

        /// <summary>
        /// Leaves CodeErreur null, while the string-only constructor leaves CodeTypeErreur at 0.
        /// </summary>
        public Erreur(int codeType, string libelle)
        {
            this.CodeTypeErreur = codeType;
            this.Libelle = libelle;
        }
    }
}
