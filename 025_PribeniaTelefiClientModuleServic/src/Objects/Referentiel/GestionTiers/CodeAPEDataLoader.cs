namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    /// <summary>
    /// Data loader des codes APE.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ImplementInterfaces, typeof(ICodeAPEDataLoader))]
    public class CodeAPEDataLoader : RefObjectDataLoaderAdapter<string, string, ICodeAPE, CodeApe>, ICodeAPEDataLoader
    {
        /// <summary>
        /// Service métier
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CodeAPEDataLoader"/>.
        /// </summary>
        /// <param name="serviceMetierTelefi">Le service métier.</param>
        /// <exception cref="ArgumentNullException">Argument null exception.</exception>
        public CodeAPEDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(c => c.Libelle)
        {
            // Checked before assignment so that a missing service fails when the singleton is
            // built, not later on the first load for a culture.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// Creates instance of the IRefObject from the relative object.
        /// </summary>
        /// <param name="dataToAdapt">The data to adapt.</param>
        /// <param name="indexOfDataToAdapt">The index of data to adapt.</param>
        /// <returns>Returns an IRefObject.</returns>
        protected override ICodeAPE CreateRefObject(CodeApe dataToAdapt, int indexOfDataToAdapt)
        {
            // Code serves as code, value and string code, so lookups by any of them use the same
            // key; the order follows the index in the service result and every code is active.
            return new CodeAPELocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);
        }

        /// <summary>
        /// Gets the localized property metadatas.
        /// </summary>
        /// <returns>Returns an IEnumerable{LocalizedPropertyMetadataFromObject}.</returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // non surchargable (pas de localisation)
            yield break;
        }

        /// <summary>
        /// Loads the datas to adapt.
        /// </summary>
        /// <param name="cultureInfo">The culture info.</param>
        /// <returns>Returns an IRefObject.</returns>
        protected override IEnumerable<CodeApe> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The codes come from the business service for the requested culture; their returned
            // order drives the order used by the Top 25 search.
            return this.ServiceMetierTelefi.ReferentielGetAllCodeAPE(cultureInfo);
        }
    }
}
