/*
 * Gets the raw extranet records for a culture from the business service and turns each one into an
 * ExtranetLocal. The base adapter receives a Titre1 selector and, through
 * GetLocalizedPropertyMetadatas, a localized Titre2 property. LoadDatasToAdapt supplies the
 * records, and CreateRefObject converts each record together with its position.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs {
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(IExtranetDataLoader))]
    public class ExtranetDataLoader : RefObjectDataLoaderAdapter<string, string, IExtranet, Extranet>, IExtranetDataLoader {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public ExtranetDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(e => e.Titre1) {
            // A null service fails here, at construction, and not later during a load.
            if (serviceMetierTelefi == null) {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// The code fills the code, value and string code slots, the record's position becomes its
        /// order, and active is always true. Reseaux is split on ';' with empty entries dropped, so
        /// "A;;B;" gives A and B, and a null or empty value gives an empty array.
        /// </summary>
        protected override IExtranet CreateRefObject(Extranet dataToAdapt, int indexOfDataToAdapt) {
            return new ExtranetLocal(
                dataToAdapt.Code,
                dataToAdapt.Code,
                dataToAdapt.Code,
                indexOfDataToAdapt,
                true,
                dataToAdapt.SocieteGestion,
                !string.IsNullOrEmpty(dataToAdapt.Reseaux) ? dataToAdapt.Reseaux.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries) : new string[0],
                dataToAdapt.Url
            );
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas() {
            // Declares Titre2 as a localized string read from each record's Titre2.
            yield return new LocalizedPropertyMetadataFromObject(p => p.Titre2, typeof(string), p => p.Titre2);
        }

        /// <summary>
        /// Each load makes one service call for the requested culture.
        /// </summary>
        protected override IEnumerable<Extranet> LoadDatasToAdapt(System.Globalization.CultureInfo cultureInfo) {
            return ServiceMetierTelefi.ReferentielGetAllExtranet(cultureInfo);
        }
    }
}
