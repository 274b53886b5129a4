using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Les critères de recherche de l'ecotax
    /// </summary>
    [DataContract(Namespace = "", IsReference=true)]
    public class EcotaxeRechercheCritere
    {
        /// <summary>
        /// Emission de CO²
        /// </summary>
        [DataMember]
        public virtual double? EmissionCO2 { get; set; }

        /// <summary>
        /// Date d'immatriculation
        /// </summary>
        [DataMember]
        public virtual DateTime? DateImmatriculation { get; set; }

        /// <summary>
        /// Puissance des chevaux
        /// </summary>
        [DataMember]
        public virtual int? PuissanceChevauxFiscaux { get; set; }

        /// <summary>
        /// Le vehicule est il neuf
        /// </summary>
        [DataMember]
        public virtual bool? IsVehiculeNeuf { get; set; }

        /// <summary>
        /// Date du jour ou l'ecotaxe doit etre calculé
        /// </summary>
        [DataMember]
        public virtual DateTime? DateEcoTaxe { get; set; }

        /// <summary>
        /// Type de motorisation
        /// </summary>
        [DataMember]
        public virtual string Energie { get; set; }

        /// <summary>
        /// Est-ce un vehicule utilitaire
        /// </summary>
        [DataMember]
        public virtual bool? IsVul { get; set; }
    }
}
