/*
 * WDC rating comment with the user and time of its last update.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class CotationWDC
    {
        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// Not nullable, so an unset value serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateMaj { get; set; }

        [DataMember]
        public string UtilisateurMaj { get; set; }
    }
}
