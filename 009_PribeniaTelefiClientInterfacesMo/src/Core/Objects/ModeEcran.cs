namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects
{
    /// <summary>
    /// Mode d'affichage : standard, haute définition (fenêtre large) ou édition.
    /// </summary>
    public enum ModeEcran
    {
        Standard,
        UHD,
        Edition
    }
}
