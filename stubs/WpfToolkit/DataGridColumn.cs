// Stand-in for the WPF Toolkit's DataGridColumn (WPFToolkit.dll is not served): WPF's own
// DataGridColumn under the toolkit's name, as the base of the toolkit grid's columns.
namespace Microsoft.Windows.Controls
{
    public abstract class DataGridColumn : System.Windows.Controls.DataGridColumn
    {
    }
}
