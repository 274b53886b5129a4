using System.Windows.Controls;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Controls
{
    /// <summary>
    /// Élément qui héberge l'ancien et le nouveau contenu pendant une transition (<see cref="ITransition"/>).
    /// </summary>
    public class TransitionPresenter : Grid
    {
    }
}
