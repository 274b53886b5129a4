/*
 * Keeps at most one current GestionnaireAffaire for the dossier-building screens, and is
 * registered through its attribute with a singleton lifecycle. Starting an affaire loads a tariff
 * when the identifier carries an id and realigns the global context's mode with it. It then
 * derives the current mode and supplier, releases any previous gestionnaire and resolves a new one
 * from the service locator before initialising it. Every assignment of the current gestionnaire
 * raises MontageDossierEnCoursChanged. Abandoning remembers the identifiers of a tariff that was
 * saved but not yet transferred, and screen-mode changes from the global context are forwarded to
 * the live gestionnaire.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tiers;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services
{
	/// <summary>
	/// <see cref="MontageDossierContext"/> est un service <see cref="IMontageDossierContext"/>.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllExposePublic)]
	public class MontageDossierContext : IMontageDossierContext
	{
        /// <summary>Le {ILog}.</summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>Le {IReferentielRepositoriesRefresher}.</summary>
        private readonly IReferentielRepositoriesRefresher ReferentielRepositoriesRefresher = null;
        /// <summary>Le {IReferentielRepository}.</summary>
        private readonly IReferentielRepository ReferentielRepository = null;

		#region Variables

        /// <summary>Le {IReferentielUtilisateurRepository}.</summary>
        private readonly IReferentielUtilisateurRepository ReferentielUtilisateurRepository = null;
        /// <summary>Le {IServiceLocator}.</summary>
        private readonly IServiceLocator ServiceLocator = null;
        /// <summary>Le {IServiceMetierTelefi}.</summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi = null;
        /// <summary>Le {ITelefiGlobalContext}.</summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext = null;

		/// <summary>La {GestionnaireAffaire}.</summary>
		private GestionnaireAffaire _gestionnaireAffaireEnCours = null;
		#endregion

		/// <summary>
		/// Initialise une nouvelle instance de la classe {MontageDossierContext}.
		/// </summary>
		/// <exception cref="ArgumentNullException">Spécifié dès que l'un de ses paramètres est null.</exception>
		public MontageDossierContext(IServiceLocator serviceLocator, ITelefiGlobalContext telefiGlobalContext, IServiceMetierTelefi serviceMetierTelefi, IReferentielRepository referentielRepository, IReferentielUtilisateurRepository referentielUtilisateurRepository, IReferentielRepositoriesRefresher referentielRepositoriesRefresher)
		{
			// All six dependencies are checked before any field is set or any event is subscribed,
			// so a rejected construction never leaves a handler attached to the global context.
			if (serviceLocator == null)
				throw new ArgumentNullException("serviceLocator");

            if (telefiGlobalContext == null)
                throw new ArgumentNullException("telefiGlobalContext");
            
            if (serviceMetierTelefi == null)
                throw new ArgumentNullException("serviceMetierTelefi");
            
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");
            
            if (referentielUtilisateurRepository == null)
                throw new ArgumentNullException("referentielUtilisateurRepository");
            
            if (referentielRepositoriesRefresher == null)
                throw new ArgumentNullException("referentielRepositoriesRefresher");

            this.ServiceLocator = serviceLocator;

            this.TelefiGlobalContext = telefiGlobalContext;
            // From here on, every screen-mode change raised by the global context reaches
            // ModeEcranEnChanged, which forwards it only while an affaire is in progress.
            this.TelefiGlobalContext.ModeEcranChanged += this.ModeEcranEnChanged;

            this.ServiceMetierTelefi = serviceMetierTelefi;
            this.ReferentielRepository = referentielRepository;
            this.ReferentielUtilisateurRepository = referentielUtilisateurRepository;
            this.ReferentielRepositoriesRefresher = referentielRepositoriesRefresher;
        }

        #region Evenements
        /// <summary>
        ///   Survient lorsque l'affaire commence ou cesse d'être commencée.
        /// </summary>
        /// <inheritdoc cref="IMontageDossierContext.MontageDossierEnCoursChanged" />
        public event EventHandler<EventArgs<bool>> MontageDossierEnCoursChanged;

        /// <summary>
        ///   Appel l'évenement <see cref="MontageDossierEnCoursChanged" />.
        /// </summary>
        /// <param name="montageDossierEnCours">
        ///   <inheritdoc cref="EventArgs{T}" path="/param[@name='arg']" />
        /// </param>
        protected void OnMontageDossierEnCoursChanged(bool montageDossierEnCours)
        {
            // With no subscriber the event field is null, so the call is skipped; the argument is
            // true when a gestionnaire was just set and false when it was cleared.
            if (this.MontageDossierEnCoursChanged != null)
                this.MontageDossierEnCoursChanged(this, new EventArgs<bool>(montageDossierEnCours));
        }
        #endregion

        #region Proprietes
        /// <summary>
        ///   Indique si la dernière tarification en cours utilisée est disponible ou non.
        /// </summary>
        /// <returns>
        ///   Vrai si la dernière tarification en cours utilisée est disponible,
        ///   Faux sinon.
        /// </returns>
        public bool ADerniereTarificationEnCoursUtilisee
        {
            // This only becomes true after AbandonneAffaireEnCours found a saved, non-transferred
            // tariff; the setter is protected, so nothing else in this class fills it.
            get { return this.DerniereTarificationEnCoursUtilisee != null; }
        }

        /// <summary>
        ///   Indique si l'affaire a démarrée ou non.
        /// </summary>
        /// <inheritdoc cref="IMontageDossierContext.AGestionnaireAffaireEnCours" />
        public bool AGestionnaireAffaireEnCours
        {
            // Every "is an affaire running" guard in this class goes through this check, so a null
            // gestionnaire always means no affaire.
            get { return this.GestionnaireAffaireEnCours != null; }
        }

        /// <summary>
        ///   Identifiant de la dernière tarification en cours utilisée.
        /// </summary>
        public TarifIdentifiant DerniereTarificationEnCoursUtilisee { get; protected set; }

        /// <summary>
        ///   Gestionnaire d'affaire.
        /// </summary>
        public GestionnaireAffaire GestionnaireAffaireEnCours
        {
            get { return this._gestionnaireAffaireEnCours; }
            private set
            {
                // The flag comes from the new value alone and is not compared with the old one, so
                // assigning null when nothing was running still raises the event with false.
                bool montageDossierEnCours = value != null;

                // The field is written before the event is raised so that handlers reading
                // GestionnaireAffaireEnCours or AGestionnaireAffaireEnCours already see the new
                // state.
                this._gestionnaireAffaireEnCours = value;
                this.OnMontageDossierEnCoursChanged(montageDossierEnCours);
            }
        }

        /// <summary>
        /// Caches the default supplier loaded by ObtenirFournisseurEnCours; it is reloaded only
        /// when it is empty or its CodeConcession no longer matches the configured code.
        /// </summary>
        private TiersCGA FournisseurTiersCGAParDefautPourLeCompteDUnCanalAcquisition { get; set; }
        #endregion

	    /// <inheritdoc cref="IMontageDossierContext.AbandonneAffaireEnCours()" />
	    public void AbandonneAffaireEnCours()
	    {
            // When no affaire is running, DerniereTarificationEnCoursUtilisee keeps whatever it
            // held before. Otherwise it is overwritten: identifiers are kept only for a tariff
            // that is saved and not transferred or beyond, and are cleared in every other case.
            if (this.AGestionnaireAffaireEnCours)
            {
                if (this.GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee()
                    && !this.GestionnaireAffaireEnCours.EstTarificationEnCoursTransfereeOuPlus())
                {
                    this.DerniereTarificationEnCoursUtilisee = this.GestionnaireAffaireEnCours.Demande.Tarif.Identifiants;
                }
                else
                {
                    this.DerniereTarificationEnCoursUtilisee = null;
                }
            }

            Logger.Info(m =>
                m("Abandonne l'affaire en cours."));

            // The locator is given back the instance while it is still referenced, and the
            // property is cleared only afterwards.
            this.ServiceLocator.Release(this.GestionnaireAffaireEnCours);
            
            // Clearing through the setter raises MontageDossierEnCoursChanged with false, even
            // when no affaire was in progress.
            this.GestionnaireAffaireEnCours = null;
        }

        /// <inheritdoc cref="IMontageDossierContext.ChangeTarificationEnCoursDeModif(Utilisateur, System.Int64, System.Boolean)" />
        public bool ChangeTarificationEnCoursDeModif(Utilisateur utilisateur, long idTarif, bool tarifEnCoursDeModif)
        {
            // Needs no affaire in progress; the boolean returned is the one the business service
            // gives back for this user, tariff id and flag.
            return this.TarificationEnCoursDeModif(utilisateur, idTarif, tarifEnCoursDeModif);
        }

        /// <inheritdoc cref="IMontageDossierContext.ComparatifRestaureTarif(System.Int32)" />
        public void ComparatifRestaureTarif(int index)
        {
            // Without an affaire the call is silently ignored; the index is passed as is to the
            // gestionnaire's comparison list.
            if (!this.AGestionnaireAffaireEnCours)
                return;

            this.GestionnaireAffaireEnCours.ComparatifRestaureTarif(index);
        }

        /// <inheritdoc cref="IMontageDossierContext.DemarreAffaire(TarifIdentifiant)" />
        public void DemarreAffaire(TarifIdentifiant tarifIdentifiant)
        {
            // The lambda form means the message is only formatted when Info logging is enabled.
            Logger.Info(m =>
                m("Démarre l'affaire d'identifiant '{0}'.", tarifIdentifiant));

            // An existing tariff is loaded as is: no pre-entered data and no duplication, so the
            // plain loading service is used.
            this.DemarreAffaireInternal(tarifIdentifiant, null, false);
        }

        /// <inheritdoc cref="IMontageDossierContext.DemarreAffaireDupliquee(TarifIdentifiant)" />
        public void DemarreAffaireDupliquee(TarifIdentifiant tarifIdentifiant)
        {
            Logger.Info(m =>
                m("Démarre une affaire dupliquée de l'affaire d'identifiant '{0}'.", tarifIdentifiant));

            // The duplication flag makes the loading step call
            // MontageDossierGetChargementTarifBODupliquee instead of the plain loader, and it is
            // also passed on to the gestionnaire.
            this.DemarreAffaireInternal(tarifIdentifiant, null, true);
        }

        /// <inheritdoc cref="IMontageDossierContext.DemarreNouvelleAffaire()" />
        public void DemarreNouvelleAffaire()
        {
            Logger.Info(m =>
                m("Démarre une nouvelle affaire."));

            // The identifier is built for the current user; the load-and-synchronise step only
            // runs when its AId is true.
            var tarifIdentifiantVide = TarifIdentifiant.ObtenirTarifIdentifiantVide(this.TelefiGlobalContext.UtilisateurEnCours);

            this.DemarreAffaireInternal(tarifIdentifiantVide, null, false);
        }

        /// <inheritdoc cref="IMontageDossierContext.DemarreNouvelleAffaire(IDemandeDataPourPreSaisie)" />
        public void DemarreNouvelleAffaire(IDemandeDataPourPreSaisie demandeDataPourPreSaisie)
        {
            Logger.Info(m =>
                m("Démarre une nouvelle affaire avec des données pré-saisies."));

            var tarifIdentifiantVide = TarifIdentifiant.ObtenirTarifIdentifiantVide(this.TelefiGlobalContext.UtilisateurEnCours);

            // Same path as the parameterless overload, except that the pre-entered data reaches
            // the gestionnaire through its initialisation data.
            this.DemarreAffaireInternal(tarifIdentifiantVide, demandeDataPourPreSaisie, false);
        }

        /// <inheritdoc cref="IMontageDossierContext.DemarreNouvelleAffaireSiAucuneAffaireEnCours()" />
        public void DemarreNouvelleAffaireSiAucuneAffaireEnCours()
        {
            // Calling this repeatedly is harmless: an affaire that is already running is kept
            // untouched, and no event is raised.
            if (this.AGestionnaireAffaireEnCours)
                return;

            this.DemarreNouvelleAffaire();
        }

        /// <inheritdoc cref="IMontageDossierContext.GetComparatifTarifs" />
        public IDictionary<int, TarifBOWrapper> GetComparatifTarifs()
        {
            if (this.AGestionnaireAffaireEnCours)
                return this.GestionnaireAffaireEnCours.ComparatifGetTarifs();

            // Without an affaire, a new empty sorted dictionary is returned on each call, so
            // callers never get null.
            return new SortedDictionary<int, TarifBOWrapper>();
        }

        /// <inheritdoc cref="IMontageDossierContext.GetMoteurFinancierContextProvider" />
        public IMoteurFinancierContextProvider GetMoteurFinancierContextProvider()
        {
            if (this.AGestionnaireAffaireEnCours)
                return this.GestionnaireAffaireEnCours.GestionMoteurFinancierGetMoteurFinancierContextProvider();

            // Without an affaire, the provider comes straight from the locator instead of from the
            // gestionnaire's financial-engine management.
            return this.ServiceLocator.GetInstance<IMoteurFinancierContextProvider>();
        }

        /// <summary>
        ///   Charge une tarification (<see cref="ChargeTarificationSiDemandeeEtSynchroniseTelefiGlobalContextMontageDossierMode(Utilisateur, TarifIdentifiant, System.Boolean)" />)
        ///   puis synchronise les différentes parties du TélÉFi Global Contexte (<see cref="SynchroniseTelefiGlobalContextMontageDossierMode(Utilisateur, TarifBOWrapper)" />) avec les données chargées.
        /// </summary>
        /// <returns>
        ///   La tarification chargée.
        ///   <c>null</c> si la tarification n'a pas été chargée.
        /// </returns>
        /// <inheritdoc cref="DemarreAffaireInternal(TarifIdentifiant, IDemandeDataPourPreSaisie, System.Boolean)" />
        private TarifBOWrapper ChargeTarificationSiDemandeeEtSynchroniseTelefiGlobalContextMontageDossierMode(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, bool estDuplication)
        {
            // When the identifier has no id, nothing is loaded and the global context is not
            // touched, so the gestionnaire is initialised with a null TarifBOWrapper.
            if (!tarifIdentifiant.AId)
                return null;

            // The duplication flag picks between the two loading services, but both receive the
            // same user and identifier.
            var tarifBOWrapper = estDuplication ? this.ServiceMetierTelefi.MontageDossierGetChargementTarifBODupliquee(utilisateur, tarifIdentifiant) : this.ServiceMetierTelefi.MontageDossierGetChargementTarifBO(utilisateur, tarifIdentifiant);

            // Synchronisation must happen before DemarreAffaireInternal derives the mode, because
            // ObtenirMontageDossierModeEnCours reads the mode flags that this step may change.
            this.SynchroniseTelefiGlobalContextMontageDossierMode(utilisateur, tarifBOWrapper);

            return tarifBOWrapper;
        }

        ///<summary>
        ///   Démarre une affaire.
        ///</summary>
        /// <param name="tarifIdentifiant">
        ///   <see cref="TarifIdentifiant"/> servant à charger la tarification.
        /// </param>
        /// <param name="demandeDataPourPreSaisie">
        ///   <see cref="IDemandeDataPourPreSaisie"/> servant à pré-saisir des données.
        ///   <c>null</c> si aucune donnée n'est pré-saisie.
        /// </param>
        /// <param name="estDuplication">
        ///   <c>true</c> si c'est une tarification dupliquée.
        /// </param>
        private void DemarreAffaireInternal(TarifIdentifiant tarifIdentifiant, IDemandeDataPourPreSaisie demandeDataPourPreSaisie, bool estDuplication)
        {
            // Screen mode, user and personalisation are read before loading. The market, company,
            // network, concession, channel and intermediary used in the initialiser below are read
            // after synchronisation, so they reflect the context as realigned on the loaded
            // tariff.
            var modeEcranEnCours = this.TelefiGlobalContext.ModeEcranEnCours;
            var utilisateur = this.TelefiGlobalContext.UtilisateurEnCours;
            var personnalisation = this.TelefiGlobalContext.PersonnalisationUtilisateur;

            var tarifBOWrapper = this.ChargeTarificationSiDemandeeEtSynchroniseTelefiGlobalContextMontageDossierMode(utilisateur, tarifIdentifiant, estDuplication);
            // This throws InvalidOperationException when no mode flag is set. Because it runs
            // before the old gestionnaire is released, a failure leaves the current affaire in
            // place.
            var montageDossierMode = this.ObtenirMontageDossierModeEnCours();

            // Trace of the final flag PeutChoisirVendeur = user active on choosing AND NOT this
            // local. With the ModificationInterlocuteurSG feature on and a TEP management company,
            // the local is true, so the flag is false whatever the user. With the feature off, the
            // local stays false and the user's IsActif_ChoisirVendeur alone decides; a null user
            // gives false.
            var peutChoisirVendeur = false;
            if (this.ReferentielRepository.ParametreContainer.EstFonctionnaliteActive((Fonctionnalite)FonctionnaliteActiveeParBooleen.ModificationInterlocuteurSG))
            {
                peutChoisirVendeur = this.ReferentielRepository.SocietesGestion.EstTEP(this.TelefiGlobalContext.SocieteGestionEnCours);
            }

            // All initialisation data is gathered before the old gestionnaire is released.
            // ObtenirFournisseurEnCours may call the business service, so a failure there also
            // leaves the current affaire untouched.
            var gestionnaireAffaireDonneesInitialisation = new GestionnaireAffaireDonneesInitialisation
            {
                Utilisateur = utilisateur,
                Personnalisation = personnalisation,
                TarifBOWrapper = tarifBOWrapper,
                MontageDossierMode = montageDossierMode,
                Marche = this.TelefiGlobalContext.MarcheEnCours,
                SocieteGestion = this.TelefiGlobalContext.SocieteGestionEnCours,
                Reseau = this.TelefiGlobalContext.ReseauEnCours,
                Apporteur = this.TelefiGlobalContext.ConcessionEnCours,
                Fournisseur = this.ObtenirFournisseurEnCours(montageDossierMode),
                Repreneur = null,
                Canal = this.TelefiGlobalContext.CanalEnCours,
                PolitiquesPrix = this.ReferentielUtilisateurRepository.PolitiquesPrix,
                PolitiquesPrestation= this.ReferentielUtilisateurRepository.PolitiquesPrestation,
                TiersIntermediaireVente = this.TelefiGlobalContext.TiersIntermediaireVenteEnCours,
                EstDuplication = estDuplication,
                PeutChoisirVendeur = utilisateur != null && utilisateur.IsActif_ChoisirVendeur && !peutChoisirVendeur,
                Vendeurs = null,
                ModeEcran = modeEcranEnCours,
                DemandeDataPourPreSaisie = demandeDataPourPreSaisie
            };

            // The stopwatch only runs when Trace is enabled, and it measures both the release of
            // the old instance and the resolution of the new one.
            var stopwatchGestionnaireAffaireCreateInstance = new Stopwatch();
            if (Logger.IsTraceEnabled)
                stopwatchGestionnaireAffaireCreateInstance.Start();

            // The old instance is released without first clearing the property, so subscribers
            // receive a single true event rather than false followed by true.
            if (this.AGestionnaireAffaireEnCours)
                this.ServiceLocator.Release(this.GestionnaireAffaireEnCours);

            // The setter raises MontageDossierEnCoursChanged with true at this point, before
            // Initialisation runs. Handlers therefore see a gestionnaire that is not initialised
            // yet.
            this.GestionnaireAffaireEnCours = this.ServiceLocator.GetInstance<GestionnaireAffaire>();

            if (Logger.IsTraceEnabled)
            {
                stopwatchGestionnaireAffaireCreateInstance.Stop();
                Logger.Trace(m =>
                    m("Elapsed time to create an instance of type '{0}': '{1}'.", typeof(GestionnaireAffaire).FullName, stopwatchGestionnaireAffaireCreateInstance.Elapsed));
            }

            // Initialisation comes last and receives the data built above, including the loaded
            // tariff, which may be null for a new affaire.
            this.GestionnaireAffaireEnCours.Initialisation(gestionnaireAffaireDonneesInitialisation);
        }

        private void ModeEcranEnChanged(object sender, ModeEcranChangedEventArgs e)
        {
            // Screen-mode changes that arrive while no affaire is running are dropped and are not
            // replayed later; a new gestionnaire gets the mode through ModeEcran in its
            // initialisation data instead.
            if (!this.AGestionnaireAffaireEnCours)
                return;

            this.GestionnaireAffaireEnCours.GestionTiersDefinitModeEcran(e.ModeEcran);
        }

        /// <summary>
        ///   Retourne le fournisseur en cours, correspondant à <see cref="TelefiGlobalContextBase.ConcessionEnCours"/>,
        ///   ou bien, s'il n'est pas défini, à la tête du compte du canal en cours (<see cref="TelefiGlobalContextBase.CanalEnCours"/> le cas échéant).
        /// </summary>
        /// <returns>
        ///   Le {TiersCGA} représentant le fournisseur en cours.
        /// </returns>
        private TiersCGA ObtenirFournisseurEnCours(IMontageDossierMode montageDossierModeEnCours)
        {
            // With no current channel, the origin code is null and origineAuFormatPartenaireAda
            // stays false.
            var origineCode = this.TelefiGlobalContext.CanalEnCours?.OrigineCode;
            var origineAuFormatPartenaireAda = false;

            // The origin counts as a partner origin only when the configured list contains it and
            // it differs from the literal "WVIVA". A listed "WVIVA" therefore still yields false.
            if (origineCode != null && this.ReferentielRepository.ParametreContainer.OriginesPartenairesADA != null)
                origineAuFormatPartenaireAda = this.ReferentielRepository.ParametreContainer.OriginesPartenairesADA.Value.Contains(origineCode) && origineCode != "WVIVA";

            // The default supplier is used only in the internal acquisition-channel mode and only
            // for a non-partner origin; every other case falls through to ConcessionEnCours.
            if (this.ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionInterne(montageDossierModeEnCours)
                && !origineAuFormatPartenaireAda)
            {
                var fournisseurTiersCGACodeParDefautPourLeCompteDUnCanalAcquisition = this.ReferentielRepository.ParametreContainer.FournisseurTiersCGACodeParDefautPourLeCompteDUnCanalAcquisition.Value;

                // Anticipation du chargement de la tête de compte par défaut du compte de l'application,
                // cette dernière devenant, ultérieurement, le concessionnaire de la tarification.
                // Lors de l'enregistrement de la tarification, en mode Pour Le Compte d'Un Canal d'Acquisition, le fournisseur par défaut est retourné par
                // GestionnaireAffaire.GestionTiersObtientFournisseurEnregistrement(). Il peut arriver que cette étape survienne sans connexion à internet.
                // Pour éviter ce cas de figure, le chargement est anticipé, le cache étant exploité le cas échéant.
                if (this.FournisseurTiersCGAParDefautPourLeCompteDUnCanalAcquisition == null ||
                    !string.Equals(this.FournisseurTiersCGAParDefautPourLeCompteDUnCanalAcquisition.CodeConcession, fournisseurTiersCGACodeParDefautPourLeCompteDUnCanalAcquisition))
                {
                    // string.Equals here is ordinal and case-sensitive. If the cached supplier has
                    // code X and the configured code is still X, the cache is reused; if the
                    // configuration now says Y, the concession is fetched again and replaces it.
                    this.FournisseurTiersCGAParDefautPourLeCompteDUnCanalAcquisition = this.ServiceMetierTelefi.AuthentificationGetConcession(fournisseurTiersCGACodeParDefautPourLeCompteDUnCanalAcquisition);
                }
                return this.FournisseurTiersCGAParDefautPourLeCompteDUnCanalAcquisition;
            }

            // Returned as is from the global context, so it may be null when no concession is set.
            return this.TelefiGlobalContext.ConcessionEnCours;
        }

        /// <summary>
        ///   Retourne le <see cref="IMontageDossierMode"/> en cours en fonctions des propriétés du <see cref="ITelefiGlobalContext"/>
        /// </summary>
        /// <returns>
        ///   Le <see cref="IMontageDossierMode"/> en cours.
        /// </returns>
        private IMontageDossierMode ObtenirMontageDossierModeEnCours()
        {
            // The checks run in a fixed order and the first true flag wins. For example, if both
            // the "pour le compte de" flag and the internal-channel flag are true, a "pour le
            // compte de" mode is returned.
            if (this.TelefiGlobalContext.EstEnModeConcession)
                return this.ReferentielRepository.MontageDossierModes.ModeConcession;

            if (this.TelefiGlobalContext.EstEnModePourLeCompteDe)
            {
                // Within "pour le compte de", a multi-site concession gets the limited mode and
                // anything else gets the free mode.
                return this.TelefiGlobalContext.EstEnModeConcessionMultiSite ?
                    this.ReferentielRepository.MontageDossierModes.ModePourLeCompteDeLimite :
                    this.ReferentielRepository.MontageDossierModes.ModePourLeCompteDeLibre;
            }

            if (this.TelefiGlobalContext.EstEnModePourLeCompteDUnCanalAcquisitionInterne)
                return this.ReferentielRepository.MontageDossierModes.ModePourLeCompteDUnCanalAcquisitionInterne;

            if (this.TelefiGlobalContext.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect)
                return this.ReferentielRepository.MontageDossierModes.ModePourLeCompteDUnCanalAcquisitionWebIndirect;

            if (this.TelefiGlobalContext.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect)
                return this.ReferentielRepository.MontageDossierModes.ModePourLeCompteDUnCanalAcquisitionWebDirect;

            if (this.TelefiGlobalContext.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire)
                return this.ReferentielRepository.MontageDossierModes.ModePourLeCompteDUnCanalAcquisitionDerogatoire;

            if (this.TelefiGlobalContext.EstEnModeAnonyme)
                return this.ReferentielRepository.MontageDossierModes.ModeAnonyme;

            // Reached when none of the seven mode flags is set; DemarreAffaireInternal lets this
            // exception propagate.
            throw new InvalidOperationException();
        }

        /// <summary>
        ///   Permet de synchroniser les différentes parties du <see cref="ITelefiGlobalContext"/>.
        /// </summary>
        /// <param name="utilisateur">
        ///   L'{Utilisateur}.
        /// </param>
        /// <param name="tarifBOWrapper">
        ///   La <see cref="TarifBOWrapper" />.
        /// </param>
        private void SynchroniseTelefiGlobalContextMontageDossierMode(Utilisateur utilisateur, TarifBOWrapper tarifBOWrapper)
        {
            // In concession mode the mode is re-applied without using the loaded tariff.
            // Multi-site and agency modes both go to the same helper, and any other mode leaves
            // the context unchanged.
            if (this.TelefiGlobalContext.EstEnModeConcession)
            {
                this.TelefiGlobalContext.PasseEnModeConcession();

                return;
            }

            if (this.TelefiGlobalContext.EstEnModeConcessionMultiSite)
            {
                this.SynchroniseTelefiGlobalContextMontageDossierModeSiCanalOuPourLeCompteDe(utilisateur, tarifBOWrapper);
                
                return;
            }

            if (this.TelefiGlobalContext.EstEnModeAgence)
            {
                this.SynchroniseTelefiGlobalContextMontageDossierModeSiCanalOuPourLeCompteDe(utilisateur, tarifBOWrapper);

                return;
            }

        }

        /// <summary>
        /// The market code falls back to the user's CodeMarche when the tariff has none; each code
        /// is resolved through the referential containers' Get by code, and the casts select the
        /// IRefObjectContainer view that offers that lookup.
        /// </summary>
        private void SynchroniseTelefiGlobalContextMontageDossierModeSiCanalOuPourLeCompteDe(Utilisateur utilisateur, TarifBOWrapper tarifBOWrapper)
        {
            var apporteur = tarifBOWrapper.GetApporteur();
            var marcheCode = tarifBOWrapper.GetMarcheCode() ?? utilisateur.CodeMarche;
            var marche = ((IRefObjectContainer<string, string, IMarche>)this.ReferentielRepository.Marches).Get(marcheCode);
            var canalCode = tarifBOWrapper.GetCanalCode();
            var canal = ((IRefObjectContainer<string, string, ICanal>)this.ReferentielRepository.Canaux).Get(canalCode);

            // This branch is taken only when the tariff's channel resolves and the context allows
            // acquisition-channel modes. Once taken, it never falls back to the apporteur-only
            // switch at the end of this method.
            if (canal != null && this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisition)
            {
                var societeGestionCode = tarifBOWrapper.GetSocieteGestionCode();
                var societeGestion = ((IRefObjectContainer<string, string, ISocieteGestion>)this.ReferentielRepository.SocietesGestion).Get(societeGestionCode);
                var reseauCode = tarifBOWrapper.GetReseauCode();
                var reseau = ((IRefObjectContainer<string, string, IReseau>)this.ReferentielRepository.Reseaux).Get(reseauCode);

                // All four lookups must succeed; if any is null, the method returns below without
                // changing the context.
                if (societeGestion != null && reseau != null && apporteur != null && marche != null)
                {
                    // The internal type is the only acquisition switch that also carries the
                    // tariff's sales intermediary.
                    if (canal.EstTypeInterne() && this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne)
                    {
                        // Type interne.

                        var tiersIntermediaireVente = tarifBOWrapper.GetTiersIntermediaireVente();

                        this.TelefiGlobalContext.PasseEnModePourLeCompteDUnCanalAcquisitionInterne(canal, societeGestion, reseau, apporteur, marche, tiersIntermediaireVente);

                        return;
                    }

                    // A web-indirect channel switches only when the context also allows the
                    // web-indirect mode; otherwise it falls through to the derogatory case.
                    if (canal.EstTypeWebIndirect() && this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect)
                    {
                        // Type web indirect.

                        this.TelefiGlobalContext.PasseEnModePourLeCompteDUnCanalAcquisitionWebIndirect(canal, societeGestion, reseau, apporteur, marche);

                        return;
                    }

                    // Each channel type must also be allowed by the context; a web-direct channel
                    // without that permission also falls through to the derogatory case.
                    if (canal.EstTypeWebDirect() && this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect)
                    {
                        // Type web direct.

                        this.TelefiGlobalContext.PasseEnModePourLeCompteDUnCanalAcquisitionWebDirect(canal, societeGestion, reseau, apporteur, marche);

                        return;
                    }

                    // Canal dérogatoire.

                    this.TelefiGlobalContext.PasseEnModePourLeCompteDe(apporteur, marche);

                    // Reached when the channel type matched none of the allowed modes; the switch
                    // just above uses only the apporteur and market, so the resolved company and
                    // network are not used.
                    return;
                }

                // A resolved channel with a missing company, network, apporteur or market leaves
                // the global context exactly as it was.
                return;
            }

            // Without a usable channel or the channel permission, the context switches to "pour le
            // compte de" only when both the apporteur and the market resolved.
            if (apporteur != null && marche != null)
            {
                this.TelefiGlobalContext.PasseEnModePourLeCompteDe(apporteur, marche);
            }
        }

        /// <inheritdoc cref="IMontageDossierContext.ChangeTarificationEnCoursDeModif(Utilisateur, System.Int64, System.Boolean)" />
        private bool TarificationEnCoursDeModif(Utilisateur utilisateur, long idTarif, bool tarifEnCoursDeModif)
        {
            // Pure pass-through to the business service; no local state is read or changed.
            return this.ServiceMetierTelefi.PorteFeuilleTarificationEnCoursDeModif(utilisateur, idTarif, tarifEnCoursDeModif);
        }
    }
}
