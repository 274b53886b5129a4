using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Bo.Habilitation;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    /// <summary>
    /// Classe <c>GestionNotesViewModel</c>.
    /// Classe liée à la vue de gestion des notes.
    /// </summary>
    [InversionOfControlComponent]
    public class GestionNotesViewModel : DecisionViewModelBase<GestionNotesModel>
    {
        /// <summary>
        /// Same edit-one-at-a-time pattern as the inquiry screen, with _currentEditNote driving
        /// CanAdd and CanSave.
        /// </summary>
        private readonly IShellViewModel _shellViewModel;
        private readonly IApplicationDateTime ApplicationDateTime;
        private readonly ITelefiGlobalContext TelefiGlobalContext;
        private ObservableCollection<NoteViewModel> _listeNotes;
        private NoteModel _currentEditNote;
        private NoteListViewModel _noteListViewModel;
        private bool _firstRefresh;
        private readonly DetailTarificationViewModel _detailTarificationViewModel;
        private readonly IServiceMetierTelefi _serviceMetierTelefi;

        /// <summary>
        /// Constructeur de la classe <c>GestionNotesViewModel</c>.
        /// </summary>
        /// <param name="serviceLocator">Locator de services.</param>
        /// <param name="ServiceDecision">Service Décision.</param>
        /// <param name="ShellViewModel">ViewModel du Shell.</param>
        /// <param name="referentielRepository">Référentiel.</param>
        /// <param name="telefiGlobalContext">Référentiel.</param>
        /// <param name="generalRescueProvider">Référentiel.</param>
        /// <param name="detailTarificationViewModel">La vue des details de la tarification.</param>
        /// <param name="gestionAccordContext">La vue des details de la tarification.</param>
        /// <param name="serviceMetierTelefi">Service métier Telefi.</param>
        /// <param name="applicationDateTime">Horloge.</param>
        /// <param name="NoteListViewModel">ViewModel de la liste des notes.</param>
        public GestionNotesViewModel(
            IServiceLocator serviceLocator,
            DecisionService ServiceDecision,
            IShellViewModel ShellViewModel,
            IReferentielRepository referentielRepository,
            ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            DetailTarificationViewModel detailTarificationViewModel,
            IGestionAccordContext gestionAccordContext,
            IServiceMetierTelefi serviceMetierTelefi,
            IApplicationDateTime applicationDateTime,
            NoteListViewModel NoteListViewModel)
            : base(serviceLocator, telefiGlobalContext, referentielRepository, ShellViewModel, ServiceDecision, gestionAccordContext, generalRescueProvider, serviceMetierTelefi)
        {
            // Only this dependency is checked here because Add and BuildNote dereference it
            // directly.
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            TelefiGlobalContext = telefiGlobalContext;
            _shellViewModel = ShellViewModel;
            // Setter wires the list's delete and save callbacks to this screen.
            this.NoteListViewModel = NoteListViewModel;
            _firstRefresh = true;
            _detailTarificationViewModel = detailTarificationViewModel;
            // The detail view model is initialized here, at construction, not when this screen
            // initializes.
            _detailTarificationViewModel.Initialize();
            _serviceMetierTelefi = serviceMetierTelefi;
            ApplicationDateTime = applicationDateTime;
        }

        /// <summary>
        /// Action on Model Property Changed.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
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
                return (_currentEditNote == null);
            }
        }

        /// <summary>
        /// Gestion de l'état actif des boutons Enregistrer en fonction du fait que l' élément courant ne soit pas null.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return (_currentEditNote != null);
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

        #region Propriétés de la vue/Vm

        /// <summary>
        /// Propriété ViewModel de la liste des notes.
        /// </summary>
        public NoteListViewModel NoteListViewModel
        {
            get
            {
                return _noteListViewModel;
            }
            set
            {
                _noteListViewModel = value;
                NotifyOfPropertyChange(() => NoteListViewModel);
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
        /// Propriété liste des items.
        /// </summary>
        public ObservableCollection<NoteViewModel> ListeNotes
        {
            get
            {
                return _listeNotes;
            }
            set
            {
                _listeNotes = value;
                NotifyOfPropertyChange(() => ListeNotes);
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
            // Without a loaded project nothing is created, so CanAdd stays true and no note row
            // appears.
            if (ServiceDecision != null && ServiceDecision.SyntheseDecision != null && ServiceDecision.SyntheseDecision.Tarif != null && ServiceDecision.SyntheseDecision.Tarif.Projet != null)
            {
                _currentEditNote = new NoteModel();
                _currentEditNote.IdProjet = ServiceDecision.SyntheseDecision.Tarif.Projet.IdProjet;
                _currentEditNote.IdTarif = ServiceDecision.SyntheseDecision.Tarif.IdTarification;
                // Shown as tariff id then project id, for example 42/7 for tariff 42 of project 7.
                _currentEditNote.Identifiants = _currentEditNote.IdTarif + "/" + _currentEditNote.IdProjet;
                
                _currentEditNote.DateNote = ApplicationDateTime.Now;
                _currentEditNote.RedacteurLogin = TelefiGlobalContext.UtilisateurEnCours.Login;
                _currentEditNote.RedacteurNom = TelefiGlobalContext.UtilisateurEnCours.Nom;
                _currentEditNote.RedacteurResume = TelefiGlobalContext.UtilisateurEnCours.Nom + " (" + TelefiGlobalContext.UtilisateurEnCours.Login + ")";
                // Editable and first, in line with the newest-first list.
                _noteListViewModel.AddItem(_currentEditNote, false, true);
                NotifyOfPropertyChange(() => CanSave);
                NotifyOfPropertyChange(() => CanAdd);
                NotifyOfPropertyChange(() => CanRetourSynthese);
            }
        }

        /// <summary>
        /// Evénement sur le bouton supprimer.
        /// </summary>
        [Preview("CanSave")]
        public void Delete()
        {
            // Removes only the displayed row; no storage call is made.
            this.NoteListViewModel.Delete(_currentEditNote);
            _currentEditNote = null;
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
            CompleteViewModel(Model);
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
        #endregion

        #region Actions persistance

        /// <summary>
        /// Evénement du bouton Enregistrer.
        /// </summary>
        [Preview("CanSave")]
        public void Save()
        {
            // Sauvegarde en base de la note
            Note note = this.BuildNote(_currentEditNote);
            // A null result means the save failed; the note then stays in edit mode and no message
            // is shown.
            note = this.ServiceDecision.NoteAjouter(note);
            if (note != null)
            {
                _shellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                // Réaffichage de la liste des notes (ImportToEntite - saisies em cours)
                this.NoteListViewModel.EndEdit(_currentEditNote);
                _currentEditNote = null;
                // Reload from storage; _firstRefresh is false by now, so no further blank note is
                // opened.
                this.CompleteViewModel(this.Model);
                NotifyOfPropertyChange(() => CanSave);
                NotifyOfPropertyChange(() => CanAdd);
                NotifyOfPropertyChange(() => CanRetourSynthese);
            }
        }
        #endregion

        #region Méthodes métiers privées

        /// <summary>
        /// Complète la vue modèle.
        /// </summary>
        protected void CompleteViewModel(GestionNotesModel Model)
        {
            long IdProjet = 0;

            // Every link is checked so a case without a project leaves IdProjet at 0.
            if (ServiceDecision != null && ServiceDecision.SyntheseDecision != null && ServiceDecision.SyntheseDecision.Tarif != null && ServiceDecision.SyntheseDecision.Tarif.Projet != null)
            {
                IdProjet = ServiceDecision.SyntheseDecision.Tarif.Projet.IdProjet;
            }
            // Récupération des notes de l'affaire
            if (IdProjet != 0)
            {
                // Newest notes first, by creation date.
                IList<Note> ListeNote = ServiceDecision?.PorteFeuilleGetNotesProjetByIdProjet(IdProjet).OrderByDescending(n => n.DateCreation).ToList();

                // Logique de liaison vers la vue
                List<NoteModel> ListeNotes = new List<NoteModel>();
                // An empty list still goes through RafraichirNotes so stale rows are cleared.
                if (ListeNote != null && ListeNote.Any())
                {
                    foreach (Note note in ListeNote)
                    {
                        ListeNotes.Add(this.BuildNoteModel(note));
                    }
                    this.NoteListViewModel.RafraichirNotes(ListeNotes);
                }
                else
                {
                    this.NoteListViewModel.RafraichirNotes(ListeNotes);
                }
                if (_firstRefresh)
                {
                    Add();
                    _firstRefresh = false;
                }
            }
        }
        /// <summary>
        /// Construction d'une note à partir d'un modèle.
        /// </summary>
        private Note BuildNote(NoteModel Model)
        {
            // The note is tied to the tariff by id only; the emitter type follows whether the
            // current user is an agency.
            return new Note
            {
                DateCreation = Model.DateNote,
                LibelleNote = Model.NoteText,
                LoginCreation = Model.RedacteurLogin,
                NomCreation = Model.RedacteurNom,
                Type = NoteType.NOTE,
                EmetteurType = (TelefiGlobalContext.UtilisateurEnCours.EstAgence() ? NoteEmetteurType.ASSUREUR : NoteEmetteurType.PROPOSITIONNAIRE),
                Tarification = new Tarif { IdTarification = Model.IdTarif }

            };
        }

        /// <summary>
        /// Construction d'un modèle à partir d'une note.
        /// </summary>
        private NoteModel BuildNoteModel(Note Data)
        {
            NoteModel ModelReturn = new NoteModel();
            // Every note takes the current case's project id, not one read from the note itself.
            long idProjet = (ServiceDecision.SyntheseDecision.Tarif.Projet.IdProjet);
            ModelReturn.DateNote = Data.DateCreation;
            ModelReturn.NoteText = Data.LibelleNote;
            ModelReturn.RedacteurLogin = Data.LoginCreation;
            ModelReturn.RedacteurNom = Data.NomCreation;
            ModelReturn.IdProjet = idProjet;
            // A note with no tariff gets 0, so its identifiers read "0/" and then the project id.
            ModelReturn.IdTarif = Data.Tarification?.IdTarification ?? 0;
            ModelReturn.Identifiants = ModelReturn.IdTarif + "/" + ModelReturn.IdProjet;
            ModelReturn.IdNote = Data.IdNote;
            ModelReturn.RedacteurResume = Data.NomCreation + " (" + Data.LoginCreation + ")";
            // Summary format is date, " par ", author, the identifiers in brackets, then the text.
            ModelReturn.Resume = ModelReturn.DateNote + " par " + ModelReturn.RedacteurNom + " (" + ModelReturn.Identifiants + ") : " + ModelReturn.NoteText;
            return ModelReturn;
        }

        /// <summary>
        /// Récupérer le modèle d'un écran.
        /// </summary>
        /// <returns>Modèle.</returns>
        protected override GestionNotesModel GetInitialModel()
        {
            GestionNotesModel Model = new GestionNotesModel();
            return Model;
        }
        #endregion
    }
}
