/*
 * Shows and hides an overlay for an OverlayedGridBehavior in the adorner layer above its attached
 * element. Show builds a grid sized to the main window, puts a background rectangle and the
 * behavior's content in it, wraps the grid in a WindowAdorner and fades it in. Hide fades the
 * stored adorner out and, once that animation completes, removes it from the layer. Hide does
 * nothing until a Show has stored an adorner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

using Pribenia.Telefi.Client.Infrastructure.UI.Adorners;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Behaviors;

/// <summary>
/// Holds only the adorner from the latest Show; Hide acts on that one, and the fade-out completion
/// removes the adorner that Hide faded.
/// </summary>
class AdornmentLayerContentRenderer : IContentRenderer {
    private WindowAdorner _adorner;
    public void Show(OverlayedGridBehavior overlayedGridBehavior) {
        // GetAdornerLayer returns null when no adorner layer sits above the element; Show then
        // adds nothing and leaves _adorner unchanged.
        AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(overlayedGridBehavior.AttachedObject);
        if (adornerLayer == null) {
            return;
        }
        var adornerGrid = new Grid();
        // The width and height bindings follow the main window's actual size, so the overlay keeps
        // covering the window after a resize.
        adornerGrid.SetBinding(FrameworkElement.WidthProperty, new Binding {
            Source = Application.Current.MainWindow,
            Path = new PropertyPath("ActualWidth")
        });
        adornerGrid.SetBinding(FrameworkElement.HeightProperty, new Binding {
            Source = Application.Current.MainWindow,
            Path = new PropertyPath("ActualHeight")
        });
        adornerGrid.SetValue(Panel.ZIndexProperty, overlayedGridBehavior.ZIndex);
        // The grid starts fully transparent so that the animation started below fades it from 0 to
        // 1.
        adornerGrid.Opacity = 0;
        adornerGrid.Focusable = false;
        var backgroundRectangle = new Rectangle();
        // The background takes mouse input only when the overlay is modal, so clicks cannot reach
        // the controls underneath; otherwise they pass through it.
        backgroundRectangle.IsHitTestVisible = overlayedGridBehavior.IsModal;
        backgroundRectangle.Focusable = false;
        backgroundRectangle.Fill = overlayedGridBehavior.Background;
        backgroundRectangle.Opacity = overlayedGridBehavior.BackgroundOpacity;
        UIElement content = overlayedGridBehavior.GetContent();
        adornerGrid.Children.Add(backgroundRectangle);
        adornerGrid.Children.Add(content);
        // This replaces any earlier adorner reference without removing that adorner from its
        // layer.
        _adorner = new WindowAdorner(adornerGrid, overlayedGridBehavior.AttachedObject);
        adornerLayer.Add(_adorner);
        adornerGrid.BeginAnimation(UIElement.OpacityProperty,
           new DoubleAnimation(1, overlayedGridBehavior.FadeInOutDuration));
    }
    public void Hide(OverlayedGridBehavior overlayedGridBehavior) {
        AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(overlayedGridBehavior.AttachedObject);
        if (adornerLayer == null) {
            return;
        }
        if (_adorner == null) {
            return;
        }
        var animation = new DoubleAnimation(0, overlayedGridBehavior.FadeInOutDuration);
        // Capturing the adorner here lets the completion handler remove the one that was faded,
        // even if a later Show replaces _adorner first.
        var fadingAdorner = _adorner;
        animation.Completed += (sender, args) => OnFadeOutCompleted(overlayedGridBehavior, fadingAdorner);
        _adorner.Child.BeginAnimation(UIElement.OpacityProperty, animation);
    }
    private void OnFadeOutCompleted(OverlayedGridBehavior overlayedGridBehavior, WindowAdorner adorner) {
        var adornerLayer = AdornerLayer.GetAdornerLayer(overlayedGridBehavior.AttachedObject);
        if (adornerLayer == null) {
            return;
        }
        adornerLayer.Remove(adorner);
        adorner.DisconnectChild();
    }
}
