/*
 * Shows one child presenter for each beneficial owner flagged EstSourceClient and keeps that set
 * in step with the list it is given. RafraichirItems chooses between refreshing the existing
 * children and rebuilding them, based on the Index values it saw on the previous call. A rebuild
 * closes and releases every current presenter, then resolves fresh ones through the service
 * locator. NotifyValidationEffectuee forwards a validation signal to every child of the expected
 * type.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
    using System.Collections.Generic;
    using System.Linq;

    using Caliburn.PresentationFramework.ApplicationModel;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

    /// <summary>
    /// The component is registered as a singleton, so _indexesAffiches and the open presenters
    /// persist from one refresh to the next.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self)]
    public class TiersBeneficiaireEffectifListViewModel : MultiPresenterManager
    {
        private readonly IServiceLocator _serviceLocator;

        /// <summary>
        /// Starts empty, so the first call with any flagged item always rebuilds. A first call with
        /// no flagged items and no presenters only runs an UpdateAll that does nothing.
        /// </summary>
        private List<int> _indexesAffiches = new List<int>();

        public TiersBeneficiaireEffectifListViewModel(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
        }

        public void NotifyValidationEffectuee()
        {
            // Presenters of any other type are skipped without error.
            foreach (var presenter in Presenters)
            {
                if (presenter is TiersBeneficiaireEffectifViewModel tiersBeneficiaireEffectifViewModel)
                {
                    tiersBeneficiaireEffectifViewModel.NotifyValidationEffectuee();
                }
            }
        }

        /// <summary>
        /// The Index values of the items flagged EstSourceClient are compared with those shown, and a
        /// rebuild opens entries only for items flagged EstSourceClient.
        /// </summary>
        public void RafraichirItems(IList<IBeneficiaireEffectifPersonnePhysique> beneficiairesEffectifs)
        {
            // En première intention, les items sont mis à jour individulement s'ils existent tous déjà
            // Dans un second temps, s'ils ne sont pas déjà existants, ils sont recrées
            var indexesSourceClient = beneficiairesEffectifs.Where(b => b.EstSourceClient).Select(b => b.Index).ToList();
            // Order matters, not just membership. If Index values 3, 5 are shown and the new list
            // flags 5, 3, the sequences differ and the children are rebuilt. The count check also
            // catches a presenter that was closed elsewhere.
            if (Presenters.Count == indexesSourceClient.Count && indexesSourceClient.SequenceEqual(_indexesAffiches))
            {
                UpdateAll();
            }
            else
            {
                RecreateAll(beneficiairesEffectifs);
                // The stored indexes are replaced only after the rebuild succeeds, so if
                // RecreateAll throws, the next call still sees a mismatch and rebuilds again.
                _indexesAffiches = indexesSourceClient;
            }
        }

        private void UpdateAll()
        {
            foreach (var presenter in Presenters)
            {
                if (presenter is TiersBeneficiaireEffectifViewModel tiersBeneficiaireEffectifViewModel)
                {
                    tiersBeneficiaireEffectifViewModel.Update();
                }
            }
        }

        private void RecreateAll(IList<IBeneficiaireEffectifPersonnePhysique> beneficiairesEffectifs)
        {
            // The loop runs over a snapshot copy, so closing or releasing a presenter does not
            // disturb the iteration if Presenters changes.
            foreach (var presenter in Presenters.ToList())
            {
                if (presenter is Presenter presenterAEliminer)
                {
                    presenterAEliminer.Close();
                }

                _serviceLocator.Release(presenter);
            }

            // This is a 1-based display position and is separate from item.Index. For flagged
            // Index values 3 and 5, the children receive (3, 1) and (5, 2).
            var index = 1;
            foreach (var item in beneficiairesEffectifs.Where(b => b.EstSourceClient))
            {
                var tiersBeneficiaireEffectifViewModel = _serviceLocator.GetInstance<TiersBeneficiaireEffectifViewModel>();
                // The index is set before Initialize, so initialization can already use it.
                tiersBeneficiaireEffectifViewModel.DefinitIndex(item.Index, index);
                tiersBeneficiaireEffectifViewModel.Initialize();
                // The empty callback means the open result is not acted on.
                Open(tiersBeneficiaireEffectifViewModel, param => { });
                index++;
            }
        }
    }
}
