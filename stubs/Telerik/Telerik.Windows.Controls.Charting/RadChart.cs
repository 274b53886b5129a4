// Stand-in for Telerik's RadChart (Telerik RadControls for WPF are not served): a WPF Control that
// holds the chart's configuration (series mappings, default view with its area, axes and legend).
// Only the members that the project uses.
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadChart : Control
    {
        public RadChart()
        {
            this.DefaultView = new ChartDefaultView();
            this.SeriesMappings = new SeriesMappingCollection();
        }

        /// <summary>The view of the chart: its area (axes, legend) and where the legend stands.</summary>
        public ChartDefaultView DefaultView { get; private set; }

        /// <summary>How each series takes its points from the data.</summary>
        public SeriesMappingCollection SeriesMappings { get; set; }
    }
}
