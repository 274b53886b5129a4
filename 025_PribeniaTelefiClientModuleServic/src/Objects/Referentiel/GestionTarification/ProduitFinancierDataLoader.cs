/*
 * Builds the financial-product reference objects for pricing. The base adapter calls
 * LoadDatasToAdapt to fetch the raw ProduitFinancier list for a culture, then calls
 * CreateRefObject on each item with its position. Every object uses the product code as its code,
 * its text and its string code, and is always active. The three known codes get fixed ranks, and
 * no localized property metadata is declared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IProduitFinancierDataLoader))]
    public class ProduitFinancierDataLoader :
        RefObjectDataLoaderAdapter<string, string, IProduitFinancier, ProduitFinancier>,
        IProduitFinancierDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public ProduitFinancierDataLoader(
            IServiceMetierTelefi serviceMetierTelefi)
            :
            base(c => c.Libelle)
        {
            // A null service is rejected here, so LoadDatasToAdapt can call it later without a
            // check.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override IEnumerable<ProduitFinancier> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            return ServiceMetierTelefi.ReferentielGetAllProduitFinancier(cultureInfo);
        }

        protected override IProduitFinancier CreateRefObject(ProduitFinancier dataToAdapt, int indexOfDataToAdapt)
        {
            string code = dataToAdapt.Code;
            string text = dataToAdapt.Code;
            string stringCode = dataToAdapt.Code;

            long order = indexOfDataToAdapt;
            bool active = true;

            // string.Compare returning 0 means the codes match: Credit gets order 1,
            // LocationOptionAchat 2 and LocationLongueDuree 3.
            if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitFinancier_Credit) == 0)
            {
                order = 1;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitFinancier_LocationOptionAchat) == 0)
            {
                order = 2;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitFinancier_LocationLongueDuree) == 0)
            {
                order = 3;
            }
            else
            {
                // Every other code gets Int64.MaxValue, which overrides the index set above and
                // ranks it after the three known codes.
                order = Int64.MaxValue;
            }

            return new ProduitFinancierLocal(code, text, stringCode, order, active);
        }

        /// <summary>
        /// Yields nothing, so no property of these objects is described to the base as localized.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }
    }
}
