namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Codes du référentiel des sources de bénéficiaire effectif (le nom du membre est le code).
    /// </summary>
    public enum EnumBeneficiaireEffectifSource
    {
        /// <summary>
        /// Client
        /// </summary>
        CLIE,

        /// <summary>
        /// Ellisphere
        /// </summary>
        ELLI,

        /// <summary>
        /// Gestionnaire
        /// </summary>
        GEST
    }
}
