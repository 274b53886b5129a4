/*
 * Shows a single note in the notes list and lets it be edited, saved or deleted. The list supplies
 * the model through LoadNoteModel and the two actions through DelegateSave and DelegateDelete,
 * after which Save and Delete simply invoke them. IsReadOnly locks the row, and two derived flags
 * are notified along with it. Every model change recomputes PeutAjouterNote from whether the note
 * text is empty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Caliburn.Core.Logging;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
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
    public class NoteViewModel : TelefiViewModelBase<NoteModel>
    {
        private IReferentielRepository _referentielRepository;
        private bool _isReadOnly;

        public NoteViewModel(IServiceLocator serviceLocator, IReferentielRepository referentielRepository)
            : base(serviceLocator)
        {
            _referentielRepository = referentielRepository;
        }

        public override void Initialize()
        {
            base.Initialize();
            // CompleteViewModel is empty, so Initialize adds nothing to the base initialisation;
            // the model is only supplied later by LoadNoteModel.
            CompleteViewModel(Model);
        }

        protected override NoteModel GetInitialModel()
        {
            return new NoteModel();
        }

        protected void CompleteViewModel(NoteModel Model)
        {
        }

        /// <summary>
        /// Null until LoadNoteModel runs.
        /// </summary>
        public NoteModel Model { get; private set; }
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                NotifyOfPropertyChange(() => IsReadOnly);
                // IsEditable and IsNoteReadOnly are derived from IsReadOnly, so they are notified
                // here as well, or bindings on them would go stale.
                NotifyOfPropertyChange(() => IsEditable);
                NotifyOfPropertyChange(() => IsNoteReadOnly);
            }
        }

        /// <summary>
        /// True when the row is locked or has no model yet, so an unloaded row is never editable.
        /// </summary>
        public bool IsNoteReadOnly
        {
            get
            {
                if (IsReadOnly)
                {
                    return true;
                }
                if (Model == null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only IsReadOnly counts here, unlike IsNoteReadOnly, which also needs a model.
        /// </summary>
        public bool IsEditable
        {
            get { return IsReadOnly == false; }
        }

        public Action DelegateSave
        {
            get; set; 
        }

        public Action DelegateDelete
        {
            get; set;
        }

        public void Save()
        {
            // DelegateSave and DelegateDelete must have been assigned, normally by
            // NoteListViewModel.AddItem, before these buttons are used.
            DelegateSave();
        }

        public void Delete()
        {
            DelegateDelete();
        }

        public void LoadNoteModel(NoteModel Data)
        {
            Model = Data;
            // The handler is added to FilteredPropertyChanged on every call, so each load
            // subscribes once more.
            Model.FilteredPropertyChanged += new EventHandler<PropertyChangedEventArgs>(OnModelPropertyChanged);
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Notifications are turned off while PeutAjouterNote is written and turned back on in
            // finally, even if the check throws.
            Model.EnablePropertyChangedNotification = false;
            try
            {
                Model.PeutAjouterNote = true;
                // Example: "" gives PeutAjouterNote false; "abc" leaves it true. NoteText must not
                // be null here, because its Length is read.
                if (Model.NoteText.Length == 0)
                {
                    Model.PeutAjouterNote = false;
                }

                
            }
            finally
            {
                Model.EnablePropertyChangedNotification = true;
            }
        }
    }
}
