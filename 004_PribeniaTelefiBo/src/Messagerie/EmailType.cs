using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Messagerie
{
    /// <summary>
    /// Modèle représentant un type d'email.
    /// </summary>
    [DataContract]
    public class EmailType
    {
        #region CHAMPS
        /// <summary>
        /// Code du type d'email pour l'authentification initialisation du mot de passe.
        /// </summary>
        public static readonly string CodeAuthentificationInitialisationMotDePasse = "AUTH_INIT_PASSWORD";

        /// <summary>
        /// Code du type d'email pour l'authentification réinitialisation du mot de passe.
        /// </summary>
        public static readonly string CodeAuthentificationReinitialisationMotDePasse = "AUTH_RESET_PASSWORD";
        #endregion

        #region PROPRIETE
        /// <summary>
        /// Obtient ou défini le code du type d'email.
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Obtient ou défini la description du type d'email.
        /// </summary>
        [DataMember]
        public virtual string Description { get; set; }

        /// <summary>
        /// Obtient ou défini l'adresse par défaut de l'expéditeur de l'email.
        /// </summary>
        [DataMember]
        public virtual string ExpediteurAdresse { get; set; }

        /// <summary>
        /// Obtient ou défini le nom de l'expéditeur de l'email.
        /// </summary>
        [DataMember]
        public virtual string ExpediteurNom { get; set; }

        /// <summary>
        /// Obtient ou défini l'objet par défaut du mail.
        /// </summary>
        [DataMember]
        public virtual string Objet { get; set; }
        #endregion
    }
}
