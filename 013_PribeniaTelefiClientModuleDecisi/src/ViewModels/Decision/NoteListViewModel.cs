using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.PresentationFramework.ApplicationModel;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    /// <summary>
    /// Classe <c>NoteListViewModel</c>.
    /// Classe liée à la vue de la liste des notes
    /// </summary>
    [InversionOfControlComponent]
    public class NoteListViewModel : MultiPresenterManager
    {
        /// <summary>
        /// The list does not hold the edited note; the owning screen tracks it and assigns the two
        /// callbacks.
        /// </summary>
        private IServiceLocator _serviceLocator;
        private IReferentielRepository _referentielRepository;
        private ObservableCollection<NoteViewModel> _listeNotes;

        /// <summary>
        /// Constructeur de la classe <c>NoteListViewModel</c>.
        /// </summary>
        /// <param name="serviceLocator">Locator de services.</param>
        /// <param name="referentielRepository">Référentiel.</param>
        public NoteListViewModel(IServiceLocator serviceLocator, IReferentielRepository referentielRepository)
        {
            _serviceLocator = serviceLocator;
            _referentielRepository = referentielRepository;
        }

        #region Properties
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

        /// <summary>
        /// Rafraichissement des notes.
        /// </summary>
        public void RafraichirNotes(IList<NoteModel> ListeNotes)
        {
            // Created lazily on the first refresh; AddItem before that would fail on a null list.
            if (this.ListeNotes == null)
            {
                this.ListeNotes = new ObservableCollection<NoteViewModel>();
            }
            // Each old row is shut down before the list is cleared.
            foreach (NoteViewModel NoteViewModel in this.ListeNotes)
            {
                NoteViewModel.Shutdown();
            }
            this.ListeNotes.Clear();
            foreach (NoteModel Note in ListeNotes)
            {
                // Rows loaded from storage are read-only and kept in the caller's order.
                this.AddItem(Note, true, false);
            }
        }

        /// <summary>
        /// Ajoute une note.
        /// </summary>
        public void AddItem(NoteModel Note, bool IsReadOnly, bool FirstPosition)
        {
            // A new row instance is resolved from the locator for every note.
            NoteViewModel NoteViewModel = _serviceLocator.GetInstance<NoteViewModel>();
            NoteViewModel.Initialize();
            NoteViewModel.LoadNoteModel(Note);
            NoteViewModel.IsReadOnly = IsReadOnly;
            // The callbacks are copied when the row is made, so they must be set before rows are
            // added.
            NoteViewModel.DelegateDelete = this.DelegateDelete;
            NoteViewModel.DelegateSave = this.DelegateSave;
            if (FirstPosition)
            {
                this.ListeNotes.Insert(0, NoteViewModel);
            }
            else
            {
                this.ListeNotes.Add(NoteViewModel);
            }
        }

        /// <summary>
        /// Trouver les notes en edition.
        /// </summary>
        public IEnumerable<NoteModel> FindEdit()
        {
            // Returns the models of the rows under edit.
            return this.ListeNotes.Where(T => !T.IsReadOnly).Select(T => T.Model);
        }

        /// <summary>
        /// Fin de l'édition.
        /// </summary>
        public void EndEdit(NoteModel Note)
        {
            // First throws if no row holds an equal model, so the note must be in the list.
            this.ListeNotes.First(T => T.Model.Equals(Note)).IsReadOnly = true;
        }

        /// <summary>
        /// Supprime la nuote en cours d'édition.
        /// </summary>
        public void Delete(NoteModel Note)
        {
            // Throws when the note is not listed; only the first matching row is removed.
            NoteViewModel NoteViewModel = this.ListeNotes.First(T => T.Model.Equals(Note));
            this.ListeNotes.Remove(NoteViewModel);
        }

        /// <summary>
        /// Edite la note construite.
        /// </summary>
        public void Edit(NoteModel Note)
        {
            this.ListeNotes.First(T => T.Model.Equals(Note)).IsReadOnly = false;
        }

        /// <summary>
        /// Sauvegarder l'item en cours d'dition.
        /// </summary>
        public Action DelegateSave { get; set; }
        /// <summary>
        /// Action à effectuer sur la supression d'une note.
        /// </summary>
        public Action DelegateDelete { get; set; }
    }
}
