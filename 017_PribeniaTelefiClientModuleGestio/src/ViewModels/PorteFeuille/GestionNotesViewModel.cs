/*
 * Lets the user read and add the notes of the tariff currently open in portfolio note management.
 * The notes are fetched from PortefeuilleContext, sorted newest first and shown in a
 * NoteListViewModel; the first load also puts an empty draft at the top. Add creates a single
 * draft held in _currentEditNote, and Save or Delete finish it, so the CanAdd and CanSave guards
 * switch between one and the other. The list's per-row Save and Delete buttons call back into this
 * class through delegates wired when the list is assigned.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Caliburn.Core.Logging;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.ApplicationModel;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    /// <summary>
    /// ViewModel de la gestion des notes du portefeuille.
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Transient, 
        ComponentServiceType.All
        )]
    public class GestionNotesViewModel : PorteFeuilleViewModelBase<GestionNotesModel>
    {
        private readonly IShellViewModel _shellViewModel;

        private readonly IApplicationDateTime ApplicationDateTime;
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        private ObservableCollection<NoteViewModel> _listeNotes;
        /// <summary>
        /// The one note being drafted, or null when there is none; CanAdd and CanSave both derive
        /// from it, so Add can only create one draft at a time.
        /// </summary>
        private  NoteModel _currentEditNote;
        private NoteListViewModel _noteListViewModel;
        /// <summary>
        /// True until the first refresh with a non-zero tariff id, which adds an empty draft
        /// automatically; later refreshes leave adding to the user.
        /// </summary>
        private bool _firstRefresh;

        public GestionNotesViewModel(
            PortefeuilleContext portefeuilleContext, 
            IReferentielRepository referentielRepository, 
            ITelefiGeneralRescueProvider generalRescueProvider, 
            IShellViewModel shellViewModel, 
            IServiceLoggerMetier serviceLoggerMetier, 
            ITelefiGlobalContext telefiGlobalContext, 
            IApplicationDateTime applicationDateTime,
            NoteListViewModel NoteListViewModel,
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
            if (applicationDateTime == null)
                throw new ArgumentNullException("applicationDateTime");
            ApplicationDateTime = applicationDateTime;
            if (telefiGlobalContext == null)
                throw new ArgumentNullException("telefiGlobalContext");
            TelefiGlobalContext = telefiGlobalContext;
            // Taken from the base class's ShellViewModel property rather than from the constructor
            // argument.
            _shellViewModel = ShellViewModel;
            // Assigning through the property, not the field, wires Delete and Save into the list
            // before any row exists, since AddItem copies the delegates into each row it creates.
            this.NoteListViewModel = NoteListViewModel;
            _firstRefresh = true;
        }

        /// <summary>
        /// Model property changes are deliberately ignored here; note text changes are handled per
        /// row by NoteViewModel.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        
        /// <summary>
        /// CanAdd and CanSave are always opposite: a draft exists or it does not.
        /// </summary>
        public bool CanAdd
        {
            get { return  _currentEditNote == null; }
        }
        public bool CanSave
        {
            get { return _currentEditNote != null; }
        }

        public TelefiCanvasViewModelType CanvasType
        {
            get { return TelefiCanvasViewModelType.PanneauListe; }
        }
        
        

        public NoteListViewModel NoteListViewModel
        {
            get { return _noteListViewModel; }
            set
            {
                // The value must not be null, because its delegates are set just below; rows
                // created before this assignment keep the delegates they were given.
                _noteListViewModel = value;
                NotifyOfPropertyChange(() => NoteListViewModel);
                value.DelegateDelete = Delete;
                value.DelegateSave = Save;
            }
        }

        public bool IconContextuelEstVisible
        {
            get
            {
                return true;
            }
        }

        public bool MenuNavigationEstVisible
        {
            get
            {
                return false;
            }
        }

        public bool MenuPrincipalEstActif
        {
            get
            {
                return true;
            }
        }

        public bool MenuPrincipalEstVisible
        {
            get
            {
                return true;
            }
        }

        public bool MenuRosaceEstVisible
        {
            get
            {
                return false;
            }
        }

        public ObservableCollection<NoteViewModel> ListeNotes
        {
            get { return _listeNotes; }
            set
            {
                _listeNotes = value;
                NotifyOfPropertyChange(() => ListeNotes);
            }
        }
        
        [Preview("CanAdd")]
        public void Add()
        {
            _currentEditNote = new NoteModel();
            _currentEditNote.IdProjet = PortefeuilleContext.ObtenirTarificationEnGestionNotes();
            _currentEditNote.IdTarif = PortefeuilleContext.GetGestionNotesTarification().TarifIdentifiant.Id;
            // Example: tariff id 12 and project id 34 give the identifier "12/34".
            _currentEditNote.Identifiants = _currentEditNote.IdTarif + "/" + _currentEditNote.IdProjet;
            _currentEditNote.DateNote = ApplicationDateTime.Now;
            _currentEditNote.RedacteurLogin = TelefiGlobalContext.UtilisateurEnCours.Login;
            _currentEditNote.RedacteurNom = TelefiGlobalContext.UtilisateurEnCours.Nom;
            _currentEditNote.RedacteurResume = TelefiGlobalContext.UtilisateurEnCours.Nom  + " (" + TelefiGlobalContext.UtilisateurEnCours.Login + ")" ;
            // The draft is editable (not read-only) and inserted at index 0, above the newest
            // saved note.
            _noteListViewModel.AddItem(_currentEditNote, false, true);
            NotifyOfPropertyChange(() => CanSave);
            NotifyOfPropertyChange(() => CanAdd);
            // CanRetourSynthese is constant, but it is notified with the others so any binding on
            // it is re-evaluated.
            NotifyOfPropertyChange(() => CanRetourSynthese);
        }

        [Preview("CanSave")]
        public void Delete()
        {
            NoteListViewModel.Delete(_currentEditNote);
            _currentEditNote = null;
            NotifyOfPropertyChange(() => CanSave);
            NotifyOfPropertyChange(() => CanAdd);
            NotifyOfPropertyChange(() => CanRetourSynthese);
        }

        public bool CanRetourSynthese
        {
            get { return true; }
        }

        public override void Initialize()
        {
            base.Initialize();
            // Loads the notes once the base class has initialised Model.
            CompleteViewModel(Model);
        }

        [Preview("CanSave")]
        public void Save()
        {
            Note NewNote = BuildNote(_currentEditNote);
            
            NewNote = PortefeuilleContext.NoteAjouter(NewNote);

            if (NewNote != null)
            {
                // A successful save clears the shell's error, warning and information zone.
                _shellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                NoteListViewModel.EndEdit(_currentEditNote);
                _currentEditNote = null;
                // Reloads from the context, so the saved note comes back as a read-only row in its
                // sorted position; _firstRefresh is already false, so no new draft is added.
                CompleteViewModel(Model);
                NotifyOfPropertyChange(() => CanSave);
                NotifyOfPropertyChange(() => CanAdd);
                NotifyOfPropertyChange(() => CanRetourSynthese);
            }
        }

        /// <summary>
        /// A tariff id of 0 means none is open: the list is not touched and the automatic first
        /// draft is put off to a later call.
        /// </summary>
        protected void CompleteViewModel(GestionNotesModel Model)
        {
            long IdTarificationEnCours = PortefeuilleContext.ObtenirTarificationEnGestionNotes();
            if (IdTarificationEnCours != 0)
            {
                // Récupération des notes
                IList<Note> ListeNoteProjet = PortefeuilleContext.PorteFeuilleGetNotesProjetByIdProjet(IdTarificationEnCours);

                // Sorted by DateCreation, newest first; RafraichirNotes keeps this order because
                // it appends the rows.
                IList<Note> ListeTriee = ListeNoteProjet.OrderByDescending(n => n.DateCreation).ToList();

                List<NoteModel> ListeNote = new List<NoteModel>();
                // Construction de l'affichage des notes
                if ((ListeTriee != null) && (ListeTriee.Any()))
                {
                    foreach (var note in ListeTriee)
                    {
                        ListeNote.Add(BuildNoteModel(note));
                    }
                    NoteListViewModel.RafraichirNotes(ListeNote);
                    
                }
                else
                {
                    // An empty list still goes through RafraichirNotes, which clears any rows left
                    // from an earlier load.
                    NoteListViewModel.RafraichirNotes(ListeNote);
                }

                if (_firstRefresh)
                {
                    // Comes after the refresh because RafraichirNotes clears the list and creates
                    // it on first use, and AddItem inserts into it.
                    Add();
                    _firstRefresh = false;
                }
            }
        }

        /// <summary>
        /// Maps the draft to a free-text Note; the emitter is Interne when the current user is an
        /// agency user and Client otherwise, and the tariff is given by id only, so IdProjet is not
        /// carried over.
        /// </summary>
        private Note BuildNote(NoteModel Model)
        {
            return new Note()
            {
                DateCreation = Model.DateNote,
                LibelleNote = Model.NoteText,
                LoginCreation = Model.RedacteurLogin,
                NomCreation = Model.RedacteurNom,
                Type = NoteType.Libre,
                EmetteurType = TelefiGlobalContext.UtilisateurEnCours.EstAgence() ? NoteEmetteurType.Interne : NoteEmetteurType.Client,
                Tarification = new Pribenia.Telefi.Bo.Tarification.Tarif() { IdTarification = Model.IdTarif }
            };
        }


        private NoteModel BuildNoteModel(Note Data)
        {
            NoteModel Model = new NoteModel();
            // IdProjet comes from the tariff now open in the context, not from the stored note.
            long IdTarificationEnCours = PortefeuilleContext.ObtenirTarificationEnGestionNotes();
            Model.DateNote = Data.DateCreation;
            Model.NoteText = Data.LibelleNote;
            Model.RedacteurLogin = Data.LoginCreation;
            Model.RedacteurNom = Data.NomCreation;
            Model.IdProjet = IdTarificationEnCours;
            // A note without a Tarification gets tariff id 0, giving an identifier such as "0/34".
            Model.IdTarif = Data.Tarification != null ? Data.Tarification.IdTarification : 0;
            Model.Identifiants = Model.IdTarif + "/" + Model.IdProjet;
            
            Model.IdNote = Data.IdNote;
            Model.RedacteurResume = Data.NomCreation + " (" + Data.LoginCreation + ")";
            // Example: author Dupont, identifier "12/34" and text "Rappel" give "<date> par Dupont
            // (12/34) : Rappel", with the date converted by string concatenation.
            Model.Resume = Model.DateNote + " par " + Model.RedacteurNom + " (" + Model.Identifiants + ") : " + Model.NoteText;

            return Model;
        }

        protected override GestionNotesModel GetInitialModel()
        {
            GestionNotesModel retour = new GestionNotesModel();
            // Besides returning an empty model, shows the open tariff's message in the shell's
            // top-left information zone.
            ShellViewModel.GestionZoneInformations1(PortefeuilleContext.GetMessageHautGauche(PortefeuilleContext.GetGestionNotesTarification()));
            return retour;
        }
    }
}
