// Stand-in for the WPF Toolkit's DataGrid (WPFToolkit.dll is not served): the toolkit grid became
// WPF's own DataGrid, so the stand-in is WPF's DataGrid under the toolkit's name.
namespace Microsoft.Windows.Controls
{
    public class DataGrid : System.Windows.Controls.DataGrid
    {
    }
}
