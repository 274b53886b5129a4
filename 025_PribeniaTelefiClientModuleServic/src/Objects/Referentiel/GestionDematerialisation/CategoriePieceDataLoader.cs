/*
 * Builds the document-category reference entries from a business service rather than from
 * constants, and is registered as a singleton under ICategoriePieceDataLoader. It overrides the
 * adapter base's hooks: LoadDatasToAdapt supplies the raw GestionDocReferentielCategorie records
 * for a culture, and CreateRefObject converts each record into a CategoriePieceLocal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.Dematerialisation;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(ICategoriePieceDataLoader))]
    public class CategoriePieceDataLoader : RefObjectDataLoaderAdapter<int, int, ICategoriePiece, GestionDocReferentielCategorie>, ICategoriePieceDataLoader
    {
        private readonly IServiceLocator ServiceLocator;
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public CategoriePieceDataLoader(IServiceLocator serviceLocator, IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // Both dependencies are checked at construction, so a missing one fails here with the
            // parameter's name instead of failing later, when data is first loaded.
            if (serviceLocator == null) throw new ArgumentNullException("serviceLocator");
            if (serviceMetierTelefi == null) throw new ArgumentNullException("serviceMetierTelefi");

            ServiceLocator = serviceLocator;
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override ICategoriePiece CreateRefObject(GestionDocReferentielCategorie dataToAdapt, int indexOfDataToAdapt)
        {
            // The integer Code serves as both key and value, with its ToString as the string code
            // and Ordre as the order. Every category is created active, and TypeCategorieACQ and
            // the three visibility flags EstVisiblePourAgence, EstVisiblePourApporteur and
            // EstVisiblePourClient are carried over unchanged.
            return new CategoriePieceLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code.ToString(), dataToAdapt.Ordre, true, dataToAdapt.TypeCategorieACQ, dataToAdapt.EstVisiblePourAgence, dataToAdapt.EstVisiblePourApporteur, dataToAdapt.EstVisiblePourClient);
        }

        /// <summary>
        /// Returns an empty sequence, so no localized property metadata is declared for categories.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }

        protected override IEnumerable<GestionDocReferentielCategorie> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture received from the base is forwarded unchanged to
            // ReferentielGetAllGestionDocCategorie, whose records become the input to
            // CreateRefObject.
            return ServiceMetierTelefi.ReferentielGetAllGestionDocCategorie(cultureInfo);
        }
    }
}
