/*
 * Builds the family-situation entries that the container serves. LoadDatasToAdapt fetches the raw
 * SituationFamiliale records from IServiceMetierTelefi for a given culture. CreateRefObject then
 * turns each record, together with its position in the sequence, into an active
 * SituationFamilialeLocal, and the six known codes are pinned to a fixed display order. No
 * localized property metadata is supplied.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using System;
    using System.Collections.Generic;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Component, typeof(ISituationFamilialeDataLoader))] 
    public class SituationFamilialeDataLoader : RefObjectDataLoaderAdapter<string, string, ISituationFamiliale, SituationFamiliale>, ISituationFamilialeDataLoader
    {
        /// <summary>
        /// Service used for every load; it is set once in the constructor and cannot be null
        /// afterwards.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// The base receives a selector that reads Libelle, and a null service is rejected at once
        /// with ArgumentNullException.
        /// </summary>
        public SituationFamilialeDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(c => c.Libelle)
        {
            if (serviceMetierTelefi == null)
                throw new ArgumentNullException("serviceMetierTelefi");
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override ISituationFamiliale CreateRefObject(SituationFamiliale dataToAdapt, int indexOfDataToAdapt)
        {
            // Code, value and string code all take the record's Code, so the same string serves as
            // key, value and string lookup code.
            var Code = dataToAdapt.Code;
            var Value = dataToAdapt.Code;
            var StringCode = dataToAdapt.Code;
            // Order starts as the record's index, then the six known codes are matched with
            // case-sensitive string.Compare and pinned to 1 through 6. For example, Marie at index
            // 4 gets 1, while an unrecognised code at index 4 keeps 4. Every entry is created
            // active.
            long Order = indexOfDataToAdapt;

            //Spécifique
            if (string.Compare(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Marie, Code) == 0) Order = 1;
            else if (string.Compare(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Concubin, Code) == 0) Order = 2;
            else if (string.Compare(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Celibataire, Code) == 0) Order = 3;
            else if (string.Compare(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Divorce, Code) == 0) Order = 4;
            else if (string.Compare(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Separe, Code) == 0) Order = 5;
            else if (string.Compare(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Veuf, Code) == 0) Order = 6;
            //Fin spécifique

            return new SituationFamilialeLocal(Code, Value, StringCode, Order, true);
        }

        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // Yields an empty sequence, so no localized property metadata is declared for these
            // entries.
            yield break;
        }

        /// <summary>
        /// Each call goes to the service with the requested culture, and whatever it returns is
        /// what CreateRefObject adapts.
        /// </summary>
        protected override IEnumerable<SituationFamiliale> LoadDatasToAdapt(System.Globalization.CultureInfo cultureInfo)
        {
            //Chargement via services
            return ServiceMetierTelefi.ReferentielGetAllSituationFamiliale(cultureInfo);
        }
    }
}
