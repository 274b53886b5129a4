/*
 * Turns the brand records returned by IServiceMetierTelefi into IMarqueCommerciale reference
 * objects, and is registered as a single shared instance. LoadDatasToAdapt fetches the records for
 * a culture. CreateRefObject wraps each record in a MarqueCommercialeLocal keyed by its code.
 * GetLocalizedPropertyMetadatas declares which text properties are localized.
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
    [InversionOfControlComponent(ComponentLifeCycle.UniqueInstance, ComponentServiceType.AllInterfaces, typeof(IMarqueCommercialeDataLoader))]
    public class MarqueCommercialeDataLoader : RefObjectDataLoaderAdapter<string, string, IMarqueCommerciale, MarqueCommerciale>, IMarqueCommercialeDataLoader {

        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public MarqueCommercialeDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(m => m.Libelle) {
            // Rejecting a null service here makes a bad registration fail at construction rather
            // than at the first load.
            if (serviceMetierTelefi == null)
                throw new ArgumentNullException("serviceMetierTelefi");
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override IMarqueCommerciale CreateRefObject(MarqueCommerciale dataToAdapt, int indexOfDataToAdapt) {
            // Code fills the key, the value and the string code alike. The record's position
            // becomes the order, and every object is built active.
            return new MarqueCommercialeLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas() {
            yield return new LocalizedPropertyMetadataFromObject(p => p.LibelleCourrier, typeof(string), p => p.LibelleCourrier);
            yield return new LocalizedPropertyMetadataFromObject(p => p.LibelleOffre, typeof(string), p => p.LibelleOffre);
        }

        protected override IEnumerable<MarqueCommerciale> LoadDatasToAdapt(CultureInfo cultureInfo) {
            return ServiceMetierTelefi.ReferentielGetAllMarqueCommerciale(cultureInfo);
        }

    }
}
