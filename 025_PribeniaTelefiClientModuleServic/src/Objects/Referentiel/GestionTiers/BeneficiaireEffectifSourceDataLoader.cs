using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{

    /// <summary>
    /// Chargeur de donnée de référence pour les sources de bénéficiaire effectif
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.RefObjectDataLoader, typeof(IBeneficiaireEffectifSourceDataLoader))]
    public class BeneficiaireEffectifSourceDataLoader : RefObjectDataLoaderAdapter<string, string, IBeneficiaireEffectifSource, BeneficiaireEffectifSource>, IBeneficiaireEffectifSourceDataLoader
    {
        #region Champs
        /// <summary>
        /// Service d'accès aux données téléfi
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        #endregion

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BeneficiaireEffectifSourceDataLoader" />
        /// </summary>        
        /// <param name="serviceMetierTelefi">Service de Métier</param>
        public BeneficiaireEffectifSourceDataLoader(IServiceMetierTelefi serviceMetierTelefi) :
            base(p => p.Libelle)
        {
            // The loader is a singleton built by the container, so a missing service fails at
            // construction rather than on the first load.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException(nameof(serviceMetierTelefi));
            }

            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override IBeneficiaireEffectifSource CreateRefObject(BeneficiaireEffectifSource dataToAdapt, int indexOfDataToAdapt)
        {
            // The code is reused as value and string code, and the container's well-known
            // properties look entries up by the enum names CLIE, ELLI and GEST, so the service
            // codes must match them. The order is the list position, and every entry is marked
            // active.
            return new BeneficiaireEffectifSourceLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);
        }

        /// <summary>
        /// Construit les métadata renvoyée quand il n'y a pas de connection disponible ( On renvoi exceptionnellement les metadata du voucher null )
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // An empty sequence means no metadata is available when the service cannot be reached.
            yield break;
        }

        /// <summary>
        /// The service is called on every load for the requested culture; the base adapter turns
        /// each item into a reference object.
        /// </summary>
        protected override IEnumerable<BeneficiaireEffectifSource> LoadDatasToAdapt(CultureInfo cultureInfo) => this.ServiceMetierTelefi.ReferentielGetAllSourceBe(cultureInfo);
    }
}
