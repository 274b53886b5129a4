namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.MontageDossier
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Chargeur des états d'identification du bien : propres au poste, ils ne viennent pas du serveur.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IRefObjectDataLoader<String, String, IIdentificationBien>))]
    public class IdentificationBienDataLoader : RefObjectDataLoaderCode<String, String, IIdentificationBien>
    {
        /// <summary>
        /// Obtient la totalité des données pour ce chargeur de données.
        /// </summary>
        /// <returns>Énumérable contenant la totalité des données du référentiel.</returns>
        public override IEnumerable<IIdentificationBien> GetData()
        {
            yield return Localize(new IdentificationBienLocal("BIEN_NON_IDENTIFIER", "BIEN_NON_IDENTIFIER", "BIEN_NON_IDENTIFIER", 1, true)).Localize(l => l.Text, "Bien non identifié").Done();
            yield return Localize(new IdentificationBienLocal("BIEN_IDENTIFIER_PARTIELEMENT", "BIEN_IDENTIFIER_PARTIELEMENT", "BIEN_IDENTIFIER_PARTIELEMENT", 2, true)).Localize(l => l.Text, "Bien identifié partiellement").Done();
            yield return Localize(new IdentificationBienLocal("BIEN_IDENTIFIER", "BIEN_IDENTIFIER", "BIEN_IDENTIFIER", 3, true)).Localize(l => l.Text, "Bien identifié").Done();
            yield return Localize(new IdentificationBienLocal("BIEN_IDENTIFIER_RECHERCHE_PLAQUE", "BIEN_IDENTIFIER_RECHERCHE_PLAQUE", "BIEN_IDENTIFIER_RECHERCHE_PLAQUE", 4, true)).Localize(l => l.Text, "Bien identifié par recherche de plaque").Done();
        }
    }
}
