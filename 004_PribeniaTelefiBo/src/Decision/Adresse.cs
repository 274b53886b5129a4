/*
 * Carries one address as plain get/set properties with no logic: free-form lines, normalised
 * lines, postal code, town, distribution office, country code and validity data. Every value-type
 * property is nullable, so null can mean "not supplied" rather than a default such as false or
 * zero. Banque holds one of these as its Adresse.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Représente une adresse du référentiel spiderweb
    /// </summary>
    public class Adresse
    {
        [DataMember]
        public string Adresse1 { get; set; }

        [DataMember]
        public string Adresse2 { get; set; }

        [DataMember]
        public string AdresseNormaliseeLigne2 { get; set; }

        [DataMember]
        public string AdresseNormaliseeLigne3 { get; set; }

        [DataMember]
        public string AdresseNormaliseeLigne4 { get; set; }

        [DataMember]
        public string AdresseNormaliseeLigne5 { get; set; }

        [DataMember]
        public string AdresseNormaliseeLigne6 { get; set; }

        [DataMember]
        public string BureauDistributeur { get; set; }

        [DataMember]
        public string CodePays { get; set; }

        [DataMember]
        public string CodePostal { get; set; }

        [DataMember]
        public string Commune { get; set; }

        /// <summary>
        /// DateValiditeAdresse and IsValiditeAdresse are set independently, and nothing here keeps
        /// them consistent.
        /// </summary>
        [DataMember]
        public DateTime? DateValiditeAdresse { get; set; }

        [DataMember]
        public EtatAdresse? Etat { get; set; }

        [DataMember]
        public bool? IsValiditeAdresse { get; set; }

        [DataMember]
        public int? NumeroAdresse { get; set; }

        [DataMember]
        public string NumRue { get; set; }

        [DataMember]
        public TypeAdresse? Type { get; set; }
    }
}
