/*
 * Loads usage types for the usage-type container. LoadDatasToAdapt asks IServiceMetierTelefi for
 * TypeUsageBien records in a given culture, and CreateRefObject adapts each record into a
 * TypeUsageLocal. The base receives a selector reading Libelle.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Singleton, typeof(ITypeUsageDataLoader))]
    public class TypeUsageDataLoader : RefObjectDataLoaderAdapter<string, string, ITypeUsage, TypeUsageBien>, ITypeUsageDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public TypeUsageDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // Rejects a null service at construction, before any load is attempted.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// The record's Code serves as code, value and string code, and the order is the index
        /// supplied. Active is always true, so no adapted entry is marked inactive.
        /// </summary>
        protected override ITypeUsage CreateRefObject(TypeUsageBien dataToAdapt, int indexOfDataToAdapt)
            => new TypeUsageLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // The empty iterator declares no localized properties.
            yield break;
        }

        protected override IEnumerable<TypeUsageBien> LoadDatasToAdapt(CultureInfo cultureInfo) => this.ServiceMetierTelefi.ReferentielGetAllTypeUsageBien(cultureInfo);
    }
}
