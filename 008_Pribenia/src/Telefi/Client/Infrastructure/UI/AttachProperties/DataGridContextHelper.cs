/*
 * Makes a DataGrid's DataContext reach its columns, which do not inherit it by themselves. The
 * static constructor registers a change callback on the DataGrid's DataContext, and each change is
 * then copied onto every current column. A static constructor only runs once the class is first
 * used.
 */
using System.Windows;

namespace Pribenia.Telefi.Client.Infrastructure.UI.AttachProperties
{
    public class DataGridContextHelper
    {
        static DataGridContextHelper()
        {
            // Columns must own DataContextProperty before the callback can set a value on them.
            FrameworkElement.DataContextProperty.AddOwner(typeof (Microsoft.Windows.Controls.DataGridColumn));
            FrameworkElement.DataContextProperty.OverrideMetadata(typeof (Microsoft.Windows.Controls.DataGrid),
                                                                  new FrameworkPropertyMetadata(null,
                                                                                                FrameworkPropertyMetadataOptions
                                                                                                    .Inherits,
                                                                                                OnDataContextChanged));
        }

        public static void OnDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = d as Microsoft.Windows.Controls.DataGrid;

            if (dataGrid != null)
            {
                foreach (Microsoft.Windows.Controls.DataGridColumn column in dataGrid.Columns)
                {
                    // Only columns present at the moment of the change receive the value. Columns
                    // added later keep none until the next DataContext change.
                    column.SetValue(FrameworkElement.DataContextProperty, e.NewValue);
                }
            }
        }
    }
}
