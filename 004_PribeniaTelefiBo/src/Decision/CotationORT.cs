/*
 * Serializable ORT rating details for a company: activity code, balance-sheet date, director
 * identity and key financial amounts.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class CotationORT
    {
        [DataMember]
        public string CodeApe { get; set; }

        /// <summary>
        /// Every date here is nullable, so an unknown date serializes as null rather than
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? DateClotureBilan { get; set; }

        [DataMember]
        public string NomDirigeant { get; set; }

        [DataMember]
        public string PrenomDirigeant { get; set; }

        [DataMember]
        public DateTime? DateNaissanceDirigeant { get; set; }

        /// <summary>
        /// The financial amounts are nullable doubles, so a missing value stays distinct from a
        /// reported zero.
        /// </summary>
        [DataMember]
        public double? MontantChiffreAffaire { get; set; }

        [DataMember]
        public string CodePrivilegeSS { get; set; }

        [DataMember]
        public string CodePrivilegeTP { get; set; }

        [DataMember]
        public DateTime? DateCreation { get; set; }

        [DataMember]
        public double? MontantCapitauxPropres { get; set; }

        [DataMember]
        public double? MontantResultatNet { get; set; }

    }
}
