// Stand-in for Telerik's ChartDefaultView (Telerik RadControls for WPF are not served): the chart's
// view, one area and one legend; the area's Legend is that same legend.
using System.Windows.Controls;

namespace Telerik.Windows.Controls.Charting
{
    public class ChartDefaultView : Control
    {
        public ChartDefaultView()
        {
            this.ChartLegend = new ChartLegend();
            this.ChartArea = new ChartArea(this.ChartLegend);
            this.ChartLegendPosition = Dock.Right;
        }

        public ChartArea ChartArea { get; private set; }

        public ChartLegend ChartLegend { get; private set; }

        public Dock ChartLegendPosition { get; set; }
    }
}
