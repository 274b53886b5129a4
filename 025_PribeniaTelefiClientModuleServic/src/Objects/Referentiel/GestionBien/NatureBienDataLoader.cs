/*
 * Loads goods natures for the nature container. LoadDatasToAdapt fetches Nature records from
 * IServiceMetierTelefi for a culture, and the base adapter turns each record into a
 * NatureBienLocal through CreateRefObject. The constructor also hands the base a selector that
 * reads Libelle.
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
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Singleton, typeof(INatureBienDataLoader))]
    public class NatureBienDataLoader : RefObjectDataLoaderAdapter<string, string, INatureBien, Nature>, INatureBienDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public NatureBienDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // Checking the service here makes a missing dependency fail when the loader is built
            // rather than on the first load.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// The record's Code fills code, value and string code alike. The order is the index passed
        /// in, so the record at index 2 gets order 2. Every entry is created active and carries its
        /// market code and motorised flag.
        /// </summary>
        protected override INatureBien CreateRefObject(Nature dataToAdapt, int indexOfDataToAdapt)
            => new NatureBienLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true, dataToAdapt.CodeMarche, dataToAdapt.FlgVehiculeMotorise);

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // An empty iterator, so no localized property metadata is declared for natures.
            yield break;
        }

        /// <summary>
        /// The culture is passed straight through to the service call.
        /// </summary>
        protected override IEnumerable<Nature> LoadDatasToAdapt(CultureInfo cultureInfo) => this.ServiceMetierTelefi.ReferentielGetAllNature(cultureInfo);
    }
}
