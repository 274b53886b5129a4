// Stand-in for Telerik's ChartLegend (Telerik RadControls for WPF are not served): a headed list
// of the series' legend labels.
using System.Windows.Controls;

namespace Telerik.Windows.Controls.Charting
{
    public class ChartLegend : HeaderedItemsControl
    {
    }
}
