/*
 * Drives the home screen's state for setting up a new case. Four mutually exclusive set-up modes
 * (anonymous, concession, on behalf of a concession, on behalf of an acquisition channel) live in
 * sub-models of the screen model. Every model change enters through OnModelPropertyChanged, which
 * runs one handler per mode to rebuild dependent lists, required fields and validity flags, then
 * re-raises the rosace properties the view binds to. The Valider methods push the chosen mode into
 * TelefiGlobalContext through its PasseEnMode… calls and switch the rosace on.
 * DemarreNouvelleAffaire then starts a case in the montage context, passing pre-entry data when
 * the context is in a channel mode, and opens the requested screen. Derived classes build the
 * model with the protected GetInitialModel, AlimenteMessages and GerePersonnalisationRectoVerso
 * helpers.
 */
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Core.Objects;
using Pribenia.Telefi.Client.Module.Core.Services;
using Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil
{
    /// <summary>
    /// Abstract base for home view models. The AccueilModel constraint gives it access to the mode
    /// sub-models, Messages, EstRectoVerso and the RequiredProperties sets. Through
    /// ITelefiCanvasShellView it reports a fixed home layout to the shell.
    /// </summary>
    public abstract class AccueilViewModelBase<TAccueilModel> : TelefiViewModelBase<TAccueilModel>, ITelefiCanvasShellView
        where TAccueilModel : AccueilModel
    {
        /// <summary>
        /// Receives every exception passed to GeneralRescue. The constructor stores it without a
        /// null check, unlike the other services.
        /// </summary>
        protected readonly ITelefiGeneralRescueProvider GeneralRescueProvider;
        /// <summary>
        /// Source of the home messages and marketing messages loaded by AlimenteMessages.
        /// </summary>
        protected readonly MessageAccueilService MessageAccueilService;
        /// <summary>
        /// Montage context in which DemarreNouvelleAffaire starts the new case, with or without
        /// pre-entry data.
        /// </summary>
        protected readonly IMontageDossierContext MontageDossierContext;
        /// <summary>
        /// Used only by MontageDossierEnModePourLeCompteDUnCanalAcquisitionValider, when the chosen
        /// campaign requires a property search.
        /// </summary>
        private readonly IGestionnaireRechercheBien GestionnaireRechercheBien;
        /// <summary>
        /// Reference data: markets, origins, campaigns, channels, contractant types, civilities,
        /// error codes and parameters. It is queried on almost every model change.
        /// </summary>
        protected readonly IReferentielRepository ReferentielRepository;
        /// <summary>
        /// Remote business service, used to look up concessions, agents and properties and to save
        /// the user's personalisation. Each call that can take time is wrapped in the shell's wait
        /// screen.
        /// </summary>
        protected readonly IServiceMetierTelefi ServiceMetierTelefi;
        /// <summary>
        /// Shell used to show and hide the wait screen, to add or remove notification messages by
        /// error code, and to open screens.
        /// </summary>
        protected readonly IShellViewModel ShellViewModel;
        /// <summary>
        /// Its Today value is the reference date that decides which channels count as active when
        /// origins, campaigns, descriptions and the channel are resolved.
        /// </summary>
        protected readonly IApplicationDateTime ApplicationDateTime;
        /// <summary>
        /// Shared application state: the current user, concession and market, the allowed and
        /// active set-up modes, and the methods that switch into a mode.
        /// </summary>
        protected readonly ITelefiGlobalContext TelefiGlobalContext;

        #region Champs privés

        /// <summary>
        /// Backing field for AfficheChoixRectoVerso. GerePersonnalisationRectoVerso sets it from a
        /// reference parameter.
        /// </summary>
        public bool _afficheChoixRectoVerso;
        /// <summary>
        /// Backing field for AfficheInformationNouveaute.
        /// </summary>
        public bool _afficheInformationNouveaute;
        /// <summary>
        /// Backing field for RosaceActive. It is true after a mode has been validated, and false
        /// after a cancel, a reset or a change that invalidates the choice.
        /// </summary>
        private bool _rosaceActive;
        /// <summary>
        /// Market whose icon goes with the rosace. It is compared by reference, both in its setter
        /// and in the PourLeCompteDe handler.
        /// </summary>
        private IMarche _rosaceIconeMarche;

        #endregion

        #region Constructeur

        /// <summary>
        /// Throws ArgumentNullException for a null global context, business service, repository,
        /// shell, clock, montage context, property search manager or message service. The service
        /// locator goes to the base class. All services are kept in readonly fields for the
        /// lifetime of the view model.
        /// </summary>
        protected AccueilViewModelBase(
            IServiceLocator serviceLocator, 
            ITelefiGeneralRescueProvider generalRescueProvider,
            ITelefiGlobalContext telefiGlobalContext, 
            IServiceMetierTelefi serviceMetierTelefi, 
            IReferentielRepository referentielRepository, 
            IShellViewModel shellViewModel, 
            IApplicationDateTime applicationDateTime,
            IMontageDossierContext montageDossierContext,
            IGestionnaireRechercheBien gestionnaireRechercheBien,
            MessageAccueilService messageAccueilService)
            : base(serviceLocator)
        {
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            } 
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (shellViewModel == null)
            {
                throw new ArgumentNullException("shellViewModel");
            }
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }
            if (montageDossierContext == null)
            { 
                throw new ArgumentNullException("montageDossierContext");
            }
            if (gestionnaireRechercheBien == null)
            {
                throw new ArgumentNullException("gestionnaireRechercheBien");
            }
            if (messageAccueilService == null)
            {
                throw new ArgumentNullException("messageAccueilService");
            }

            TelefiGlobalContext = telefiGlobalContext;
            MessageAccueilService = messageAccueilService;
            ServiceMetierTelefi = serviceMetierTelefi;
            GeneralRescueProvider = generalRescueProvider;
            ReferentielRepository = referentielRepository;
            ShellViewModel = shellViewModel;
            ApplicationDateTime = applicationDateTime;

            MontageDossierContext = montageDossierContext;
            GestionnaireRechercheBien = gestionnaireRechercheBien;
        }

        #endregion

        /// <summary>
        /// After the base activation, re-raises RosaceActive and RosaceIconeMarche so that a view
        /// attached at activation reads their current values.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            NotifyValidation();
        }

        /// <summary>
        /// Sealed, so derived classes extend the handling only through the two virtual per-mode
        /// handlers and NotifyValidation. Model notifications are switched off while the handlers
        /// write many model properties, and the finally block switches them back on even when a
        /// handler throws.
        /// </summary>
        protected sealed override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Model.EnablePropertyChangedNotification = false;
            try
            {
                // The PourLeCompteDe handler runs before the channel handler. Each one returns at
                // once when its own mode is not active, so in practice only the active mode's
                // handler does any work.
                this.MontageDossierEnModePourLeCompteDeOnModelPropertyChanged(e);
                this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionOnModelPropertyChanged(e);

                // Acts only when the changed property is EstRectoVerso. It then runs the rosace
                // refresh for every change, whatever property changed.
                this.DefinirPersonnalisationRectoVerso(e);
                this.NotifyValidation();
            }
            finally
            {
                Model.EnablePropertyChangedNotification = true;
            }
        }

        #region Implémentation de ITelefiView

        /// <summary>
        /// Whether the view offers the double-sided printing choice. Change notification is raised
        /// only when the value actually differs.
        /// </summary>
        public bool AfficheChoixRectoVerso
        {
            get
            {
                return _afficheChoixRectoVerso;
            }
            set
            {
                if (_afficheChoixRectoVerso == value)
                {
                    return;
                }

                _afficheChoixRectoVerso = value;
                this.NotifyOfPropertyChange(() => this.AfficheChoixRectoVerso);
            }
        }

        /// <summary>
        /// Same pattern as AfficheChoixRectoVerso: notifies only on a real change.
        /// </summary>
        public bool AfficheInformationNouveaute
        {
            get
            {
                return _afficheInformationNouveaute;
            }

            set
            {
                if (_afficheInformationNouveaute != value)
                {
                    _afficheInformationNouveaute = value;
                    this.NotifyOfPropertyChange(() => this.AfficheInformationNouveaute);
                }
            }
        }

        /// <summary>
        /// Bound rosace state. RosaceActivee and RosaceDesactivee write it, and NotifyValidation
        /// re-raises it.
        /// </summary>
        public bool RosaceActive
        {
            get
            {
                return _rosaceActive;
            }
            set
            {
                if (_rosaceActive == value)
                {
                    return;
                }

                _rosaceActive = value;
                this.NotifyOfPropertyChange(() => this.RosaceActive);
            }
        }

        /// <summary>
        /// Market shown with the rosace. Reference equality means that two distinct IMarche
        /// instances for the same market still count as a change and raise notification.
        /// </summary>
        public IMarche RosaceIconeMarche
        {
            get
            {
                return _rosaceIconeMarche;
            }
            set
            {
                if (Object.ReferenceEquals(_rosaceIconeMarche, value))
                {
                    return;
                }

                _rosaceIconeMarche = value;
                this.NotifyOfPropertyChange(() => this.RosaceIconeMarche);
            }
        }

        /// <summary>
        /// View action that opens a screen by module and domain after the new case is started. It
        /// is marked as an asynchronous action that does not block interaction.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void DemarreNouvelleAffaire(string moduleName, string domainName)
        {
            this.DemarreNouvelleAffaire(svm => svm.OpenScreen(moduleName, domainName));
        }

        /// <summary>
        /// Same as the two-argument overload, but also names the view model to open.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void DemarreNouvelleAffaire(string moduleName, string domainName, string viewModelName)
        {
            this.DemarreNouvelleAffaire(svm => svm.OpenScreen(moduleName, domainName, viewModelName));
        }

        /// <summary>
        /// The explicit interface members below give the shell a fixed layout for the home canvas:
        /// contextual icon visible, navigation menu hidden, main menu visible and active, rosace
        /// menu hidden.
        /// </summary>
        TelefiCanvasViewModelType ITelefiCanvasShellView.CanvasType
        {
            get
            {
                return TelefiCanvasViewModelType.AccueilVM;
            }
        }

        bool ITelefiCanvasShellView.IconContextuelEstVisible
        {
            get
            {
                return true;
            }
        }

        bool ITelefiCanvasShellView.MenuNavigationEstVisible
        {
            get
            {
                return false;
            }
        }

        bool ITelefiCanvasShellView.MenuPrincipalEstActif
        {
            get
            {
                return true;
            }
        }

        bool ITelefiCanvasShellView.MenuPrincipalEstVisible
        {
            get
            {
                return true;
            }
        }

        bool ITelefiCanvasShellView.MenuRosaceEstVisible
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Override de TelefiViewModelBase

        /// <summary>
        /// Sealed so every derived home view model forwards exceptions to the same rescue provider.
        /// </summary>
        public sealed override void GeneralRescue(Exception e)
        {
            GeneralRescueProvider.GeneralRescue(e);
        }

        #endregion

        #region Méthodes de Model

        #region (4)PourLeCompteDe
        /// <summary>
        /// Cancels the PourLeCompteDe choice. Without a model, it only turns the rosace off with no
        /// market. With a model, it goes through DefinitMontageDossierModeEnCours(null), which
        /// restores each mode's active flag from PeutUtiliserMode, resets every mode and turns the
        /// rosace off.
        /// </summary>
        public void MontageDossierEnModePourLeCompteDeAnnuler()
        {
            if (this.Model == null)
            {
                this.RosaceDesactivee(null);
                return;
            }

            this.DefinitMontageDossierModeEnCours(null); 
        }

        /// <summary>
        /// Resolves a concession code typed by the user into a concession and its markets, then
        /// selects a default market. Example: the concession lists markets A, L and B, and L is a
        /// leisure market. L is dropped, leaving two pairs. AAuMoinsUnMarche and APlusieursMarches
        /// become true, MarcheCode becomes A, and PeutValiderMode becomes true. Because two markets
        /// remain, the user must choose and validate. With a single market, validation runs
        /// automatically.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void MontageDossierEnModePourLeCompteDeRechercherConcession(string concessionCode)
        {
            if (this.Model == null)
            {
                return;
            }

            // Clears the lookup results: market flags and list, concession, country and validity.
            // ConcessionCode, MarcheCode and Marche are left as they are.
            Action remiseAZero = () =>
                { 
                    this.Model.MontageDossierEnModePourLeCompteDe.AAuMoinsUnMarche = false;
                    this.Model.MontageDossierEnModePourLeCompteDe.APlusieursMarches = false;
                    this.Model.MontageDossierEnModePourLeCompteDe.Marches = null;
                    this.Model.MontageDossierEnModePourLeCompteDe.Concession = null;
                    this.Model.MontageDossierEnModePourLeCompteDe.PaysConcession = null;
                    this.Model.MontageDossierEnModePourLeCompteDe.PeutValiderMode = false;
                }; 

            // Nothing is looked up when the mode is not active or the code is empty. The previous
            // results are cleared so stale markets cannot be validated.
            if (this.Model.MontageDossierEnModePourLeCompteDe.EstModeActif == false || string.IsNullOrEmpty(concessionCode))
            {
                remiseAZero();
                return;
            }

            try
            {
                // The wait screen is stopped in the finally block, so it also closes on the early
                // returns below and when the service throws.
                this.ShellViewModel.EcranAttenteDemarrer();

                Concession concession = this.ServiceMetierTelefi.AuthentificationGetConcession(concessionCode);
                // The code and the result are stored before the null check, so the model keeps the
                // typed code even when no concession is found.
                this.Model.MontageDossierEnModePourLeCompteDe.ConcessionCode = concessionCode;
                this.Model.MontageDossierEnModePourLeCompteDe.Concession = concession;
                if (concession == null)
                {
                    remiseAZero();
                    return;
                }

                // A concession without coordinates is refused: error TEL_089 is shown and the
                // results are cleared.
                if (concession.Coordonnees == null)
                {
                    this.ShellViewModel.GestionZoneNotificationAjouteErreur(ReferentielRepository.Erreurs.TEL_089);
                    remiseAZero();
                    return;
                }

                IList<string> marches = concession.GetListMarche();
                // Leisure markets are excluded, using the same filter as in
                // MontageDossierEnModePourLeCompteDeGetInitialModel.
                marches = marches.Where(m => ReferentielRepository.Marches.EstLoisirs(m) == false).ToList();

                IEnumerable<IMarche> marchesTrouves = ReferentielRepository.Marches.GetAllByListMarcheCode(marches);
                // Each market becomes a (Code, Libelle) pair. The code drives MarcheCode and the
                // label is what the user sees.
                this.Model.MontageDossierEnModePourLeCompteDe.Marches = marchesTrouves.ToBindableCollection(m => new Pair<string, string>(m.Code, m.Libelle));

                this.Model.MontageDossierEnModePourLeCompteDe.AAuMoinsUnMarche = this.Model.MontageDossierEnModePourLeCompteDe.Marches.IsNullOrEmpty() == false;
                // True only when more than one market remains, for example two or more after the
                // leisure filter.
                this.Model.MontageDossierEnModePourLeCompteDe.APlusieursMarches = this.Model.MontageDossierEnModePourLeCompteDe.Marches.IsNullOrEmpty() == false && this.Model.MontageDossierEnModePourLeCompteDe.Marches.Count > 1;

                if (this.Model.MontageDossierEnModePourLeCompteDe.AAuMoinsUnMarche == true)
                {
                    // Defaults to the first pair in collection order and resolves that code to the
                    // market object.
                    this.Model.MontageDossierEnModePourLeCompteDe.MarcheCode = this.Model.MontageDossierEnModePourLeCompteDe.Marches.First().First;
                    this.Model.MontageDossierEnModePourLeCompteDe.Marche = this.ReferentielRepository.Marches.Get(this.Model.MontageDossierEnModePourLeCompteDe.MarcheCode);
                }

                // Validation needs both a concession and a resolved market.
                this.Model.MontageDossierEnModePourLeCompteDe.PeutValiderMode = (this.Model.MontageDossierEnModePourLeCompteDe.Concession != null && this.Model.MontageDossierEnModePourLeCompteDe.Marche != null);
                // With exactly one market there is no choice left, so the mode is validated right
                // away.
                if (this.Model.MontageDossierEnModePourLeCompteDe.PeutValiderMode == true && this.Model.MontageDossierEnModePourLeCompteDe.Marches.Count == 1)
                {
                    this.MontageDossierEnModePourLeCompteDeValider();
                }

                // Clears the shell's agency or multi-site information zone, then shows the
                // concession as a TiersCGA in the apporteur zone.
                this.ShellViewModel.GestionZoneInformationsVideAgenceOuMultiSite();
                this.ShellViewModel.GestionZoneInformationsApporteur((TiersCGA)this.Model.MontageDossierEnModePourLeCompteDe.Concession);

                this.NotifyValidation();
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Switches the global context into PourLeCompteDe mode for the chosen concession and
        /// market. With no model, or when the current user has IsActif_MontageInterdit set, it only
        /// turns the rosace off on the current market. The rosace is then turned on with the
        /// context's MarcheEnCours, read after the switch.
        /// </summary>
        public void MontageDossierEnModePourLeCompteDeValider()
        {
            if (this.Model == null)
            {
                this.RosaceDesactivee(this.TelefiGlobalContext.MarcheEnCours);
                return;
            }

            if (this.TelefiGlobalContext.UtilisateurEnCours.IsActif_MontageInterdit)
            {
                this.RosaceDesactivee(this.TelefiGlobalContext.MarcheEnCours);
                return;
            }

            Concession concession = this.Model.MontageDossierEnModePourLeCompteDe.Concession;
            IMarche marche = this.Model.MontageDossierEnModePourLeCompteDe.Marche;
            if (concession != null && marche != null)
            {
                this.TelefiGlobalContext.PasseEnModePourLeCompteDe(concession, marche);
                this.RosaceActivee(this.TelefiGlobalContext.MarcheEnCours);
            }
            else
            {
                this.RosaceDesactivee(this.TelefiGlobalContext.MarcheEnCours);
            }
        }

        /// <summary>
        /// Builds the starting PourLeCompteDe sub-model from the global context. Free entry of a
        /// concession code is allowed only when there is a current user with no list of authorised
        /// concessions. Otherwise, the authorised concessions become a restricted pick list of
        /// (CodeConcession, RaisonSociale1) pairs.
        /// </summary>
        protected MontageDossierEnModePourLeCompteDeModel MontageDossierEnModePourLeCompteDeGetInitialModel()
        {
            MontageDossierEnModePourLeCompteDeModel model = new MontageDossierEnModePourLeCompteDeModel()
            {
                PeutUtiliserMode = this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDe,
                PeutSaisirConcessionCode = this.TelefiGlobalContext.AUtilisateurEnCours == true && this.TelefiGlobalContext.UtilisateurEnCours.ListConcessionAutorisePourLeCompeDe.IsNullOrEmpty() == true,
                PeutValiderMode = false,
                EstModeActif = this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDe,
                AAuMoinsUnMarche = false,
                APlusieursMarches = false,
                Concession = null,
                ConcessionCode = null,
                DoitValiderMode = true,
                Marche = null,
                MarcheCode = null,
                Marches = null,
                PaysConcession = null,
                RestrictionConcessionCodes = null
            };

            // When the mode is not allowed, the model is returned with null lists and all flags
            // false except DoitValiderMode.
            if (this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDe == false)
            {
                return model;
            }

            if (model.PeutSaisirConcessionCode == false)
            {
                model.RestrictionConcessionCodes = this.TelefiGlobalContext.UtilisateurEnCours.ListConcessionAutorisePourLeCompeDe.ToBindableCollection(cl => new Pair<string, string>(cl.CodeConcession, cl.RaisonSociale1));
            }

            // When a concession is already current, the model is pre-filled with it and its
            // non-leisure markets.
            if (this.TelefiGlobalContext.AConcessionEnCours == true)
            {
                IList<string> marches = this.TelefiGlobalContext.ConcessionEnCours.GetListMarche();
                marches = marches.Where(m => ReferentielRepository.Marches.EstLoisirs(m) == false).ToList();

                IEnumerable<IMarche> marchesTrouves = ReferentielRepository.Marches.GetAllByListMarcheCode(marches);
                model.Concession = this.TelefiGlobalContext.ConcessionEnCours;
                model.ConcessionCode = this.TelefiGlobalContext.ConcessionEnCours.CodeConcession;
                model.Marches = marchesTrouves.ToBindableCollection(m => new Pair<string, string>(m.Code, m.Libelle));
            }

            // Without a current concession, Marches stays null, so AAuMoinsUnMarche is false and
            // no market is preselected.
            model.AAuMoinsUnMarche = model.Marches.IsNullOrEmpty() == false;
            if (model.AAuMoinsUnMarche == true)
            {
                model.MarcheCode = model.Marches.First().First;
                model.Marche = this.ReferentielRepository.Marches.Get(model.MarcheCode);
            }

            return model;
        }

        /// <summary>
        /// Runs on every model change while PourLeCompteDe is active. If the loaded concession no
        /// longer matches the typed code, the whole choice is cancelled.
        /// </summary>
        protected virtual void MontageDossierEnModePourLeCompteDeOnModelPropertyChanged(PropertyChangedEventArgs e)
        { 
            if (this.Model.MontageDossierEnModePourLeCompteDe.EstModeActif == false)
            {
                return;
            }

            // Compares the concession's own code with the text in ConcessionCode. For example, a
            // loaded concession with code C1 and a field now reading C2 triggers the cancel.
            if (this.Model.MontageDossierEnModePourLeCompteDe.Concession != null &&
                string.Equals(this.Model.MontageDossierEnModePourLeCompteDe.Concession.CodeConcession, this.Model.MontageDossierEnModePourLeCompteDe.ConcessionCode) == false)
            {
                this.MontageDossierEnModePourLeCompteDeAnnuler();
            }

            // Re-resolves the market from MarcheCode on every change. If the market differs by
            // reference from the one shown with the rosace, the rosace is turned off, so any
            // market change undoes an earlier validation.
            this.Model.MontageDossierEnModePourLeCompteDe.Marche = this.ReferentielRepository.Marches.Get(this.Model.MontageDossierEnModePourLeCompteDe.MarcheCode);
            if (this.RosaceIconeMarche != this.Model.MontageDossierEnModePourLeCompteDe.Marche)
            {
                this.RosaceDesactivee(this.Model.MontageDossierEnModePourLeCompteDe.Marche);
            }
        }

        /// <summary>
        /// Clears the PourLeCompteDe lookup results and validity. ConcessionCode and Marche are not
        /// touched here.
        /// </summary>
        private void MontageDossierEnModePourLeCompteDeRemiseAZero()
        {
            this.Model.MontageDossierEnModePourLeCompteDe.Concession = null; 
            this.Model.MontageDossierEnModePourLeCompteDe.MarcheCode = null;
            this.Model.MontageDossierEnModePourLeCompteDe.Marches = null;

            this.Model.MontageDossierEnModePourLeCompteDe.AAuMoinsUnMarche = false;
            this.Model.MontageDossierEnModePourLeCompteDe.APlusieursMarches = false;
            this.Model.MontageDossierEnModePourLeCompteDe.PaysConcession = null;

            this.Model.MontageDossierEnModePourLeCompteDe.PeutValiderMode = false; 
        }
        #endregion

        #region (5)PourLeCompteDUnCanalAcquisition
        /// <summary>
        /// Decides whether the agent's TiersCGA is acceptable for the chosen origin and keeps error
        /// TEL_095 in step with that answer. A tiers with no valid network is accepted, with " -
        /// Aucun réseau" added to its label. Otherwise, one of its networks must match the origin's
        /// ReseauCode. Example: the origin is on network R1 and the tiers has R2 and R3, so TEL_095
        /// is added and the method returns false.
        /// </summary>
        private bool MontageDossierEnModePourLeCompteDUnCanalAcquisitionGestionTiersCGA()
        {
            // Marks the TiersCGA code as a required field on each call. The channel handler clears
            // RequiredProperties before calling this.
            this.Model.RequiredProperties.Add("MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGACode");

            // Without a resolved channel, it returns false and leaves TEL_095 as it was.
            if ((this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Canal == null))
            {
                return false;
            }

            if (string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGACode))
            {
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGALibelle = string.Empty;
                this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.TEL_095);
                return false;
            }

            // The service is called only when no tiers is loaded or the loaded one has a different
            // code. Repeated model changes with the same code reuse the loaded tiers.
            if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGA == null || 
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGA.CodeConcession != this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGACode)
            {
                var tiersCGA = this.ServiceMetierTelefi.AuthentificationGetConcession(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGACode);
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGA = tiersCGA;
            }            
            // An unknown code shows "Tiers non trouvé" in place of a name and is not valid.
            if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGA == null)
            {
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGALibelle = "Tiers non trouvé";
                this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.TEL_095);
                return false;
            }

            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGALibelle = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGA.RaisonSociale1;
            if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGA.ListReseauValide.IsNullOrEmpty() == true)
            {
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGALibelle += " - Aucun réseau";
                this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.TEL_095);
                return true;
            }

            IOrigine origine = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Origine;
            if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGA.ListReseauValide.Any(r => r.CodeReseau == origine.ReseauCode) == true)
            {
                this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.TEL_095);
                return true;
            }

            this.ShellViewModel.GestionZoneNotificationAjouteErreur(this.ReferentielRepository.Erreurs.TEL_095);

            return false;
        }

        /// <summary>
        /// Gathers the contractant details and the selected property result into the pre-entry data
        /// passed on when a new case starts in a channel mode. The adviser's name is added only
        /// when the campaign uses one.
        /// </summary>
        private IDemandeDataPourPreSaisie MontageDossierEnModePourLeCompteDUnCanalAcquisitionGetDemandeDataPourPreSaisie()
        { 
            IDemandeDataPourPreSaisie demandeDataPourPreSaisie = new DemandeDataPourPreSaisie
            {
                ContractantCivilite = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Civilite,
                ContractantNom = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Nom,
                ContractantPrenom = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Prenom,
                ContractantRaisonSociale = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.RaisonSociale,
                TypeContractant = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.TypeContractant, 
                RechercheBienResultat = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Bien.RechercheBienResultat
            };

            if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecConseiller == true)
            {
                demandeDataPourPreSaisie.Conseiller = new TiersConseiller
                    {
                        Nom = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Conseiller.Nom,
                        Prenom = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Conseiller.Prenom
                    };
            }

            return demandeDataPourPreSaisie;
        }

        /// <summary>
        /// Cancels the channel choice through DefinitMontageDossierModeEnCours(null), which resets
        /// every mode and turns the rosace off.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void MontageDossierEnModePourLeCompteDUnCanalAcquisitionAnnuler()
        {
            this.DefinitMontageDossierModeEnCours(null);
        }

        /// <summary>
        /// Looks up agents by the typed name. With no name, the previous results and the found flag
        /// are cleared and no service call is made. The name and the literal origin code "SN" are
        /// passed to AccueilFindAgentSG for the current user.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercherAgentSG()
        {
            bool doitRechercherAgentSG = false;

            string nom = string.Empty;
            string applicationOrigine = string.Empty;
            if (string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Nom) == false)
            {
                nom = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Nom;
                applicationOrigine = "SN";
                doitRechercherAgentSG = true;
            }

            if (doitRechercherAgentSG == false)
            {
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Agents = null;
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.ATrouverAgent = false;
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                List<AgentSG> agents = this.ServiceMetierTelefi.AccueilFindAgentSG(this.TelefiGlobalContext.UtilisateurEnCours, nom, applicationOrigine);
                // Each returned AgentSG is mapped through
                // MontageDossierEnModePourLeCompteDUnCanalAcquisitionToAgentModel. ATrouverAgent
                // is true only for a non-empty result.
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Agents = agents.ToBindableCollection(this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionToAgentModel);
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.ATrouverAgent = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Agents.IsNullOrEmpty() == false;
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Looks up properties by the typed external reference. The notification zone is emptied
        /// first, so an earlier TEL_135 notice or other message does not stay on screen.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercherBien()
        {
            this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            bool doitRechercherBien = false;

            string critereReferenceExterne = string.Empty;
            if (string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Reference) == false)
            {
                critereReferenceExterne = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Reference;
                doitRechercherBien = true;
            }

            // With no reference, the list and the found flag are cleared without calling the
            // service.
            if (doitRechercherBien == false)
            {
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Biens = null;
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.ATrouverBien = false;
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                BienRechercheCritere bienRechercheCritere = new BienRechercheCritere { ReferenceVehicule = critereReferenceExterne };
                BienRechercheResultat bienRechercheResultat = this.ServiceMetierTelefi.RechercherBien(this.TelefiGlobalContext.UtilisateurEnCours, bienRechercheCritere);
                // A null result or an empty list leaves no properties and shows information
                // message TEL_135. Otherwise, each property is mapped to a row model.
                if (bienRechercheResultat == null || bienRechercheResultat.Biens.IsNullOrEmpty() == true)
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Biens = null;
                    this.ShellViewModel.GestionZoneNotificationAjouteInformation(this.ReferentielRepository.Erreurs.TEL_135);
                }
                else
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Biens = bienRechercheResultat.Biens.ToBindableCollection(this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionToBienModel);
                }

                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.ATrouverBien = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Biens.IsNullOrEmpty() == false;
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Copies the agent row marked EstSelectionne into the model's Agent, field by field, so
        /// the same Agent instance stays bound. If no row is marked, the fields are copied from a
        /// freshly constructed row model. It does nothing when no model exists or no agents were
        /// found.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void MontageDossierEnModePourLeCompteDUnCanalAcquisitionSelectionneAgent()
        {
            if (this.Model == null || 
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.ATrouverAgent == false ||
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Agents.IsNullOrEmpty() == true)
            {
                return; 
            } 

            var fromAgent = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Agents.FirstOrDefault(a => a.EstSelectionne == true);
            if (fromAgent == null)
            {
                fromAgent = new MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel();
            }

            MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel toAgent = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent;
            toAgent.Compte = fromAgent.Compte;
            toAgent.Nom = fromAgent.Nom;
            toAgent.Prenom = fromAgent.Prenom;
            toAgent.Matricule = fromAgent.Matricule;
            toAgent.EMail = fromAgent.EMail;
            toAgent.Telephone = fromAgent.Telephone;
            toAgent.Ville = fromAgent.Ville;
            toAgent.AgenceCode = fromAgent.AgenceCode;
            toAgent.TiersCGACode = fromAgent.TiersCGACode;

            // Validation becomes possible as soon as the copied agent has a TiersCGA code.
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutValiderMode = string.IsNullOrEmpty(toAgent.TiersCGACode) == false;
        }

        /// <summary>
        /// Copies the property row marked EstSelectionne into the model's Bien. If no row is
        /// marked, it copies a placeholder whose text fields are "-", the same values used by the
        /// initial model. It then resolves the property's concession and turns the rosace off on
        /// the Automobile market.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void MontageDossierEnModePourLeCompteDUnCanalAcquisitionSelectionneBien()
        {
            if (this.Model == null ||
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.ATrouverBien == false ||
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Biens.IsNullOrEmpty() == true)
            {
                return;
            }

            var fromBien = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Biens.FirstOrDefault(b => b.EstSelectionne == true);
            if (fromBien == null)
            {
                fromBien = new MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel
                {
                    RechercheBienResultat = null,
                    BienReference = null,
                    CleArgus = "-",
                    Co2 = null,
                    Concession = null,
                    ConcessionCode = string.Empty,
                    ConcessionLibelle = string.Empty,
                    Couleur = "-",
                    DatePremiereMiseEnCirculation = null,
                    Energie = "-",
                    EstSelectionne = false,
                    Etat = "-",
                    Kilometrage = null,
                    Libelle = "-",
                    Marque = "-",
                    Modele = "-",
                    NumeroImmatriculation = "-",
                    Partenaire = string.Empty,
                    PrixTTC = null,
                    PuissanceFiscale = null,
                    Reference = "-"
                };
            }

            MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel toBien = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Bien;
            toBien.RechercheBienResultat = fromBien.RechercheBienResultat;
            toBien.BienReference = fromBien.BienReference;
            toBien.CleArgus = fromBien.CleArgus;
            toBien.Co2 = fromBien.Co2;
            toBien.ConcessionCode = fromBien.ConcessionCode;
            toBien.Couleur = fromBien.Couleur;
            toBien.DatePremiereMiseEnCirculation = fromBien.DatePremiereMiseEnCirculation;
            toBien.Energie = fromBien.Energie;
            toBien.Etat = fromBien.Etat;
            toBien.Kilometrage = fromBien.Kilometrage;
            toBien.Libelle = fromBien.Libelle;
            toBien.Marque = fromBien.Marque;
            toBien.Modele = fromBien.Modele;
            toBien.NumeroImmatriculation = fromBien.NumeroImmatriculation;
            toBien.Partenaire = fromBien.Partenaire;
            toBien.PrixTTC = fromBien.PrixTTC;
            toBien.PuissanceFiscale = fromBien.PuissanceFiscale;
            toBien.Reference = fromBien.Reference;

            // With an empty concession code, the property has no concession and no label.
            if (string.IsNullOrEmpty(toBien.ConcessionCode) == true)
            {
                toBien.Concession = null;
                toBien.ConcessionLibelle = null;
            }
            else
            {
                // The concession is resolved again only when it is missing or its code changed. A
                // concession fetched from the service is stored back on the source row, so
                // selecting the same row again does not call the service.
                if (toBien.Concession == null || toBien.Concession.CodeConcession != toBien.ConcessionCode)
                {
                    Concession tiersCGA = fromBien.Concession;
                    if (tiersCGA == null)
                    {
                        tiersCGA = fromBien.Concession = this.ServiceMetierTelefi.AuthentificationGetConcession(toBien.ConcessionCode);
                    }
                    toBien.Concession = tiersCGA;
                    toBien.ConcessionLibelle = tiersCGA != null ? tiersCGA.RaisonSociale1 : null;
                }
            }

            // Validation is allowed only when the property's concession is known.
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutValiderMode = (toBien.Concession != null);

            IMarche marche = this.ReferentielRepository.Marches.Automobile;
            this.RosaceDesactivee(marche);
        }

        /// <summary>
        /// Switches the global context into the channel mode that matches the chosen channel. It
        /// refuses when the user has IsActif_MontageInterdit set. When the campaign requires a
        /// property, the property search runs again for the selected reference and the concession
        /// comes from the property. Otherwise, it comes from the agent's TiersCGA code.
        /// </summary>
        public void MontageDossierEnModePourLeCompteDUnCanalAcquisitionValider()
        {
            if (this.TelefiGlobalContext.UtilisateurEnCours.IsActif_MontageInterdit)
            {
                this.RosaceDesactivee(this.TelefiGlobalContext.MarcheEnCours);
                return;
            }

            MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel modeModel = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition;
            MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel bienModel = modeModel.Bien;
            MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel agentModel = modeModel.Agent;

            Concession concessionBien = null;
            TiersIntermediaireVente tiersIntermediaireVente = null;

            if (modeModel.EstAvecRechercheDeBien == true)
            {
                IRechercheBienResultat rechercheBienResultat = this.GestionnaireRechercheBien.RechercherBien(this.TelefiGlobalContext.UtilisateurEnCours, bienModel.BienReference);
                bienModel.RechercheBienResultat = rechercheBienResultat;
                concessionBien = bienModel.Concession;
            }
            else if (string.IsNullOrEmpty(agentModel.TiersCGACode) == false)
            {
                if (concessionBien == null || string.Equals(concessionBien.CodeConcession, agentModel.TiersCGACode) == false)
                {
                    concessionBien = this.ServiceMetierTelefi.AuthentificationGetConcession(agentModel.TiersCGACode);
                }
            }

            // Builds the sales intermediary from the agent. With a PeldaDex interlocutor, Compte
            // is the matricule. With an interlocutor typed by hand, Compte is empty.
            if (modeModel.EstAvecInterlocuteurPeldaDex == true)
            {
                tiersIntermediaireVente = new TiersIntermediaireVente
                {
                    Compte = agentModel.Matricule,
                    Nom = agentModel.Nom,
                    Prenom = agentModel.Prenom,
                    Email = agentModel.EMail,
                    Telephone = agentModel.Telephone,
                    Civilite = agentModel.CiviliteCode
                };
            }
            else if (modeModel.EstAvecInterlocuteurASaisir == true)
            {
                tiersIntermediaireVente = new TiersIntermediaireVente
                {
                    Compte = string.Empty,
                    Civilite = agentModel.CiviliteCode,
                    Nom = agentModel.Nom,
                    Prenom = agentModel.Prenom,
                    Email = agentModel.EMail,
                    Telephone = agentModel.Telephone
                };
            }
            else if (modeModel.EstAvecConseiller == true)
            {
                var tiersConseiller = new TiersConseiller(); 
                tiersConseiller.Nom = modeModel.Conseiller.Nom;
                tiersConseiller.Prenom = modeModel.Conseiller.Prenom;
            }

            // The market is always Automobile in this mode. Management company and network are
            // looked up from the chosen origin's codes.
            IMarche marche = this.ReferentielRepository.Marches.Automobile;
            ICanal canalChoisi = modeModel.Canal;
            IOrigine origineChoisie = modeModel.Origine;
            if (origineChoisie != null)
            {
                ISocieteGestion societeGestion = this.ReferentielRepository.SocietesGestion.Get(origineChoisie.SocieteGestionCode);
                IReseau reseau = this.ReferentielRepository.Reseaux.Get(origineChoisie.ReseauCode);

                // Interne, web direct and derogatoire channels each use their own switch method,
                // and only the interne one receives the intermediary. A channel of none of these
                // three types switches nothing, and neither does a missing origin or channel. The
                // rosace is then turned on for Automobile in every case.
                if (canalChoisi != null)
                {
                    if (canalChoisi.EstTypeInterne() == true)
                    {
                        this.TelefiGlobalContext.PasseEnModePourLeCompteDUnCanalAcquisitionInterne(canalChoisi, societeGestion, reseau, concessionBien, marche, tiersIntermediaireVente);
                    }
                    else if (canalChoisi.EstTypeWebDirect() == true)
                    {
                        this.TelefiGlobalContext.PasseEnModePourLeCompteDUnCanalAcquisitionWebDirect(canalChoisi, societeGestion, reseau, concessionBien, marche);
                    }
                    else if (canalChoisi.EstTypeDerogatoire() == true)
                    {
                        this.TelefiGlobalContext.PasseEnModePourLeCompteDUnCanalAcquisitionDerogatoire(canalChoisi, societeGestion, reseau, concessionBien, marche);
                    }
                }
            }

            this.RosaceActivee(marche);
        }

        /// <summary>
        /// Builds the starting channel sub-model. The mode is usable and active when the interne or
        /// web direct variant is allowed. The web indirect and derogatoire flags are recorded for
        /// later list filtering but do not enable the mode on their own. Contractant and agent each
        /// get their own civility list.
        /// </summary>
        protected MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel MontageDossierEnModePourLeCompteDUnCanalAcquisitionGetInitialModel()
        {
            bool peutUtiliserModeInterne = this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne;
            bool peutUtiliserModeWebIndirect = this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect;
            bool peutUtiliserModeWebDirect = this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect;
            bool peutUtiliserModeDerogatoire = this.TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire;
            bool peutUtiliserMode = peutUtiliserModeInterne || peutUtiliserModeWebDirect;
            bool estModeActif = peutUtiliserModeInterne || peutUtiliserModeWebDirect;

            MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel model = new MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel()
            {
                PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne = peutUtiliserModeInterne,
                PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect = peutUtiliserModeWebIndirect,
                PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect = peutUtiliserModeWebDirect,
                PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire = peutUtiliserModeDerogatoire,
                PeutUtiliserMode = peutUtiliserMode,
                PeutValiderMode = false,
                EstModeActif = estModeActif,
                Marche = null,
                MarcheCode = null,
                OrigineCode = null,
                Origine = null,
                Origines = null,
                CampagneCode = null,
                Campagne = null,
                Campagnes = null,
                DescriptifCampagneCode = null,
                DescriptifCampagne = null,
                DescriptifsCampagne = null,
                Canal = null,
                EstAvecInterlocuteurASaisir = false,
                EstAvecInterlocuteurPeldaDex = false,
                EstSansInterlocuteur = false,
                EstAvecRechercheDeBien = false,
                EstAvecConseiller = false,
                Contractant = new MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel()
                {
                    CiviliteCode = null,
                    Civilite = null,
                    Civilites = this.ReferentielRepository.Civilites.GetAll().ToBindableCollection(c => new Pair<string, string>(c.Code, c.Libelle)),
                    Nom = null,
                    Prenom = null,
                    RaisonSociale = null,
                    TypeContractant = null,
                    TypeContractantCode = null,
                    TypesContractant = this.ReferentielRepository.TypesContractant.GetAll().ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle)),
                    DoitSaisirCiviliteNomPrenom = false,
                    DoitSaisirRaisonSociale = false,
                    DonneesSaisiesValides = false
                },
                Agent = new MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel()
                {
                    CiviliteCode = null,
                    Civilite = null,
                    Civilites = this.ReferentielRepository.Civilites.GetAll().ToBindableCollection(c => new Pair<string, string>(c.Code, c.Libelle)),
                    Nom = null,
                    Prenom = null,
                    EMail = null,
                    Telephone = null,
                    TiersCGA = null,
                    TiersCGACode = null,
                    Compte = null,
                    Matricule = null,
                    Ville = null,
                    AgenceCode = null
                },
                Conseiller = new MontageDossierEnModePourLeCompteDUnCanalAcquisitionConseillerModel()
                {
                    Nom = null,
                    Prenom = null
                },
                RechercheAgent = new MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheAgentModel()
                {
                    Nom = null,
                    ATrouverAgent = false,
                    Agents = null,
                    PeutRechercherAgent = false,
                    PeutRechercherAgentParNom = false
                },
                Bien = new MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel()
                {
                    RechercheBienResultat = null,
                    BienReference = null,
                    CleArgus = "-",
                    Co2 = null,
                    Concession = null,
                    ConcessionCode = string.Empty,
                    ConcessionLibelle = string.Empty,
                    Couleur = "-",
                    DatePremiereMiseEnCirculation = null,
                    Energie = "-",
                    EstSelectionne = false,
                    Etat = "-",
                    Kilometrage = null,
                    Libelle = "-",
                    Marque = "-",
                    Modele = "-",
                    NumeroImmatriculation = "-",
                    Partenaire = string.Empty,
                    PrixTTC = null,
                    PuissanceFiscale = null,
                    Reference = "-"
                },
                RechercheBien = new MontageDossierEnModePourLeCompteDUnCanalAcquisitionRechercheBienModel()
                {
                    Reference = null,
                    ATrouverBien = false,
                    Biens = null,
                    PeutRechercherBien = false,
                    PeutRechercherBienParReference = false
                }
            };
            return model;
        }

        /// <summary>
        /// Recomputes the whole channel form on each model change while the mode is active.
        /// Required fields are rebuilt from empty on every pass, with IsUpDatingRequiredProperties
        /// false until the finally block sets it back to true. Nothing else runs until a valid
        /// contractant type is chosen. The first such pass also switches the current mode to
        /// channel interne, and that switch resets only PourLeCompteDe, so the form's own data
        /// survives.
        /// </summary>
        protected virtual void MontageDossierEnModePourLeCompteDUnCanalAcquisitionOnModelPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstModeActif == false)
            {
                return;
            }

            this.Model.RequiredProperties.Clear();
            this.Model.RequiredPropertiesFilled.Clear();
            this.Model.RequiredPropertiesNotFilled.Clear();

            try
            {
                this.Model.IsUpDatingRequiredProperties = false;
                ITypeContractant typeContractant = this.ReferentielRepository.TypesContractant.Get(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.TypeContractantCode);
                if (typeContractant == null)
                {
                    return;
                }

                if (this.ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionInterne(this.Model.MontageDossierModeEnCours) == false)
                {
                    this.DefinitMontageDossierModeEnCours(this.ReferentielRepository.MontageDossierModes.ModePourLeCompteDUnCanalAcquisitionInterne);
                }

                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.TypeContractant = typeContractant;

                // Private individuals, tradespeople and liberal professions enter civility, last
                // name and first name. Companies enter a company name. The fields of the other
                // variant are cleared.
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.DoitSaisirCiviliteNomPrenom = this.ReferentielRepository.TypesContractant.EstParticulier(typeContractant) || this.ReferentielRepository.TypesContractant.EstArtisanCommercant(typeContractant) || this.ReferentielRepository.TypesContractant.EstProfessionLiberal(typeContractant);
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.DoitSaisirRaisonSociale = this.ReferentielRepository.TypesContractant.EstEntreprise(typeContractant);

                if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.DoitSaisirRaisonSociale == true)
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Civilite = null;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.CiviliteCode = null;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Nom = null;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Prenom = null;

                    // For a company, the entry is valid as soon as the company name is not empty.
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.DonneesSaisiesValides = string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.RaisonSociale) == false;
                }

                if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.DoitSaisirCiviliteNomPrenom == true)
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.RaisonSociale = null;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Civilite = this.ReferentielRepository.Civilites.Get(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.CiviliteCode);
                    // For a person, the civility code must resolve and both names must be filled
                    // in. For example, a known civility with last name X and no first name is not
                    // valid.
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.DonneesSaisiesValides = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Civilite != null && string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Nom) == false && string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Prenom) == false;
                }

                // A change of origin is detected by comparing, by reference, the lookup for
                // OrigineCode with the stored Origine. A change clears the agent and turns the
                // rosace off before the dependent lists are rebuilt.
                IOrigine origineGeree = this.ReferentielRepository.Origines.Get(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.OrigineCode);
                if (Object.ReferenceEquals(origineGeree, this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Origine) == false)
                {
                    this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZeroAgentModel();
                    this.RosaceDesactivee(null);
                }

                bool peutUtiliserModeInterne = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne;
                bool peutUtiliserModeWebIndirect = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect;
                bool peutUtiliserModeWebDirect = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect;
                bool peutUtiliserModeDerogatoire = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire;

                // The lists cascade from origin to campaigns to campaign descriptions, each
                // filtered by the allowed channel types and the choices above it.
                var origines = this.GetOrigines(peutUtiliserModeInterne, peutUtiliserModeWebIndirect, peutUtiliserModeWebDirect, peutUtiliserModeDerogatoire); 
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Origine = origineGeree;
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Origines = origines.ToBindableCollection(o => new Pair<string, string>(o.Code, o.Libelle)); 

                ICampagne campagneGeree = null;
                var campagnes = this.GetCampagnes(
                    peutUtiliserModeInterne,
                    peutUtiliserModeWebIndirect,
                    peutUtiliserModeWebDirect,
                    peutUtiliserModeDerogatoire,
                    origineGeree);
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Campagnes = campagnes.ToBindableCollection(c => new Pair<string, string>(c.Code, c.Libelle));

                // A chosen campaign code is kept only if it is still in the rebuilt list. For
                // example, code C3 with a list of C1 and C2 clears both the code and the campaign.
                if (campagnes.Exists(c => c.Code == this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.CampagneCode) == true)
                {
                    campagneGeree = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Campagne = this.ReferentielRepository.Campagnes.Get(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.CampagneCode);
                }
                else
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.CampagneCode = null;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Campagne = null;
                }

                IDescriptifCampagne descriptifCampagneGere = null;
                var descriptifsCampagne = this.GetDescriptifsCampagne(
                    peutUtiliserModeInterne,
                    peutUtiliserModeWebIndirect,
                    peutUtiliserModeWebDirect,
                    peutUtiliserModeDerogatoire,
                    origineGeree,
                    campagneGeree);
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.DescriptifsCampagne = descriptifsCampagne.ToBindableCollection(dc => new Pair<string, string>(dc.Code, dc.Libelle));
                // The same rule applies to the description: it survives only if its code is still
                // offered for the current origin and campaign.
                if (descriptifsCampagne.Exists(dc => dc.Code == this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.DescriptifCampagneCode) == true)
                {
                    descriptifCampagneGere = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.DescriptifCampagne = this.ReferentielRepository.DescriptifsCampagne.Get(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.DescriptifCampagneCode);
                }
                else
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.DescriptifCampagneCode = null;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.DescriptifCampagne = null;
                }

                // The channel is the one matching origin, campaign and description on today's
                // date, and it may be null.
                var today = this.ApplicationDateTime.Today;
                ICanal canalAssocie = this.ReferentielRepository.Canaux.Get(origineGeree, campagneGeree, descriptifCampagneGere, today);
                // The interlocutor and property flags each require a channel and a campaign, then
                // follow the campaign's kind. The adviser flag also requires the channel's origin
                // code to equal the literal "CWBCN" and the campaign to be direct.
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecInterlocuteurPeldaDex = canalAssocie != null && campagneGeree != null && this.ReferentielRepository.Campagnes.EstApporteurPeldaDex(campagneGeree);
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecInterlocuteurASaisir = canalAssocie != null && campagneGeree != null && this.ReferentielRepository.Campagnes.EstApporteur(campagneGeree);
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstSansInterlocuteur = canalAssocie != null && campagneGeree != null && this.ReferentielRepository.Campagnes.EstDirect(campagneGeree);
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecRechercheDeBien = canalAssocie != null && campagneGeree != null && this.ReferentielRepository.Campagnes.EstBien(campagneGeree);
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecConseiller = (canalAssocie != null && string.Equals(canalAssocie.OrigineCode, "CWBCN") && campagneGeree != null && this.ReferentielRepository.Campagnes.EstDirect(campagneGeree));

                // The default apporteur TiersCGA code is applied only when the resolved channel
                // changes, by reference, and only for typed or no-interlocutor campaigns. A code
                // edited later by the user is not overwritten while the channel stays the same.
                if (canalAssocie != this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Canal)
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Canal = canalAssocie;
                    if (canalAssocie != null && canalAssocie.AApporteurTiersCGACodeParDefaut == true)
                    {
                        if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecInterlocuteurASaisir == true ||
                            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstSansInterlocuteur == true)
                        {
                            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGACode = canalAssocie.ApporteurTiersCGACodeParDefaut;
                        }
                    }
                }

                // Agent search by name is offered only for PeldaDex interlocutors, and the search
                // button only once a name is typed. Any other campaign clears the search state.
                if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecInterlocuteurPeldaDex == true)
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.PeutRechercherAgentParNom = true;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.PeutRechercherAgent = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.PeutRechercherAgentParNom == true && string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Nom) == false;
                }
                else
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.PeutRechercherAgentParNom = false;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.PeutRechercherAgent = false;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Agents = null;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.ATrouverAgent = false;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Nom = null;
                }

                // A typed interlocutor needs a name, an email and a TiersCGA code, and those first
                // two become required fields. No interlocutor needs only the code.
                bool agentValide = false;
                bool tiersCGAValide = false;
                if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecInterlocuteurASaisir == true)
                {
                    this.Model.RequiredProperties.Add("MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.Nom");
                    this.Model.RequiredProperties.Add("MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.EMail");

                    agentValide = string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.Nom) == false &&
                                  string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.EMail) == false &&
                                  string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGACode) == false;
                }
                else if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstSansInterlocuteur == true)
                {
                    agentValide = string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGACode) == false;
                }

                // In those two cases, validation also requires an acceptable TiersCGA. Otherwise,
                // the label and TEL_095 are cleared, and PeutValiderMode keeps whatever value the
                // selection methods gave it.
                if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecInterlocuteurASaisir == true ||
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstSansInterlocuteur == true)
                {
                    tiersCGAValide = this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionGestionTiersCGA();

                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutValiderMode = agentValide && tiersCGAValide;
                }
                else
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGALibelle = string.Empty;
                    this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.TEL_095);
                }

                // Property search by reference is offered only when the campaign requires a
                // property, and the button only once a reference is typed. Otherwise, the search
                // state is cleared.
                if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecRechercheDeBien == true)
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.PeutRechercherBienParReference = true;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.PeutRechercherBien = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.PeutRechercherBienParReference == true && string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Reference) == false;
                }
                else
                {
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.PeutRechercherBienParReference = false;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.PeutRechercherBien = false;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Biens = null;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.ATrouverBien = false;
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Reference = null;
                }

                // For an adviser, a last name without a first name, or a first name without a last
                // name, raises warning TEL_156 and blocks validation. The early return still
                // passes through the finally block. With both names or neither, the warning is
                // removed and validation is allowed.
                if (this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecConseiller == true && this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Conseiller != null)
                {
                    bool hasNom = string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Conseiller.Nom) == false;
                    bool hasPrenom = string.IsNullOrEmpty(this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Conseiller.Prenom) == false;
                    if ((hasNom == true && hasPrenom == false) ||
                        (hasPrenom == true && hasNom == false))
                    {
                        this.ShellViewModel.GestionZoneNotificationAjouteAvertissement(this.ReferentielRepository.Erreurs.TEL_156);
                        this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutValiderMode = false;
                        return;
                    }

                    this.ShellViewModel.GestionZoneNotificationRetireAvertissement(this.ReferentielRepository.Erreurs.TEL_156);
                    this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutValiderMode = true;
                }
            }
            finally
            {
                this.Model.IsUpDatingRequiredProperties = true;
            }
        }

        /// <summary>
        /// Returns the channel form to empty. Lists become new empty collections rather than null,
        /// the agent and property sub-models are reset, TEL_095 is removed and validation is
        /// blocked.
        /// </summary>
        private void MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZero()
        {
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.OrigineCode = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Origine = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Origines = new BindableCollection<Pair<string, string>>();

            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.CampagneCode = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Campagne = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Campagnes = new BindableCollection<Pair<string, string>>();

            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.DescriptifCampagneCode = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.DescriptifCampagne = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.DescriptifsCampagne = new BindableCollection<Pair<string, string>>();

            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Canal = null;

            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecInterlocuteurPeldaDex = false;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstAvecInterlocuteurASaisir = false;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstSansInterlocuteur = false;

            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Civilite = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.CiviliteCode = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Nom = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.Prenom = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.RaisonSociale = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.TypeContractantCode = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.TypeContractant = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.DoitSaisirCiviliteNomPrenom = false;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.DoitSaisirRaisonSociale = false;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Contractant.DonneesSaisiesValides = false;

            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Nom = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.ATrouverAgent = false;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.Agents = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.PeutRechercherAgentParNom = false;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheAgent.PeutRechercherAgent = false;
            this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZeroAgentModel();

            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Reference = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.ATrouverBien = false;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.Biens = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.PeutRechercherBienParReference = false;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.RechercheBien.PeutRechercherBien = false;
            this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZeroBienModel();

            this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.TEL_095);

            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutValiderMode = false; 
        }

        /// <summary>
        /// Clears every agent field, including the cached TiersCGA, so the next GestionTiersCGA
        /// call fetches it again.
        /// </summary>
        private void MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZeroAgentModel()
        {
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.AgenceCode = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.Civilite = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.CiviliteCode = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.Compte = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.EMail = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.EstSelectionne = false;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.Matricule = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.Nom = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.Prenom = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.Telephone = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGA = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGACode = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.TiersCGALibelle = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Agent.Ville = null;
        }

        /// <summary>
        /// Clears only the property's label, concession code and selection flag.
        /// </summary>
        private void MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZeroBienModel()
        {
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Bien.Libelle = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Bien.ConcessionCode = null;
            this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Bien.EstSelectionne = false;
        }

        /// <summary>
        /// Maps an agent found by the search to a row model. AgenceCode comes from
        /// Agence.CodeAgenceSG and TiersCGACode from Agence.CodeEKIP. The row starts unselected.
        /// </summary>
        private MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel MontageDossierEnModePourLeCompteDUnCanalAcquisitionToAgentModel(AgentSG agentSG)
        {
            return new MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel
            {
                Compte = agentSG.Compte,
                Nom = agentSG.Nom,
                Prenom = agentSG.Prenom,
                Matricule = agentSG.Matricule,
                EMail = agentSG.Mail,
                Telephone = agentSG.Telephone,
                Ville = agentSG.Ville,
                AgenceCode = agentSG.Agence.CodeAgenceSG,
                TiersCGACode = agentSG.Agence.CodeEKIP,
                EstSelectionne = false
            };
        }

        /// <summary>
        /// Maps a found vehicle to a row model. The model label falls back from Modele.Libelle to
        /// LibelleComplementaireMarqueModele, then to "-". Energy and brand show their reference
        /// labels when TryGet finds the code, and "-" otherwise. The state label is the new or used
        /// one depending on EtatNeuf. RechercheBienResultat stays null until validation.
        /// </summary>
        private MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel MontageDossierEnModePourLeCompteDUnCanalAcquisitionToBienModel(BienVehiculeMotoriseReference bien)
        {
            IEnergie energie;
            IMarque marque;
            string modele = "-";
            if (bien.Modele != null && string.IsNullOrEmpty(bien.Modele.Libelle) == false)
            {
                modele = bien.Modele.Libelle;
            }
            else if (string.IsNullOrEmpty(bien.LibelleComplementaireMarqueModele) == false)
            {
                modele = bien.LibelleComplementaireMarqueModele;
            }

            return new MontageDossierEnModePourLeCompteDUnCanalAcquisitionBienModel
            {
                RechercheBienResultat = null,
                BienReference = bien,
                CleArgus = bien.CleArgus,
                Co2 = bien.TxCO2,

                ConcessionCode = bien.ConcessionCode,
                Couleur = bien.CouleurExterieure,

                DatePremiereMiseEnCirculation = bien.DateMiseEnCirculation,
                Energie = bien.Energie != null && this.ReferentielRepository.Energies.TryGet(bien.Energie.Code, out energie) ? energie.Libelle : "-",
                EstSelectionne = false,
                Etat = bien.EtatNeuf ? this.ReferentielRepository.EtatsVehicule.Neuf.Libelle : this.ReferentielRepository.EtatsVehicule.Occassion.Libelle,

                Kilometrage = bien.KilometrageCompteur,
                Libelle = bien.GetBienDetails(this.TelefiGlobalContext.UtilisateurEnCours, true, true, true, true, true),
                Marque = bien.Marque != null && this.ReferentielRepository.Marques.TryGet(bien.Marque.Code, out marque) ? marque.Libelle : "-",
                Modele = modele,
                NumeroImmatriculation = bien.NumeroImmat,
                Partenaire = bien.Partenaire,
                PrixTTC = bien.PrixPublicTTC,
                PuissanceFiscale = bien.PuissanceFiscale,
                Reference = bien.CodeReferenceExterne
            };
        }

        /// <summary>
        /// Anonymous mode starts unavailable and inactive, with no company, network or market.
        /// </summary>
        protected MontageDossierEnModeAnonymeModel MontageDossierEnModeAnonymeGetInitialModel()
        {
            MontageDossierEnModeAnonymeModel model = new MontageDossierEnModeAnonymeModel()
            {
                PeutUtiliserMode = false,
                PeutValiderMode = false,
                EstModeActif = false,
                SocieteGestion = null,
                SocieteGestionCode = null,
                Reseau = null,
                ReseauCode = null,
                Marche = null,
                MarcheCode = null
            };
            return model;
        }
        /// <summary>
        /// Has no body, so the reset calls made for this mode change nothing.
        /// </summary>
        protected void MontageDossierEnModeAnonymeRemiseAZero()
        { 
        } 

        /// <summary>
        /// Builds the starting concession sub-model. Usable, validatable and active all follow
        /// PeutUtiliserModeConcession. When allowed, it is pre-filled with the current concession
        /// and its country, found by the ISO code in its coordinates.
        /// </summary>
        protected MontageDossierEnModeConcessionModel MontageDossierEnModeConcessionGetInitialModel()
        {
            MontageDossierEnModeConcessionModel model = new MontageDossierEnModeConcessionModel()
            {
                PeutUtiliserMode = this.TelefiGlobalContext.PeutUtiliserModeConcession,
                PeutValiderMode = this.TelefiGlobalContext.PeutUtiliserModeConcession,
                EstModeActif = this.TelefiGlobalContext.PeutUtiliserModeConcession,
                Concession = null,
                ConcessionCode = null,
                PaysConcession = null,
                Marche = null,
                MarcheCode = null
            };

            if (this.TelefiGlobalContext.PeutUtiliserModeConcession == false)
            {
                return model;
            }

            if (this.TelefiGlobalContext.AConcessionEnCours == true)
            {
                model.Concession = this.TelefiGlobalContext.ConcessionEnCours;
                model.ConcessionCode = this.TelefiGlobalContext.ConcessionEnCours.CodeConcession;
                if (this.TelefiGlobalContext.ConcessionEnCours.Coordonnees != null)
                {
                    model.PaysConcession = this.ReferentielRepository.Pays.GetPaysByCodeIso(this.TelefiGlobalContext.ConcessionEnCours.Coordonnees.CodePays);
                }
            }

            // The user's own market code takes precedence over the context's current market.
            if (this.TelefiGlobalContext.AUtilisateurEnCours == true && string.IsNullOrEmpty(this.TelefiGlobalContext.UtilisateurEnCours.CodeMarche) == false)
            {
                model.MarcheCode = this.TelefiGlobalContext.UtilisateurEnCours.CodeMarche;
                model.Marche = this.ReferentielRepository.Marches.Get(this.TelefiGlobalContext.UtilisateurEnCours.CodeMarche); 
            }
            else if (this.TelefiGlobalContext.AMarcheEnCours == true)
            {
                model.MarcheCode = this.TelefiGlobalContext.MarcheEnCours.Code;
                model.Marche = this.TelefiGlobalContext.MarcheEnCours;
            }

            // When connected, the user's concession is fetched again only to check it. Without
            // coordinates, error TEL_089 is shown. The fetched concession is not stored in the
            // model.
            if (this.TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi == false)
            {
                Concession concessionMetier = null; 
                if (this.TelefiGlobalContext != null && this.TelefiGlobalContext.AUtilisateurEnCours == true && this.TelefiGlobalContext.UtilisateurEnCours.Concession != null && string.IsNullOrEmpty(this.TelefiGlobalContext.UtilisateurEnCours.Concession.CodeConcession) == false)
                { 
                    concessionMetier = this.ServiceMetierTelefi.AuthentificationGetConcession(this.TelefiGlobalContext.UtilisateurEnCours.Concession.CodeConcession); 
                }

                if (concessionMetier != null && concessionMetier.Coordonnees == null)
                {
                    this.ShellViewModel.GestionZoneNotificationAjouteErreur(this.ReferentielRepository.Erreurs.TEL_089);
                }
            }

            return model;
        }
        /// <summary>
        /// Has no body, so the reset calls made for this mode change nothing.
        /// </summary>
        protected void MontageDossierEnModeConcessionRemiseAZero()
        {
        }
        #endregion

        /// <summary>
        /// Loads the home messages every time. Marketing messages are fetched for the current user
        /// only when connected to the business service. A null result then leaves MessagesMarketing
        /// as it was, and the disconnected case gets an empty collection.
        /// </summary>
        protected void AlimenteMessages(ref TAccueilModel accueilModel)
        {
            accueilModel.Messages = new BindableCollection<MessageAccueil>(this.MessageAccueilService.RecupererMessages());
            if (this.TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi)
            {
                var messagesMarketing = this.MessageAccueilService.FindAllMessagesMarketing(this.TelefiGlobalContext.UtilisateurEnCours);
                if (messagesMarketing != null)
                {
                    accueilModel.MessagesMarketing = new BindableCollection<MessageMarketing>(messagesMarketing);
                }
            }
            else
            {
                accueilModel.MessagesMarketing = new BindableCollection<MessageMarketing>();
            }
        }

        /// <summary>
        /// Saves the double-sided printing choice into the user's personalisation and sends it to
        /// the service whenever EstRectoVerso changes. Nothing is saved when there is no
        /// personalisation.
        /// </summary>
        private void DefinirPersonnalisationRectoVerso(PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "EstRectoVerso" && this.TelefiGlobalContext.PersonnalisationUtilisateur != null)
            {
                Personnalisation personnalisationUtilisateur = this.TelefiGlobalContext.PersonnalisationUtilisateur;
                personnalisationUtilisateur.IsImpressionRectoVerso = this.Model.EstRectoVerso;
                this.ServiceMetierTelefi.AuthentificationSetPersonnalisation(this.TelefiGlobalContext.UtilisateurEnCours, personnalisationUtilisateur);
            }
        }

        /// <summary>
        /// Makes one mode current and sets each mode's EstModeActif to match. It does nothing
        /// without a model, or when the same non-null mode is already current; null is always
        /// handled again. Null restores each flag from PeutUtiliserMode, resets every mode and
        /// turns the rosace off. Any other mode leaves the rosace as it is.
        /// </summary>
        protected void DefinitMontageDossierModeEnCours(IMontageDossierMode montageDossierMode)
        { 
            if (this.Model == null || (montageDossierMode != null && this.Model.MontageDossierModeEnCours == montageDossierMode))
            {
                return;
            }

            this.Model.MontageDossierModeEnCours = montageDossierMode;
            if (montageDossierMode == null)
            {
                this.Model.MontageDossierEnModeAnonyme.EstModeActif = this.Model.MontageDossierEnModeAnonyme.PeutUtiliserMode;
                this.Model.MontageDossierEnModeConcession.EstModeActif = this.Model.MontageDossierEnModeConcession.PeutUtiliserMode;
                this.Model.MontageDossierEnModePourLeCompteDe.EstModeActif = this.Model.MontageDossierEnModePourLeCompteDe.PeutUtiliserMode;
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstModeActif = this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.PeutUtiliserMode;
                this.MontageDossierEnModeAnonymeRemiseAZero();
                this.MontageDossierEnModeConcessionRemiseAZero();
                this.MontageDossierEnModePourLeCompteDeRemiseAZero();
                this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZero();
                this.RosaceDesactivee(null);
            }
            else if (this.ReferentielRepository.MontageDossierModes.EstModeConcession(montageDossierMode) == true)
            {
                this.Model.MontageDossierEnModeAnonyme.EstModeActif = false;
                this.Model.MontageDossierEnModeConcession.EstModeActif = true;
                this.Model.MontageDossierEnModePourLeCompteDe.EstModeActif = false;
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstModeActif = false;
                this.MontageDossierEnModeAnonymeRemiseAZero();
                this.MontageDossierEnModePourLeCompteDeRemiseAZero();
                this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZero();
                return;
            }            
            else if (this.ReferentielRepository.MontageDossierModes.EstModePourLeCompteDeLibre(montageDossierMode) == true || this.ReferentielRepository.MontageDossierModes.EstModePourLeCompteDeLimite(montageDossierMode) == true)
            {
                this.Model.MontageDossierEnModeAnonyme.EstModeActif = false;
                this.Model.MontageDossierEnModeConcession.EstModeActif = false;
                this.Model.MontageDossierEnModePourLeCompteDe.EstModeActif = true;
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstModeActif = false;
                this.MontageDossierEnModeAnonymeRemiseAZero();
                this.MontageDossierEnModeConcessionRemiseAZero();
                this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZero();
                return;
            }
            else if (this.ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionInterne(montageDossierMode) == true ||
                     this.ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionWebIndirect(montageDossierMode) == true ||
                     this.ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionWebDirect(montageDossierMode) == true)
            {
                this.Model.MontageDossierEnModeAnonyme.EstModeActif = false;
                this.Model.MontageDossierEnModeConcession.EstModeActif = false;
                this.Model.MontageDossierEnModePourLeCompteDe.EstModeActif = false;
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstModeActif = true;
                this.MontageDossierEnModePourLeCompteDeRemiseAZero();
                return;
            }            
            else if (this.ReferentielRepository.MontageDossierModes.EstModeAnonyme(montageDossierMode) == true)
            {
                this.Model.MontageDossierEnModeAnonyme.EstModeActif = true;
                this.Model.MontageDossierEnModeConcession.EstModeActif = false;
                this.Model.MontageDossierEnModePourLeCompteDe.EstModeActif = false;
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstModeActif = false;
                this.MontageDossierEnModeConcessionRemiseAZero();
                this.MontageDossierEnModePourLeCompteDeRemiseAZero();
                this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZero();
                return;
            }
            else
            {
                this.Model.MontageDossierEnModeAnonyme.EstModeActif = false;
                this.Model.MontageDossierEnModeConcession.EstModeActif = false;
                this.Model.MontageDossierEnModePourLeCompteDe.EstModeActif = false;
                this.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.EstModeActif = false;
                this.MontageDossierEnModeAnonymeRemiseAZero();
                this.MontageDossierEnModeConcessionRemiseAZero();
                this.MontageDossierEnModePourLeCompteDeRemiseAZero();
                this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionRemiseAZero();
            }
        }

        /// <summary>
        /// Starts a new case, then runs the supplied action to open the target screen. A null
        /// action throws. In any of the four channel modes, the case starts with pre-entry data
        /// taken from the channel form; otherwise it starts empty. The wait screen is stopped in
        /// the finally block even if opening fails.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        protected void DemarreNouvelleAffaire(Action<IShellViewModel> funcOpenScreen)
        {
            if (funcOpenScreen == null)
            {
                throw new ArgumentNullException("funcOpenScreen");
            }

            try 
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                if (this.TelefiGlobalContext.EstEnModePourLeCompteDUnCanalAcquisitionInterne == true ||
                    this.TelefiGlobalContext.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect == true ||  
                    this.TelefiGlobalContext.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect == true ||
                    this.TelefiGlobalContext.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire == true)
                {
                    var demandeDataPourPreSaisie = this.MontageDossierEnModePourLeCompteDUnCanalAcquisitionGetDemandeDataPourPreSaisie();
                    this.MontageDossierContext.DemarreNouvelleAffaire(demandeDataPourPreSaisie);
                }
                else
                {
                    this.MontageDossierContext.DemarreNouvelleAffaire();
                }

                funcOpenScreen(this.ShellViewModel);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Shows the double-sided choice according to the activation parameter, defaulting to false
        /// when unset. It copies the user's saved preference into the model when a personalisation
        /// exists.
        /// </summary>
        protected void GerePersonnalisationRectoVerso(ref TAccueilModel accueilModel)
        {
            this.AfficheChoixRectoVerso = this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.RectoVersoActivation, false);

            if (this.TelefiGlobalContext.PersonnalisationUtilisateur != null)
            {
                accueilModel.EstRectoVerso = this.TelefiGlobalContext.PersonnalisationUtilisateur.IsImpressionRectoVerso;
            }
        }

        /// <summary>
        /// Lists the campaigns offered for an origin. It takes today's active channels of the
        /// allowed types, keeps each campaign code once, looks it up and sorts by label. Example:
        /// channels with codes C2, C1 and C2 give the two campaigns C1 and C2, ordered by their
        /// labels.
        /// </summary>
        private List<ICampagne> GetCampagnes(
            bool inclusInterne,
            bool inclusWebIndirect,
            bool inclusWebDirect,
            bool inclusDerogatoire,
            IOrigine origine)
        {
            DateTime today = this.ApplicationDateTime.Today;
            return this.ReferentielRepository.Canaux.GetAllActiveDeTypesEtOrigine(inclusInterne, inclusWebIndirect, inclusWebDirect, inclusDerogatoire, origine, today)
                                                    .Select(c => c.CampagneCode)
                                                    .Distinct()
                                                    .Select(campagneCode => this.ReferentielRepository.Campagnes.Get(campagneCode))
                                                    .OrderBy(c => c.Libelle)
                                                    .ToList();
        }

        /// <summary>
        /// Same pipeline as GetCampagnes, one level down: distinct description codes of today's
        /// active channels for the origin and campaign, sorted by label.
        /// </summary>
        private List<IDescriptifCampagne> GetDescriptifsCampagne(
            bool inclusInterne,
            bool inclusWebIndirect,
            bool inclusWebDirect,
            bool inclusDerogatoire,
            IOrigine origine,
            ICampagne campagne)
        {
            DateTime today = this.ApplicationDateTime.Today;
            return this.ReferentielRepository.Canaux.GetAllActiveDeTypesEtOrigineEtCampagne(inclusInterne, inclusWebIndirect, inclusWebDirect, inclusDerogatoire, origine, campagne, today)
                                                    .Select(c => c.DescriptifCampagneCode)
                                                    .Distinct()
                                                    .Select(descriptifCampagneCode => this.ReferentielRepository.DescriptifsCampagne.Get(descriptifCampagneCode))
                                                    .OrderBy(c => c.Libelle)
                                                    .ToList();
        }

        /// <summary>
        /// Lists the active origins that have at least one active channel of the allowed types
        /// today. A user with OrigineMontageDossier restrictions sees only origins whose code is in
        /// those restrictions' TxtValeur values. Example: channel origins O1 and O2 with a
        /// restriction value of O2 give just O2. Without restrictions, the literal code
        /// "AUTOSPH_FW" is removed first.
        /// </summary>
        private IList<IOrigine> GetOrigines(
            bool inclusInterne,
            bool inclusWebIndirect,
            bool inclusWebDirect,
            bool inclusDerogatoire)
        {
            DateTime today = this.ApplicationDateTime.Today;
            var canaux = this.ReferentielRepository.Canaux.GetAllActiveDeTypes(inclusInterne, inclusWebIndirect, inclusWebDirect, inclusDerogatoire, today);
            // Calls the infrastructure ToHashSet as a static method, which picks that
            // implementation explicitly.
            var origineCodes = Pribenia.Telefi.Client.Infrastructure.Extensions.ExtensionsOfIEnumerable.ToHashSet(canaux.Select(c => c.OrigineCode).Distinct());
            IList<IOrigine> origines = new List<IOrigine>();
            if (this.TelefiGlobalContext.UtilisateurEnCours.ListRestrictionType != null &&
                this.TelefiGlobalContext.UtilisateurEnCours.ListRestrictionType.Any(x => x.CodeTypeValeur == RestrictionCode.OrigineMontageDossier.ToString()) == true)
            {
                var originesCodesAccessibles = this.TelefiGlobalContext.UtilisateurEnCours.ListRestrictionType.Where(x => x.CodeTypeValeur == RestrictionCode.OrigineMontageDossier.ToString()).ToList();
                origines = this.ReferentielRepository.Origines.GetAllActive(o => origineCodes.Contains(o.Code) &&
                                                                                 originesCodesAccessibles.Any(x => x.TxtValeur == o.Code));
            }
            else
            {
                origineCodes.Remove("AUTOSPH_FW");
                origines = this.ReferentielRepository.Origines.GetAllActive(o => origineCodes.Contains(o.Code));
            }

            return origines;
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Re-raises both rosace properties so bindings refresh after each model change and on
        /// activation. It is virtual so derived screens can add their own notifications.
        /// </summary>
        protected virtual void NotifyValidation()
        {
            this.NotifyOfPropertyChange<bool>(() => this.RosaceActive);
            this.NotifyOfPropertyChange<IMarche>(() => this.RosaceIconeMarche);
        }

        /// <summary>
        /// Shows the rosace as active for the given market. The explicit notifications fire even
        /// when the setters saw no change, so the view always refreshes.
        /// </summary>
        private void RosaceActivee(IMarche marche)
        {
            this.RosaceIconeMarche = marche;
            this.RosaceActive = true;
            this.NotifyOfPropertyChange<bool>(() => this.RosaceActive);
            this.NotifyOfPropertyChange<IMarche>(() => this.RosaceIconeMarche);
        }

        /// <summary>
        /// Shows the rosace as inactive, with the given market icon or none for null. It notifies
        /// explicitly for the same reason as RosaceActivee.
        /// </summary>
        private void RosaceDesactivee(IMarche marche)
        {
            this.RosaceIconeMarche = marche;
            this.RosaceActive = false;
            this.NotifyOfPropertyChange<bool>(() => this.RosaceActive);
            this.NotifyOfPropertyChange<IMarche>(() => this.RosaceIconeMarche);
        }
        #endregion
    }
}
