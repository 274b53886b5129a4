/*
 * Stores one recommendation result for a tarification: agency and dealer labels and codes, a web
 * code, origin, dates, creator, a failed-call flag and a supporting-documents relief code.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class Preconisation
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public long IdTarification { get; set; }

        [DataMember]
        public string IdentifiantSpot { get; set; }

        [DataMember]
        public string LibellePrecoAgence { get; set; }

        [DataMember]
        public string LibellePrecoConcession { get; set; }

        [DataMember]
        public string CodePrecoAgence { get; set; }

        /// <summary>
        /// Typed as a nullable double, unlike the string agency and dealer codes.
        /// </summary>
        [DataMember]
        public double? CodePrecoWeb { get; set; }

        [DataMember]
        public string CodePrecoConcession { get; set; }

        [DataMember]
        public string Origine { get; set; }

        [DataMember]
        public DateTime DateResultat { get; set; }

        [DataMember]
        public DateTime DateCreation { get; set; }

        [DataMember]
        public string CodeLoginCreation { get; set; }

        /// <summary>
        /// Marks that the recommendation call failed, so the label and code fields may be empty.
        /// </summary>
        [DataMember]
        public bool IsAppelPrecoEchec { get; set; }

        [DataMember]
        public string CodeAllegementJustificatifs { get; set; }
    }
}
