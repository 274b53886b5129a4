using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Behaviors
{
    /// <summary>
    /// The default renderer that renders an overlay behavior content.
    /// </summary>
    public class DefaultContentRenderer : IContentRenderer
    {
        #region IContentRenderer Members

        /// <summary>
        /// Shows the specified overlayed grid behavior.
        /// </summary>
        /// <param name="overlayedGridBehavior">The overlayed grid behavior.</param>
        public void Show(OverlayedGridBehavior overlayedGridBehavior)
        {
            var root = new Grid();
            root.SetValue(Panel.ZIndexProperty, overlayedGridBehavior.ZIndex);
            root.Opacity = 1;
            root.Focusable = false;
            // The unique name is how Hide finds this root again.
            root.Name = overlayedGridBehavior.OverlayName;

            // Spans come from the definition counts so the overlay covers the whole grid; a grid
            // that declares no rows or columns has one implicit cell, so a span is at least 1
            // (WPF rejects a span of zero).
            root.SetValue(Grid.ColumnSpanProperty, Math.Max(1, overlayedGridBehavior.AttachedObject.ColumnDefinitions.Count));
            root.SetValue(Grid.RowSpanProperty, Math.Max(1, overlayedGridBehavior.AttachedObject.RowDefinitions.Count));

            var overlay = new Rectangle();
            // The transparent rectangle takes mouse input only when modal; otherwise clicks pass
            // through to the grid beneath.
            overlay.IsHitTestVisible = overlayedGridBehavior.IsModal;
            overlay.Focusable = false;
            overlay.Fill = Brushes.Transparent;

            var content = overlayedGridBehavior.GetContent();

            // The overlay is added before the content, so the content is drawn above it and can
            // still be clicked.
            root.Children.Add(overlay);
            root.Children.Add(content);
            overlayedGridBehavior.AttachedObject.Children.Add(root);
        }

        /// <summary>
        /// Hides the specified overlayed grid behavior.
        /// </summary>
        /// <param name="overlayedGridBehavior">The overlayed grid behavior.</param>
        public void Hide(OverlayedGridBehavior overlayedGridBehavior)
        {
            var grid =
                (Grid)
                LogicalTreeHelper.FindLogicalNode(overlayedGridBehavior.AttachedObject,
                                                  overlayedGridBehavior.OverlayName);
            overlayedGridBehavior.AttachedObject.Children.Remove(grid);
        }

        #endregion
    }
}
