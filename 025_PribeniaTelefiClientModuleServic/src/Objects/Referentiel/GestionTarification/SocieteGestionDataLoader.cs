/*
 * Turns the management companies returned by the Telefi business service into SocieteGestionLocal
 * reference objects keyed by their string code. It follows the same pattern as the
 * financing-product loader: the base adapter gets a selector on Libelle, the culture-specific raw
 * list, a per-item conversion and no localized-property metadata.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification {
    /// <summary>
    /// Chargeur de l'objet référentiel : Société de gestion.
    /// </summary>
    [InversionOfControlComponent(ComponentType = typeof(ISocieteGestionDataLoader))]
    public class SocieteGestionDataLoader : RefObjectDataLoaderAdapter<string, string, ISocieteGestion, SocieteGestion>,
        ISocieteGestionDataLoader {
        /// <summary>
        /// Service d'accès aux données métier Telefi.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="serviceMetierTelefi">Service d'accès aux données métier Telefi.</param>
        public SocieteGestionDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(c => c.Libelle) {
            // A missing service is rejected when the loader is built, not later on its first load.
            if (serviceMetierTelefi == null) {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            this.ServiceMetierTelefi = serviceMetierTelefi;
        }
        protected override ISocieteGestion CreateRefObject(SocieteGestion dataToAdapt, int indexOfDataToAdapt) {
            // Code serves as both key and string code, and Libelle becomes the text that
            // SocieteGestionLocal.Libelle returns. The item's position is its order, and every
            // company is created active.
            return new SocieteGestionLocal(dataToAdapt.Code, dataToAdapt.Libelle, dataToAdapt.Code, indexOfDataToAdapt,
                                           true);
        }
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas() {
            // No localized properties are declared, so this sequence is empty.
            yield break;
        }
        protected override IEnumerable<SocieteGestion> LoadDatasToAdapt(CultureInfo cultureInfo) {
            // Fetches every company for the given culture in one call.
            return this.ServiceMetierTelefi.ReferentielGetAllSocieteGestion(cultureInfo);
        }
    }
}
