/*
 * Builds the financing type reference list from the business service. LoadDatasToAdapt fetches the
 * TypeFinancement records for a culture, and CreateRefObject turns each record, received with an
 * index, into a TypeFinancementLocal. The constructor gives the base adapter a selector on
 * Libelle. Every entry is created active, and its order comes from a fixed ranking of known type
 * codes, not from its place in the service's list.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using System.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.PublicInterface, typeof(ITypeFinancementDataLoader))]
    public class TypeFinancementDataLoader : RefObjectDataLoaderAdapter<int, int, ITypeFinancement, TypeFinancement>, ITypeFinancementDataLoader
    {
        #region Champs

        /// <summary>
        /// Used only by LoadDatasToAdapt to fetch the records.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion

        public TypeFinancementDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(_ => _.Libelle)
        {
            // Rejecting null here makes a missing dependency fail at construction rather than at
            // the first data load.
            if (serviceMetierTelefi == null) throw new ArgumentNullException("serviceMetierTelefi");
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override ITypeFinancement CreateRefObject(TypeFinancement dataToAdapt, Int32 indexOfDataToAdapt)
        {
            // The id serves as code, value and string code alike, so lookups by any of the three
            // key on the same number.
            Int32 code = dataToAdapt.IdTypeFinancement;
            Int32 value = dataToAdapt.IdTypeFinancement;
            String stringCode = dataToAdapt.IdTypeFinancement.ToString();
            // The index is only a starting value: every branch of the chain below, including the
            // final else, overwrites it, so the service's list position never reaches the entry.
            Int64 order = indexOfDataToAdapt;
            Boolean active = true;
            String produitFinancierCode = dataToAdapt.ProduitFinancier;
            // Structure is stored as text through ToString, whatever its type.
            String structure = dataToAdapt.Structure.ToString();
            String typeEngagementReprise = dataToAdapt.TypeEngagementReprise;
            String typeTarification = dataToAdapt.TypeTarification;
            Boolean isPalierSecable = dataToAdapt.IsPalierSecable;


            // Credit types take 1 and 2, LocationOptionAchat variants 3 to 8, and
            // LocationLongueDuree variants 9 to 12, with each engagement kind followed by its
            // TousLoyersIdentiques variant; for example, CreditCool gets 2. Any other code gets
            // long.MaxValue, which places it after all listed codes when entries are ordered by
            // this field.
            if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_CreditClassique)
                order = 1;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_CreditCool)
                order = 2;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatClassique)
                order = 3;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatClassiqueTousLoyersIdentiques)
                order = 4;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseConcessionnaire)
                order = 5;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques)
                order = 6;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseSocieteGestion)
                order = 7;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques)
                order = 8;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseConcessionnaire)
                order = 9;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques)
                order = 10;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseSocieteGestion)
                order = 11;
            else if (code == ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques)
                order = 12;
            else
                order = long.MaxValue;

            // The product code is stored as the raw string from the record, and nothing here
            // checks it against the financial product list.
            return new TypeFinancementLocal(code, value, stringCode, order, active, produitFinancierCode, structure, typeEngagementReprise, typeTarification, isPalierSecable);

        }

        /// <summary>
        /// Declares no localized properties, so entry texts come only from the loaded records.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }

        protected override IEnumerable<TypeFinancement> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // Passes the culture straight to ReferentielGetAllTypeFinancement and returns its
            // sequence as is, with no filtering.
            return ServiceMetierTelefi.ReferentielGetAllTypeFinancement(cultureInfo);
        }
    }
}
