namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Actions des boutons Abandonner et Enregistrer de la zone de navigation.
    /// </summary>
    public interface ITelefiZoneNavigationAction
    {
        void Abandonner();

        void Sauvegarder();
    }
}
