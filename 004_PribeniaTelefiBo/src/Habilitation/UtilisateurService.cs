using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Définit un objet de transfert de données utilisateur provenant du domaine Service.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class UtilisateurService
    {
        /// <summary>
        /// Obtient ou définit l'identifiant du service associé à l'utlisateur.
        /// </summary>
        [DataMember]
        public virtual int IdHabService { get; set; }

        /// <summary>
        /// Obtient ou définit l'utilisateur associé au service.
        /// </summary>
        [DataMember]
        public virtual Utilisateur UtilisateurTelefi { get; set; }

        /// <summary>
        ///  Obtient ou définit la date de création de la ligne en base.
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// Obtient ou définit la date de dernière modification de la ligne en base.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// Obtient ou définit le login de l'utilisateur ayant créé la ligne en base.
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// Obtient ou définit le login de l'utilisateur ayant modifié la ligne en base.
        /// </summary>
        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        /// Obtient ou définit le code du service attaché à l'utilsateur.
        /// </summary>
        [DataMember]
        public virtual string CodeService { get; set; }
    }
}
