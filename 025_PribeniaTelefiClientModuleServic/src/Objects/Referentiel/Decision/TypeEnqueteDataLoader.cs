/*
 * Loads inquiry types from the business service for a given culture and adapts each returned
 * CodificationDecision into a TypeEnqueteLocal. The base adapter drives the sequence: it calls
 * LoadDatasToAdapt, then CreateRefObject for each item with its index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Cached, typeof(ITypeEnqueteDataLoader))]
    public class TypeEnqueteDataLoader : RefObjectDataLoaderAdapter<string, string, ITypeEnquete, CodificationDecision>, ITypeEnqueteDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// The base receives a selector on Libelle, so the adapter base works with the service
        /// label of each CodificationDecision.
        /// </summary>
        public TypeEnqueteDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // Rejecting a null service at construction makes the failure show up when the
            // container is built instead of on the first data load.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override ITypeEnquete CreateRefObject(CodificationDecision dataToAdapt, int indexOfDataToAdapt)
        {
            // The service code fills both the code and the string code, Libelle fills the value,
            // and the item's index becomes the order. Order therefore follows the sequence the
            // service returns, and every entry is created active.
            return new TypeEnqueteLocal(dataToAdapt.Code, dataToAdapt.Libelle, dataToAdapt.Code, indexOfDataToAdapt, true);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }

        /// <summary>
        /// The culture is passed straight to the service, so the labels returned are the ones the
        /// service gives for that culture.
        /// </summary>
        protected override IEnumerable<CodificationDecision> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            return ServiceMetierTelefi.ReferentielGetAllTypeEnquete(cultureInfo);
        }
    }
}
