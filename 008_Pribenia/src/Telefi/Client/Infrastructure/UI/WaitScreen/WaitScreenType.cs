namespace Pribenia.Telefi.Client.Infrastructure.UI.WaitScreen
{
    /// <summary>
    /// Animation affichée par l'écran d'attente (<see cref="Behaviors.BusyBehavior"/>).
    /// </summary>
    public enum WaitScreenType
    {
        WaitScreen,
        CircularProgressBar
    }
}
