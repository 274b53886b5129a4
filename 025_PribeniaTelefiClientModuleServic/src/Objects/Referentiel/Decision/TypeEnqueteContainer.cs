/*
 * Singleton container for inquiry types that adds no members of its own. All lookups come from the
 * base class, and its entries come from the injected ITypeEnqueteDataLoader, which
 * TypeEnqueteDataLoader is registered for.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Cached, typeof(ITypeEnqueteContainer))]
    public class TypeEnqueteContainer : RefObjectContainerBase<string, string, ITypeEnquete>, ITypeEnqueteContainer
    {
        public TypeEnqueteContainer(RefObjectContainerRefresher refresher, ITypeEnqueteDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
    }
}
