/*
 * Supplies the fixed, hard-coded list of decision types, each with a French display text, that
 * TypeDecisionContainer serves by string code. No service is called; every entry is built in code.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Cached, typeof(ITypeDecisionDataLoader))]
    public class TypeDecisionDataLoader : RefObjectDataLoaderCode<string, string, ITypeDecision>, ITypeDecisionDataLoader
    {
        /// <summary>
        /// Each entry passes the same code in the first three constructor arguments, an order
        /// number in the fourth and true in the fifth. The chained Localize call attaches the
        /// French label to Text, and Done finishes the entry.
        /// </summary>
        public override IEnumerable<ITypeDecision> GetData()
        {
            yield return Localize(new TypeDecisionLocal("T3A", "T3A", "T3A", 1, true))
                .Localize(l => l.Text, "Acceptation Téléfi 3").Done();
            yield return Localize(new TypeDecisionLocal("T3C", "T3C", "T3C", 3, true))
                .Localize(l => l.Text, "Conditionnelle Téléfi 3").Done();
            yield return Localize(new TypeDecisionLocal("T3P", "T3P", "T3P", 4, true))
                .Localize(l => l.Text, "Attente pièces Téléfi 3").Done();
            yield return Localize(new TypeDecisionLocal("T3R", "T3R", "T3R", 5, true))
                .Localize(l => l.Text, "Refusé Téléfi 3").Done();
            yield return Localize(new TypeDecisionLocal("T3S", "T3S", "T3S", 6, true))
                .Localize(l => l.Text, "Sans Suite Téléfi 3").Done();
            // The yield sequence does not follow the order numbers. T3PA and the three transfers,
            // which are yielded last, all carry 2, which puts them between T3A (1) and T3C (3) and
            // ties them with one another.
            yield return Localize(new TypeDecisionLocal("T3PA", "T3PA", "T3PA", 2, true))
                .Localize(l => l.Text, "Première acceptation Téléfi 3").Done();
            yield return Localize(new TypeDecisionLocal("T3TS", "T3TS", "T3TS", 2, true))
                .Localize(l => l.Text, "Transfert SRC").Done();
            yield return Localize(new TypeDecisionLocal("T3TR", "T3TR", "T3TR", 2, true))
                .Localize(l => l.Text, "Transfert DRI").Done();
            yield return Localize(new TypeDecisionLocal("T3TA", "T3TA", "T3TA", 2, true))
                .Localize(l => l.Text, "Transfert AG").Done();
        }

        /// <summary>
        /// Returns an empty array, so no metadata is declared here; the display texts come only
        /// from the inline Localize calls in GetData.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadata<ITypeDecision>> GetLocalizedPropertyMetadatas()
        {
            return new LocalizedPropertyMetadata<ITypeDecision>[] { };
        }
    }
}
