// Stand-in for Telerik's series definitions (Telerik RadControls for WPF are not served): how a
// series is drawn (kind of series, labels, colours, point marks, animation). Only the kinds and
// members that the project uses.
using System;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Charting
{
    public abstract class SeriesDefinition
    {
        protected SeriesDefinition()
        {
            this.Appearance = new SeriesAppearanceSettings();
        }

        public SeriesAppearanceSettings Appearance { get; private set; }

        public AnimationSettings AnimationSettings { get; set; }

        public string ItemLabelFormat { get; set; }

        public Style SeriesItemLabelStyle { get; set; }

        public bool ShowItemLabels { get; set; }

        /// <summary>Series with the same group name are stacked together.</summary>
        public string StackGroupName { get; set; }
    }

    /// <summary>A series drawn as a line through marked points.</summary>
    public abstract class LinearPointMarkSeriesDefinition : SeriesDefinition
    {
        public bool ShowPointMarks { get; set; }
    }

    public class LineSeriesDefinition : LinearPointMarkSeriesDefinition
    {
    }

    public class StackedLineSeriesDefinition : LineSeriesDefinition
    {
    }

    public class StackedBarSeriesDefinition : SeriesDefinition
    {
    }

    /// <summary>Stacked bars scaled so that each stack makes 100 %.</summary>
    public class StackedBar100SeriesDefinition : StackedBarSeriesDefinition
    {
    }

    public class HorizontalStackedBarSeriesDefinition : StackedBarSeriesDefinition
    {
    }

    public class SeriesAppearanceSettings
    {
        public SeriesAppearanceSettings()
        {
            this.PointMark = new PointMarkAppearanceSettings();
        }

        public Brush Fill { get; set; }

        public PointMarkAppearanceSettings PointMark { get; private set; }
    }

    public class PointMarkAppearanceSettings
    {
        public MarkerShape Shape { get; set; }
    }

    public enum MarkerShape
    {
        OpenShapeRound
    }

    public class AnimationSettings
    {
        public TimeSpan DefaultSeriesDelay { get; set; }

        public TimeSpan ItemAnimationDuration { get; set; }

        public TimeSpan ItemDelay { get; set; }

        public TimeSpan TotalSeriesAnimationDuration { get; set; }
    }
}
