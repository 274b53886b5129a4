/*
 * Holds the rows of the notes panel: one NoteViewModel per NoteModel, kept in an observable
 * collection. RafraichirNotes rebuilds the rows as read-only items, and AddItem can also put a
 * single item first for a new draft. Rows are found again by NoteModel.Equals to lock, unlock or
 * remove them. The save and delete actions are set on this list by its owner and copied into each
 * row when it is created.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.Core.Logging;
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
    [InversionOfControlComponent(
        ComponentLifeCycle.Transient,
        ComponentServiceType.All
        )]
    public class NoteListViewModel : MultiPresenterManager
    {
        private IServiceLocator _serviceLocator;
        private IReferentielRepository _referentielRepository;

        private ObservableCollection<NoteViewModel> _listeNotes;

        public NoteListViewModel(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository)
        {
            _serviceLocator = serviceLocator;
            _referentielRepository = referentielRepository;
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

        /// <summary>
        /// Copied into every row by AddItem; set these before adding rows, because changing them
        /// later does not update rows that already exist.
        /// </summary>
        public Action DelegateSave
        {
            get; set;
        }
        
        public Action DelegateDelete
        {
            get; set;
        }

        /// <summary>
        /// The parameter shadows the ListeNotes property, so the property is reached through this.
        /// Example: with 3 old rows and 2 models, the 3 are shut down and removed and 2 read-only
        /// rows are appended in the given order.
        /// </summary>
        public void RafraichirNotes(IList<NoteModel> ListeNotes)
        {
            // Created lazily here, so AddItem, FindEdit, EndEdit, Delete and Edit all need a first
            // RafraichirNotes call beforehand.
            if (this.ListeNotes == null)
            {
                this.ListeNotes = new ObservableCollection<NoteViewModel>();
            }

            foreach (var note in this.ListeNotes)
            {
                note.Shutdown();
            }

            this.ListeNotes.Clear();

            foreach (var note in ListeNotes)
            {
                AddItem(note, true, false);
            }
        }

        public void AddItem(NoteModel Note, bool IsReadOnly, bool FirstPosition)
        {
            // Each row is resolved from the service locator and initialised before its model is
            // loaded.
            var viewModel = _serviceLocator.GetInstance<NoteViewModel>();
            viewModel.Initialize();
            viewModel.LoadNoteModel(Note);
            viewModel.IsReadOnly = IsReadOnly;
            viewModel.DelegateDelete = DelegateDelete;
            viewModel.DelegateSave = DelegateSave;
            // FirstPosition puts the row at index 0, above every existing row; otherwise it goes
            // at the end.
            if (FirstPosition)
            {
                ListeNotes.Insert(0, viewModel);
            }
            else
            {
                ListeNotes.Add(viewModel);
            }
        }
        /// <summary>
        /// Returns the models of the notes being edited.
        /// </summary>
        public IEnumerable<NoteModel> FindEdit()
        {
            // Deferred query: it is evaluated when enumerated, against the rows present at that
            // time.
            return ListeNotes.Where(T => T.IsReadOnly == false).Select(T => T.Model);
        }

        public void EndEdit(NoteModel Note)
        {
            // First throws InvalidOperationException when no row's model equals the argument; the
            // same holds for Delete and Edit.
            var savedNote = ListeNotes.First(T => T.Model.Equals(Note));
            savedNote.IsReadOnly = true;
        }

        public void Delete(NoteModel Note)
        {
            var savedNote = ListeNotes.First(T => T.Model.Equals(Note));
            ListeNotes.Remove(savedNote);
        }

        public void Edit(NoteModel Note)
        {
            // Unlike EndEdit, this sets IsReadOnly to false.
            var savedNote = ListeNotes.First(T => T.Model.Equals(Note));
            savedNote.IsReadOnly = false;

        }
    }
}
