/*
 * Loads origins from IServiceMetierTelefi for a given culture and adapts each business Origine
 * into an OrigineLocal reference entry. The constructor gives the base adapter a selector that
 * returns Libelle. The position of each item in the loaded sequence becomes its order, and every
 * entry is created active.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.UI,
        typeof(IOrigineDataLoader))]
    public class OrigineDataLoader : RefObjectDataLoaderAdapter<string, string, IOrigine, Origine>,
        IOrigineDataLoader
    {
        #region Private Fields

        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion

        #region Public Constructors

        public OrigineDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // Rejects a null service here, so the failure shows up at construction and not later
            // at load time.
            if (serviceMetierTelefi == null) throw new ArgumentNullException("serviceMetierTelefi");
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        #endregion

        #region Protected Methods

        protected override IOrigine CreateRefObject(Origine dataToAdapt, int indexOfDataToAdapt)
        {
            // Libelle fills both the value and the string code. The index keeps the order the
            // service returned, and every entry is active whatever the source data holds. The last
            // three arguments must stay in OrigineLocal's order: management company code, network
            // code, selectable flag.
            return new OrigineLocal(dataToAdapt.Code,
                                    dataToAdapt.Libelle,
                                    dataToAdapt.Libelle,
                                    indexOfDataToAdapt, // pour la gestion de l'ordre
                                    true,
                                    dataToAdapt.CodeSocieteGestion,
                                    dataToAdapt.CodeReseau,
                                    dataToAdapt.EstSelectionnable);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // No localized property metadata is declared, so labels come only from what the
            // service returns.
            yield break;
        }

        protected override IEnumerable<Origine> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture is passed to the service call unchanged.
            return ServiceMetierTelefi.ReferentielGetAllOrigine(cultureInfo);
        }

        #endregion
    }
}
