/*
 * Defines in code the six piece statuses that StatutPieceContainer serves. Each one is an active
 * StatutPieceLocal whose key, value and string code are the same string, and whose Text is set
 * through the Localize chain.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IStatutPieceDataLoader))]
    public class StatutPieceDataLoader : RefObjectDataLoaderCode<string, string, IStatutPiece>, IStatutPieceDataLoader
    {
        public override IEnumerable<IStatutPiece> GetData()
        {
            // Orders 1 to 6 run from EN_ATTENTE to ABANDONNE. These codes must match those read by
            // the StatutPieceContainer properties, so a new status takes the next order here and,
            // to be named there, its own property with the same code.
            yield return Localize(new StatutPieceLocal("EN_ATTENTE", "EN_ATTENTE", "EN_ATTENTE", 1, true)).Localize(l => l.Text, "En Attente").Done();
            yield return Localize(new StatutPieceLocal("ILLISIBLE", "ILLISIBLE", "ILLISIBLE", 2, true)).Localize(l => l.Text, "Illisible").Done();
            yield return Localize(new StatutPieceLocal("INCOMPLET", "INCOMPLET", "INCOMPLET", 3, true)).Localize(l => l.Text, "Incomplet").Done();
            yield return Localize(new StatutPieceLocal("NON_CONFORME", "NON_CONFORME", "NON_CONFORME", 4, true)).Localize(l => l.Text, "Non Conforme").Done();
            yield return Localize(new StatutPieceLocal("CONFORME", "CONFORME", "CONFORME", 5, true)).Localize(l => l.Text, "Conforme").Done();
            yield return Localize(new StatutPieceLocal("ABANDONNE", "ABANDONNE", "ABANDONNE", 6, true)).Localize(l => l.Text, "Abandonné").Done();
        }

        /// <summary>
        /// Returns an empty sequence, so no further localized property metadata is declared.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadata<IStatutPiece>> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }
    }
}
