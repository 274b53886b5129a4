/*
 * Singleton container for forcing types that declares no members of its own. Its entries come
 * entirely from the injected ITypeForcageDataLoader, and lookups come from the base class, with
 * the refresher handed to the base alongside the loader.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Cached, typeof(ITypeForcageContainer))]
    public class TypeForcageContainer : RefObjectContainerBase<string, string, ITypeForcage>, ITypeForcageContainer
    {
        public TypeForcageContainer(RefObjectContainerRefresher refresher, ITypeForcageDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
    }
}
