namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

    /// <summary>
    /// Canal local.
    /// </summary>
    public class CanalLocal : RefObjectBase<string, string, ICanal>, ICanal
    {
        #region Attribut(s) Public(s) (= pas de protecteur)

        /// <summary>
        /// Indique si un code d'apporteur de TCA CGA par défaut est défini.
        /// </summary>
        public readonly bool _aApporteurTiersCGACodeParDefaut;

        #endregion

        #region Attribut(s) Prive(s)

        /// <summary>
        /// Code d'un apporteur de TCA CGA par défaut (si aucun d'identifier (extranet) ou de référent n'est associé ou si la contrepartie idClient n'est pas valide).
        /// </summary>
        private readonly string _apporteurTiersCGACodeParDefaut;

        /// <summary>
        /// Code de la campagne associé.
        /// </summary>
        private readonly string _campagneCode;

        /// <summary>
        /// Type de canal.
        /// </summary>
        private readonly ECanalType _canalType;

        /// <summary>
        /// Code du descriptif de campagne associé.
        /// </summary>
        private readonly string _descriptifCampagneCode;

        /// <summary>
        /// Code de l'origine associé.
        /// </summary>
        private readonly string _origineCode;

        /// <summary>
        /// Période de validité du canal.
        /// </summary>
        private readonly Range<System.DateTime> _periodeValiditeInternal;

        #endregion
        #region Constructeur(s) / Destructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="code">Code de l'objet.</param>
        /// <param name="value">Valeur de l'objet.</param>
        /// <param name="origineCode">Code de l'origine associé.</param>
        /// <param name="campagneCode">Code de la campagne associé.</param>
        /// <param name="descriptifCampagneCode">Code du descriptif de campagne associé.</param>
        /// <param name="apporteurTiersCGACodeParDefaut">Code de l'apporteur de TCA associé par défaut.</param>
        /// <param name="canalType">Type de canal.</param>
        /// <param name="dateDebutValidite">Date de début de validité du canal.</param>
        /// <param name="dateFinValidite">Date de fin de validité du canal.</param>
        /// <param name="order">Ordre de tri lors du chargement.</param>
        /// <param name="active">Flag d'activation de l'objet.</param>
        /// <param name="stringCode">Code de l'objet sous forme de chaîne de caractère.</param>
        public CanalLocal(
            string code,
            string value,
            string stringCode,
            long order,
            bool active,
            string origineCode,
            string campagneCode,
            string descriptifCampagneCode,
            string apporteurTiersCGACodeParDefaut,
            ECanalType canalType,
            System.DateTime dateDebutValidite,
            System.DateTime? dateFinValidite) : base(code, value, stringCode, order, active)
        {
            // All fields are readonly and set only here, so a channel never changes after loading;
            // a refresh builds new instances.
            this._origineCode = origineCode;
            this._campagneCode = campagneCode;
            this._descriptifCampagneCode = descriptifCampagneCode;
            this._apporteurTiersCGACodeParDefaut = apporteurTiersCGACodeParDefaut;
            // Computed once, so an empty introducer code counts the same as a null one. For
            // example, "" gives false and "X1" gives true.
            this._aApporteurTiersCGACodeParDefaut = !string.IsNullOrEmpty(apporteurTiersCGACodeParDefaut);
            this._canalType = canalType;
            // A null end date is passed through unchanged, so how an open-ended period is treated
            // depends on Range.
            this._periodeValiditeInternal = new Range<System.DateTime>(dateDebutValidite, dateFinValidite);
        }

        #endregion

        #region Propriété(s) Public(s)

        /// <summary>
        /// Indique si un code d'apporteur de TCA CGA par défaut est défini.
        /// </summary>
        public bool AApporteurTiersCGACodeParDefaut
        {
            // Callers should test this flag before reading ApporteurTiersCGACodeParDefaut, which
            // may be null or empty.
            get { return this._aApporteurTiersCGACodeParDefaut; }
        }

        /// <summary>
        /// Code d'un apporteur de TCA CGA par défaut (si aucun d'identifier (extranet) ou de référent n'est associé ou si la contrepartie idClient n'est pas valide).
        /// </summary>
        public string ApporteurTiersCGACodeParDefaut
        {
            get { return this._apporteurTiersCGACodeParDefaut; }
        }

        /// <summary>
        /// Code de la campagne associé.
        /// </summary>
        public string CampagneCode
        {
            get { return this._campagneCode; }
        }

        /// <summary>
        /// Code du descriptif de campagne associé.
        /// </summary>
        public string DescriptifCampagneCode
        {
            get { return this._descriptifCampagneCode; }
        }

        /// <summary>
        /// Libellé du canal.
        /// </summary>
        public string Libelle
        {
            // The container sorts channels by this label.
            get { return base.Text; }
        }

        /// <summary>
        /// Code de l'origine associé.
        /// </summary>
        public string OrigineCode
        {
            get { return this._origineCode; }
        }

        /// <summary>
        /// Type du canal.
        /// </summary>
        public ECanalType Type
        {
            get { return this._canalType; }
        }

        #endregion

        #region Méthode(s) Public(s)

        /// <summary>
        /// Fonction permettant d'indiquer si à la date spécifiée le canal est actif.
        /// </summary>
        /// <param name="date">Date qui sera testée pour évaluer le retour.</param>
        /// <returns>Si la date en paramètre est contenue dans la plage de validité du canal.</returns>
        public bool EstActifALaDate(System.DateTime date)
        {
            // Whether the bounds are inclusive is decided by Range.IsInRange, not here.
            return this._periodeValiditeInternal.IsInRange(date);
        }

        /// <summary>
        /// Indique si le canal correspond la campagne.
        /// </summary>
        /// <param name="campagne">Campagne.</param>
        /// <returns>Est-ce que le canal correspond à la campagne.</returns>
        public bool EstPourCampagne(ICampagne campagne)
        {
            // Si la contrepartie est nulle, false
            if (null == campagne)
            {
                // A null campaign never matches, even when this channel's campaign code is itself
                // null.
                return false;
            }

            return this.EstPourCampagne(campagne.Code);
        }

        /// <summary>
        /// Indique si le canal correspond la campagne.
        /// </summary>
        /// <param name="campagneCode">Code de la campagne à tester.</param>
        /// <returns>Est-ce que le canal correspond à la campagne.</returns>
        public bool EstPourCampagne(string campagneCode)
        {
            // The match ignores case, so "abc" matches "ABC". Two nulls compare equal, so a null
            // code matches a channel that has no campaign.
            return string.Equals(campagneCode, this.CampagneCode, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Indique si le canal correspond la campagne.
        /// </summary>
        /// <param name="descriptifCampagne">Descriptif de Campagne.</param>
        /// <returns>Est-ce que le canal correspond à la campagne.</returns>
        public bool EstPourDescriptifCampagne(IDescriptifCampagne descriptifCampagne)
        {
            // Si la contrepartie est nulle, false
            if (null == descriptifCampagne)
            {
                // A null descriptor never matches, even when this channel's descriptor code is
                // itself null.
                return false;
            }

            return this.EstPourDescriptifCampagne(descriptifCampagne.Code);
        }

        /// <summary>
        /// Indique si le canal correspond la campagne.
        /// </summary>
        /// <param name="descriptifCampagneCode">Code du descriptif de campagne à tester.</param>
        /// <returns>Est-ce que le canal correspond à la campagne.</returns>
        public bool EstPourDescriptifCampagne(string descriptifCampagneCode)
        {
            // The match ignores case, and a null code matches a channel whose descriptor code is
            // null.
            return string.Equals(descriptifCampagneCode, this.DescriptifCampagneCode, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Indique si le canal correspond l'origine.
        /// </summary>
        /// <param name="origine">Origine.</param>
        /// <returns>Est-ce que le canal correspond à l'origine.</returns>
        public bool EstPourOrigine(IOrigine origine)
        {
            // Si la contrepartie est nulle, false
            if (null == origine)
            {
                // A null origin never matches, even when this channel's origin code is itself
                // null.
                return false;
            }

            return this.EstPourOrigine(origine.Code);
        }

        /// <summary>
        /// Indique si le canal correspond l'origine.
        /// </summary>
        /// <param name="origineCode">Code de l'origine à tester.</param>
        /// <returns>Est-ce que le canal correspond à l'origine.</returns>
        public bool EstPourOrigine(string origineCode)
        {
            // The match ignores case, and a null code matches a channel whose origin code is null.
            return string.Equals(origineCode, this.OrigineCode, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        ///   Indique si le canal est de type Interne.
        /// </summary>
        /// <returns>Est-ce que le canal est de type Interne.</returns>
        public bool EstTypeInterne()
        {
            return this._canalType == ECanalType.Interne;
        }

        /// <summary>
        ///   Indique si le canal est de type Web Direct.
        /// </summary>
        /// <returns>Est-ce que le canal est de type Web Direct.</returns>
        public bool EstTypeWebDirect()
        {
            // The "web direct" type maps to ECanalType.PersoFi; there is no separate WebDirect
            // value in use here.
            return this._canalType == ECanalType.PersoFi;
        }

        /// <summary>
        /// Indique si le canal est de type Dérogatoire.
        /// </summary>
        /// <returns>Est-ce que le canal est de type Dérogatoire.</returns>
        public bool EstTypeDerogatoire()
        {
            return this._canalType == ECanalType.Derogatoire;
        }

        /// <summary>
        /// Indique si le canal est de type WebIndirect.
        /// </summary>
        /// <returns>Est-ce que le canal est de type WebIndirect.</returns>
        public bool EstTypeWebIndirect()
        {
            return this._canalType == ECanalType.WebIndirect;
        }

        #endregion
    }
}
