/*
 * Backs the editor of a single survey. Initialize fills the survey type choices from the reference
 * repository, and LoadEnqueteModel then attaches the model and listens to its filtered property
 * changes. Editability depends on IsReadOnly, which the owning list sets, and on whether the model
 * has a survey type. Changing the type clears the survey text and refreshes that state. Save and
 * Delete do no work themselves and only invoke the delegates the owner assigned.
 */
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.ApplicationModel;
using Caliburn.PresentationFramework.Session;
using Caliburn.PresentationFramework.Validation;
using System;
using System.ComponentModel;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Ever)]
    public class EnqueteViewModel : TelefiViewModelBase<EnqueteModel>
    {
        private IReferentielRepository _referentielRepository;

        /// <summary>
        /// Choices as pairs of code and label, one per type returned by TypesEnquete.GetAll.
        /// </summary>
        private BindableCollection<Pair<string, string>> _listTypeEnquete;

        private bool _isReadOnly;

        public EnqueteViewModel(IServiceLocator
                              serviceLocator ,IReferentielRepository referentielRepository)
            : base(serviceLocator)
        {
            this._referentielRepository = referentielRepository;
        }

        public override void Initialize()
        {
            // CompleteViewModel ignores its argument, so this works while Model is still unset, as
            // it is when EnqueteListViewModel calls Initialize before LoadEnqueteModel.
            base.Initialize();
            // cablage des données du modèle
            this.CompleteViewModel(this.Model);
        }

        protected override EnqueteModel GetInitialModel()
        {
        
            return new EnqueteModel();
        }

        /// <summary>
        /// cablage des données du modèle
        /// </summary>
        /// <param name="Model"></param>
        protected void CompleteViewModel(EnqueteModel Model)
        {
            // Liste des types d'enquête
            this.ListTypeEnquete = this._referentielRepository.TypesEnquete.GetAll().
            ToBindableCollection(x => new Pair<string, string>(x.Code, x.Libelle));
        }



        /// <summary>
        /// Modèle d'enquête géré par le ViewModel
        /// </summary>
        public EnqueteModel Model { get; private set; }

        public BindableCollection<Pair<string, string>> ListTypeEnquete
        {
            get { return _listTypeEnquete; }
            set
            {
                _listTypeEnquete = value;
                NotifyOfPropertyChange(() => ListTypeEnquete);
            }
        }

        /// <summary>
        /// IsEditable is computed from this flag, so both notifications are raised here.
        /// IsEnqueteReadOnly also depends on this flag and is notified here.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                NotifyOfPropertyChange(() => IsReadOnly);
                NotifyOfPropertyChange(() => IsEditable);
                NotifyOfPropertyChange(() => IsEnqueteReadOnly);
            }
        }

        /// <summary>
        /// dire que la zone enquête n'est pas pas éditable
        /// </summary>
        public bool IsEnqueteReadOnly
        {
            // True when the view model is read-only, when no model is loaded, or when TypeEnquete
            // is null or empty. For example, IsReadOnly false with an empty TypeEnquete still
            // gives true, so the text area opens only after a type is picked.
            get
            {
                if (IsReadOnly)
                    return true;
                if (this.Model == null)
                    return true;
                return string.IsNullOrEmpty(this.Model.TypeEnquete);
            }
        }

        /// <summary>
        /// inverse de isreadonly
        /// </summary>
        /// 
        public bool IsEditable
        {
            get { return !IsReadOnly; }
        }
        /// <summary>
        /// pour la save
        /// </summary>
        public Action DelegateSave { get; set; }

        /// <summary>
        /// pour la delete
        /// </summary>
        public Action DelegateDelete { get; set; }


   

        public void Save()
        {
            // The delegate is invoked without a null check, so it must have been assigned, as
            // EnqueteListViewModel.AddItem does; Delete below follows the same rule.
            DelegateSave();
        }

        public void Delete()
        {
            DelegateDelete();
        }

        public void LoadEnqueteModel(EnqueteModel Data)
        {
            // Data must not be null, since the handler is attached through Model right after.
            this.Model = Data;
            // ajoute observeur sur changed
            Model.FilteredPropertyChanged += OnModelPropertyChanged;
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only TypeEnquete changes are handled: the text is emptied and IsEnqueteReadOnly
                // is re-notified, because its value depends on the type.
                case "TypeEnquete":
                    this.Model.EnqueteText = "";
                    NotifyOfPropertyChange(() => IsEnqueteReadOnly);
                    break;
            }
        }
    }
}
