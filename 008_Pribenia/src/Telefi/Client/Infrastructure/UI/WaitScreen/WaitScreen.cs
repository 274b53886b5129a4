using System.Windows.Controls;

namespace Pribenia.Telefi.Client.Infrastructure.UI.WaitScreen
{
    /// <summary>
    /// Écran d'attente affiché par <see cref="Behaviors.BusyBehavior"/>. Sa vue ne figure pas dans les
    /// sources : c'est une vue vide, comme les autres vues du projet.
    /// </summary>
    public class WaitScreen : UserControl
    {
    }
}
