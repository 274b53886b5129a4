/*
 * Supplies the price levels from code instead of a service. GetData builds eight NiveauPrixLocal
 * objects and passes each through the base Localize builder before yielding it.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ByInterface, typeof(INiveauPrixDataLoader))]
    public class NiveauPrixDataLoader : RefObjectDataLoaderCode<string, string, INiveauPrix>, INiveauPrixDataLoader
    {
        public NiveauPrixDataLoader()
            : base()
        {
        }

        /// <summary>
        /// As an iterator, this method creates new instances on each enumeration. Every level is
        /// active and uses its letter as code, value, string code, ENiveauPrix and localized Text.
        /// </summary>
        public override IEnumerable<INiveauPrix> GetData()
        {
            // Orders run from 1 to 7 for A to G, and the Text localization of each level is given
            // its own letter.
            yield return Localize(new NiveauPrixLocal("A", "A", "A", 1, true, "A"))
                            .Localize(l => l.Text, "A")
                            .Done();

            yield return Localize(new NiveauPrixLocal("B", "B", "B", 2, true, "B"))
                            .Localize(l => l.Text, "B")
                            .Done();

            yield return Localize(new NiveauPrixLocal("C", "C", "C", 3, true, "C"))
                            .Localize(l => l.Text, "C")
                            .Done();


            yield return Localize(new NiveauPrixLocal("D", "D", "D", 4, true, "D"))
                            .Localize(l => l.Text, "D")
                            .Done();

            yield return Localize(new NiveauPrixLocal("E", "E", "E", 5, true, "E"))
                           .Localize(l => l.Text, "E")
                           .Done();

            yield return Localize(new NiveauPrixLocal("F", "F", "F", 6, true, "F"))
                           .Localize(l => l.Text, "F")
                           .Done();


            yield return Localize(new NiveauPrixLocal("G", "G", "G", 7, true, "G"))
                           .Localize(l => l.Text, "G")
                           .Done();

            // S takes order 8, the last position.
            yield return Localize(new NiveauPrixLocal("S", "S", "S", 8, true, "S"))
                           .Localize(l => l.Text, "S")
                           .Done();


        }

        /// <summary>
        /// No extra property metadata is declared; the Text localization is set per object in
        /// GetData.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadata<INiveauPrix>> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }
    }
}
