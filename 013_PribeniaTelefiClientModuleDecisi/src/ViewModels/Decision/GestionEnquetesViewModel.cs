using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    /// <summary>
    /// Classe <c>GestionEnquetesViewModel</c>.
    /// Classe liée à la vue de gestion des enquêtes.
    /// </summary>
    [InversionOfControlComponent]
    public class GestionEnquetesViewModel : TelefiViewModelBase<GestionEnquetesModel>, ITelefiCanvasShellView
    {
        /// <summary>
        /// At most one inquiry is edited at a time; this field being null or not drives CanAdd and
        /// CanSave, and every path that sets or clears it raises both notifications.
        /// </summary>
        private readonly IShellViewModel _shellViewModel;
        private readonly DecisionService _serviceDecision;
        private readonly ITelefiGlobalContext _telefiContext;
        private IReferentielRepository _referentielRepository;
        private EnqueteListViewModel _enqueteListViewModel;
        private EnqueteModel _currentEditEnquete;
        /// <summary>
        /// True until the first CompleteViewModel call, which then opens a blank inquiry so the
        /// screen starts in edit mode.
        /// </summary>
        private bool _firstRefresh;
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Constructeur de la classe <c>GestionEnquetesViewModel</c>.
        /// </summary>
        /// <param name="serviceLocator">Locator de services.</param>
        /// <param name="TelefiContext">Contexte Telefi.</param>
        /// <param name="ReferentielRepository">Référentiel.</param>
        /// <param name="applicationDateTime">Horloge.</param>
        /// <param name="ShellViewModel">ViewModel du Shell.</param>
        /// <param name="ServiceDecision">Service Décision.</param>
        /// <param name="EnqueteListViewModel">ViewModel de la liste des enquêtes.</param>
        public GestionEnquetesViewModel(
            IServiceLocator serviceLocator,
            ITelefiGlobalContext TelefiContext,
            IReferentielRepository ReferentielRepository,
            IApplicationDateTime applicationDateTime,
            IShellViewModel ShellViewModel,
            DecisionService ServiceDecision,
            EnqueteListViewModel EnqueteListViewModel)
            : base(serviceLocator)
        {
            // Arguments are stored without null checks; a null dependency shows up only when first
            // used.
            _telefiContext = TelefiContext;
            _referentielRepository = ReferentielRepository;
            ApplicationDateTime = applicationDateTime;
            _shellViewModel = ShellViewModel;
            _serviceDecision = ServiceDecision;
            // Goes through the property setter, not the field, so the list's delete and save
            // callbacks get wired to this screen.
            this.EnqueteListViewModel = EnqueteListViewModel;
            _firstRefresh = true;
        }

        /// <summary>
        /// Action on Model Property Changed.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Do nothing
        }

        #region Gestion des boutons de la vue

        /// <summary>
        /// Gestion de l'état actif des boutons Ajouter en fonction du fait que l' élément courant soit null.
        /// </summary>
        public bool CanAdd
        {
            get
            {
                return (_currentEditEnquete == null);
            }
        }

        /// <summary>
        /// Gestion de l'état actif des boutons Enregistrer en fonction du fait que l' élément courant ne soit pas null.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return (_currentEditEnquete != null);
            }
        }

        #endregion

        #region Implémentation des interfaces

        #region ITelefiCanvasShellView

        /// <summary>
        /// Affectation du type de zone d'affichage.
        /// </summary>
        public TelefiCanvasViewModelType CanvasType
        {
            get
            {
                return TelefiCanvasViewModelType.Etape;
            }
        }
        #endregion

        #endregion

        #region Propriétés de la vue/VM

        /// <summary>
        /// Propriété ViewModel de la liste des enquêtes.
        /// </summary>
        public EnqueteListViewModel EnqueteListViewModel
        {
            get
            {
                return _enqueteListViewModel;
            }
            set
            {
                // Value must not be null: the callbacks below are set on it without a check.
                _enqueteListViewModel = value;
                NotifyOfPropertyChange(() => EnqueteListViewModel);
                // The list rows call back into Delete and Save here, so the Preview guards on
                // those methods are not applied to these calls.
                value.DelegateDelete = this.Delete;
                value.DelegateSave = this.Save;
            }
        }

        /// <summary>
        /// Propriété affectée à true pour l'affichage des icones du menu contextuel.
        /// </summary>
        public bool IconContextuelEstVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Propriété affectée à true pour l'affichage des boutons du menu de navigation.
        /// </summary>
        public bool MenuNavigationEstVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Propriété affectée à true pour l'affichage du menu principal.
        /// </summary>
        public bool MenuPrincipalEstActif
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Propriété affectée à true pour l'affichage du menu principal.
        /// </summary>
        public bool MenuPrincipalEstVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Propriété affectée à true pour l'affichage du menu rosace.
        /// </summary>
        public bool MenuRosaceEstVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Propriété de type IMarche affichée dans la rosace si son affichage d'initié.
        /// </summary>
        public IMarche RosaceIconeMarche
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region Gestion des événements sur les éléments de la vue

        /// <summary>
        /// Evénement sur le bouton ajouter.
        /// </summary>
        [Preview("CanAdd")]
        public void Add()
        {
            // Initialisation d'un objet enquête
            _currentEditEnquete = new EnqueteModel();
            // Récupération des paramètres de l'affaire en cours
            _currentEditEnquete.IdAffaire = _serviceDecision.SyntheseDecision.Tarif.IdTarification.ToString();
            // Date and author come from the application clock and the logged-in user, not from the
            // user's input.
            _currentEditEnquete.DateEnquete = ApplicationDateTime.Now;

            _currentEditEnquete.Enqueteur = _telefiContext.UtilisateurEnCours.Login;
            // Added as editable and at the top, matching the newest-first order of the reloaded
            // list.
            _enqueteListViewModel.AddItem(_currentEditEnquete, false, true);
            NotifyOfPropertyChange(() => CanSave);
            NotifyOfPropertyChange(() => CanAdd);
            NotifyOfPropertyChange(() => CanRetourSynthese);
        }

        /// <summary>
        /// Evénement sur le bouton ouvrir a partir de la vue enquête.
        /// </summary>
        [Preview("CanAdd")]
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirDecision()
        {
            try
            {
                _shellViewModel.EcranAttenteDemarrer();
                // The wait screen is stopped in the finally block whether the open succeeds or
                // throws.
                _shellViewModel.OpenScreen<GestionDecisionsViewModel>();
            }
            catch (BusinessException ex)
            {
                // Only BusinessException is shown to the user; any other exception leaves this
                // method after the wait screen is stopped.
                _shellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new[] { ex.Message }, new string[0], null);
            }
            finally
            {
                _shellViewModel.EcranAttenteArreter();
            }
        }

        // Actions in the Edition area

        /// <summary>
        /// Suppresion d'une enquête.
        /// </summary>
        [Preview("CanSave")]
        public void Delete()
        {
            // The row is only removed from the displayed list; nothing is deleted in storage.
            this.EnqueteListViewModel.Delete(_currentEditEnquete);
            _currentEditEnquete = null;
            NotifyOfPropertyChange(() => CanSave);
            NotifyOfPropertyChange(() => CanAdd);
            NotifyOfPropertyChange(() => CanRetourSynthese);
        }
        #endregion

        /// <summary>
        /// Implémentation de l'initialisation.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            // Loads the list and, on the first call, opens a blank inquiry, before the shell
            // information zones are filled.
            this.CompleteViewModel(this.Model);
            this._shellViewModel.GestionZoneInformationsVideInformations1();
            this._shellViewModel.GestionZoneInformations1(this._serviceDecision.GetMessageHautGauche());
            this._shellViewModel.GestionZoneInformationsVideInformations2();
            this._shellViewModel.GestionZoneInformations2(this._serviceDecision.GetMessageBasGauche());
        }

        #region retour à la vue synthèse
        /// <summary>
        /// Gestion de l'état actif des boutons Retour.
        /// </summary>
        public bool CanRetourSynthese
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Evénement sur le bouton Retour.
        /// </summary>
        [Preview("CanRetourSynthese")]
        public void OpenSynthese()
        {
            _shellViewModel.OpenScreen<DecisionMainViewModel>();
        }
        #endregion

        #region Actions persistance

        /// <summary>
        /// Evénement du bouton Enregistrer.
        /// </summary>
        [Preview("CanSave")]
        public void Save()
        {
            string[] ListeMessagesErreur;

            // Sauvegarde en base de l'enquête
            Enquete enquete = this.BuildEnquete(_currentEditEnquete);
            // On failure the inquiry stays in edit mode so the user can correct it and save again.
            if (_serviceDecision.SaveEnquete(enquete, out ListeMessagesErreur))
            {
                _shellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                // Réaffichage de la liste des enquêtes (ImportToEntite - saisies em cours)
                this.EnqueteListViewModel.EndEdit(_currentEditEnquete);
                _currentEditEnquete = null;
                // Reloads from storage so the saved inquiry appears with its stored values;
                // _firstRefresh is already false, so no new blank inquiry is opened.
                this.CompleteViewModel(this.Model);
                NotifyOfPropertyChange(() => CanSave);
                NotifyOfPropertyChange(() => CanAdd);
                NotifyOfPropertyChange(() => CanRetourSynthese);
            }
            else
            {
                _shellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(ListeMessagesErreur, null, null);
            }
        }
        #endregion

        #region Méthodes métiers privées

        /// <summary>
        /// Libération des ressources de la vue quand celle-ci est fermée.
        /// </summary>
        protected override void OnShutdown()
        {
            this._shellViewModel.GestionZoneInformationsVideInformations1();
            this._shellViewModel.GestionZoneInformationsVideInformations2();
            base.OnShutdown();
        }
        /// <summary>
        /// Construction d'une enquête à partir d'un modèle.
        /// </summary>
        private Enquete BuildEnquete(EnqueteModel Model)
        {
            // Only these fields are sent; NumEnquete and TypeEnqueteLibelle stay on the model
            // side.
            return new Enquete
            {
                CodeOutilAppelant = "OTEA",
                DateEnquete = Model.DateEnquete,
                EnqueteText = Model.EnqueteText,
                Enqueteur = Model.Enqueteur,
                IdAffaire = Model.IdAffaire,
                TypeEnquete = Model.TypeEnquete
            };
        }
        /// <summary>
        /// Construction d'un modèle à partir d'une enquête.
        /// </summary>
        private EnqueteModel BuildEnqueteModel(Enquete Data)
        {
            EnqueteModel ModelReturn = new EnqueteModel();
            ModelReturn.DateEnquete = Data.DateEnquete;
            ModelReturn.EnqueteText = Data.EnqueteText;
            ModelReturn.Enqueteur = Data.Enqueteur;
            ModelReturn.IdAffaire = Data.IdAffaire;
            ModelReturn.NumEnquete = Data.EnqueteAffaire;
            ModelReturn.TypeEnquete = Data.TypeEnquete;
            // An unknown type code leaves the label null instead of failing.
            if (_referentielRepository.TypesEnquete.Get(Data.TypeEnquete) != null)
            {
                ModelReturn.TypeEnqueteLibelle = _referentielRepository.TypesEnquete.Get(Data.TypeEnquete).Libelle;
            }
            return ModelReturn;
        }
        /// <summary>
        /// Complète la vue modèle.
        /// </summary>
        protected void CompleteViewModel(GestionEnquetesModel Model)
        {
            // L'identifiant de la décision dans l'outil appelant est l'IdTarif
            string IdTarif = this._serviceDecision.SyntheseDecision.Tarif.IdTarification.ToString();
            // The tariff id acts as the case id for the lookup; the list is newest first.
            IEnumerable<Enquete> Data = this._serviceDecision.GetListEnqueteIdAffaire(IdTarif).OrderByDescending(T => T.DateEnquete);

            // Logique de liaison vers la vue
            List<EnqueteModel> ListeEnquetes = new List<EnqueteModel>();
            // Both branches refresh the list, so an empty result still clears rows left from an
            // earlier load.
            if (Data.Any())
            {
                foreach (Enquete enquete in Data)
                {
                    ListeEnquetes.Add(this.BuildEnqueteModel(enquete));
                }
                this.EnqueteListViewModel.RafraichirEnquete(ListeEnquetes);
            }
            else
            {
                this.EnqueteListViewModel.RafraichirEnquete(ListeEnquetes);
            }
            // Add runs before the flag is cleared, and Add does not touch the flag, so this opens
            // exactly one blank inquiry.
            if (_firstRefresh)
            {
                Add();
                _firstRefresh = false;
            }
        }
        /// <summary>
        /// Récupérer le modèle d'un écran.
        /// </summary>
        /// <returns>Modèle.</returns>
        protected override GestionEnquetesModel GetInitialModel()
        {
            GestionEnquetesModel Model = new GestionEnquetesModel();
            return Model;
        }
        #endregion
    }
}
