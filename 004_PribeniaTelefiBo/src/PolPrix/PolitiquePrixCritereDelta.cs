namespace Pribenia.Telefi.Bo.PolPrix
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Association Politique de prix entre le type critere delta et le critere delta
    /// </summary>
    [DataContract(Namespace = "")]
    public class PolitiquePrixCritereDelta
    {
        /// <summary>
        /// Code 
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Politique prix 
        /// </summary>
        [DataMember]
        public virtual PolitiquePrix PolitiquePrix { get; set; }

        /// <summary>
        /// Critere Delta
        /// </summary>
        [DataMember]
        public virtual CritereDelta CritereDelta { get; set; }

        /// <summary>
        /// Delta
        /// </summary>
        [DataMember]
        public virtual double Delta { get; set; }

        /// <summary>
        /// Delta minimum
        /// </summary>
        [DataMember]
        public virtual double? DeltaMini { get; set; }
    }
}
