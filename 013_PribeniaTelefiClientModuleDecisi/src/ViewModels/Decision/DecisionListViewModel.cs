/*
 * Keeps the list of decision screens. Each DecisionModel is wrapped in a DecisionViewModel
 * resolved from the service locator, then initialized, loaded and given this list's save and
 * delete callbacks. RafraichirDecision rebuilds the whole list as read-only screens, and AddItem
 * adds a single screen. Edit, EndEdit and Delete locate a screen by its model's Equals, then
 * toggle its read-only state or remove it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Caliburn.PresentationFramework.ApplicationModel;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent()]
    public class DecisionListViewModel : MultiPresenterManager
    {
        private IServiceLocator _serviceLocator;
        private IReferentielRepository _referentielRepository;

        public DecisionListViewModel(IServiceLocator serviceLocator, IReferentielRepository referentielRepository)
        {
            _serviceLocator = serviceLocator;
            _referentielRepository = referentielRepository;
        }

        #region "ListeDecisions"

        private BindableCollection<DecisionViewModel> _listeDecisions;

        public BindableCollection<DecisionViewModel> ListeDecisions
        {
            get { return _listeDecisions; }
            set
            {
                _listeDecisions = value;
                NotifyOfPropertyChange(() => ListeDecisions);
            }
        }

        /// <summary>
        /// The parameter shares the property's name: this.ListeDecisions is the bound collection
        /// and bare ListeDecisions is the incoming list. Existing screens are shut down before the
        /// collection is cleared. Each new decision is then appended read-only in input order, and
        /// an empty input leaves an empty collection.
        /// </summary>
        public void RafraichirDecision(IList<DecisionModel> ListeDecisions)
        {
            if (this.ListeDecisions == null)
            {
                this.ListeDecisions = new BindableCollection<DecisionViewModel>();
            }

            //Nettoyage
            foreach (var item in this.ListeDecisions)
            {
                item.Shutdown();
            }
            this.ListeDecisions.Clear();

            //Remplissage
            foreach (var item in ListeDecisions)
            {
                AddItem(item, true, false);
            }

        }

        /// <summary>
        /// Expects ListeDecisions to exist already, as RafraichirDecision ensures. IsReadOnly is
        /// set before Initialize is called. The callbacks are copied with their current values, so
        /// later changes to DelegateSave or DelegateDelete do not reach this screen. When
        /// FirstPosition is true, the screen goes to the top of the list.
        /// </summary>
        public void AddItem(DecisionModel Decision, bool IsReadOnly, bool FirstPosition)
        {
            var newScreen = _serviceLocator.GetInstance<DecisionViewModel>();
            newScreen.IsReadOnly = IsReadOnly;
            newScreen.Initialize();
            
            newScreen.LoadDecisionModel(Decision);
            newScreen.DelegateSave = DelegateSave;
            newScreen.DelegateDelete = DelegateDelete;

            if (FirstPosition)
            {
                ListeDecisions.Insert(0, newScreen);
            }
            else
            {
                ListeDecisions.Add(newScreen);
            }
        }

        /// <summary>
        /// Returns the models of the screens under edit, whose IsReadOnly is false.
        /// </summary>
        public IEnumerable<DecisionModel> FindEdit()
        {
            return ListeDecisions.Where(T => !T.IsReadOnly).Select(T => T.Model);
        }

        /// <summary>
        /// First throws InvalidOperationException when no screen's model equals Decision; Delete
        /// and Edit behave the same way.
        /// </summary>
        public void EndEdit(DecisionModel Decision)
        {
            ListeDecisions.First(T => T.Model.Equals(Decision)).IsReadOnly = true;
        }

        public void Delete(DecisionModel Decision)
        {
            // Only the first screen whose model equals Decision is removed.
            var decisionViewModel = ListeDecisions.First(T => T.Model.Equals(Decision));
            ListeDecisions.Remove(decisionViewModel);
        }

        public void Edit(DecisionModel Decision)
        {
            ListeDecisions.First(T => T.Model.Equals(Decision)).IsReadOnly = false;
           
        }

        #endregion

        #region Callback Saving

        public Action DelegateSave { get; set; }
        public Action DelegateDelete { get; set; }

        #endregion
    }
}
