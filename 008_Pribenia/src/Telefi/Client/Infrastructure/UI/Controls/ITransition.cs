/*
 * Contract for a transition that a TransitionPresenter starts between old and new UIElement
 * content, with a flag about new content topmost.
 */
using System.Windows;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Controls
{
    public interface ITransition
    {
        bool RequiresNewContentTopmost { get; }

        void BeginTransition(TransitionPresenter transitionElement,
            UIElement oldContent,
            UIElement newContent);
    }
}
