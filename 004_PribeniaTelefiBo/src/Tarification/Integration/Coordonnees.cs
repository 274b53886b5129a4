/*
 * Holds a postal address and contact details as a data contract: street number and line,
 * complement, country, postal and INSEE codes, city, fiscal-residence country, housing situation
 * and entry date, two phone numbers and an email. Every field is a free string except
 * DateEntreeLogement, so no format, length or country-specific rule is applied here.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class Coordonnees
    {
        [DataMember]
        public string NumeroVoie
        {
            get;
            set;
        }

        [DataMember]
        public string Adresse
        {
            get;
            set;
        }

        [DataMember]
        public string ComplementAdresse
        {
            get;
            set;
        }

        [DataMember]
        public string CodePays
        {
            get;
            set;
        }

        [DataMember]
        public string CodePostal
        {
            get;
            set;
        }

        /// <summary>
        /// Independent of CodePays and of Tiers.CodePaysResidenceFiscale; nothing ties these
        /// country codes together.
        /// </summary>
        [DataMember]
        public string CodePaysResidenceFiscale
        {
            get;
            set;
        }

        [DataMember]
        public string CodeInsee
        {
            get;
            set;
        }

        [DataMember]
        public string Ville
        {
            get;
            set;
        }

        [DataMember]
        public string CodeSituationImmobiliere
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateEntreeLogement
        {
            get;
            set;
        }

        [DataMember]
        public string Telephone1
        {
            get;
            set;
        }

        [DataMember]
        public string Telephone2
        {
            get;
            set;
        }

        [DataMember]
        public string Email
        {
            get;
            set;
        }
    }
}
