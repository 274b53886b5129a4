namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
    using System;

    /// <summary>
    /// Classe locale du référentiel <see cref="IBanque"/>.
    /// </summary>
    /// <remarks>
    /// Une classe locale remplace la classe de base de l'objet métier en injectant une somme de contrôle à 
    /// chaque type primitif valorisé afin de savoir s'il a été qualifié dans le futur. 
    /// </remarks>
    public class BanqueLocal : Infrastructure.RefObjects.RefObjectBase<String, String, IBanque>, IBanque
    {
        #region Champs

        /// <summary>
        /// Contient la valeur de la propriété <see cref="Adresse1"/>.
        /// </summary>
        private readonly String _adresse1;

        /// <summary>
        /// Contient la valeur de la propriété <see cref="Adresse2"/>.
        /// </summary>
        private readonly String _adresse2;

        /// <summary>
        /// Contient la valeur de la propriété <see cref="CodeGuichet"/>.
        /// </summary>
        private readonly String _codeGuichet;

        /// <summary>
        /// Contient la valeur de la propriété <see cref="CodePays"/>.
        /// </summary>
        private readonly String _codePays;

        /// <summary>
        /// Contient la valeur de la propriété <see cref="CodePostal"/>.
        /// </summary>
        private readonly String _codePostal;

        /// <summary>
        /// Contient la valeur de la propriété <see cref="Libelle"/>.
        /// </summary>
        private readonly String _libelle;

        /// <summary>
        /// Contient la valeur de la propriété <see cref="NumeroRue"/>.
        /// </summary>
        private readonly String _numeroRue;

        /// <summary>
        /// Contient la valeur de la propriété <see cref="Ville"/>.
        /// </summary>
        private readonly String _ville;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BanqueLocal"/> avec les valeurs spécifiées.
        /// </summary>
        /// <param name="code">Code métier.</param>
        /// <param name="value">Valeur interne.</param>
        /// <param name="stringCode">Code de chaîne.</param>
        /// <param name="order">Ordre dans la liste déroulante.</param>
        /// <param name="active">Indique si l'élément est actif.</param>
        /// <param name="codeBanque">Code de banque.</param>
        /// <param name="adresse1">Adresse.</param>
        /// <param name="adresse2">Complément d'adresse.</param>
        /// <param name="codeGuichet">Code de guichet.</param>
        /// <param name="codePays">Code pays.</param>
        /// <param name="codePostal">Code postal.</param>
        /// <param name="libelleGuichet">Libellé guichet.</param>
        /// <param name="numeroRue">Numero de rue.</param>
        /// <param name="ville">Ville.</param>
        public BanqueLocal(String code, String value, String stringCode, long order, bool active, 
            String codeBanque, String adresse1, String adresse2, String codeGuichet, String codePays, 
            String codePostal, String libelleGuichet, String numeroRue, String ville) 
            : base(code, value, stringCode, order, active)
        {
            // The constructor parameter libelleGuichet feeds the Libelle property; codeBanque is
            // accepted but not stored in a field here.
            _libelle = libelleGuichet;
            _adresse1 = adresse1;
            _adresse2 = adresse2;
            _codeGuichet = codeGuichet;
            _codePays = codePays;
            _codePostal = codePostal;
            _numeroRue = numeroRue;
            _ville = ville;
        }

        #endregion

        #region Implementations de IMetier

        /// <summary>
        /// Obtient l'adresse.
        /// </summary>
        public String Adresse1
        {
            get { return _adresse1; }
        }

        /// <summary>
        /// Obtient l'adresse complément.
        /// </summary>
        public String Adresse2
        {
            get { return _adresse2; }
        }

        /// <summary>
        /// Obtient le code de guichet.
        /// </summary>
        public String CodeGuichet
        {
            get { return _codeGuichet; }
        }

        /// <summary>
        /// Obtient le code pays.
        /// </summary>
        public String CodePays
        {
            get { return _codePays; }
        }

        /// <summary>
        /// Obtient le code postal.
        /// </summary>
        public String CodePostal
        {
            get { return _codePostal; }
        }

        /// <summary>
        /// Obtient le libellé du guichet.
        /// </summary>
        public String Libelle
        {
            get { return _libelle; }
        }

        /// <summary>
        /// Obtient le numéro de rue.
        /// </summary>
        public String NumeroRue
        {
            get { return _numeroRue; }
        }

        /// <summary>
        /// Obtient la ville.
        /// </summary>
        public String Ville
        {
            get { return _ville; }
        }

        #endregion
    }
}
