/*
 * Carries the values that rule conditions are tested against: ContratAjustementPlus.GetMontant
 * passes it to each rule's EstApplicable, which hands it to each of that rule's conditions.
 */
namespace Pribenia.Telefi.Bo.PolPrix
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "", IsReference = true)]
    public class ContratAjustementPlusEvaluationContext
    {
        /// <summary>
        /// Numeric fields are nullable so a caller can leave out values it lacks; this class does
        /// no checking itself.
        /// </summary>
        [DataMember]
        public int? Duree { get; set; }

        [DataMember]
        public int? AgeBien { get; set; }

        [DataMember]
        public int? KilometrageCompteur { get; set; }

        [DataMember]
        public double? MontantApport { get; set; }

        [DataMember]
        public double? PourcentageApport { get; set; }

        [DataMember]
        public double? MontantPrixAchatTTC { get; set; }

        [DataMember]
        public double? MontantValeurPretee { get; set; }

        [DataMember]
        public string NiveauPrix { get; set; }

        [DataMember]
        public int? KilometrageAnnuel { get; set; }

        /// O pour oui
        /// N pour non
        [DataMember]
        public string UsagePro { get; set; }

        /// <summary>
        /// Energie, like NiveauPrix, is free text with no set of allowed values enforced here.
        /// </summary>
        [DataMember]
        public string Energie { get; set; }
    }
}
