/*
 * Declares the single-instance container of commercial service packs behind
 * IPackPrestationsCommercialeContainer. All its behaviour comes from RefObjectContainerBase, which
 * gets its items from the injected pack loader and a refresher.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance,
         ComponentServiceType.Dependency,
         typeof(IPackPrestationsCommercialeContainer))]
    public class PackPrestationsCommercialesContainer
        : RefObjectContainerBase<string, string, IPackPrestationsCommerciale>,
          IPackPrestationsCommercialeContainer
    {
        /// <summary>
        /// The container receives the loader through its interface, which resolves to the
        /// registered single-instance loader.
        /// </summary>
        public PackPrestationsCommercialesContainer(RefObjectContainerRefresher refresher,
            IPackPrestationsCommercialeDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
    }
}
