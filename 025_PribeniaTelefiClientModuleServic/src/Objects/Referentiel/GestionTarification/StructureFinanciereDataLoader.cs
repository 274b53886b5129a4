/*
 * Builds the financial-structure reference objects for pricing. The base adapter fetches the
 * TypeStructure list for a culture through LoadDatasToAdapt and turns each item into a
 * StructureFinanciereLocal through CreateRefObject. The code serves as code, text and string code,
 * and every object is active. Classique, TousLoyersIdentiques and UnPlusUn get ranks 1 to 3. Any
 * other code gets the largest possible rank.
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
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IStructureFinanciereDataLoader))]
    public class StructureFinanciereDataLoader :
        RefObjectDataLoaderAdapter<string, string, IStructureFinanciere, TypeStructure>,
        IStructureFinanciereDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public StructureFinanciereDataLoader(
            IServiceMetierTelefi serviceMetierTelefi)
            :
            base(p => p.Libelle)
        {
            // Failing in the constructor means a loader never exists without the service that
            // LoadDatasToAdapt needs.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override IEnumerable<TypeStructure> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            return ServiceMetierTelefi.ReferentielGetAllStructureFinanciere(cultureInfo);
        }

        protected override IStructureFinanciere CreateRefObject(TypeStructure dataToAdapt, int indexOfDataToAdapt)
        {
            string code = dataToAdapt.Code;
            // The display text is the code itself, and Libelle on StructureFinanciereLocal returns
            // this text.
            string text = dataToAdapt.Code;
            string stringCode = dataToAdapt.Code;

            // This index value never survives, because each branch below overwrites order.
            long order = indexOfDataToAdapt;
            bool active = true;

            // A comparison result of 0 means equal. For example, a structure whose code matches
            // TousLoyersIdentiques gets order 2 whatever its position in the loaded list.
            if (string.Compare(code, ReferentielCodes.Default.GestionTarification_StructureFinanciere_Classique) == 0)
            {
                order = 1;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_StructureFinanciere_TousLoyersIdentiques) == 0)
            {
                order = 2;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_StructureFinanciere_UnPlusUn) == 0)
            {
                order = 3;
            }
            else
            {
                // Unknown structure codes get Int64.MaxValue, so they rank behind the three known
                // ones.
                order = Int64.MaxValue;
            }

            return new StructureFinanciereLocal(code, text, stringCode, order, active);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }
    }
}
