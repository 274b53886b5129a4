namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil
{
    /// <summary>
    /// Codes des restrictions d'un utilisateur (RestrictionType.CodeTypeValeur porte le nom du code).
    /// </summary>
    public enum RestrictionCode
    {
        /// <summary>
        /// Restreint les origines proposées au montage de dossier aux valeurs TxtValeur des restrictions.
        /// </summary>
        OrigineMontageDossier
    }
}
