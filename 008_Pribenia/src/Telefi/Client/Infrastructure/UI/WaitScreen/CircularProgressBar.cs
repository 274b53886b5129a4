using System.Windows.Controls;

namespace Pribenia.Telefi.Client.Infrastructure.UI.WaitScreen
{
    /// <summary>
    /// Barre de progression circulaire affichée par <see cref="Behaviors.BusyBehavior"/>. Sa vue ne
    /// figure pas dans les sources : c'est une vue vide, comme les autres vues du projet.
    /// </summary>
    public class CircularProgressBar : UserControl
    {
    }
}
