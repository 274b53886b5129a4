/*
 * Provides an attached boolean that scrolls a DataGrid to its last item whenever the value becomes
 * true. The work happens only in the change callback. Setting true while it is already true does
 * nothing, so a caller must reset it to false to scroll again.
 */
using System.Windows;
using System.Windows.Controls;

namespace Pribenia.Telefi.Client.Infrastructure.UI.AttachProperties
{
    public static class DataGridHelper
    {
        public static readonly DependencyProperty ScrollToBottomProperty =
            DependencyProperty.RegisterAttached(
                "ScrollToBottom",
                typeof (bool),
                typeof (DataGridHelper),
                new PropertyMetadata(false, ScrollToBottomPropertyChanged));

        public static bool GetScrollToBottom(DependencyObject obj)
        {
            return (bool) obj.GetValue(ScrollToBottomProperty);
        }

        public static void SetScrollToBottom(DependencyObject obj, bool value)
        {
            obj.SetValue(ScrollToBottomProperty, value);
        }

        private static void ScrollToBottomPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A change to false only re-arms the property and scrolls nothing.
            if (!((bool) e.NewValue))
                return;

            var dataGrid = d as Microsoft.Windows.Controls.DataGrid;
            if (dataGrid == null)
                return;

            if (dataGrid.Items.Count == 0)
                return;

            // For example, with 5 items the index is 4.
            var lastItem = dataGrid.Items[dataGrid.Items.Count - 1];
            if (lastItem == null)
                return;

            // Layout is refreshed first so the newest row exists before ScrollIntoView looks for
            // it.
            dataGrid.UpdateLayout();
            dataGrid.ScrollIntoView(lastItem);
        }
    }
}
