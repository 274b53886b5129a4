/*
 * Lets the user enter one decision: pick its type, a reason from a list that depends on that type,
 * a comment, and a guarantee intention. LoadDecisionModel adopts a DecisionModel and copies the
 * stored forcing, refusal or no-follow-up reason and comment into the shared Motif and
 * CommentaireMotif pair. It then subscribes OnModelPropertyChanged, which keeps that pair and the
 * stored fields in step as the user edits. Initialize fills the decision type list according to
 * the current user's rights. Save and Delete hand over to delegates set by the owning screen, and
 * RechargerSyntheseDecision refreshes the synthesis held by DecisionService.
 */
namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;
    using Caliburn.PresentationFramework.Filters;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
    using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;

    /// <summary>
    /// ViewModel de saisie d'une décision
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Default, ComponentServiceType.Self)]
    public class DecisionViewModel : TelefiViewModelBase<DecisionModel>
    {
        #region Fields

        /// <summary>
        /// Besides reloading, this service holds the synthesis whose gage recommendation drives
        /// FlgIntentionGarantir in LoadDecisionModel and EnableIntentionGarantir.
        /// </summary>
        private DecisionService _decisionService;
        private bool _EstMotifObligatoire;
        private string _groupNameRadio;
        private bool _isReadOnly;
        private BindableCollection<ITypeDecision> _listTypeDecision;
        private BindableCollection<IMotif> _listTypeMotif;
        private IReferentielRepository _referentielRepository;
        private IShellViewModel _shellView;
        private ITelefiGlobalContext _telefiGlobalContext;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Only stores the dependencies; the lists and Model stay unset until Initialize and
        /// LoadDecisionModel run.
        /// </summary>
        public DecisionViewModel(ITelefiGlobalContext telefiGlobalContext, IServiceLocator serviceLocator, IReferentielRepository referentielRepository, DecisionService ServiceDecision, IShellViewModel Shell)
            : base(serviceLocator)
        {
            _referentielRepository = referentielRepository;
            _decisionService = ServiceDecision;
            _shellView = Shell;
            _telefiGlobalContext = telefiGlobalContext;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Must be set by the owner before Delete or Save is invoked, since both call their
        /// delegate without checking it for null.
        /// </summary>
        public Action DelegateDelete { get; set; }

        public Action DelegateSave { get; set; }

        /// <summary>
        /// True only for an editable decision whose recommendation is Facultatif; under Obligatoire
        /// the flag is forced to true on load and stays locked.
        /// </summary>
        public bool EnableIntentionGarantir
        {
            get
            {
                return IsEditable
                    && _decisionService.SyntheseDecision.Tarif.TarificationAlertesManipulateur.PreconisationGageValeur == EPreconisationGage.Facultatif;
            }
        }

        /// <summary>
        /// Set by RefreshCodDecisionData: true for refused and no-follow-up codes, false for
        /// accepted codes and any other code.
        /// </summary>
        public bool EstMotifObligatoire
        {
            get { return _EstMotifObligatoire; }
            set
            {
                _EstMotifObligatoire = value;
                NotifyOfPropertyChange(() => EstMotifObligatoire);
            }
        }

        /// <summary>
        /// LoadDecisionModel sets this to a new GUID string on each load, so every loaded decision
        /// gets a distinct group name.
        /// </summary>
        public string GroupNameRadio
        {
            get { return _groupNameRadio; }
            set
            {
                _groupNameRadio = value;
                NotifyOfPropertyChange(() => GroupNameRadio);
            }
        }

        public bool IsEditable
        {
            get { return !IsReadOnly; }
        }

        public bool IsIntentionGarantirVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Reads Model.CodDecision, so it needs LoadDecisionModel to have run; codes outside the
        /// accepted, refused and no-follow-up categories hide the reason.
        /// </summary>
        public bool IsMotifVisible
        {
            get
            {
                return _referentielRepository.TypesDecision.EstAccepter(Model.CodDecision)
                    || _referentielRepository.TypesDecision.EstRefusee(Model.CodDecision)
                    || _referentielRepository.TypesDecision.EstSansSuite(Model.CodDecision);
            }
        }

        public bool IsMotifVisibleEditable
        {
            get { return IsEditable && IsMotifVisible; }
        }

        public bool IsMotifVisibleReadOnly
        {
            get { return IsReadOnly && IsMotifVisible; }
        }

        /// <summary>
        /// Raises change notifications for every property derived from this flag so bound controls
        /// re-evaluate. Set it before Initialize and LoadDecisionModel, because both read it: one
        /// to choose the decision type list, the other to decide whether FlgIntentionGarantir is
        /// recomputed.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                NotifyOfPropertyChange(() => IsReadOnly);
                NotifyOfPropertyChange(() => IsEditable);
                NotifyOfPropertyChange(() => IsMotifVisibleReadOnly);
                NotifyOfPropertyChange(() => IsMotifVisibleEditable);
                NotifyOfPropertyChange(() => IsMotifVisible);
                NotifyOfPropertyChange(() => IsNumeroAffaireEkipCompenseeVisible);
            }
        }

        /// <summary>
        /// Shown only in read-only mode and only when a compensated case number is present.
        /// </summary>
        public bool IsNumeroAffaireEkipCompenseeVisible
        {
            get { return IsReadOnly && !string.IsNullOrEmpty(Model.NumeroAffaireEkipCompensee); }
        }

        public bool IsReadOnlyLibDecideur
        {
            get { return true; }
        }

        public BindableCollection<ITypeDecision> ListTypeDecision
        {
            get { return _listTypeDecision; }
            set
            {
                _listTypeDecision = value;
                NotifyOfPropertyChange(() => ListTypeDecision);
            }
        }

        public BindableCollection<IMotif> ListTypeMotif
        {
            get { return _listTypeMotif; }
            set
            {
                _listTypeMotif = value;
                NotifyOfPropertyChange(() => ListTypeMotif);
            }
        }

        /// <summary>
        /// Assigned only by LoadDecisionModel; this object is the caller's instance, not a copy.
        /// </summary>
        public DecisionModel Model { get; private set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Empties the shell's error, warning and information zone, then delegates the actual
        /// removal to DelegateDelete.
        /// </summary>
        public void Delete()
        {
            _shellView.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            DelegateDelete();
        }

        /// <summary>
        /// Runs the base initialization first, then builds the decision type list from the user's
        /// rights.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            CompleteViewModel(Model);
        }

        /// <summary>
        /// Data becomes Model itself, so the reads from Data and the writes to Model below touch
        /// the same object.
        /// </summary>
        public void LoadDecisionModel(DecisionModel Data)
        {
            GroupNameRadio = Guid.NewGuid().ToString();
            Model = Data;
            // Must come before the reason lookup, because it resets Motif to null and replaces the
            // reason list. Example: for an accepted code with MotifForcage set, Motif is then
            // looked up in TypesForcage and CommentaireMotif takes CommentaireForcage.
            RefreshCodDecisionData();

            if (_referentielRepository.TypesDecision.EstAccepter(Model.CodDecision))
            {
                Model.Motif = _referentielRepository.TypesForcage.Get(Data.MotifForcage);
                Model.CommentaireMotif = Data.CommentaireForcage;
            }
            else if (_referentielRepository.TypesDecision.EstRefusee(Model.CodDecision))
            {
                Model.Motif = _referentielRepository.TypesRefus.Get(Data.MotifRefus);
                Model.CommentaireMotif = Data.CommentaireRefus;
            }
            else if (_referentielRepository.TypesDecision.EstSansSuite(Model.CodDecision))
            {
                Model.Motif = _referentielRepository.TypesSansSuite.Get(Data.MotifSansSuite);
                Model.CommentaireMotif = Data.CommentaireSansSuite;
            }
            else
            {
                // A code in none of the three categories still shows CommentaireForcage, matching
                // RefreshMotifData, which writes the comment back there for such codes.
                Model.CommentaireMotif = Data.CommentaireForcage;
            }

            // In read-only mode the stored flag is kept as is. When editable, Obligatoire forces
            // true, Facultatif keeps the stored choice, and any other recommendation clears it to
            // null.
            if (IsEditable)
            {
                switch (_decisionService.SyntheseDecision.Tarif.TarificationAlertesManipulateur.PreconisationGageValeur)
                {
                    case EPreconisationGage.Obligatoire:
                        Model.FlgIntentionGarantir = true;
                        break;
                    case EPreconisationGage.Facultatif:
                        Model.FlgIntentionGarantir = Data.FlgIntentionGarantir;
                        break;
                    default:
                        Model.FlgIntentionGarantir = null;
                        break;
                }
            }

            Model.NumeroAffaireEkipCompensee = Data.NumeroAffaireEkipCompensee;
            // Subscribed last, so the assignments made during loading do not trigger the
            // synchronisation in OnModelPropertyChanged.
            Model.FilteredPropertyChanged += OnModelPropertyChanged;
        }

        /// <summary>
        /// Runs asynchronously and blocks interaction behind the shell's wait screen.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void RechargerSyntheseDecision()
        {
            _shellView.EcranAttenteDemarrer();

            // The synthesis is reloaded only when a compensated case number was entered; otherwise
            // the synthesis already held by the service is used.
            if (!string.IsNullOrEmpty(Model.NumeroAffaireEkipCompensee))
            {
                _decisionService.RechargerSyntheseDecision(Model.NumeroAffaireEkipCompensee);
            }

            var synthese = _decisionService.SyntheseDecision;
            // Spot identifier, acceptance possibility and power type are copied only when the
            // whole chain exists and IsAcceptationPossible has a value; otherwise the model keeps
            // its previous values.
            if (synthese != null
                && synthese.PrecoComplete != null
                && synthese.PrecoComplete.ComplementPreconisation != null
                && synthese.PrecoComplete.ComplementPreconisation.IsAcceptationPossible.HasValue)
            {
                Model.IdentifiantSpot = synthese.PrecoComplete.IdentifiantSpot;
                Model.IsAcceptationPossible = synthese.PrecoComplete.ComplementPreconisation.IsAcceptationPossible.Value;
                Model.TypePouvoirUtilise = synthese.PrecoComplete.ComplementPreconisation.TypePouvoirUtilise;
            }

            // Replaces the shell's second information zone with the message from the service, then
            // closes the wait screen.
            _shellView.GestionZoneInformationsVideInformations2();
            _shellView.GestionZoneInformations2(_decisionService.GetMessageBasGauche());
            _shellView.EcranAttenteArreter();
        }

        /// <summary>
        /// The Preview filter ties the action to IsEditable, so saving is available only when the
        /// decision is not read-only.
        /// </summary>
        [Preview("IsEditable")]
        [AsyncAction(BlockInteraction = true)]
        public void Save()
        {
            DelegateSave();
        }

        /// <summary>
        /// Users with risk decision access, and read-only screens, see every decision type. Users
        /// with only risk portfolio rights lose the DRI and SRC transfer types. Every other user
        /// also loses the AG transfer type.
        /// </summary>
        protected void CompleteViewModel(DecisionModel model)
        {
            var typesDecision = _referentielRepository.TypesDecision;

            if (_telefiGlobalContext.UtilisateurEnCours.IsActif_AccesDecisionRisque || IsReadOnly)
            {
                ListTypeDecision = new BindableCollection<ITypeDecision>(typesDecision.GetAll());
            }
            else if (_telefiGlobalContext.UtilisateurEnCours.IsActif_PortefeuilleRisque)
            {
                ListTypeDecision = new BindableCollection<ITypeDecision>(
                    typesDecision.GetAll().Where(d => !typesDecision.EstTransfertDRI(d.Code) && !typesDecision.EstTransfertSRC(d.Code)));
            }
            else
            {
                ListTypeDecision = new BindableCollection<ITypeDecision>(
                    typesDecision.GetAll().Where(d => !typesDecision.EstTransfertAG(d.Code) && !typesDecision.EstTransfertDRI(d.Code) && !typesDecision.EstTransfertSRC(d.Code)));
            }
        }

        protected override DecisionModel GetInitialModel()
        {
            return new DecisionModel();
        }

        /// <summary>
        /// Each branch turns the model's notifications off while it writes, so its own writes (for
        /// example Motif reset to null by RefreshCodDecisionData) do not come back into this
        /// handler.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CodDecision":
                    Model.EnablePropertyChangedNotification = false;
                    RefreshCodDecisionData();
                    Model.EnablePropertyChangedNotification = true;
                    // The visibility properties derive from CodDecision, so the view is told to
                    // re-read them once the reason data has been refreshed.
                    NotifyOfPropertyChange(() => IsMotifVisible);
                    NotifyOfPropertyChange(() => IsMotifVisibleEditable);
                    NotifyOfPropertyChange(() => IsMotifVisibleReadOnly);
                    break;
                case "Motif":
                case "CommentaireMotif":
                    Model.EnablePropertyChangedNotification = false;
                    RefreshMotifData();
                    Model.EnablePropertyChangedNotification = true;
                    break;
                case "NumeroAffaireEkipCompensee":
                    Model.EnablePropertyChangedNotification = false;
                    // Strips spaces from the number, for example "12 345" becomes "12345".
                    Model.NumeroAffaireEkipCompensee = Model.NumeroAffaireEkipCompensee.Replace(" ", "");
                    Model.EnablePropertyChangedNotification = true;
                    break;
            }
        }

        /// <summary>
        /// Clears the chosen reason on every call, since it belongs to the list of the previous
        /// category, then loads the reason list for the new code; other codes get no list.
        /// </summary>
        private void RefreshCodDecisionData()
        {
            var typesDecision = _referentielRepository.TypesDecision;
            Model.Motif = null;

            if (typesDecision.EstAccepter(Model.CodDecision))
            {
                ListTypeMotif = new BindableCollection<IMotif>(_referentielRepository.TypesForcage.GetAll().ToArray());
            }
            else if (typesDecision.EstRefusee(Model.CodDecision))
            {
                ListTypeMotif = new BindableCollection<IMotif>(_referentielRepository.TypesRefus.GetAll().ToArray());
            }
            else if (typesDecision.EstSansSuite(Model.CodDecision))
            {
                ListTypeMotif = new BindableCollection<IMotif>(_referentielRepository.TypesSansSuite.GetAll().ToArray());
            }
            else
            {
                ListTypeMotif = null;
            }

            EstMotifObligatoire = typesDecision.EstSansSuite(Model.CodDecision) || typesDecision.EstRefusee(Model.CodDecision);
            NotifyOfPropertyChange(() => ListTypeMotif);
        }

        /// <summary>
        /// Writes Motif and CommentaireMotif into the stored fields for the current category and
        /// nulls those of the other two categories. Example: refused with a reason whose Valeur is
        /// "R1" and comment "c" gives MotifRefus "R1" and CommentaireRefus "c", with all forcing
        /// and no-follow-up fields null. A null Motif leaves that category's reason code unchanged.
        /// </summary>
        private void RefreshMotifData()
        {
            var typesDecision = _referentielRepository.TypesDecision;

            if (typesDecision.EstAccepter(Model.CodDecision))
            {
                Model.CommentaireForcage = Model.CommentaireMotif;
                Model.CommentaireRefus = null;
                Model.CommentaireSansSuite = null;
                if (Model.Motif != null)
                {
                    Model.MotifForcage = Model.Motif.Valeur;
                }
                Model.MotifRefus = null;
                Model.MotifSansSuite = null;
            }
            else if (typesDecision.EstRefusee(Model.CodDecision))
            {
                Model.CommentaireForcage = null;
                Model.CommentaireRefus = Model.CommentaireMotif;
                Model.CommentaireSansSuite = null;
                Model.MotifForcage = null;
                if (Model.Motif != null)
                {
                    Model.MotifRefus = Model.Motif.Valeur;
                }
                Model.MotifSansSuite = null;
            }
            else if (typesDecision.EstSansSuite(Model.CodDecision))
            {
                Model.CommentaireForcage = null;
                Model.CommentaireRefus = null;
                Model.CommentaireSansSuite = Model.CommentaireMotif;
                Model.MotifForcage = null;
                Model.MotifRefus = null;
                if (Model.Motif != null)
                {
                    Model.MotifSansSuite = Model.Motif.Valeur;
                }
            }
            else
            {
                // Codes outside the three categories keep only a comment, stored in
                // CommentaireForcage, and no reason code.
                Model.CommentaireForcage = Model.CommentaireMotif;
                Model.CommentaireRefus = null;
                Model.CommentaireSansSuite = null;
                Model.MotifForcage = null;
                Model.MotifRefus = null;
                Model.MotifSansSuite = null;
            }
        }

        #endregion Methods
    }
}
