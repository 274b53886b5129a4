using System;
using System.Runtime.Serialization;
using log4net;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Revenus du tiers
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class Revenus
    {
        /// <summary>
        /// Identifiant antériorité mis à jours à chaque création/modification d'un block de revenus
        /// </summary>
        [DataMember]
        public virtual int IdRevenus { get; set; }

        /// <summary>
        /// Code la devise des revenus
        /// </summary>
        [DataMember]
        public virtual string CodeDevise { get; set; }

        /// <summary>
        /// Montant du revenus annuel
        /// </summary>
        [DataMember]
        public virtual double MontantRevenuAnnuel { get; set; }

        /// <summary>
        /// Montant du revenus mensuel
        /// </summary>
        [DataMember]
        public virtual double? MontantRevenuMensuel { get; set; }

        /// <summary>
        /// Nombre de mois pour lequel le revenu mensuel est calculé.
        /// </summary>
        [DataMember]
        public virtual int? NbMoisRevenuMensuel { get; set; }

        /// <summary>
        /// Code du type de revenus = TVCRQ - Type de valeur CRQ
        /// </summary>
        [DataMember]
        public virtual string CodeTypeRevenu { get; set; }

        /// <summary>
        /// Date de saisie
        /// </summary>
        [DataMember]
        public virtual DateTime DateSaisie { get; set; }

        /// <summary>
        /// (Navigation)) Tiers associé aux revenus
        /// </summary>
        [DataMember]
        public virtual TiersBase Tiers { get; set; }
    }
}
