/*
 * Holds the on-screen list of survey view models for a tarification and rebuilds it from models.
 * Callers can switch single items between read-only and edit mode, find the models being edited,
 * or remove items. Each item is resolved from the service locator, initialized, loaded with its
 * model and wired to this list's save and delete delegates. RafraichirEnquete must run before
 * AddItem, because it creates the collection that AddItem writes into.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Caliburn.PresentationFramework.ApplicationModel;
using Caliburn.PresentationFramework.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    /// <summary>
    /// liste d'enquetes pour la tarification
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Ever)]
    public class EnqueteListViewModel : MultiPresenterManager
    {
        private IServiceLocator _serviceLocator;

        private Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services.IReferentielRepository _referentielRepository;
        private ObservableCollection<EnqueteViewModel> _listeEnquete;

        public EnqueteListViewModel(IServiceLocator serviceLocator, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services.IReferentielRepository referentielRepository) 
        {
            this._serviceLocator = serviceLocator;
            this._referentielRepository = referentielRepository;
        }

        public ObservableCollection<EnqueteViewModel> ListeEnquetes
        {
                get { return _listeEnquete; }
                set
                {
                    _listeEnquete = value;
                    NotifyOfPropertyChange(() => ListeEnquetes);
                }
        }

        /// <summary>
        /// The parameter shadows the property, and "this." selects the property. Old items are shut
        /// down before the clear, then every model is appended as read-only in input order. A null
        /// list throws when it is enumerated.
        /// </summary>
        public void RafraichirEnquete(IList<EnqueteModel> ListeEnquetes)
        {
            if(this.ListeEnquetes==null)
                this.ListeEnquetes = new ObservableCollection<EnqueteViewModel>();

            foreach (var ListeEnquete in this.ListeEnquetes)
            {
                ListeEnquete.Shutdown();
            }
            this.ListeEnquetes.Clear();

            foreach (var Enquete in ListeEnquetes)
            {
                this.AddItem(Enquete, true, false);
            }
        }

        public void AddItem(EnqueteModel Enquete, bool IsReadOnly, bool FirstPosition)
        {
            // Initialize runs before LoadEnqueteModel; it fills the type list, which does not need
            // the model.
            EnqueteViewModel vm = _serviceLocator.GetInstance<EnqueteViewModel>();
            vm.Initialize();

            vm.LoadEnqueteModel(Enquete);
            vm.IsReadOnly = IsReadOnly;
            // The delegate references are copied now, so DelegateSave and DelegateDelete must be
            // set before items are added; reassigning them later does not reach existing items.
            vm.DelegateDelete = DelegateDelete;
            vm.DelegateSave = DelegateSave;

            if (FirstPosition)
                this.ListeEnquetes.Insert(0, vm);
            else
                this.ListeEnquetes.Add(vm);
        }


        /// <summary>
        /// retourne les enquetes qui sont en modif.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<EnqueteModel> FindEdit()
        {
            // Selects the models whose view model has IsReadOnly cleared.
            return ListeEnquetes.Where(T => !T.IsReadOnly).Select(T => T.Model);
        }
        /// <summary>
        /// EndEdit, Delete and Edit find the item with First using EnqueteModel.Equals. They throw
        /// InvalidOperationException when no item matches and act only on the first match.
        /// </summary>
        public void EndEdit(EnqueteModel Enquete)
        {
            ListeEnquetes.First(T => T.Model.Equals(Enquete)).IsReadOnly = true;
        }
        public void Delete(EnqueteModel Enquete)
        {
            var EnqueteVM = ListeEnquetes.First(T => T.Model.Equals(Enquete));
            ListeEnquetes.Remove(EnqueteVM);
        }
        public void Edit(EnqueteModel Enquete)
        {
            // Sets IsReadOnly to false, the opposite of EndEdit.
            ListeEnquetes.First(T => T.Model.Equals(Enquete)).IsReadOnly = false;
        }

        public Action DelegateSave { get; set; }
        public Action DelegateDelete { get; set; }
    }
}
