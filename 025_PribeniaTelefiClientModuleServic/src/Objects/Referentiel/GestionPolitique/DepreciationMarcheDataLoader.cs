/*
 * Loads the market depreciation reference list from the business service for a given culture and
 * turns each returned record into a DepreciationMarcheLocal. It is registered as a singleton. The
 * base adapter receives a lambda that reads CodeMarche.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.Biens;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Chargement des données 
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IDepreciationMarcheDataLoader))]
    public class DepreciationMarcheDataLoader : RefObjectDataLoaderAdapter<string, double?, IDepreciationMarche, Pribenia.Telefi.Bo.Biens.DepreciationMarche>, IDepreciationMarcheDataLoader
    {
        #region Membres privés
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        #endregion

        #region Ctor
        public DepreciationMarcheDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.CodeMarche)
        {
            // The null check runs at construction, so a missing service fails when the object is
            // built rather than at the first load.
            if (serviceMetierTelefi == null)
                throw new ArgumentNullException("serviceMetierTelefi");

            ServiceMetierTelefi = serviceMetierTelefi;
        }
        #endregion

        #region RefObjectDataLoaderAdapter impl
        protected override IDepreciationMarche CreateRefObject(DepreciationMarche dataToAdapt, int indexOfDataToAdapt)
        {
            // The depreciation id is used as both the code and the string code. Taux is the
            // nullable value, the position in the loaded sequence is the order, and every entry is
            // created active.
            return new DepreciationMarcheLocal(dataToAdapt.IdDepreciation.ToString(), dataToAdapt.Taux, dataToAdapt.IdDepreciation.ToString(), indexOfDataToAdapt, true, dataToAdapt.CodeMarche, dataToAdapt.Duree);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // The loader declares no localized properties, so the base adapter gets an empty
            // sequence.
            yield break;
        }

        protected override IEnumerable<DepreciationMarche> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture is passed straight to the service, so the records that come back depend
            // on the culture the base adapter asks for.
            return ServiceMetierTelefi.ReferentielGetAllDepreciationMarche(cultureInfo);
        }
        #endregion
    }
}
