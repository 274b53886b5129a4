/*
 * Nullable counters, amounts, dates and reasons that describe past deals of a tiers in one role.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Borrowing history of one tiers in one role; TiersPRIBENIA holds one instance each for
    /// client, co-borrower and guarantor.
    /// </summary>
    [DataContract]
    public class DonneesAnteriorite
    {
        /// <summary>
        /// The dates are nullable, so a missing event stays null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? DateDernierRefus { get; set; }

        [DataMember]
        public DateTime? DateDernierSansSuite { get; set; }

        [DataMember]
        public DateTime? DatePremiereAffaire { get; set; }

        /// <summary>
        /// The amounts are nullable doubles, so a missing value stays distinct from a reported
        /// zero.
        /// </summary>
        [DataMember]
        public double? Encours { get; set; }

        [DataMember]
        public string LibQualification { get; set; }

        [DataMember]
        public double? MontantEtude { get; set; }

        /// <summary>
        /// Set independently of MotifRefus and MotifSansSuite, and nothing here derives it from
        /// them.
        /// </summary>
        [DataMember]
        public string MotifPlusGrave { get; set; }

        [DataMember]
        public string MotifRefus { get; set; }

        [DataMember]
        public string MotifSansSuite { get; set; }

        /// <summary>
        /// The counters are nullable and independent, and no code here checks that the per-outcome
        /// counts add up to NbAffEtudiees or NbTotalAffaires.
        /// </summary>
        [DataMember]
        public int? NbAffAcceptees { get; set; }

        [DataMember]
        public int? NbAffEtudiees { get; set; }

        [DataMember]
        public int? NbAffPAM { get; set; }

        [DataMember]
        public int? NbAffPayees { get; set; }

        [DataMember]
        public int? NbAffRefusees { get; set; }

        [DataMember]
        public int? NbAffSansSuite { get; set; }

        [DataMember]
        public int? NbImpayes { get; set; }

        [DataMember]
        public int? NbTotalAffaires { get; set; }

        /// <summary>
        /// Kept separately from NbTotalAffaires, and this class computes neither one from the
        /// other.
        /// </summary>
        [DataMember]
        public int? NbTotalAffairesHorsCTX { get; set; }

        [DataMember]
        public string Qualification { get; set; }

        [DataMember]
        public double? SoldeCreances { get; set; }

        [DataMember]
        public double? SoldeImpayes { get; set; }

        [DataMember]
        public double? TotalValeurPretee { get; set; }

        [DataMember]
        public double? MontantAccepte { get; set; }

    }
}
