// Stand-in for Telerik's RadComboBox (Telerik RadControls for WPF are not served):
// WPF's ComboBox; the views use its SelectedItem and the KeyDown event.
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadComboBox : ComboBox
    {
    }
}
