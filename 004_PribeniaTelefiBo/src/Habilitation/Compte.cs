using System;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Classe représentant un compte. 
    /// </summary>
    public class Compte
    {
        #region PROPERTIES
        /// <summary>
        ///  Obtient ou défini la valeur indiquant si le compte est un compte externe
        /// </summary>
        public bool Externe { get; set; }

        /// <summary>
        ///  Obtient ou défini l'identifiant de l'utilisateur
        /// </summary>
        public int IdUtilisateur { get; set; }

        /// <summary>
        ///  Obtient ou défini le login du compte
        /// </summary>
        public string Login { get; set; }

        /// <summary>
        ///  Obtient ou défini le nom de l'utilisateur
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        ///  Obtient ou défini le prénom de l'utilisateur
        /// </summary>
        public string Prenom { get; set; }

        /// <summary>
        ///  Obtient ou défini l'adresse mail de l'utilisateur
        /// </summary>
        public string Mail { get; set; }

        /// <summary>
        ///  Obtient ou défini la valeur indiquant si le compte est bloqué 
        /// </summary>
        public bool IsBloque { get; set; }

        /// <summary>
        ///  Obtient ou défini la dernière date de connexion de l'utilisateur 
        /// </summary>
        public DateTime DateDerniereConnexion { get; set; }

        /// <summary>
        ///  Obtient ou défini la date du mot de passe
        /// </summary>
        public DateTime DateMotDePasse { get; set; }

        /// <summary>
        ///  Obtient ou défini la question pour la récupération du mot de passe
        /// </summary>
        public string Question { get; set; }

        /// <summary>
        ///  Obtient ou défini le nombre de tentatives en échec
        /// </summary>
        public int NbTentativeEnEchec { get; set; }

        /// <summary>
        ///  Obtient ou défini la valeur indiquant si c'est la premiere connexion
        /// </summary>
        public bool IsPremiereConnexion { get; set; }

        /// <summary>
        ///  Obtient ou défini la date de début de validité
        /// </summary>
        public DateTime DateDebutValidite { get; set; }

        /// <summary>
        ///  Obtient ou défini la date de fin de validité
        /// </summary>
        public DateTime? DateFinValidite { get; set; }

        /// <summary>
        ///  Obtient ou défini la date de création de l'utilisateur
        /// </summary>
        public DateTime DateCreation { get; set; }

        /// <summary>
        ///  Obtient ou défini la date de modification
        /// </summary>
        public DateTime? DateModification { get; set; }

        /// <summary>
        ///  Obtient ou défini le login de création
        /// </summary>
        public string CodeLoginCreation { get; set; }

        /// <summary>
        ///  Obtient ou défini le login de modification
        /// </summary>
        public string CodeLoginModification { get; set; }
        #endregion
    }
}
