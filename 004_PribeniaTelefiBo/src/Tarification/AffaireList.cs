/*
 * A flat, serializable row summarizing an affaire for list display. Dates, the tariff id and the
 * duration are nullable so that missing values stay distinct from zero.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class AffaireList
    {
        [DataMember]
        public bool DocumentContractuel { get; set; }

        [DataMember]
        public bool ImprimerFTetPaF { get; set; }

        [DataMember]
        public DateTime? DateCreationAdmin { get; set; }

        [DataMember]
        public long? IdTarification { get; set; }

        /// <summary>
        /// A char defaults to '\0' when no value is set.
        /// </summary>
        [DataMember]
        public char Type { get; set; }

        [DataMember]
        public string IdProposition { get; set; }

        [DataMember]
        public string Contractant { get; set; }

        [DataMember]
        public DateTime? DateTarification { get; set; }

        [DataMember]
        public int? DureeFinancement { get; set; }

        [DataMember]
        public string Bien { get; set; }

        [DataMember]
        public string Statut { get; set; }

        /// <summary>
        /// CodeStatut is a string here, whereas Affaire holds it as a long, so converting between
        /// the two types needs a conversion.
        /// </summary>
        [DataMember]
        public string CodeStatut { get; set; }
    }
}
