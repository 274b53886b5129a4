// Stand-in for Telerik's ChartArea (Telerik RadControls for WPF are not served): the plotting area
// with its two axes and its legend.
using System.Windows.Controls;

namespace Telerik.Windows.Controls.Charting
{
    public class ChartArea : Control
    {
        public ChartArea(ChartLegend legend)
        {
            this.Legend = legend;
            this.AxisX = new AxisX(this);
            this.AxisY = new AxisY(this);
        }

        public AxisX AxisX { get; private set; }

        public AxisY AxisY { get; private set; }

        public ChartLegend Legend { get; private set; }

        /// <summary>The text shown when there is nothing to draw.</summary>
        public string NoDataString { get; set; }
    }
}
