/*
 * Shared container instance registered for IFormeJuridiqueContainer that adds no members; every
 * lookup comes from the base container, fed by the injected legal-form data loader and refresher.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IFormeJuridiqueContainer))]
    public class FormeJuridiqueContainer
        : RefObjectContainerBase<string, string, IFormeJuridique>, IFormeJuridiqueContainer
    {
        public FormeJuridiqueContainer(RefObjectContainerRefresher refresher, IFormeJuridiqueDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
    }
}
