using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Prestation Information Complementaire
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    [System.Diagnostics.DebuggerDisplay("PrestationInformationComplementaire[CodePrestation='{CodePrestation}' / TrancheKilometriqueMin={TrancheKilometriqueMin} / TrancheKilometriqueMax={TrancheKilometriqueMax} / Segment={Segment} / CategorieMarque={CategorieMarque}")]

    public class PrestationInformationComplementaire
    {
        /// <summary>
        /// Code de la prestation
        /// </summary>
        [DataMember]
        public string CodePrestation { get; set; }

        /// <summary>
        /// La tranche kilometrique Minimum
        /// </summary>
        [DataMember]
        public int? TrancheKilometriqueMin { get; set; }

        /// <summary>
        /// La tranche kilometrique Maximum
        /// </summary>
        [DataMember]
        public int? TrancheKilometriqueMax { get; set; }

        /// <summary>
        /// Code du segement désigné
        /// </summary>
        [DataMember]
        public string Segment { get; set; }

        /// <summary>
        /// La categorie marque
        /// </summary>
        [DataMember]
        public string CategorieMarque { get; set; }

    }
}
