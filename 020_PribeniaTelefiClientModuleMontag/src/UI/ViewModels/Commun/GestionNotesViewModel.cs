/*
 * Drives the notes screen of a dossier. Each refresh merges the project's notes with the second
 * list from GestionnaireAffaireEnCours, sorts them newest first and loads them into
 * NoteListViewModel as read-only rows. _currentEditNote holds the new note being typed, and CanAdd
 * and CanSave, through the Preview filters, only let Add start a note when none is in edit. The
 * list view model receives this class's Save and Delete as delegates and copies them into every
 * row, so a row's buttons call back here. A successful save reloads the whole list, and only the
 * first refresh opens a blank note on its own.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Caliburn.PresentationFramework.Filters;

    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;

    using global::Common.Logging;

    using Note = Pribenia.Telefi.Bo.Tarification.Note;

    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Default)]
    public class GestionNotesViewModel : MontageDossierViewModelBase<GestionNotesModel>
    {
        #region Fields
        private readonly IShellViewModel _shellViewModel;

        private readonly IApplicationDateTime ApplicationDateTime;

        private readonly ITelefiGlobalContext TelefiGlobalContext;

        private ObservableCollection<NoteViewModel> _listeNotes;

        private NoteModel _currentEditNote;

        private NoteListViewModel _noteListViewModel;
        private bool _firstRefresh;

        #endregion

        #region Constructeurs

        /// <summary>
        /// The base constructor runs before these null checks. A null NoteListViewModel argument
        /// throws NullReferenceException from the property setter, which dereferences it.
        /// </summary>
        public GestionNotesViewModel(
            ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider, 
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel,
            MontageDossierContext montageDossierContext,
            ConverterServices converterServices,
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            IApplicationDateTime applicationDateTime,
            NoteListViewModel NoteListViewModel)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
            if (applicationDateTime == null)
            {
                throw new System.ArgumentNullException("applicationDateTime");
            }

            if (telefiGlobalContext == null)
            {
                throw new System.ArgumentNullException("telefiGlobalContext");
            }

            this.ApplicationDateTime = applicationDateTime;

            this.TelefiGlobalContext = telefiGlobalContext;

            // Keeps the base's ShellViewModel reference as read once the base constructor has run.
            // Save uses this copy and Fermer uses the base property.
            this._shellViewModel = this.ShellViewModel;

            // Going through the property rather than the field wires Save and Delete into the list
            // before any row exists, and rows copy the delegates when they are created.
            this.NoteListViewModel = NoteListViewModel;

            // Makes the first CompleteViewModelCustom call open a blank note after the rows are
            // loaded.
            _firstRefresh = true;

            BoutonZoneNavigationPrecedentEstVisible = false;
            BoutonZoneNavigationSuivantEstVisible = false;
            BoutonZoneNavigationAbandonnerEstVisible = false;

        }

        /// <summary>
        /// Only SetPresenterAppelant sets this, and Fermer dereferences it, so it must be set
        /// before Fermer is called.
        /// </summary>
        private ViewModelPath ViewModelPathAppelant { get; set; }

        /// <summary>
        /// CanAdd and CanSave are always opposite. Adding needs no note in edit, while saving and
        /// deleting need one.
        /// </summary>
        public bool CanAdd
        {
            get
            {
                return this._currentEditNote == null;
            }
        }

        public bool CanSave
        {
            get
            {
                return this._currentEditNote != null;
            }
        }

        public TelefiCanvasViewModelType CanvasType
        {
            get
            {
                return TelefiCanvasViewModelType.NoMenu;
            }
        }

        /// <summary>
        /// The setter also assigns this instance's Delete and Save to the list. Rows created
        /// earlier keep the delegates they already copied.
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

                this.NotifyOfPropertyChange(() => this.NoteListViewModel);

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
            get
            {
                return _listeNotes;
            }
            set
            {
                this._listeNotes = value;
                this.NotifyOfPropertyChange<ObservableCollection<NoteViewModel>>(() => this.ListeNotes);
            }
        }

        #endregion

        #region Overrides
        protected override EcranValidateurType EcranValidateurType
        {
            get
            {
                return EcranValidateurType.GestionNotes;
            }
        }

        #endregion

        #region Methodes

        [Preview("CanAdd")]
        public void Add()
        {
            IDemande Demande = this.GestionnaireAffaireEnCours.Demande;

            // Missing project or tarif identifiers become 0, the date comes from
            // ApplicationDateTime and the author from the demande's user. Example: tarif Id 12, no
            // project id, user Nom "N" and Login "L" give IdTarif 12, IdProjet 0 and
            // RedacteurResume "N (L)".
            this._currentEditNote = new NoteModel
                                        {
                                            IdProjet =
                                                Demande.Tarif.Identifiants.AProjetId
                                                    ? Demande.Tarif.Identifiants.ProjetId
                                                        .GetValueOrDefault(
                                                            )
                                                    : 0,
                                            IdTarif =
                                                Demande.Tarif
                                                    .Identifiants.AId
                                                    ? Demande.Tarif
                                                          .Identifiants.Id
                                                    : 0,
                                            DateNote =
                                                this.ApplicationDateTime
                                                    .Now,
                                            RedacteurLogin =
                                                Demande.Utilisateur
                                                    .Login,
                                            RedacteurNom =
                                                Demande.Utilisateur.Nom,
                                            RedacteurResume =
                                                string.Format(
                                                    "{0} ({1})",
                                                    Demande.Utilisateur
                                                        .Nom,
                                                    Demande.Utilisateur
                                                        .Login)
                                        };
            // Tarif first, then project: tarif 12 and project 5 give "12/5", the same format
            // BuildNoteModel uses for stored notes.
            this._currentEditNote.Identifiants =
                this._currentEditNote.IdTarif + "/"
                + this._currentEditNote.IdProjet;

            // The note is editable and inserted at index 0, above the newest stored note. The
            // first RafraichirNotes has already created the collection that AddItem needs.
            this._noteListViewModel.AddItem(this._currentEditNote, false, true);

            this.NotifyOfPropertyChange(() => this.CanSave);
            this.NotifyOfPropertyChange(() => this.CanAdd);
            this.NotifyOfPropertyChange(() => this.CanRetourSynthese);
        }

        [Preview("CanSave")]
        public void Delete()
        {
            // Removes the note in edit, whichever row fired the delegate. NoteListViewModel.Delete
            // throws InvalidOperationException if that note is no longer listed.
            this.NoteListViewModel.Delete(this._currentEditNote);
            this._currentEditNote = null;

            this.NotifyOfPropertyChange(() => this.CanSave);
            this.NotifyOfPropertyChange(() => this.CanAdd);
            this.NotifyOfPropertyChange(() => this.CanRetourSynthese);
        }

        public bool CanRetourSynthese
        {
            get
            {
                return true;
            }
        }

        public void Fermer()
        {
            this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            // Reopens the screen recorded by SetPresenterAppelant after clearing the notification
            // zone.
            this.ShellViewModel.OpenScreen(this.ViewModelPathAppelant.ModuleName, this.ViewModelPathAppelant.DomainName, this.ViewModelPathAppelant.ViewModelName);
        }

        [Preview("CanSave")]
        public void Save()
        {
            Note note = this.BuildNote(this._currentEditNote);

            // A null result skips the block, so the note stays in edit and CanSave stays true,
            // letting Save run again.
            note = this.GestionnaireAffaireEnCours.GestionNoteAjouterNote(note);

            if (note != null)
            {
                this._shellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                // The row is closed and the edit slot emptied. CompleteViewModelCustom then
                // rebuilds every row from the stored notes, and because _firstRefresh is already
                // false it opens no new blank note, leaving CanAdd true.
                this.NoteListViewModel.EndEdit(this._currentEditNote);
                this._currentEditNote = null;

                this.CompleteViewModelCustom(null, this.Model);

                this.NotifyOfPropertyChange(() => this.CanSave);
                this.NotifyOfPropertyChange(() => this.CanAdd);
                this.NotifyOfPropertyChange(() => this.CanRetourSynthese);
            }
          
        }

        public void SetPresenterAppelant(ViewModelPath viewModelPath)
        {
            this.ViewModelPathAppelant = viewModelPath;
        }

        /// <summary>
        /// The demande argument is never read, which is why Save can pass null. Model must not be
        /// null because IdProjet is written to it.
        /// </summary>
        protected override void CompleteViewModelCustom(IDemande demande, GestionNotesModel Model)
        {
            GestionNotesModel model = Model;
            model.IdProjet =
                this.GestionnaireAffaireEnCours.Demande.Tarif.Identifiants.ProjetId
                    ?? 0;

            IList<Note> notesProjet, notetotal;
            

            List<NoteModel> modelList = new List<NoteModel>();

            notetotal = new List<Note>();

            notesProjet = this.GestionnaireAffaireEnCours.GestionNoteGetListeNotesProjet();

            // The guard only checks the first element. Project notes whose tarification id equals
            // the current tarif's Id are dropped, and notes without a tarification are kept.
            // Example: notes on tarifs 12 and 15 plus one without a tarif, current tarif 12,
            // leaves the 15 note and the untied note.
            if (notesProjet != null && notesProjet.Count > 0 && notesProjet.First() != null)
            {
                notesProjet =
                    notesProjet.Where(
                        n =>
                        n.Tarification == null || n.Tarification.IdTarification != this.GestionnaireAffaireEnCours.Demande.Tarif.Identifiants.Id)
                        .ToList();
            }


            notetotal = this.GestionnaireAffaireEnCours.GestionNoteGetListeNotes();

            // The second list is appended to the filtered project notes. When the project call
            // returned null, the appended notes have nowhere to go and the merged list stays null.
            if (notetotal != null && notetotal.Count > 0 && notetotal.First() != null)
            {
                foreach (var n in notetotal)
                {
                    if (notesProjet != null)
                    {
                        notesProjet.Add(n);
                    }
                }
            }

            notetotal = null;

            notetotal = notesProjet;
            
            if (notetotal != null && notetotal.Count > 0 && notetotal.First() != null)
            {
                // Newest first: a note created at 10:00 comes before one created at 09:00.
                notetotal = notetotal.OrderByDescending(n =>  n.DateCreation).ToList();
            }

            modelList = new List<NoteModel>();

            // Both branches refresh, so an empty model list clears the existing rows.
            if (notetotal != null && notetotal.Any())
            {
                foreach (var n in notetotal)
                {
                    modelList.Add(this.BuildNoteModel(n));
                }

                this.NoteListViewModel.RafraichirNotes(modelList);
            }
            else
            {
                this.NoteListViewModel.RafraichirNotes(modelList);
            }

            // The blank note is added after the rows so it lands on top. Later refreshes, such as
            // the one after Save, leave adding to the user.
            if (_firstRefresh)
            {
                this.Add();
                this._firstRefresh = false;
            }

            
        }

        #endregion

        #region Message Creation & DAO

        /// <summary>
        /// EmetteurType is Agence when the demande's user EstAgence and Assureur otherwise.
        /// Tarification carries only the id, which is 0 for a note started without a tarif id, and
        /// the project id is not copied.
        /// </summary>
        private Note BuildNote(NoteModel Model)
        {
            return new Note()
            {
                DateCreation = Model.DateNote,
                LibelleNote = Model.NoteText,
                LoginCreation = Model.RedacteurLogin,
                NomCreation = Model.RedacteurNom,
                Type = NoteType.Note,
                EmetteurType = this.GestionnaireAffaireEnCours.Demande.Utilisateur.EstAgence() ? NoteEmetteurType.Agence : NoteEmetteurType.Assureur,
                Tarification = new Pribenia.Telefi.Bo.Tarification.Tarif() { IdTarification = Model.IdTarif }
            };
        }

        /// <summary>
        /// IdProjet comes from the current demande rather than from the note, so every row shows
        /// the current project in Identifiants. Resume reads "&lt;date&gt; par N (12/5) : text",
        /// with the date in DateTime's default string form.
        /// </summary>
        private NoteModel BuildNoteModel(Note Data)
        {
            NoteModel Model = new NoteModel();

            Model.DateNote = Data.DateCreation;
            Model.NoteText = Data.LibelleNote;
            Model.RedacteurLogin = Data.LoginCreation;
            Model.RedacteurNom = Data.NomCreation;
            Model.IdProjet =
                this.GestionnaireAffaireEnCours.Demande.Tarif.Identifiants.AProjetId
                    ? this.GestionnaireAffaireEnCours.Demande.Tarif.Identifiants
                          .ProjetId.Value
                    : 0;
            Model.IdTarif = Data.Tarification != null
                                ? Data.Tarification.IdTarification
                                : 0;
            Model.Identifiants = Model.IdTarif + "/" + Model.IdProjet;
            Model.IdNote = Data.IdNote;
            Model.RedacteurResume = Data.NomCreation + " (" + Data.LoginCreation + ")";
            Model.Resume = Model.DateNote + " par " + Model.RedacteurNom + " ("
                           + Model.Identifiants + ") : "
                           + Model.NoteText;

            return Model;
        }

        #endregion

    }
}
