namespace Pribenia.Telefi.Client.Infrastructure.UI.Behaviors
{
    /// <summary>
    /// Draws the content of an <see cref="OverlayedGridBehavior"/> over its grid and removes it.
    /// </summary>
    public interface IContentRenderer
    {
        void Show(OverlayedGridBehavior overlayedGridBehavior);

        void Hide(OverlayedGridBehavior overlayedGridBehavior);
    }
}
