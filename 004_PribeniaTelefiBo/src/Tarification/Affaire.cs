/*
 * A serializable affaire record holding its proposal and affaire identifiers, creation and update
 * timestamps with their logins, a numeric status code with its label, party codes, and its tariff,
 * both as the IdTarif number and as an embedded Tarif object.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Affaire
    {
        [DataMember]
        public string IdProposition { get; set; }

        [DataMember]
        public string NoAffaire { get; set; }

        /// <summary>
        /// DateTime is not nullable, so an unset date serializes as DateTime.MinValue rather than
        /// being absent.
        /// </summary>
        [DataMember]
        public DateTime DateCreation { get; set; }

        [DataMember]
        public DateTime DateMaj { get; set; }

        [DataMember]
        public string CodeLoginCreate { get; set; }

        [DataMember]
        public long CodeStatut { get; set; }

        [DataMember]
        public string Libellestatut { get; set; }

        [DataMember]
        public string CodeLoginModif { get; set; }

        [DataMember]
        public long IdTarif { get; set; }

        [DataMember]
        public string FlgScri { get; set; }

        [DataMember]
        public string CodeFournisseur { get; set; }

        [DataMember]
        public string CodeRacheteur { get; set; }

        [DataMember]
        public string CodeRepreneur { get; set; }

        /// <summary>
        /// Tarif travels as a nested object next to IdTarif, and nothing in this class keeps the
        /// two consistent.
        /// </summary>
        [DataMember]
        public Tarif Tarif { get; set; }
    }
}
