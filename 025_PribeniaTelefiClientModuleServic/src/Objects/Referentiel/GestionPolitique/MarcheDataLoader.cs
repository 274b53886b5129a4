/*
 * Loads market reference objects for a culture by calling the business service, and the adapter
 * base turns each returned Marche into an IMarche. Each market is keyed entirely by its CodeMarche
 * and ordered by its position in the service result, and no property is marked for localization.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ByInterface, typeof(IMarcheDataLoader))]
    public class MarcheDataLoader : RefObjectDataLoaderAdapter<string, string, IMarche, Marche>, IMarcheDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public MarcheDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // The constructor fails at once when no service is given, so a missing service is not
            // first met during a load.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException(nameof(serviceMetierTelefi));
            }

            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override IMarche CreateRefObject(Marche dataToAdapt, int indexOfDataToAdapt)
        {
            // CodeMarche fills code, value and string code; the item at index 2 gets order 2, and
            // every market is active.
            return new MarcheLocal(dataToAdapt.CodeMarche, dataToAdapt.CodeMarche, dataToAdapt.CodeMarche, indexOfDataToAdapt, true);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }

        protected override IEnumerable<Marche> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            return this.ServiceMetierTelefi.ReferentielGetAllMarche(cultureInfo);
        }
    }
}
