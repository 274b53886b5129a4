/*
 * Loads commercial service packs from the business service for a given culture and adapts each
 * into a PackPrestationsCommercialeLocal, passing the base adapter a Libelle selector. The base
 * adapter drives the flow: LoadDatasToAdapt supplies the raw packs, then CreateRefObject runs on
 * each one with its index. The attribute registers the loader as a single instance behind
 * IPackPrestationsCommercialeDataLoader, which the pack container receives.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance,
         ComponentServiceType.Dependency,
         typeof(IPackPrestationsCommercialeDataLoader))]
    public class PackPrestationsCommercialeDataLoader
        : RefObjectDataLoaderAdapter<string, string, IPackPrestationsCommerciale, PackPrestationsCommerciales>,
          IPackPrestationsCommercialeDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public PackPrestationsCommercialeDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            ServiceMetierTelefi = serviceMetierTelefi ?? throw new ArgumentNullException(nameof(serviceMetierTelefi));
        }

        protected override IPackPrestationsCommerciale CreateRefObject(PackPrestationsCommerciales dataToAdapt, int indexOfDataToAdapt)
        {
            // The code fills both the code and stringCode slots, and the label becomes the value.
            // The index becomes the order, and every pack is active. ToList copies the pack's
            // services into a new list, so the local object does not share the source sequence,
            // and a null sequence makes ToList throw.
            return new PackPrestationsCommercialeLocal(
                dataToAdapt.Code,
                dataToAdapt.Libelle,
                dataToAdapt.Code,
                indexOfDataToAdapt,
                true,
                dataToAdapt.DateDebutCommercialisation,
                dataToAdapt.DateFinCommercialisation,
                dataToAdapt.PrestationsCommerciales.ToList()
                );
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // An empty sequence means no property of the pack is treated as localized.
            yield break;
        }

        protected override IEnumerable<PackPrestationsCommerciales> LoadDatasToAdapt(
            System.Globalization.CultureInfo cultureInfo)
        {
            // The culture is passed straight to the service call that returns all packs.
            return ServiceMetierTelefi.ReferentielGetAllPackPrestationsCommerciale(cultureInfo);
        }
    }
}
