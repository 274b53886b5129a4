/*
 * Manages the mandates (mandat) and the payer's bank details for the tarification that
 * PortefeuilleContext.GetMandatTarification returns. GetInitialModel loads that tarification,
 * marks it as being modified, and fills the model with the payer's IBAN, BIC and name. Initialize
 * then builds MandatModel rows in RaffraichissementMandats and passes them to MandatListViewModel,
 * which calls back SignerMandat and ModifierDateSignature through delegates. Each user action
 * calls PortefeuilleContext inside the shell wait screen, reloads the tarification, recomputes the
 * Can* flags in RaffraichissementBoutons and raises their change notifications.
 * OnModelPropertyChanged reacts to IBAN and BIC edits, and SortieEcran releases the modification
 * mark.
 */
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    /// <summary>
    /// The class is registered with the container under its own type with a per-request lifecycle.
    /// All screen state (_tarifBoWrapper, _currentMandat, the Can* flags) is held on the instance.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Self)]
    public class GestionMandatViewModel : PorteFeuilleViewModelBase<GestionMandatModel>
    {
        #region Private Fields

        /// <summary>
        /// Clock source for the DateFin default in BuildMandatModel and for the rule that a
        /// signature date may not be later than now.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Model of the newest mandate (by DateCreation), rebuilt by every RaffraichissementMandats
        /// call that finds mandates. It stays null until then. CanSignerMandat tests it,
        /// ModifierDateSignature writes into it, and SignerMandat reads its date.
        /// </summary>
        private MandatModel _currentMandat;

        private bool _firstRefresh;

        private ObservableCollection<MandatViewModel> _listeMandats;

        /// <summary>
        /// Backing field for the SEPA country list, stored as (Code, Libelle) pairs sorted by
        /// label. GetInitialModel fills it.
        /// </summary>
        private BindableCollection<Pair<string, string>> _listPaysIban;

        private MandatListViewModel _mandatListViewModel;

        /// <summary>
        /// Tarification being edited. GetInitialModel sets it, and every RaffraichissementMandats
        /// call replaces it with a fresh fetch, so code that runs after a server action works on
        /// reloaded data. Most members read TarifBO through it, so they rely on it having been
        /// loaded.
        /// </summary>
        private TarifBOWrapper _tarifBoWrapper;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GestionMandatViewModel" />
        /// class.
        /// </summary>
        /// <param name="portefeuilleContext">The portefeuille context.</param>
        /// <param name="referentielRepository">The referentiel repository.</param>
        /// <param name="generalRescueProvider">The general rescue provider.</param>
        /// <param name="shellViewModel">The shell view model.</param>
        /// <param name="serviceLoggerMetier">The service logger metier.</param>
        /// <param name="telefiGlobalContext">The telefi global context.</param>
        /// <param name="applicationDateTime">The application date time.</param>
        /// <param name="mandatListViewModel">The mandat list view model.</param>
        /// <param name="portefeuilleCustomShutDownViewModel">
        /// The portefeuille custom shut down view model.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// applicationDateTime
        /// or
        /// telefiGlobalContext
        /// </exception>
        public GestionMandatViewModel(
            PortefeuilleContext portefeuilleContext,
            IReferentielRepository referentielRepository,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IShellViewModel shellViewModel,
            IServiceLoggerMetier serviceLoggerMetier,
            ITelefiGlobalContext telefiGlobalContext,
            IApplicationDateTime applicationDateTime,
            MandatListViewModel mandatListViewModel,
            PortefeuilleCustomShutDownViewModel portefeuilleCustomShutDownViewModel)
            : base(
                  portefeuilleContext,
                  referentielRepository,
                  generalRescueProvider,
                  shellViewModel,
                  serviceLoggerMetier,
                  telefiGlobalContext,
                  portefeuilleCustomShutDownViewModel)
        {
            // Only these two dependencies are checked here. The other arguments go to the base
            // constructor.
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException(nameof(applicationDateTime));
            }

            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException(nameof(telefiGlobalContext));
            }

            this.ApplicationDateTime = applicationDateTime;
            // The assignment goes through the property setter so that the child's sign and
            // date-change callbacks are bound to this instance. mandatListViewModel must not be
            // null, because the setter dereferences it.
            this.MandatListViewModel = mandatListViewModel;
            this._firstRefresh = true;
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Called when a property changes in the Model.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        protected override void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The handler writes several model properties itself (country code, BIC, bank fields,
            // validity flag). Notifications are switched off for its whole duration, and the
            // finally block switches them back on even if a step throws.
            this.Model.EnablePropertyChangedNotification = false;
            try
            {
                // An IBAN edit first derives the payer's country code from its first two
                // characters, then tries to fill in the BIC.
                if (string.Equals(e.PropertyName, nameof(GestionMandatModel.IBANSaisi), StringComparison.Ordinal))
                {
                    this.Model.TiersPayeurCodePaysSelectionne = this.DefinirCodePaysIbanSelectionne(this.Model.IBANSaisi);
                    try
                    {
                        // The lookup only happens for a 27-character IBAN (see
                        // ObtenirBicDepuisIban). Its result is applied only when there is exactly
                        // one candidate, so zero or several candidates leave the BIC already typed
                        // untouched.
                        string[] bicList = this.ObtenirBicDepuisIban(this.Model.IBANSaisi).ToArray();
                        if (bicList.Length == 1)
                        {
                            this.Model.CodeBICSaisi = bicList[0];
                        }
                    }
                    catch (Exception ex)
                    {
                        // A lookup failure is logged at debug level and swallowed. Typing an IBAN
                        // never fails because of it, and the bank verification below still runs.
                        this.Logger.Debug(ex);
                    }
                }

                // This runs after the BIC auto-fill, so a BIC just derived from the IBAN is
                // verified in the same pass. An edit to either field re-checks the pair.
                if (string.Equals(e.PropertyName, nameof(GestionMandatModel.CodeBICSaisi), StringComparison.Ordinal)
                    || string.Equals(e.PropertyName, nameof(GestionMandatModel.IBANSaisi), StringComparison.Ordinal))
                {
                    // lorsqu'on a la valeur du BIC, on déclenche la vérification continue
                    this.VerifierInformationsBancaires(this.Model.CodeBICSaisi, this.Model.IBANSaisi);
                }

                // The flags are recomputed on every model property change, so CanEnregistrer
                // follows the SaisieInformationsBancairesValides value set just above. The Can*
                // properties are plain auto-properties, so assigning them raises no notification
                // by itself.
                this.RaffraichissementBoutons();
            }
            finally
            {
                this.Model.EnablePropertyChangedNotification = true;
            }
        }

        #endregion Protected Methods

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether this instance can annuler.
        /// </summary>
        /// <value><c>true</c> if this instance can annuler; otherwise, <c>false</c>.</value>
        public bool CanAnnuler { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance can enregistrer.
        /// </summary>
        /// <value><c>true</c> if this instance can enregistrer; otherwise, <c>false</c>.</value>
        public bool CanEnregistrer { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance can imprimer.
        /// </summary>
        /// <value><c>true</c> if this instance can imprimer; otherwise, <c>false</c>.</value>
        public bool CanImprimer { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance can action retour synthese.
        /// </summary>
        /// <value><c>true</c> if this instance can click retour synthese; otherwise, <c>false</c>.</value>
        public bool CanRetourSynthese
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can signer mandat.
        /// </summary>
        /// <value><c>true</c> if this instance can signer mandat; otherwise, <c>false</c>.</value>
        public bool CanSignerMandat
        {
            get
            {
                // True as soon as RaffraichissementMandats has built a current mandate. The finer
                // rule on the signature date lives in MandatModel.PeutSignerMandat, not here.
                return this._currentMandat != null;
            }
        }

        /// <summary>
        /// Gets the type of the canvas.
        /// </summary>
        /// <value>The type of the canvas.</value>
        public TelefiCanvasViewModelType CanvasType
        {
            get
            {
                return TelefiCanvasViewModelType.Zone4;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [estime transfert].
        /// </summary>
        /// <value><c>true</c> if [estime transfert]; otherwise, <c>false</c>.</value>
        public bool EstAffaireTransfereeEkip
        {
            get
            {
                // Reads TarifBO without a null check, so it needs a loaded tarification. A
                // non-null DateTransfertEkip hides the missing-IBAN warning and disables
                // cancelling and signing.
                return this._tarifBoWrapper.TarifBO.DateTransfertEkip.HasValue;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [icon contextuel sur quel decision] [is visible].
        /// </summary>
        /// <value>
        /// <c>true</c> if [icon contextuel sur quel decision] [is visible]; otherwise, <c>false</c>.
        /// </value>
        public bool IconContextuelEstVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the liste mandats.
        /// </summary>
        /// <value>The liste mandats.</value>
        public ObservableCollection<MandatViewModel> ListeMandats
        {
            get { return this._listeMandats; }
            set
            {
                this._listeMandats = value;
                this.NotifyOfPropertyChange(() => this.ListeMandats);
            }
        }

        /// <summary>
        /// Gets or sets the list pays iban.
        /// </summary>
        /// <value>The list pays iban.</value>
        public BindableCollection<Pair<string, string>> ListPaysIBAN
        {
            get { return this._listPaysIban; }
            set
            {
                this._listPaysIban = value;
                this.NotifyOfPropertyChange(() => this.ListPaysIBAN);
            }
        }

        /// <summary>
        /// Gets or sets the mandat list view model.
        /// </summary>
        /// <value>The mandat list view model.</value>
        public MandatListViewModel MandatListViewModel
        {
            get { return this._mandatListViewModel; }
            set
            {
                this._mandatListViewModel = value;
                this.NotifyOfPropertyChange(() => this.MandatListViewModel);
                // The property change is raised before the callbacks are attached. Each assignment
                // re-points the child's sign action and date editor at this instance's
                // _currentMandat.
                value.DelegateSignerMandat = this.SignerMandat;
                value.DelegateModifierDateSignature = this.ModifierDateSignature;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [menu navigation est visible].
        /// </summary>
        /// <value>
        /// <c>true</c> if [menu navigation est visible]; otherwise, <c>false</c>.
        /// </value>
        public bool MenuNavigationEstVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [menu principal est actif].
        /// </summary>
        /// <value>
        /// <c>true</c> if [menu principal est actif]; otherwise, <c>false</c>.
        /// </value>
        public bool MenuPrincipalEstActif
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [menu principal est visible].
        /// </summary>
        /// <value>
        /// <c>true</c> if [menu principal est visible]; otherwise, <c>false</c>.
        /// </value>
        public bool MenuPrincipalEstVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [menu rosace est visible].
        /// </summary>
        /// <value>
        /// <c>true</c> if [menu rosace est visible]; otherwise, <c>false</c>.
        /// </value>
        public bool MenuRosaceEstVisible
        {
            get
            {
                return false;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Actions the annuler.
        /// </summary>
        [Preview("CanAnnuler")]
        public void Annuler()
        {
            // Nothing is cancelled here; this only opens the confirmation popup.
            // ConfirmationAnnulationSEPA does the cancellation and MasquerPopupAnnulation
            // dismisses the popup. The Preview filter gates the action on CanAnnuler, which is why
            // each action re-notifies that flag explicitly.
            this.AfficherPopupDau("PopupAnnulationMandat");
        }

        /// <summary>
        /// Confirmations the annulation sepa.
        /// </summary>
        public void ConfirmationAnnulationSEPA()
        {
            try
            {
                // The wait screen is started inside the try, so the finally stops it and closes
                // the popup whether or not the cancellation succeeds. Any exception still
                // propagates.
                this.ShellViewModel.EcranAttenteDemarrer();

                // Cancels the latest mandate of the tarification, identified by
                // TarifBO.IdTarification.
                this.PortefeuilleContext.MandatAnnulerDernier(this._tarifBoWrapper.TarifBO.IdTarification);

                // The order matters: the reload replaces _tarifBoWrapper, the flags are then
                // computed from the reloaded data, and the notifications make bound buttons
                // re-read them.
                this.RaffraichissementMandats();
                this.RaffraichissementBoutons();
                this.NotifyOfPropertyChange(() => this.CanAnnuler);
                this.NotifyOfPropertyChange(() => this.CanImprimer);
                this.NotifyOfPropertyChange(() => this.CanSignerMandat);
                this.NotifyOfPropertyChange(() => this.CanEnregistrer);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();

                this.ShellViewModel.PopupMasquer();
            }
        }

        /// <summary>
        /// Affiches the popup dau.
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        [AsyncAction(BlockInteraction = true)]
        public void AfficherPopupDau(string resourceKey)
        {
            // The shell shows the popup identified by the resource key. The async-action attribute
            // blocks user interaction while it runs.
            this.ShellViewModel.PopupAfficher(resourceKey);
        }

        /// <summary>
        /// Actions the enregistrer.
        /// </summary>
        public void Enregistrer()
        {
            // Saving only happens when the BIC or the IBAN differs from the values last loaded or
            // saved (string.Equals, case-sensitive). If both are unchanged, the click does nothing
            // and shows no message.
            if (!string.Equals(this.Model.CodeBICSaisi, this.Model.BICOriginal) || !string.Equals(this.Model.IBANSaisi, this.Model.IBANOriginal))
            {
                try
                {
                    this.ShellViewModel.EcranAttenteDemarrer();
                    // The server's answer replaces the validity flag. The originals are updated
                    // only after the call returns, so if it throws they keep their old values and
                    // the next click retries. The exception propagates once the finally block has
                    // stopped the wait screen.
                    this.Model.SaisieInformationsBancairesValides = this.PortefeuilleContext.EnregistrerInformationsBancaires(this._tarifBoWrapper.TarifIdentifiant.Id, this.Model.CodeBICSaisi, this.Model.IBANSaisi);
                    this.Model.IBANOriginal = this.Model.IBANSaisi;
                    this.Model.BICOriginal = this.Model.CodeBICSaisi;

                    // An external user may enter bank details only once. After a save,
                    // UtilisateurExterneASaisiInfosBancaires and PeutSaisirIBAN = false keep
                    // CanEnregistrer false in RaffraichissementBoutons.
                    if (this.TelefiGlobalContext.UtilisateurEnCours.IsExterne)
                    {
                        this.Model.UtilisateurExterneASaisiInfosBancaires = true;
                        this.Model.PeutSaisirIBAN = false;
                    }

                    // Same reload, recompute and notify sequence as the other actions, so the
                    // mandate list reflects whatever the server now holds after the save.
                    this.RaffraichissementMandats();
                    this.RaffraichissementBoutons();
                    this.NotifyOfPropertyChange(() => this.CanAnnuler);
                    this.NotifyOfPropertyChange(() => this.CanImprimer);
                    this.NotifyOfPropertyChange(() => this.CanSignerMandat);
                    this.NotifyOfPropertyChange(() => this.CanEnregistrer);

                    // The confirmation text goes in the last argument of the notification call;
                    // the first two lists are passed as null.
                    ICollection<string> listeInformations = new List<string>();
                    listeInformations.Add("Les informations bancaires ont bien été prises en compte.");
                    this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, listeInformations);
                }
                finally
                {
                    this.ShellViewModel.EcranAttenteArreter();
                }
            }
        }

        /// <summary>
        /// Actions the imprimer.
        /// </summary>
        [Preview("CanImprimer")]
        public void Imprimer()
        {
            try
            {
                // Printing is identified by TarifIdentifiant, not by the IdTarification used for
                // signing and cancelling. A reload follows so the list and buttons show the state
                // returned afterwards.
                this.ShellViewModel.EcranAttenteDemarrer();

                this.PortefeuilleContext.ImprimerMandat(this._tarifBoWrapper.TarifIdentifiant);

                this.RaffraichissementMandats();
                this.RaffraichissementBoutons();
                this.NotifyOfPropertyChange(() => this.CanAnnuler);
                this.NotifyOfPropertyChange(() => this.CanImprimer);
                this.NotifyOfPropertyChange(() => this.CanSignerMandat);
                this.NotifyOfPropertyChange(() => this.CanEnregistrer);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Initializes the view model.
        /// </summary>
        public override void Initialize()
        {
            // CompleteViewModel runs after the base initialization. It ignores its argument and
            // only rebuilds the mandate rows.
            base.Initialize();

            this.CompleteViewModel(this.Model);
        }

        /// <summary>
        /// Modifiers the date signature.
        /// </summary>
        /// <param name="dateSignature">The date signature.</param>
        public void ModifierDateSignature(DateTime dateSignature)
        {
            // Writes directly into _currentMandat, so a refresh that found mandates must have
            // happened first. The next RaffraichissementMandats rebuilds _currentMandat from
            // server data, replacing this date.
            _currentMandat.DateSignature = dateSignature;
        }

        /// <summary>
        /// Quittes the ecran.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void QuitterEcran()
        {
            // The wait screen is started before the try, and the finally stops it even when
            // navigation throws.
            this.ShellViewModel.EcranAttenteDemarrer();

            try
            {
                // The return destination depends on the module of the previous screen; any module
                // other than "Decision" leads back to the portfolio screen.
                string moduleName = this.ShellViewModel.ViewModelPathPrecedent.ModuleName;
                switch (moduleName)
                {
                    case "Decision":
                        // The double negation means "the wrapper exists and ATarifBO is true". In
                        // that case the decision is started and the affair studied for the same
                        // identifier before DecisionMain opens; otherwise the portfolio screen
                        // opens.
                        if (!(this._tarifBoWrapper == null || !this._tarifBoWrapper.ATarifBO))
                        {
                            var tarifId = this._tarifBoWrapper.TarifIdentifiant;
                            this.PortefeuilleContext.DemarreDecision(tarifId);
                            this.PortefeuilleContext.EtudieAffaire(tarifId);
                            this.ShellViewModel.OpenScreen("Decision", "Decision", "DecisionMain");
                        }
                        else
                        {
                            this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
                        }
                        break;
                    default:
                        this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
                        break;
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Actions the signer mandat.
        /// </summary>
        public void SignerMandat()
        {
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                // BuildMandat copies only the signature login and date from _currentMandat, and
                // only the date is sent. When no date was entered, GetValueOrDefault sends
                // DateTime.MinValue.
                var mandat = this.BuildMandat(this._currentMandat);
                this.PortefeuilleContext.MandatSignerMandat(this._tarifBoWrapper.TarifBO.IdTarification, mandat.DateSignature.GetValueOrDefault());

                this.RaffraichissementMandats();
                this.RaffraichissementBoutons();
                this.NotifyOfPropertyChange(() => this.CanAnnuler);
                this.NotifyOfPropertyChange(() => this.CanImprimer);
                this.NotifyOfPropertyChange(() => this.CanSignerMandat);
                this.NotifyOfPropertyChange(() => this.CanEnregistrer);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Sorties the ecran.
        /// </summary>
        public void SortieEcran()
        {
            // Releases the modification mark by passing false, the counterpart of the true passed
            // in GetInitialModel, and clears IdTarifEnCoursModif. It acts only when the wrapper
            // currently held reports the affair as being modified.
            if (this._tarifBoWrapper != null && this._tarifBoWrapper.TarifBO != null && this._tarifBoWrapper.TarifBO.IsAffaireEnCoursDeModif)
            {
                this.PortefeuilleContext.TarificationEnCoursDeModif(this.TelefiGlobalContext.UtilisateurEnCours, this._tarifBoWrapper.TarifIdentifiant.Id, false);
                this.TelefiGlobalContext.IdTarifEnCoursModif = null;
            }
        }

        /// <summary>
        /// Verifiers the informations bancaires.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void VerifierInformationsBancaires()
        {
            this.ShellViewModel.EcranAttenteDemarrer();
            try
            {
                // Delegates to the private overload with the typed BIC and IBAN, inside the wait
                // screen, so an explicit click gives the same result as the automatic check on
                // edit.
                this.VerifierInformationsBancaires(this.Model.CodeBICSaisi, this.Model.IBANSaisi);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Masquers the popup annulation
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void MasquerPopupAnnulation()
        {
            // Closes the cancellation popup without calling any service, leaving the mandate as it
            // was.
            this.ShellViewModel.PopupMasquer();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Relies on CanImprimer having been computed by RaffraichissementBoutons beforehand. A
        /// false CanImprimer means the first payer has no IBAN longer than two characters, and that
        /// warning is skipped for transferred affairs.
        /// </summary>
        private void AfficherMessageErreurEtAvertissement()
        {
            ICollection<string> listeAvertissements = new List<string>();
            if (!this.CanImprimer && !this.EstAffaireTransfereeEkip)
            {
                listeAvertissements.Add("L'IBAN du tiers payeur n'est pas renseigné.");
            }

            // When called from GetInitialModel, the wrapper is the one fetched before this screen
            // took the modification mark, so the flag reflects the state found on arrival.
            if (this._tarifBoWrapper != null && this._tarifBoWrapper.TarifBO != null && this._tarifBoWrapper.TarifBO.IsAffaireEnCoursDeModif)
            {
                listeAvertissements.Add("L'affaire est déjà en cours de modification.");
            }
            // An empty list is replaced by null before being handed to the shell's notification
            // zone.
            if (listeAvertissements.Count == 0)
            {
                listeAvertissements = null;
            }

            this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(listeAvertissements, null, null);
        }

        /// <summary>
        /// Builds the mandat.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        private Mandat BuildMandat(MandatModel model)
        {
            // Only the signature login and, when present, the signature date are carried over;
            // every other Mandat field keeps its default.
            var mandat = new Mandat
            {
                CodeLoginSignature = model.CodeLoginSignature,
            };

            if (model.DateSignature.HasValue)
            {
                mandat.DateSignature = model.DateSignature.Value;
            }

            return mandat;
        }

        /// <summary>
        /// Builds the mandat model.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="dateCreationDernierMandat">The date creation dernier mandat.</param>
        /// <returns></returns>
        private MandatModel BuildMandatModel(Mandat data, DateTime dateCreationDernierMandat)
        {
            // An open-ended mandate (null DateFin) is shown as ending today. Every row gets the
            // same transferred flag, taken from the tarification.
            var mandat = new MandatModel
            {
                IdMandat = data.IdMandat,
                IdRib = data.IdRib,
                CodeTiers = data.CodeTiers,
                NoRum = data.NoRum,
                CodeLoginCreation = data.CodeLoginCreation,
                DateCreation = data.DateCreation,
                DateFin = data.DateFin ?? this.ApplicationDateTime.Today,
                EstTransfereeEkip = this.EstAffaireTransfereeEkip,
                CodeLoginSignature = data.CodeLoginSignature,
                DateCreationDernierMandat = dateCreationDernierMandat
            };

            // The guard requires a non-null, non-empty history whose first element is not null.
            // The status is then taken from the newest entry by DateCreation; otherwise
            // DernierStatut keeps its default.
            if (data.ListMandatsHisto != null && data.ListMandatsHisto.Count > 0 && data.ListMandatsHisto.First() != null)
            {
                mandat.DernierStatut = data.ListMandatsHisto.OrderByDescending(m => m.DateCreation).First().CodeStatut;
            }

            if (data.DateSignature.HasValue)
            {
                mandat.DateSignature = data.DateSignature.Value;
                mandat.DateSignatureSaisie = data.DateSignature.Value;
            }

            // In exploitation gives Green, en étude gives Orange, annulé or résilié gives Red. Any
            // other status leaves CouleurStatutMandat unset.
            if (this.ReferentielRepository.StatutsMandat.EstEnExploitation(mandat.DernierStatut))
            {
                mandat.CouleurStatutMandat = "Green";
            }
            else if (this.ReferentielRepository.StatutsMandat.EstEnEtude(mandat.DernierStatut))
            {
                mandat.CouleurStatutMandat = "Orange";
            }
            else if (this.ReferentielRepository.StatutsMandat.EstAnnule(mandat.DernierStatut) || this.ReferentielRepository.StatutsMandat.EstResilie(mandat.DernierStatut))
            {
                mandat.CouleurStatutMandat = "Red";
            }

            if (data.ListMandatsHisto != null && data.ListMandatsHisto.Count > 0 && data.ListMandatsHisto.First() != null)
            {
                // Builds the summary text: a "RUM :" line, then one line per kept history entry,
                // newest first.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("RUM : " + mandat.NoRum);
                var lstPourCouleur = new List<MandatHisto>();
                // Entries are visited newest first. Every en étude, annulé or résilié entry is
                // kept, but only the first, and therefore newest, in-exploitation entry. Example:
                // E3 (exploitation, newest), E2 (exploitation), E1 (en étude) gives the list E3,
                // E1.
                foreach (MandatHisto mandatHisto in data.ListMandatsHisto.OrderByDescending(mh => mh.DateCreation))
                {
                    if (this.ReferentielRepository.StatutsMandat.EstEnEtude(mandatHisto.CodeStatut) || this.ReferentielRepository.StatutsMandat.EstAnnule(mandatHisto.CodeStatut)
                        || this.ReferentielRepository.StatutsMandat.EstResilie(mandatHisto.CodeStatut))
                    {
                        lstPourCouleur.Add(mandatHisto);
                    }
                    else if (this.ReferentielRepository.StatutsMandat.EstEnExploitation(mandatHisto.CodeStatut) &&
                             !lstPourCouleur.Any(mandatHisto1 => this.ReferentielRepository.StatutsMandat.EstEnExploitation(mandatHisto1.CodeStatut)))
                    {
                        lstPourCouleur.Add(mandatHisto);
                    }
                }

                // Each line reads "<label> le <DateCreation> (<status>) par <login>". The
                // exploitation line also shows the mandate's own signature date, not the history
                // entry's, or nothing when there is none.
                foreach (MandatHisto mh in lstPourCouleur.OrderByDescending(m => m.DateCreation))
                {
                    if (this.ReferentielRepository.StatutsMandat.EstEnEtude(mh.CodeStatut))
                    {
                        sb.Append("Créé le ");
                        sb.AppendLine(mh.DateCreation + " (" + mh.CodeStatut + ") par " + mh.CodeLoginCreation);
                    }
                    else if (this.ReferentielRepository.StatutsMandat.EstAnnule(mh.CodeStatut))
                    {
                        sb.Append("Annulé le ");
                        sb.AppendLine(mh.DateCreation + " (" + mh.CodeStatut + ") par " + mh.CodeLoginCreation);
                    }
                    else if (this.ReferentielRepository.StatutsMandat.EstEnExploitation(mh.CodeStatut))
                    {
                        sb.Append("En exploitation le ");
                        sb.Append(mh.DateCreation + " (" + mh.CodeStatut + ") par " + mh.CodeLoginCreation);
                        sb.AppendLine(", date de Signature client : " + (!data.DateSignature.HasValue ? string.Empty : data.DateSignature.Value.ToShortDateString()));
                    }
                    else if (this.ReferentielRepository.StatutsMandat.EstResilie(mh.CodeStatut))
                    {
                        sb.Append("Résilié le ");
                        sb.AppendLine(mh.DateCreation + " (" + mh.CodeStatut + ") par " + mh.CodeLoginCreation);
                    }
                }

                // Resume stays unset when the history guard above fails.
                mandat.Resume = sb.ToString();
            }

            // The sign button is shown only when the latest status is en étude or in exploitation
            // and the affair has not been transferred.
            mandat.PeutAfficherSignerMandat = (this.ReferentielRepository.StatutsMandat.EstEnEtude(mandat.DernierStatut) || this.ReferentielRepository.StatutsMandat.EstEnExploitation(mandat.DernierStatut)) && !mandat.EstTransfereeEkip;

            // Signing is allowed when the button is shown and the entered signature date exists,
            // is not later than now, and falls on or after the calendar day the newest mandate was
            // created. Only the date parts are compared: for a mandate created on day D at 15:00,
            // a signature on D at 09:00 passes, while D−1 or a future time fails.
            mandat.PeutSignerMandat = mandat.PeutAfficherSignerMandat && (mandat.DateSignatureSaisie.HasValue
                                      && mandat.DateSignatureSaisie <= ApplicationDateTime.Now) && (mandat.DateSignatureSaisie != null
                                      && mandat.DateCreation != null)
                                      && mandat.DateSignatureSaisie.Value.Date >= mandat.DateCreationDernierMandat.Date;

            return mandat;
        }

        /// <summary>
        /// Completes the view model.
        /// </summary>
        /// <param name="model">The model.</param>
        protected void CompleteViewModel(GestionMandatModel model)
        {
            // The argument is not used; the rows are rebuilt from a fresh fetch of the
            // tarification.
            this.RaffraichissementMandats();
        }

        /// <summary>
        /// Defines the code iso of selected iban.
        /// </summary>
        /// <param name="iban">The iban.</param>
        /// <returns>Le code pays</returns>
        private string DefinirCodePaysIbanSelectionne(string iban)
        {
            // The first two characters of the IBAN are matched against the CodeIso of the SEPA
            // countries, and the matching country's Code is returned. For example, an IBAN
            // starting "DE" returns the Code of the country whose CodeIso is "DE". A null, short
            // or unmatched IBAN returns the fixed fallback code.
            if (!string.IsNullOrEmpty(iban) && iban.Length >= 2)
            {
                if (this.ReferentielRepository.Pays.GetAllSEPA().Any(p => string.Equals(p.CodeIso, iban.Substring(0, 2))))
                {
                    return this.ReferentielRepository.Pays.GetAllSEPA().First(p => string.Equals(p.CodeIso, iban.Substring(0, 2))).Code;
                }
            }

            return "99000";
        }

        /// <summary>
        /// Called when GetInitialModel.
        /// </summary>
        /// <returns>
        /// The initial model.
        /// </returns>
        protected override GestionMandatModel GetInitialModel()
        {
            GestionMandatModel initialmodel = new GestionMandatModel();

            // The fetch is outside the try, so a failure here propagates instead of going to
            // GeneralRescue.
            this._tarifBoWrapper = this.PortefeuilleContext.GetMandatTarification();

            try
            {
                // Computed early so CanImprimer is ready for the warnings at
                // AfficherMessageErreurEtAvertissement. CanEnregistrer is based on Model, not on
                // the initialmodel being built here.
                this.RaffraichissementBoutons();

                // Si un utilisateur EKIP est déjà sur le tarif, on ne le bloque pas
                if (this._tarifBoWrapper != null && this._tarifBoWrapper.TarifBO != null && !this._tarifBoWrapper.TarifBO.IsAffaireEnCoursDeModif)
                {
                    // The third argument true takes the modification mark for the current user;
                    // SortieEcran releases it with false.
                    this.PortefeuilleContext.TarificationEnCoursDeModif(this.TelefiGlobalContext.UtilisateurEnCours, this._tarifBoWrapper.TarifIdentifiant.Id, true);
                }

                if (this._tarifBoWrapper != null)
                {
                    // Records the tarification id globally; the null-conditional leaves it null
                    // when the wrapper has no TarifBO.
                    this.TelefiGlobalContext.IdTarifEnCoursModif = this._tarifBoWrapper.TarifBO?.IdTarification;
                }

                this.AfficherMessageErreurEtAvertissement();
                initialmodel.PeutAfficherListeMandats = !this.TelefiGlobalContext.UtilisateurEnCours.IsExterne;

                if (this._tarifBoWrapper.TarifBO != null && this._tarifBoWrapper != null)
                {
                    // Only the first tiers flagged as payer is used, both here and in
                    // RaffraichissementBoutons.
                    if (this._tarifBoWrapper.TarifBO.ListTiers.Any(t => t.IsPayeur))
                    {
                        TiersBase tiersPayeur = this._tarifBoWrapper.TarifBO.ListTiers.First(t => t.IsPayeur).Tiers;
                        // Uses the same "IBAN longer than two characters" test as CanImprimer, so
                        // AffaireADejaIBAN and the print button agree.
                        if (tiersPayeur != null && tiersPayeur.RIB != null && !string.IsNullOrEmpty(tiersPayeur.RIB.Iban) && tiersPayeur.RIB.Iban.Length > 2)
                        {
                            initialmodel.AffaireADejaIBAN = true;
                        }

                        if (tiersPayeur != null && tiersPayeur.RIB != null)
                        {
                            if (!string.IsNullOrEmpty(tiersPayeur.RIB.Bic))
                            {
                                // This particular BIC value is shown as empty and is not stored as
                                // BICOriginal. Once the user types a BIC, Enregistrer therefore
                                // sees a change.
                                if (tiersPayeur.RIB.Bic == "BDIRFRPPXXX")
                                {
                                    initialmodel.CodeBICSaisi = string.Empty;
                                }
                                else
                                {
                                    initialmodel.CodeBICSaisi = tiersPayeur.RIB.Bic;
                                    initialmodel.BICOriginal = tiersPayeur.RIB.Bic;
                                }
                            }

                            if (!string.IsNullOrEmpty(tiersPayeur.RIB.Iban))
                            {
                                // The IBAN is copied to both the typed and the original value, so
                                // Enregistrer sees no change until the user edits it.
                                initialmodel.IBANSaisi = tiersPayeur.RIB.Iban;
                                initialmodel.IBANOriginal = tiersPayeur.RIB.Iban;
                            }
                        }

                        // The display name is "Nom Prenom" for a particulier, RaisonSociale for an
                        // entreprise, and is read through a TiersParticulier cast for TiersPPNS.
                        // Other tiers types leave it unset.
                        if (tiersPayeur is TiersParticulier)
                        {
                            var tiersParticulier = (TiersParticulier)tiersPayeur;
                            initialmodel.NomPrenomTiersPayeur = tiersParticulier.Nom + " " + tiersParticulier.Prenom;
                        }
                        else if (tiersPayeur is TiersEntreprise)
                        {
                            var tiersEntreprise = (TiersEntreprise)tiersPayeur;
                            initialmodel.NomPrenomTiersPayeur = tiersEntreprise.RaisonSociale;
                        }
                        else if (tiersPayeur is TiersPPNS)
                        {
                            var tiersPPNS = (TiersPPNS)tiersPayeur;
                            initialmodel.NomPrenomTiersPayeur = ((TiersParticulier)tiersPPNS).Nom + " " + ((TiersParticulier)tiersPPNS).Prenom;
                        }
                    }
                }

                // Entry requires a loaded tarification that was not already being modified on
                // arrival. Internal users may always enter details; external users only while the
                // affair has no IBAN yet.
                initialmodel.PeutSaisirIBAN = this._tarifBoWrapper?.TarifBO != null && !this._tarifBoWrapper.TarifBO.IsAffaireEnCoursDeModif
                                              && ((this.TelefiGlobalContext.UtilisateurEnCours.IsExterne && !initialmodel.AffaireADejaIBAN)
                                              || !this.TelefiGlobalContext.UtilisateurEnCours.IsExterne);

                initialmodel.PeutAfficherBoutonAnnuler = !this.TelefiGlobalContext.UtilisateurEnCours.IsExterne;

                // The top-left message is computed by PortefeuilleContext from the loaded wrapper
                // and shown in the shell's first information zone.
                var messageHautGauche = this.PortefeuilleContext.GetMessageHautGauche(this._tarifBoWrapper);
                this.ShellViewModel.GestionZoneInformations1(messageHautGauche);

            }
            catch (Exception ex)
            {
                // Any failure in the block yields a null model and is handed to GeneralRescue. The
                // country list below is still filled.
                initialmodel = null;

                this.GeneralRescue(ex);
            }

            this.ListPaysIBAN = new BindableCollection<Pair<string, string>>();
            // The empty collection set first is replaced straight away. Because of the ?. chain, a
            // null repository or Pays leaves ListPaysIBAN null.
            this.ListPaysIBAN = this.ReferentielRepository?.Pays?.GetAllSEPA().OrderBy(p => p.Libelle).ToBindableCollection(p => new Pair<string, string>(p.Code, p.Libelle));

            if (initialmodel != null)
            {
                // The country is preselected from the stored IBAN; with no IBAN the fallback code
                // is used.
                initialmodel.TiersPayeurCodePaysSelectionne = this.DefinirCodePaysIbanSelectionne(initialmodel.IBANSaisi);
            }

            return initialmodel;
        }

        /// <summary>
        /// Raffraichissements the boutons.
        /// </summary>
        private void RaffraichissementBoutons()
        {
            // CanImprimer is true only when the first payer has a RIB whose IBAN is longer than
            // two characters.
            if (this._tarifBoWrapper.TarifBO.ListTiers.Any(t => t.IsPayeur))
            {
                var tiersPayeur = this._tarifBoWrapper.TarifBO.ListTiers.First(t => t.IsPayeur);
                this.CanImprimer = tiersPayeur.Tiers != null && tiersPayeur.Tiers.RIB != null && !string.IsNullOrEmpty(tiersPayeur.Tiers.RIB.Iban) && tiersPayeur.Tiers.RIB.Iban.Length > 2;
            }
            else
            {
                this.CanImprimer = false;
            }

            // Without a TarifBO, or with no mandates, CanAnnuler keeps whatever value it had
            // before.
            if (this._tarifBoWrapper.ATarifBO)
            {
                if (this._tarifBoWrapper.TarifBO.ListMandats != null && this._tarifBoWrapper.TarifBO.ListMandats.Count > 0 && this._tarifBoWrapper.TarifBO.ListMandats.First() != null)
                {
                    // The newest mandate by DateCreation decides. Cancelling is allowed when its
                    // newest history entry is en étude or in exploitation and the affair has not
                    // been transferred.
                    Mandat mandat = this._tarifBoWrapper.TarifBO.ListMandats.OrderByDescending(m => m.DateCreation).First();
                    if (mandat != null)
                    {
                        if (mandat.ListMandatsHisto != null && mandat.ListMandatsHisto.Count > 0 && mandat.ListMandatsHisto.First() != null)
                        {
                            MandatHisto mandatHisto = mandat.ListMandatsHisto.OrderByDescending(m => m.DateCreation).First();
                            this.CanAnnuler = (this.ReferentielRepository.StatutsMandat.EstEnEtude(mandatHisto.CodeStatut) || this.ReferentielRepository.StatutsMandat.EstEnExploitation(mandatHisto.CodeStatut))
                                              && !this.EstAffaireTransfereeEkip;
                        }
                        else
                        {
                            this.CanAnnuler = false;
                        }
                    }
                    else
                    {
                        this.CanImprimer = false;
                        this.CanAnnuler = false;
                    }
                }
            }

            // Saving is allowed when all of these hold: Model exists; the user is internal, or
            // external on an affair without IBAN; entry is allowed; both BIC and IBAN are
            // non-empty; the last verification succeeded; and no external save has been done yet.
            // For an external user with AffaireADejaIBAN, the result is always false.
            if (this.Model != null && ((!this.Model.AffaireADejaIBAN && this.TelefiGlobalContext.UtilisateurEnCours.IsExterne) || !this.TelefiGlobalContext.UtilisateurEnCours.IsExterne)
                   && this.Model.PeutSaisirIBAN && !string.IsNullOrEmpty(this.Model.CodeBICSaisi) && !string.IsNullOrEmpty(this.Model.IBANSaisi) && this.Model.SaisieInformationsBancairesValides
                   && !this.Model.UtilisateurExterneASaisiInfosBancaires)
            {
                this.CanEnregistrer = true;
            }
            else
            {
                this.CanEnregistrer = false;
            }
        }

        /// <summary>
        /// Raffraichissements the mandats.
        /// </summary>
        private void RaffraichissementMandats()
        {
            // The wrapper is fetched again on every call, and every other member reads it
            // afterwards.
            this._tarifBoWrapper = this.PortefeuilleContext.GetMandatTarification();

            // With no mandate, the list view is not refreshed and _currentMandat keeps its
            // previous value.
            if (this._tarifBoWrapper != null && this._tarifBoWrapper.ATarifBO && this._tarifBoWrapper.TarifBO.ListMandats != null && this._tarifBoWrapper.TarifBO.ListMandats.Count > 0
                && this._tarifBoWrapper.TarifBO.ListMandats.First() != null)
            {
                IList<Mandat> triListeMandat = this._tarifBoWrapper.TarifBO.ListMandats.OrderByDescending(m => m.DateCreation).ToList();
                // The current mandate is the newest by DateCreation. In a descending order null
                // dates come last, and equal dates keep their source order.
                long idMandatCourant = triListeMandat.First().IdMandat;
                var lstMandatModel = new List<MandatModel>();
                if (triListeMandat != null && triListeMandat.Any())
                {
                    // A single reference date for all rows: the newest mandate's DateCreation, or
                    // the tarification's DateCreation when that is null. BuildMandatModel uses it
                    // as the earliest allowed signature day.
                    DateTime dateCreationDernierMandat = triListeMandat.First().DateCreation.HasValue ? triListeMandat.First().DateCreation.Value : this._tarifBoWrapper.TarifBO.DateCreation;
                    foreach (Mandat mandat in triListeMandat)
                    {
                        var estMandatCourant = false;
                        if (mandat.IdMandat == idMandatCourant)
                        {
                            estMandatCourant = true;
                        }

                        // A row model is added for every mandate, current one included.
                        lstMandatModel.Add(this.BuildMandatModel(mandat, dateCreationDernierMandat));
                        if (estMandatCourant)
                        {
                            // The current mandate gets its own separate instance, so a date set
                            // through ModifierDateSignature does not change the row shown in the
                            // list.
                            this._currentMandat = this.BuildMandatModel(mandat, dateCreationDernierMandat);
                        }
                    }

                    // The child list is replaced with the rows in newest-first order.
                    this.MandatListViewModel.RafraichirMandats(lstMandatModel);
                }
                else
                {
                    this.MandatListViewModel.RafraichirMandats(lstMandatModel);
                }

                if (this._firstRefresh)
                {
                    this._firstRefresh = false;
                }
            }
        }

        /// <summary>
        /// Verifies the informations bancaires.
        /// </summary>
        /// <param name="codeBIC">The code bic.</param>
        /// <param name="iban">The iban.</param>
        /// <returns>
        /// False si le BIC ou l'IBAN n'est pas saisi, true sinon
        /// </returns>
        private bool VerifierInformationsBancaires(string codeBIC, string iban)
        {
            // The test reads the model's typed values rather than the arguments; every caller here
            // passes those same values. With either one empty, the pair is marked invalid and no
            // service call is made, and the notification zone is not updated.
            if (string.IsNullOrEmpty(this.Model.CodeBICSaisi) || string.IsNullOrEmpty(this.Model.IBANSaisi))
            {
                this.Model.SaisieInformationsBancairesValides = false;
                return false;
            }

            ICollection<string> listeErreurs = new List<string>();
            // The service returns the bank matching the BIC and IBAN pair, or null when they do
            // not match.
            var banque = this.PortefeuilleContext.VerifierValiditeInformationsBancaires(codeBIC, iban);

            if (banque != null)
            {
                // The bank's name and address fill the contractant bank fields shown on screen,
                // and the pair is marked valid so Enregistrer can be enabled.
                this.Model.ContractantBanqueNom = banque.Libelle;
                this.Model.ContractantBanqueAdresse1 = banque.Adresse1;
                this.Model.ContractantBanqueCodePostal = banque.CodePostal;
                this.Model.ContractantBanqueVille = banque.Ville;
                this.Model.SaisieInformationsBancairesValides = true;
            }
            else
            {
                // On a mismatch, the bank fields are cleared and the pair is marked invalid, which
                // keeps CanEnregistrer false.
                this.Model.ContractantBanqueNom = string.Empty;
                this.Model.ContractantBanqueAdresse1 = string.Empty;
                this.Model.ContractantBanqueCodePostal = string.Empty;
                this.Model.ContractantBanqueVille = string.Empty;
                this.Model.SaisieInformationsBancairesValides = false;
                listeErreurs.Add("L'IBAN et le code BIC sont incompatibles.");
            }

            // The list is passed even when empty, so a successful check passes an empty error list
            // rather than null.
            this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(listeErreurs, null, null);
            return true;
        }

        /// <summary>
        /// Obtiens le bic depuis l'iban.
        /// </summary>
        /// <param name="iban">Numéro IBAN.</param>
        /// <returns>BIC correspondant à l'IBAN indiqué.</returns>
        private IEnumerable<string> ObtenirBicDepuisIban(string iban)
        {
            // The length test is made on the model's IBANSaisi; any other length returns an empty
            // sequence, so no BIC is filled in.
            if (!string.IsNullOrEmpty(this.Model.IBANSaisi) && this.Model.IBANSaisi.Length == 27)
            {
                return this.PortefeuilleContext.ObtenirBicDepuisIban(iban);
            }

            return Enumerable.Empty<string>();
        }
        #endregion Private Methods
    }
}
