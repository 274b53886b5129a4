namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    #endregion

    /// <summary>
    /// Gestion des données des loader ObjectContainer gestion des statuts des bénéficiaires effectifs.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ImplementInterfaces, typeof(IBeneficiaireEffectifStatutDataLoader))]
    public class BeneficiaireEffectifStatutLoader : RefObjectDataLoaderAdapter<string, string, IBeneficiaireEffectifStatut, BeneficiaireEffectifStatut>, IBeneficiaireEffectifStatutDataLoader
    {
        /// <summary>
        /// Service métier
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>Initialise une nouvelle instance de la classe <see cref="BeneficiaireEffectifStatutLoader"/>.</summary>
        /// <param name="serviceMetierTelefi">La service metier.</param>
        /// <exception cref="ArgumentNullException">Argument null exception.</exception>
        public BeneficiaireEffectifStatutLoader(IServiceMetierTelefi serviceMetierTelefi) : base(p => p.Libelle)
        {
            // The base constructor receives a selector over Libelle before this field is set, so
            // that selector must not reach the service; a null service fails here at construction
            // rather than at the first load.
            this.ServiceMetierTelefi = serviceMetierTelefi ?? throw new ArgumentNullException("serviceMetierTelefi");
        }

        /// <summary>
        /// Creates instance of the IRefObject from the relative object.
        /// </summary>
        /// <param name="dataToAdapt">The data to adapt.</param>
        /// <param name="indexOfDataToAdapt">The index of data to adapt.</param>
        /// <returns>Returns an IRefObject.</returns>
        protected override IBeneficiaireEffectifStatut CreateRefObject(BeneficiaireEffectifStatut dataToAdapt, int indexOfDataToAdapt)
        {
            // Code is passed as code, value and string code alike, so all three keys of the
            // reference object agree; the order is the position in the service result and every
            // entry is created active.
            return new BeneficiaireEffectifStatutLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true);
        }

        /// <summary>
        /// Gets the localized property metadatas.
        /// </summary>
        /// <returns>Overrides the <see cref="IEnumerable{LocalizedPropertyMetadataFromObject}"/>.</returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // Non surchageable : (pas de méta données sur cet objet)
            yield break;
        }

        /// <summary>
        /// Loads the datas to adapt.
        /// </summary>
        /// <param name="cultureInfo">The culture info.</param>
        /// <returns>Returns an IRefObject.</returns>
        protected override IEnumerable<BeneficiaireEffectifStatut> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // Called per culture; whatever order the service returns becomes the order stored on
            // each entry through the index above, and an empty result yields an empty list.
            return this.ServiceMetierTelefi.ReferentielGetAllStatutBe(cultureInfo);
        }
    }
}
