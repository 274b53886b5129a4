using System.Windows;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Behaviors
{
    /// <summary>
    /// Builds the element that a behaviour shows (null when there is nothing to show).
    /// </summary>
    internal interface IContentLoader
    {
        UIElement Load();
    }
}
