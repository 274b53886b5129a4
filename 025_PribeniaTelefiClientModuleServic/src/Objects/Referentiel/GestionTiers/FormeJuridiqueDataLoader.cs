/*
 * Adapts the legal-form records returned by the business service for a culture into
 * FormeJuridiqueLocal objects for the container. Unlike the work-contract loader, it applies no
 * fixed ranks, keeping each record's index as its order, and it carries a single sub-type code per
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IFormeJuridiqueDataLoader))]
    public class FormeJuridiqueDataLoader
        : RefObjectDataLoaderAdapter<string, string, IFormeJuridique, Pribenia.Telefi.Bo.Tiers.FormeJuridique>, IFormeJuridiqueDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        /// <summary>
        /// A null service is rejected with ArgumentNullException; the base receives a selector for
        /// the record's Libelle.
        /// </summary>
        public FormeJuridiqueDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// The code fills key, value and string code, every entry is active, and the order is the
        /// index, so the order follows the service's sequence.
        /// </summary>
        protected override IFormeJuridique CreateRefObject(Pribenia.Telefi.Bo.Tiers.FormeJuridique dataToAdapt, int indexOfDataToAdapt)
        {
            string code = dataToAdapt.Code;
            string value = dataToAdapt.Code;
            string stringCode = dataToAdapt.Code;
            long order = indexOfDataToAdapt;
            bool active = true;
            return new FormeJuridiqueLocal(code, value, stringCode, order, active, dataToAdapt.CodeSousTypeTiers);
        }

        /// <summary>
        /// Empty sequence: no property is declared as localized.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }

        /// <summary>
        /// Each call asks the service again with the given culture; nothing is kept here between
        /// loads.
        /// </summary>
        protected override IEnumerable<Pribenia.Telefi.Bo.Tiers.FormeJuridique> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            return ServiceMetierTelefi.ReferentielGetAllFormeJuridique(cultureInfo);
        }
    }
}
