/*
 * Loads the periodicity reference list from the business service for a culture and turns each
 * record into a PeriodiciteLocal. It is registered as a singleton and is the data loader that
 * PeriodiciteContainer receives. The base adapter receives a lambda that reads Libelle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Chargement des données 
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IPeriodiciteDataLoader))]
    public class PeriodiciteDataLoader : RefObjectDataLoaderAdapter<int, int, IPeriodicite, Pribenia.Telefi.Bo.PolPrix.Periodicite>, IPeriodiciteDataLoader
    {
        #region Membres privés
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        #endregion

        #region Ctor
        public PeriodiciteDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // The null check at construction makes a missing service fail at once rather than when
            // data is loaded.
            if (serviceMetierTelefi == null)
                throw new ArgumentNullException("serviceMetierTelefi");

            ServiceMetierTelefi = serviceMetierTelefi;
        }
        #endregion

        #region RefObjectDataLoaderAdapter impl
        protected override IPeriodicite CreateRefObject(Pribenia.Telefi.Bo.PolPrix.Periodicite dataToAdapt, int indexOfDataToAdapt)
        {
            // The same Code is used as the key, the value and, as text, the string code. Because
            // PeriodiciteLocal divides 12 by that value, a record whose Code is 0 throws
            // DivideByZeroException here.
            return new PeriodiciteLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code.ToString(), indexOfDataToAdapt, true);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // No localized properties are declared, so an empty sequence is returned.
            yield break;
        }

        protected override IEnumerable<Pribenia.Telefi.Bo.PolPrix.Periodicite> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture is passed through unchanged to the reference service call.
            return ServiceMetierTelefi.ReferentielGetAllPeriodicite(cultureInfo);
        }
        #endregion
    }
}
