/*
 * Turns the brand-rule records returned by IServiceMetierTelefi for a culture into
 * IMarqueCommercialeRegle reference objects keyed by the integer Id, and is registered as a single
 * shared instance. Each record becomes a MarqueCommercialeRegleLocal carrying its brand code and
 * its five optional criterion codes.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.Tarification;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification {
    [InversionOfControlComponent(ComponentLifeCycle.UniqueInstance, ComponentServiceType.AllInterfaces, typeof(IMarqueCommercialeRegleDataLoader))]
    public class MarqueCommercialeRegleDataLoader : RefObjectDataLoaderAdapter<int, string, IMarqueCommercialeRegle, MarqueCommercialeRegle>, IMarqueCommercialeRegleDataLoader {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public MarqueCommercialeRegleDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(m => m.LibelleOffre) {
            if (serviceMetierTelefi == null)
                throw new ArgumentNullException("serviceMetierTelefi");
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override IMarqueCommercialeRegle CreateRefObject(MarqueCommercialeRegle dataToAdapt, int indexOfDataToAdapt) {
            // Id serves as the key, and its decimal text as both value and string code. The six
            // codes are passed by position and are all strings, so they must follow the
            // MarqueCommercialeRegleLocal constructor order: brand, market, network, management
            // company, third-party type, usage. A swap would still compile.
            return new MarqueCommercialeRegleLocal(dataToAdapt.Id, dataToAdapt.Id.ToString(), dataToAdapt.Id.ToString(),
               indexOfDataToAdapt, true, dataToAdapt.CodeMarqueCommerciale, dataToAdapt.CodeMarche,
                                     dataToAdapt.CodeReseau, dataToAdapt.CodeSocieteGestion,
                                     dataToAdapt.CodeTypeTiersClient, dataToAdapt.CodeUsageBien);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas() {
            // No property is localized, so the sequence is empty.
            yield break;
        }

        protected override IEnumerable<MarqueCommercialeRegle> LoadDatasToAdapt(CultureInfo cultureInfo) {
            return ServiceMetierTelefi.ReferentielGetAllMarqueCommercialeRegle(cultureInfo);
        }
    }
}
