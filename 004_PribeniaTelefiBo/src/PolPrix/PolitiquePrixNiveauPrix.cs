using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Classe métier PolitiquePrixNiveauPrix
    /// </summary>
    public class PolitiquePrixNiveauPrix
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Politique de prix
        /// </summary>
        [DataMember]
        public virtual PolitiquePrix PolitiquePrix { get; set; }

        /// <summary>
        /// Niveau Prix
        /// </summary>
        [DataMember]
        public virtual NiveauPrix NiveauPrix { get; set; }

        /// <summary>
        /// Cylindree Min
        /// </summary>
        [DataMember]
        public virtual int? CylindreeMin { get; set; }

        /// <summary>
        /// Cylindree Max
        /// </summary>
        [DataMember]
        public virtual int? CylindreeMax { get; set; }
    }
}
