using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using QuantiemeLocal = Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers.QuantiemeLocal;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    /// <summary>
    /// Chargeur de donnée de référence pour les Quantieme.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.RefObjectDataLoader,
        typeof(IQuantiemeDataLoader))]
    public class QuantiemeDataLoader : RefObjectDataLoaderAdapter<string, string, IQuantieme, Quantieme>,
        IQuantiemeDataLoader
    {
        #region Champs

        /// <summary>
        /// Service d'accès aux données téléfi
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="QuantiemeDataLoader" />
        /// </summary>
        public QuantiemeDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(c => c.Libelle)
        {
            // The loader is a singleton built by the container, so failing here surfaces a missing
            // service at construction instead of at the first reference-data load.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException(nameof(serviceMetierTelefi));
            }

            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override IQuantieme CreateRefObject(Quantieme dataToAdapt, int indexOfDataToAdapt)
        {
            // The server code fills code, value and string code alike; the display order is the
            // position in the service's list, so reordering on the server reorders the display.
            // Every entry is marked active. A missing financial product gives an empty product
            // code rather than null.
            return new QuantiemeLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true,dataToAdapt.ProduitFinancier?.Code??string.Empty);
        }

        /// <summary>
        /// Construit les métadata renvoyée quand il n'y a pas de connection disponible ( On renvoi exceptionnellement les metadata du voucher null )
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // No offline metadata is supplied, so without a connection nothing is offered for
            // these values.
            yield break;
        }

        /// <summary>
        /// Each call asks the business service again for the given culture; caching is left to the
        /// base adapter and the container.
        /// </summary>
        protected override IEnumerable<Quantieme> LoadDatasToAdapt(CultureInfo cultureInfo) =>
            this.ServiceMetierTelefi.ReferentielGetAllQuantieme(cultureInfo);
    }
}
