/*
 * Holds a serializable parameter row keyed by CodeParametre. Its value may sit in a text field, a
 * decimal amount or a nullable date, alongside creation and modification audit fields.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Application
{
    [DataContract(Namespace = "")]
    public class Parametre
    {

        public Parametre()
        {
        }

        [DataMemberAttribute]
        public virtual string CodeParametre { get; set; }
        [DataMemberAttribute]
        public virtual string Libelle { get; set; }
        [DataMemberAttribute]
        public virtual string ValeurTXT { get; set; }
        [DataMemberAttribute]
        public virtual decimal? ValeurMNT { get; set; }
        /// <summary>
        /// This date is not nullable, unlike DateModification, so a row never given a creation date
        /// carries DateTime.MinValue instead of null.
        /// </summary>
        [DataMemberAttribute]
        public virtual DateTime DateCreation { get; set; }
        [DataMemberAttribute]
        public virtual DateTime? DateModification { get; set; }
        [DataMemberAttribute]
        public virtual string UtilisateurCreation { get; set; }
        [DataMemberAttribute]
        public virtual string UtilisateurModification { get; set; }
        [DataMemberAttribute]
        public virtual DateTime? DateValeur { get; set; }


    }
}
