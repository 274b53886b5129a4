/*
 * Manages a list of BeneficiaireEffectifViewModel entries and keeps each entry's Index equal to
 * its position in Presenters. Add resolves, initializes, numbers and opens a new entry and
 * subscribes to its delete request. The delete handler removes the entry and renumbers the rest.
 * The other methods pass a call on to every entry or collect their models.
 */
using System.Collections.Generic;
using Caliburn.PresentationFramework.ApplicationModel;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Default)]
    public class BeneficiaireEffectifListViewModel : MultiPresenterManager
    {
        private readonly IServiceLocator _serviceLocator;

        public int Count => Presenters.Count;

        public BeneficiaireEffectifListViewModel(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
        }

        public void Add()
        {
            var presenter = _serviceLocator.GetInstance<BeneficiaireEffectifViewModel>();
            presenter.Initialize();
            // The new entry is appended at the end, so its position is the current count, for
            // example 0 for the first entry.
            presenter.Index = Presenters.Count;
            presenter.DeleteRequested += BeneficiaireEffectifViewModelDeleteRequested;
            Open(presenter, p => { });
        }

        public void NotifyValidationEffectuee()
        {
            foreach (var beneficiaire in EnumerateSubViewModels())
            {
                beneficiaire.NotifyValidationEffectuee();
            }
        }

        /// <summary>
        /// Handlers are detached before removal so the list keeps no subscription to discarded
        /// entries.
        /// </summary>
        public void Clear()
        {
            foreach (var beneficiaire in EnumerateSubViewModels())
            {
                beneficiaire.DeleteRequested -= BeneficiaireEffectifViewModelDeleteRequested;
            }
            Presenters.Clear();
        }

        /// <summary>
        /// Yields each entry's model lazily, so the result reflects the entries present when it is
        /// enumerated.
        /// </summary>
        public IEnumerable<BeneficiaireEffectifPersonnePhysiqueSaisieModel> GetBeneficiairesEffectifsSaisis()
        {
            foreach (var beneficiaire in EnumerateSubViewModels())
                yield return beneficiaire.Model;
        }

        /// <summary>
        /// An empty list returns true; the first entry that lacks a required field stops the loop
        /// with false.
        /// </summary>
        public bool ChampsObligatoiresSaisis()
        {
            foreach (var beneficiaire in EnumerateSubViewModels())
            {
                if (!beneficiaire.ChampsObligatoiresSaisis())
                    return false;
            }

            return true;
        }

        #region Service

        private void BeneficiaireEffectifViewModelDeleteRequested(int index)
        {
            // Out-of-range indexes are ignored. Removing index 1 of three entries moves the former
            // index 2 to position 1, and ResetIndexes sets its Index to 1 so its next delete
            // request targets the right slot.
            if (Presenters.IsIndexInRange(index))
            {
                ((BeneficiaireEffectifViewModel)Presenters[index]).DeleteRequested -= BeneficiaireEffectifViewModelDeleteRequested;
                Presenters.RemoveAt(index);
                ResetIndexes();
            }
        }

        private void ResetIndexes()
        {
            for (int i = 0; i < Presenters.Count; i++)
            {
                ((BeneficiaireEffectifViewModel)Presenters[i]).Index = i;
            }
        }

        /// <summary>
        /// Casts each presenter; entries added through Add are all of this type.
        /// </summary>
        private IEnumerable<BeneficiaireEffectifViewModel> EnumerateSubViewModels()
        {
            foreach (var presenter in Presenters)
                yield return (BeneficiaireEffectifViewModel)presenter;
        }

        #endregion
    }
}
