/*
 * Fetches campaign descriptions from the business service for a given culture and turns each into
 * a local reference object, passing the base adapter a selector that reads the Libelle label. The
 * base adapter calls LoadDatasToAdapt to get the raw items, then CreateRefObject for each one with
 * its position index. The attribute registers the loader as a single instance behind
 * IDescriptifCampagneDataLoader.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance,
         ComponentServiceType.Dependency,
         typeof(IDescriptifCampagneDataLoader))]
    public class DescriptifCampagneDataLoader
        : RefObjectDataLoaderAdapter<string, string, IDescriptifCampagne, DescriptifCampagne>,
          IDescriptifCampagneDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public DescriptifCampagneDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // A null service fails at construction instead of at the first load.
            ServiceMetierTelefi = serviceMetierTelefi ?? throw new ArgumentNullException(nameof(serviceMetierTelefi));
        }

        protected override IDescriptifCampagne CreateRefObject(DescriptifCampagne dataToAdapt, int indexOfDataToAdapt)
        {
            // The label is passed as both the second and third arguments, the position index comes
            // next, and the object is always created active.
            return new DescriptifCampagneLocal(
                dataToAdapt.Code,
                dataToAdapt.Libelle,
                dataToAdapt.Libelle,
                indexOfDataToAdapt,
                true
                );
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // Returns an empty sequence, so this loader declares no localized property.
            yield break;
        }

        protected override IEnumerable<DescriptifCampagne> LoadDatasToAdapt(
            System.Globalization.CultureInfo cultureInfo)
        {
            // The culture is forwarded unchanged, so the labels come back in the language the
            // service picks for it.
            return ServiceMetierTelefi.ReferentielGetAllDescriptifCampagne(cultureInfo);
        }
    }
}
