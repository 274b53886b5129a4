// Stand-in for Telerik's chart axes (Telerik RadControls for WPF are not served): the settings of
// an axis of a ChartArea (range, steps, labels, lines). With AutoRange the range follows the data;
// otherwise MinValue, MaxValue and Step are used as given.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls.Charting
{
    public abstract class Axis : Control
    {
        protected Axis(ChartArea chartArea)
        {
            this.ChartArea = chartArea;
            this.AutoRange = true;
            this.LabelStep = 1;
            this.MinorTickPointMultiplier = 1;
        }

        /// <summary>The area that the axis belongs to.</summary>
        public ChartArea ChartArea { get; private set; }

        public bool AutoRange { get; set; }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public double Step { get; set; }

        /// <summary>One label every LabelStep ticks.</summary>
        public int LabelStep { get; set; }

        public int MinorTickPointMultiplier { get; set; }

        public string DefaultLabelFormat { get; set; }

        public string Title { get; set; }

        public Visibility MajorGridLinesVisibility { get; set; }

        public Visibility MinorTicksVisibility { get; set; }

        public Visibility StripLinesVisibility { get; set; }
    }

    public class AxisX : Axis
    {
        public AxisX(ChartArea chartArea)
            : base(chartArea)
        {
        }
    }

    public class AxisY : Axis
    {
        public AxisY(ChartArea chartArea)
            : base(chartArea)
        {
        }
    }
}
