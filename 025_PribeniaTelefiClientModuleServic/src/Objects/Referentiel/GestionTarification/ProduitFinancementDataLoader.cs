/*
 * Turns the financing products returned by the Telefi business service into reference objects
 * keyed by an integer id. The overrides give the base adapter three things: the raw list for a
 * culture (LoadDatasToAdapt), the conversion of one raw item and its position into an
 * IProduitFinancement (CreateRefObject), and an empty set of localized-property metadata. The
 * constructor passes the base a selector on Libelle and keeps the service for later loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Chargeur de l'objet référentiel : Produit financement.
    /// </summary>
    [InversionOfControlComponent(ComponentType = typeof (IProduitFinancementDataLoader))]
    public class ProduitFinancementDataLoader :
        RefObjectDataLoaderAdapter<int, int, IProduitFinancement, ProduitFinancement>, IProduitFinancementDataLoader
    {
        /// <summary>
        /// Service d'accès aux données métier Telefi.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="serviceMetierTelefi">Service d'accès aux données métier Telefi.</param>
        public ProduitFinancementDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(
            c => c.Libelle)
        {
            // A missing service is rejected when the loader is built, not later on its first load.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override IProduitFinancement CreateRefObject(ProduitFinancement dataToAdapt, int indexOfDataToAdapt)
        {
            // The id serves as both code and value, and its string form is the string code. The
            // item's position becomes its order, and every product is created active. For example,
            // id 12 at index 3 gives code 12, value 12, string code "12" and order 3. A missing
            // ProduitCommercial yields a null commercial code, but TypeFinancement must be
            // non-null because its id is read directly.
            return new ProduitFinancementLocal(dataToAdapt.IdProduitFinancement, dataToAdapt.IdProduitFinancement,
                                               dataToAdapt.IdProduitFinancement.ToString(), indexOfDataToAdapt, true,
                                               (dataToAdapt.ProduitCommercial != null
                                                    ? dataToAdapt.ProduitCommercial.Code
                                                    : null), dataToAdapt.TypeFinancement.IdTypeFinancement);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // Returns an empty sequence, so no product property has per-culture text.
            yield break;
        }

        protected override IEnumerable<ProduitFinancement> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The requested culture is passed straight to the service, which supplies the whole
            // list of products.
            return this.ServiceMetierTelefi.ReferentielGetAllProduitFinancement(cultureInfo);
        }
    }
}
