using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Entité Bien
    /// </summary>
    /// <remarks>
    /// Avec NH on autorise un accès publique en lecture seul via UnsafeProperty.<br/>
    /// Les mappages des propriétés DataMember sont en surcharge même si les constantes équivalent sont les mêmes.
    /// </remarks>
    [DataContract(Namespace = "", IsReference = true)]
    public class BienVehiculeMotorise : Bien
    {
        /// <summary>
        /// Retourne ou stocke la valeur de l'énergie du bien
        /// </summary>
        [DataMember]
        public virtual Energie Energie { get; set; }

        /// <summary>
        /// Retourne ou stocke la valeur de la carrosserie
        /// </summary>
        [DataMember]
        public virtual Carosserie Carosserie { get; set; }

        /// <summary>
        /// Retourne ou stocke la puissance fiscale
        /// </summary>
        [DataMember]
        public virtual int? PuissanceFiscale { get; set; }

        /// <summary>
        /// Retourne ou stocke le nombre de portes
        /// </summary>
        [DataMember]
        public virtual int? NbPortes { get; set; }

        /// <summary>
        /// Retourne ou stocke le kilométrage affiché au compteur
        /// </summary>
        [DataMember]
        public virtual int KilometrageCompteur { get; set; }

        /// <summary>
        /// Retourne ou stocke la cylindrée du véhicule
        /// </summary>
        [DataMember]
        public virtual int? Cylindree { get; set; }

        /// <summary>
        /// Retourne ou stocke la valeur du taux de CO²
        /// </summary>
        [DataMember]
        public virtual double? TxCO2 { get; set; }

        /// <summary>
        /// Retourne ou stocke la valeur du libellé de motorisation
        /// </summary>
        [DataMember]
        public virtual string LibelleMotorisation { get; set; }

        /// <summary>
        /// Retourne ou stocke la valeur de l'indicateur de garantie kilométrique
        /// </summary>
        [DataMember]
        public virtual bool KilometrageGarantie { get; set; }

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BienVehiculeMotorise()
        {
            // Same value as the int default. Because the property is non-nullable, 0 also stands
            // for an odometer reading that was never supplied, and it cannot be told apart from a
            // real zero. A derived constructor or a deserialized value replaces it.
            KilometrageCompteur = 0;
        }
        #endregion
    }
}
