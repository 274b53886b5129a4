/*
 * Wraps one NoteModel as a row of the notes list. IsReadOnly decides whether the row can be
 * edited, and Save and Delete only forward to delegates that NoteListViewModel.AddItem sets. After
 * LoadNoteModel, each filtered change of the model recomputes PeutAjouterNote from whether
 * NoteText is empty. Model stays unset until LoadNoteModel is called, and IsNoteReadOnly stays
 * true until then.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using IReferentielRepository = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services.IReferentielRepository;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;
using System.ComponentModel;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun
{
    using System;
    using System.ComponentModel;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;

    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Default)]
    public class NoteViewModel : TelefiViewModelBase<NoteModel>
    {
        #region Fields

        private IReferentielRepository _referentielRepository;

        #endregion

        #region Constructeurs

        public NoteViewModel(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository) : base(serviceLocator)
        {
            _referentielRepository = referentielRepository;
        }

        #endregion

        #region Overrides

        public override void Initialize()
        {
            // CompleteViewModel is empty, so this adds nothing beyond the base. It runs before
            // LoadNoteModel, while Model is still null.
            base.Initialize();
            this.CompleteViewModel(this.Model);
        }

        protected override NoteModel GetInitialModel()
        {
            return new NoteModel();
        }

        protected void CompleteViewModel(NoteModel Model)
        {
        }

        public NoteModel Model { get; private set; }

        #endregion

        private bool _isReadOnly;

        /// <summary>
        /// IsEditable and IsNoteReadOnly are derived from this, so they are notified together to
        /// keep the bindings in step.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                this._isReadOnly = value;

                this.NotifyOfPropertyChange(() => this.IsReadOnly);
                this.NotifyOfPropertyChange(() => this.IsEditable);
                this.NotifyOfPropertyChange(() => this.IsNoteReadOnly);
            }
        }

        public bool IsNoteReadOnly
        {
            get
            {
                // True while the row is read-only, and also while no model has been loaded.
                if (this.IsReadOnly)
                {
                    return true;
                }

                if (this.Model == null)
                {
                    return true;
                }

                return false;
            }            
        }

        public bool IsEditable
        {
            get
            {
                return !this.IsReadOnly;
            }
        }

        public Action DelegateSave { get; set; }

        public Action DelegateDelete { get; set; }

        public void Save()
        {
            // Throws NullReferenceException if the delegate was never set.
            // NoteListViewModel.AddItem sets both delegates on every row it builds.
            this.DelegateSave.Invoke();
        }

        public void Delete()
        {
            this.DelegateDelete.Invoke();
        }

        public void LoadNoteModel(NoteModel Data)
        {
            this.Model = Data;
            // Each call adds another handler, so loading the same model twice runs the handler
            // twice per change. A previously loaded model keeps its subscription.
            this.Model.FilteredPropertyChanged +=
                this.OnModelPropertyChanged;
        }

        protected override void OnModelPropertyChanged(
            object sender,
            PropertyChangedEventArgs e)
        {
            // Notifications stay off while PeutAjouterNote is written. The finally turns them back
            // on even when NoteText is null and Length throws.
            this.Model.EnablePropertyChangedNotification = false;

            try
            {
                // Any non-empty text allows adding, whitespace included: "" gives false and " "
                // gives true.
                this.Model.PeutAjouterNote = true;
                if (this.Model.NoteText.Length == 0)
                {
                    this.Model.PeutAjouterNote = false;
                }
            }
            finally
            {
                this.Model.EnablePropertyChangedNotification = true;
            }
        }
    }
}
