using System;
using System.ComponentModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    /// <summary>
    /// Registered as transient, so every note screen resolved from the container gets its own
    /// instance and its own read-only state.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Implementation)]
    public class NoteViewModel : TelefiViewModelBase<NoteModel>
    {
        /// <summary>
        /// Reference-data repository passed in by the container.
        /// </summary>
        private IReferentielRepository _referentielRepository;
        private bool _isReadOnly;

        /// <summary>
        /// The service locator goes to the base view model. The repository is kept for this view
        /// model's own use.
        /// </summary>
        public NoteViewModel(IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository)
            : base(serviceLocator)
        {
            _referentielRepository = referentielRepository;
        }

        /// <summary>
        /// Intialisation du modèle NoteViewModel
        /// </summary>
        public override void Initialize()
        {
            // The base initialisation runs first, so the model property is read only after the
            // base has set itself up.
            base.Initialize();

            CompleteViewModel(Model);
        }

        /// <summary>
        /// Récupère le modèle initial du modèle NoteViewModel
        /// </summary>
        /// <returns></returns>
        protected override NoteModel GetInitialModel()
        {
            return new NoteModel();
        }

        protected void CompleteViewModel(NoteModel Model)
        { }

        /// <summary>
        /// Récupère ou définit la valeur du modèle NoteModel
        /// </summary>
        public NoteModel Model { get; private set; }

        /// <summary>
        /// Définit si le viewmodel est modifiable ou non
        /// </summary>
        public bool IsReadOnly
        {
            // Setting this value also raises a change for IsEditable and IsNoteReadOnly, because
            // they are computed from this one and have no notification of their own.
            get
            {
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
                NotifyOfPropertyChange(() => IsReadOnly);
                NotifyOfPropertyChange(() => IsEditable);
                NotifyOfPropertyChange(() => IsNoteReadOnly);
            }
        }

        /// <summary>
        /// Définit si le modèle de donnée est modifiable ou non
        /// </summary>
        public bool IsNoteReadOnly
        {
            // A note is read-only when the whole view is read-only or when no model has been
            // loaded yet. For example, before LoadNoteModel runs, this returns true even if
            // IsReadOnly is false.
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
        /// The inverse of IsReadOnly. It is refreshed through the IsReadOnly setter, not on its
        /// own.
        /// </summary>
        public bool IsEditable
        {
            get { return !IsReadOnly; }
        }

        /// <summary>
        /// Action délégué appelé lors de la sauvegarde de la note 
        /// </summary>
        public Action DelegateSave { get; set; }

        /// <summary>
        /// Action délégué appelé lors de la suppression de la note 
        /// </summary>
        public Action DelegateDelete { get; set; }
        /// <summary>
        /// Enregistre la note
        /// </summary>
        public void Save()
        {
            // Saving is done by whatever action the owning screen assigned to DelegateSave. This
            // view model holds no save logic itself.
            this.DelegateSave();
        }
        /// <summary>
        /// Supprime la note
        /// </summary>
        public void Delete()
        {
            // Deleting is likewise done by the action the owning screen assigned to
            // DelegateDelete.
            this.DelegateDelete();
        }

        /// <summary>
        /// Charge le NoteModel
        /// </summary>
        public void LoadNoteModel(NoteModel Data)
        {
            // The model is replaced first, so the handler attached next reads the new model.
            Model = Data;
            // s'abonne au notificationpropertychanged du modèle pour provoquée un recalcul initial
            // On souhaite voir s'activer le bouton Ajouter note dès que l'on saisie du texte
            Model.FilteredPropertyChanged += OnModelPropertyChanged;
        }

        /// <summary>
        /// Recomputes PeutAjouterNote whenever a filtered model property changes, so the add-note
        /// button follows the typed text.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Notifications are turned off while PeutAjouterNote is written, so that write does
            // not re-enter this handler. The finally block turns them back on even if the text
            // check throws.
            Model.EnablePropertyChangedNotification = false;
            try
            {
                Model.PeutAjouterNote = true;
                // On désactive le bouton si la zone de saisie est vide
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
