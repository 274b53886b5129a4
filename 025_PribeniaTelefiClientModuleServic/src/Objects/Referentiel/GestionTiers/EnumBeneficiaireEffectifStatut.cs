namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Codes du référentiel des statuts de bénéficiaire effectif (le nom du membre est le code).
    /// </summary>
    public enum EnumBeneficiaireEffectifStatut
    {
        /// <summary>
        /// Confirmé Ellisphere
        /// </summary>
        CELL,

        /// <summary>
        /// Validé
        /// </summary>
        VALI,

        /// <summary>
        /// Rejeté
        /// </summary>
        REJE
    }
}
