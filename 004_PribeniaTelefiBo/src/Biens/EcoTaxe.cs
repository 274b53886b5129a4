using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Entité mapping EcoTax
    /// </summary>
    [DataContract(Namespace = "")]
    public class EcoTaxe
    {
        /// <summary>
        /// Identifiant du tarif argus
        /// </summary>
        [DataMember]
        public virtual int IdArgus { get; set; }

        /// <summary>
        /// Type de véhicule dans EKIP
        /// </summary>
        [DataMember]
        public virtual string CodeTypeEkip { get; set; }

        /// <summary>
        /// Type de véhicule dans PRIBENIA
        /// </summary>
        [DataMember]
        public virtual string CodeTypePribenia { get; set; }

        /// <summary>
        /// Montant de l'ecotax
        /// </summary>
        [DataMember]
        public virtual double Montant { get; set; }

        /// <summary>
        /// Code de la prestation du véhicule
        /// </summary>
        [DataMember]
        public virtual string CodePrestation { get; set; }

        /// <summary>
        /// Date de début de validité
        /// </summary>
        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Puissance fiscale du véhicule
        /// </summary>
        [DataMember]
        public virtual int PuissanceFiscale { get; set; }

        /// <summary>
        /// Taux de CO² minimum du véhicule
        /// </summary>
        [DataMember]
        public virtual double TauxCO2Min { get; set; }

        /// <summary>
        /// TauxCO² maximum du véhicule
        /// </summary>
        [DataMember]
        public virtual double? TauxCO2Max { get; set; }

        /// <summary>
        /// Ancienneté du véhicule en année
        /// </summary>
        [DataMember]
        public virtual int? NbrAnneeAncienneteVehicule { get; set; }

        /// <summary>
        /// Type du véhicule
        /// </summary>
        [DataMember]
        public virtual string TypeVehicule { get; set; }

        /// <summary>
        /// Type de carburant
        /// </summary>
        [DataMember]
        public virtual string Energie { get; set; }
    }
}
