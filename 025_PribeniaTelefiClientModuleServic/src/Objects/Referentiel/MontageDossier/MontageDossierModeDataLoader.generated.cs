namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.MontageDossier
{
    using Pribenia.Telefi.Client.Infrastructure.Globalization;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Cette classe ne doit pas etre editée car elle sera éventuellement écrasée par une génération ultérieure.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IMontageDossierModeDataLoader))]
    public class MontageDossierModeDataLoader : RefObjectDataLoaderCode<String, String, IMontageDossierMode>, IMontageDossierModeDataLoader
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MontageDossierModeDataLoader"/>.
        /// </summary>
        public MontageDossierModeDataLoader() : base()
        {
        }

        #endregion

        #region Implementations de RefObjectDataLoaderBase

        /// <summary>
        /// Obtient la totalité des données pour ce chargeur de données.
        /// </summary>
        /// <returns>Énumérable contenant la totalité des données du référentiel.</returns>
        public override IEnumerable<IMontageDossierMode> GetData()
        {
            // Arguments are code, value, string code, order and active flag; yield order is not
            // the display order, which comes from the order number.
            yield return Localize(new MontageDossierModeLocal("CONCESSION", "CONCESSION", "CONCESSION", 1, true)).Localize(l => l.Text, "Concession").Done();
            yield return Localize(new MontageDossierModeLocal("POUR_LE_COMPTE_DE_LIBRE", "POUR_LE_COMPTE_DE_LIBRE", "POUR_LE_COMPTE_DE_LIBRE", 2, true)).Localize(l => l.Text, "Pour Le Compte De (Libre)").Done();
            yield return Localize(new MontageDossierModeLocal("POUR_LE_COMPTE_DE_LIMITE", "POUR_LE_COMPTE_DE_LIMITE", "POUR_LE_COMPTE_DE_LIMITE", 3, true)).Localize(l => l.Text, "Pour Le Compte De (Limité)").Done();
            // Order 3 repeats the limited variant's order, so the relative position of these two
            // in sorted lists is not fixed by this value.
            yield return Localize(new MontageDossierModeLocal("POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_INTERNE", "POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_INTERNE", "POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_INTERNE", 3, true)).Localize(l => l.Text, "Pour Le Compte D'Un Canal D'Acquisition Interne").Done();
            // The value here drops the WEB_INDIRECT suffix and equals the web direct entry's
            // value, so value is not unique across this list.
            yield return Localize(new MontageDossierModeLocal("POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_WEB_INDIRECT", "POUR_LE_COMPTE_DUN_CANAL_ACQUISITION", "POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_WEB_INDIRECT", 4, true)).Localize(l => l.Text, "Pour Le Compte D'Un Canal D'Acquisition Web Indirect").Done();
            yield return Localize(new MontageDossierModeLocal("POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_WEB_DIRECT", "POUR_LE_COMPTE_DUN_CANAL_ACQUISITION", "POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_WEB_DIRECT", 5, true)).Localize(l => l.Text, "Pour Le Compte D'Un Canal D'Acquisition Web Direct").Done();
            // This entry has order 7 while ANONYME, yielded after it, has 6; sorting by order puts
            // ANONYME first.
            yield return Localize(new MontageDossierModeLocal("POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_DEROGATOIRE", "POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_DEROGATOIRE", "POUR_LE_COMPTE_DUN_CANAL_ACQUISITION_DEROGATOIRE", 7, true)).Localize(l => l.Text, "Derogatoire").Done();
            yield return Localize(new MontageDossierModeLocal("ANONYME", "ANONYME", "ANONYME", 6, true)).Localize(l => l.Text, "Anonyme").Done();
        }

        /// <summary>
        /// Obtient la totalité des métadonnées de localisation.
        /// </summary>
        /// <returns>Énumérable contenant la totalité des métadonnées de localisation.</returns>
        protected override IEnumerable<LocalizedPropertyMetadata<IMontageDossierMode>> GetLocalizedPropertyMetadatas()
        {
            // INTENTIONNEL : il n'y a pas de libellés.
            yield break;
        }

        #endregion
    }
}
