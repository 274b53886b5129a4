using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Application
{
    /// <summary>
    /// Table d'historique de l'épuration
    /// </summary>
    [DataContract(Namespace = "")]
    public class EpurationHisto
    {
        /// <summary>
        /// Clé technique de TELEFI
        /// </summary>
        [DataMemberAttribute]
        public virtual long IdTarification { get; set; }

        /// <summary>
        /// Identifiant geslocatif (clé métier)
        /// </summary>
        [DataMemberAttribute]
        public virtual string NoAffaire { get; set; }

        /// <summary>
        /// CodeRegleCiblage
        /// </summary>
        [DataMemberAttribute]
        public virtual string CodeRegleCiblage { get; set; }

        /// <summary>
        /// Statut de l'affaire (issu du GESLOCATIF)
        /// </summary>
        [DataMemberAttribute]
        public virtual string CodeStatut { get; set; }

        /// <summary>
        /// Date théorique d'exécution de l'épuration
        /// </summary>
        [DataMemberAttribute]
        public virtual DateTime? DatePrevueEpuration { get; set; }

        /// <summary>
        /// Date d'exécution de l'épuration
        /// </summary>
        [DataMemberAttribute]
        public virtual DateTime? DateEpuration { get; set; }
    }
}
