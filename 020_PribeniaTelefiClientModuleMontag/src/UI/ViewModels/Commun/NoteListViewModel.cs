/*
 * Holds the rows of the notes list as an ObservableCollection of NoteViewModel, each resolved from
 * the service locator around one NoteModel. RafraichirNotes rebuilds all rows read-only, while
 * AddItem, EndEdit, Edit and Delete act on single rows matched with Model.Equals. DelegateSave and
 * DelegateDelete are copied into each row when it is created, so they must be set before rows are
 * added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework.ApplicationModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;
using System.Collections.ObjectModel;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun
{
    using System.Collections.Generic;
    using System.Linq;
    using Caliburn.PresentationFramework.ApplicationModel;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;
    using System.Collections.ObjectModel;
    using System;


    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Default)]
    public class NoteListViewModel : MultiPresenterManager
    {
        #region Fields

        private IServiceLocator _serviceLocator;
        private IReferentielRepository _referentielRepository;

        #endregion

        #region Constructeurs

        public NoteListViewModel(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository)
        {
            _serviceLocator = serviceLocator;
            _referentielRepository = referentielRepository;
        }

        private ObservableCollection<NoteViewModel> _listeNotes;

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

        #region Methodes

        /// <summary>
        /// The parameter shadows the property: in the second loop ListeNotes is the argument and
        /// this.ListeNotes is the collection. Old rows are shut down before the clear, and the new
        /// rows are appended read-only in the argument's order.
        /// </summary>
        public void RafraichirNotes(IList<NoteModel> ListeNotes)
        {
            if (this.ListeNotes == null)
            {
                this.ListeNotes = new ObservableCollection<NoteViewModel>();
            }

            foreach (NoteViewModel note in this.ListeNotes)
            {
                note.Shutdown();
            }

            this.ListeNotes.Clear();
            foreach (NoteModel note in ListeNotes)
            {
                this.AddItem(note, true, false);
            }
        }

        /// <summary>
        /// Needs ListeNotes to be non-null, which only RafraichirNotes or the setter ensure. The
        /// row is initialised before its model is loaded, and FirstPosition true puts it at index 0
        /// instead of the end.
        /// </summary>
        public void AddItem(NoteModel Note, bool IsReadOnly, bool FirstPosition)
        {
            NoteViewModel NoteViewModel =
                this._serviceLocator.GetInstance<NoteViewModel>();

            NoteViewModel.Initialize();
            NoteViewModel.LoadNoteModel(Note);
            NoteViewModel.IsReadOnly = IsReadOnly;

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

        public IEnumerable<NoteModel> FindEdit()
        {
            // Deferred: the editable rows are read when the result is enumerated, not when
            // FindEdit is called.
            return this.ListeNotes.Where(T => !T.IsReadOnly).Select(T => T.Model);
        }

        public void EndEdit(NoteModel Note)
        {
            // Does nothing when the list is null or empty or no row's Model equals Note. Otherwise
            // the first match becomes read-only.
            if (this.ListeNotes != null && this.ListeNotes.Count > 0 &&
                this.ListeNotes.First() != null &&
                this.ListeNotes.Any(T => T.Model.Equals(Note)))
            {
                this.ListeNotes.First(T => T.Model.Equals(Note)).IsReadOnly =
                    true;
            }
        }

        public void Delete(NoteModel Note)
        {
            NoteViewModel NoteViewModel =
                this.ListeNotes.First(T => T.Model.Equals(Note));
            this.ListeNotes.Remove(NoteViewModel);
        }

        public void Edit(NoteModel Note)
        {
            // Reopens the first matching row for editing and throws when none matches.
            this.ListeNotes.First(T => T.Model.Equals(Note)).IsReadOnly = false;
        }

        #endregion

        /// <summary>
        /// AddItem copies these into each row it creates, so later changes do not reach existing
        /// rows.
        /// </summary>
        public Action DelegateSave { get; set; }

        public Action DelegateDelete { get; set; }
    }
}
