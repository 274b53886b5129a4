/*
 * Supplies the base-modele entries that the container loads, as four BaseModeleLocal objects built
 * in memory from constants rather than fetched from a service.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IBaseModeleDataLoader))]
    public class BaseModeleDataLoader : RefObjectDataLoaderCode<string, string, IBaseModele>, IBaseModeleDataLoader
    {
        /// <summary>
        /// The codes STD, FLS, ARGUS and CYSATIX are also the keys used by the container. The orders 1
        /// to 4 set the display sequence.
        /// </summary>
        public override IEnumerable<IBaseModele> GetData()
        {
            // Each entry uses one string as key, value and string code, and is marked active. The
            // Localize chain sets its Text with the literal shown, and Done returns the built
            // object that yield hands out.
            yield return Localize(new BaseModeleLocal("STD", "STD", "STD", 1, true)).Localize(l => l.Text, "Standard").Done();
            yield return Localize(new BaseModeleLocal("FLS", "FLS", "FLS", 2, true)).Localize(l => l.Text, "*FL").Done();
            yield return Localize(new BaseModeleLocal("ARGUS", "ARGUS", "ARGUS", 3, true)).Localize(l => l.Text, "Argus").Done();
            yield return Localize(new BaseModeleLocal("CYSATIX", "CYSATIX", "CYSATIX", 4, true)).Localize(l => l.Text, "CYSATIX").Done();
        }

        /// <summary>
        /// Returns an empty sequence, so no localized property metadata is declared beyond the Text
        /// set in GetData.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadata<IBaseModele>> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }
    }
}
