namespace Pribenia.Telefi.Bo.PolPrix
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe représentant une association entre une PrestationObligatoire et un TypeRoleTiers
    /// </summary>
    [DataContract(Namespace = "")]
    public class PrestationObligatoireRole
    {
        /// <summary>
        /// Code de la PrestationObligatoire
        /// </summary>
        [DataMember]
        public virtual string CodePrestationCommerciale { get; set; }

        /// <summary>
        /// TypeRoleTiers
        /// </summary>
        [DataMember]
        public virtual ETypeRoleTiers TypeRoleTiers { get; set; }
    }
}
