using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Classe métier PolitiquePrixFraisDossier
    /// </summary>
    [DataContract(Namespace = "")]
    public class PolitiquePrixFraisDossier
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
        /// Produit financier
        /// </summary>
        [DataMember]
        public virtual ProduitFinancier ProduitFinancier { get; set; }

        /// <summary>
        /// Frais dossier
        /// </summary>
        [DataMember]
        public virtual FraisDossier FraisDossier { get; set; }

        /// <summary>
        /// Valeur pretee mini
        /// </summary>
        [DataMember]
        public double? VPMini { get; set; }

        /// <summary>
        /// Valeur pretee maxi
        /// </summary>
        [DataMember]
        public double? VPMaxi { get; set; }

        /// <summary>
        /// Duree de financement mini
        /// </summary>
        [DataMember]
        public virtual int? DureeMini { get; set; }

        /// <summary>
        /// Duree de financement maxi
        /// </summary>
        [DataMember]
        public virtual int? DureeMaxi { get; set; }
    }
}
