/*
 * Builds the series of a Telerik RadChart, found in the control template under the name radChart1,
 * from a list of LegendAndGroupStackBar items. A change to IsUpdating or
 * LegentAndGroupStackBarEnumerable runs CreateStackBar. It makes one SeriesMapping per item, picks
 * the series definition from GraphiqueType, colours it through SetSerieColor and gathers each
 * item's points into Points in the same order. It then copies titles, legend, background and a
 * fixed Y range from GetMaxValueForRange onto the chart, and finishes with ApplicationTemplate.
 * The other dependency properties have no change callback, so they must be set before either
 * trigger changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.Charting;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    public class TelerikChart : Control
    {
        /// <summary>
        /// Makes WPF look up the default style keyed on this type; that style's template has to
        /// contain the RadChart named radChart1, or the chart is never configured.
        /// </summary>
        static TelerikChart()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TelerikChart), new FrameworkPropertyMetadata(typeof(TelerikChart)));
        }

        public static readonly DependencyProperty AxisXTitleProperty = DependencyProperty.Register("AxisXTitle", typeof(string), typeof(TelerikChart), new UIPropertyMetadata(string.Empty));
        public static readonly DependencyProperty AxisYTitleProperty = DependencyProperty.Register("AxisYTitle", typeof(string), typeof(TelerikChart), new UIPropertyMetadata(string.Empty));
        public static readonly DependencyProperty GraphiqueTypeProperty = DependencyProperty.Register("GraphiqueType", typeof(TypeGraphique), typeof(TelerikChart), new FrameworkPropertyMetadata(TypeGraphique.StackedBar100Series));
        /// <summary>
        /// The value itself is never read: flipping it only forces a rebuild. Because the callback
        /// fires only on an actual change, setting the same value twice does not rebuild.
        /// </summary>
        public static readonly DependencyProperty IsUpdatingProperty = DependencyProperty.Register("IsUpdating", typeof(bool), typeof(TelerikChart), new UIPropertyMetadata(false, CreateStackBar));
        public static readonly DependencyProperty ItemLabelFormatProperty = DependencyProperty.Register("ItemLabelFormat", typeof(string), typeof(TelerikChart), new UIPropertyMetadata(string.Empty));
        /// <summary>
        /// Replacing this sequence rebuilds the chart; changes made inside the existing sequence do
        /// not.
        /// </summary>
        public static readonly DependencyProperty LegentAndGroupStackBarEnumerableProperty = DependencyProperty.Register("LegentAndGroupStackBarEnumerable", typeof(IEnumerable<LegendAndGroupStackBar>), typeof(TelerikChart), new UIPropertyMetadata(null, CreateStackBar));
        public static readonly DependencyProperty MemberDataPointProperty = DependencyProperty.Register("MemberDataPoint", typeof(DataPointMember), typeof(TelerikChart), new UIPropertyMetadata(DataPointMember.YValue));
        /// <summary>
        /// Written by CreateStackBar: entry k holds the points of the k-th item, matching the
        /// mapping whose CollectionIndex is k.
        /// </summary>
        public static readonly DependencyProperty PointsProperty = DependencyProperty.Register("Points", typeof(List<List<ChartPoint>>), typeof(TelerikChart), new UIPropertyMetadata(new List<List<ChartPoint>>()));
        public static readonly DependencyProperty RadChartBackgroundColorProperty = DependencyProperty.Register("RadChartBackgroundColor", typeof(Color), typeof(TelerikChart), new UIPropertyMetadata(Colors.White));
        public static readonly DependencyProperty SeriesMappingsProperty = DependencyProperty.Register("SeriesMappings", typeof(SeriesMappingCollection), typeof(TelerikChart), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ShowCustomItemLabelProperty = DependencyProperty.Register("ShowCustomItemLabel", typeof(bool), typeof(TelerikChart), new FrameworkPropertyMetadata(false));
        public static readonly DependencyProperty ShowItemLabelsProperty = DependencyProperty.Register("ShowItemLabels", typeof(bool), typeof(TelerikChart), new UIPropertyMetadata(false));
        public static readonly DependencyProperty ShowLegendProperty = DependencyProperty.Register("ShowLegend", typeof(bool), typeof(TelerikChart), new UIPropertyMetadata(true));
        public static readonly DependencyProperty ShowPointMarksProperty = DependencyProperty.Register("ShowPointMarks", typeof(bool), typeof(TelerikChart), new UIPropertyMetadata(false));
        public static readonly DependencyProperty TemplateGraphiqueProperty = DependencyProperty.Register("TemplateGraphique", typeof(TemplateGraphique), typeof(TelerikChart), new FrameworkPropertyMetadata(TemplateGraphique.None));

        /// <summary>
        /// Runs last in CreateStackBar, so these settings override the generic ones set before it;
        /// None or any other value leaves the chart unchanged.
        /// </summary>
        private static void ApplicationTemplate(Telerik.Windows.Controls.RadChart radChart, TemplateGraphique template)
        {
            if (radChart == null)
                return;

            switch (template)
            {
                case TemplateGraphique.ValeurRachat:
                    // A step of 12 on X shows one label and grid line every 12 points.
                    radChart.DefaultView.ChartArea.AxisX.Step = 12;
                    radChart.DefaultView.ChartArea.AxisX.LabelStep = 12;
                    radChart.DefaultView.ChartArea.AxisX.MajorGridLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.ChartArea.AxisY.MinorTicksVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.DefaultLabelFormat = "0";
                    break;

                case TemplateGraphique.RecherchePrix:
                    radChart.DefaultView.ChartArea.AxisY.Visibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.MajorGridLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.StripLinesVisibility = Visibility.Visible;
                    break;

                case TemplateGraphique.AssuranceAntiDecote:
                    radChart.DefaultView.ChartArea.AxisY.Visibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.MajorGridLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.StripLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisX.StripLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisX.MajorGridLinesVisibility = Visibility.Visible;
                    // Of all the templates, only this one docks the legend at the bottom.
                    radChart.DefaultView.ChartLegendPosition = Dock.Bottom;
                    break;

                case TemplateGraphique.GarantieValeurAchat:
                    radChart.DefaultView.ChartArea.AxisY.Visibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.MajorGridLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.StripLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisX.StripLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisX.MajorGridLinesVisibility = Visibility.Visible;
                    break;

                case TemplateGraphique.GarantieValeurAchatScenario:
                    radChart.DefaultView.ChartArea.AxisY.Visibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.MajorGridLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisY.StripLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisX.StripLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisX.MajorGridLinesVisibility = Visibility.Visible;
                    radChart.DefaultView.ChartArea.AxisX.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Change callback shared by IsUpdating and LegentAndGroupStackBarEnumerable; it rebuilds
        /// every series from scratch on each call.
        /// </summary>
        private static void CreateStackBar(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender == null)
                return;

            var telerikChart = sender as TelerikChart;
            // Null until the template is applied; in that case only Points is updated and the
            // chart itself is left alone.
            var radChart = telerikChart.GetTelerikChart();

            // A null source exits before anything is touched, so the previous series stay on
            // screen.
            if (telerikChart.LegentAndGroupStackBarEnumerable == null)
                return;

            // Goes back to automatic range first, so a fixed range from an earlier run does not
            // persist when the new maximum is 0.
            if (radChart != null)
                radChart.DefaultView.ChartArea.AxisY.AutoRange = true;

            var i = 0;
            var allPoints = new System.Collections.Generic.List<List<ChartPoint>>();
            var seriesmappings = new SeriesMappingCollection();

            foreach (var item in telerikChart.LegentAndGroupStackBarEnumerable)
            {
                var serieMapping = new SeriesMapping();
                // A fresh definition per item, because each series carries its own colour, stack
                // group and label settings.
                var serieDefinition = DefineSeriesDefinition(telerikChart.GraphiqueType);
                serieDefinition.StackGroupName = item.StackGroupName;
                // HideValueAndLibelle overrides the control-wide ShowItemLabels for this series
                // only.
                if (item.HideValueAndLibelle)
                    serieDefinition.ShowItemLabels = false;
                else
                    serieDefinition.ShowItemLabels = telerikChart.ShowItemLabels;

                // FindResource throws if no resource with this key is reachable from the control.
                serieDefinition.SeriesItemLabelStyle = telerikChart.FindResource("SeriesItemLabelDefaultStyle") as Style;
                // LegendLabel is used as a composite format string with ItemLabelFormat as
                // argument {0}. For example, LegendLabel "Total {0}" with ItemLabelFormat "N2"
                // gives the label format "Total N2".
                if (telerikChart.ShowCustomItemLabel)
                    serieDefinition.ItemLabelFormat = string.Format(item.LegendLabel, telerikChart.ItemLabelFormat);
                else
                    serieDefinition.ItemLabelFormat = telerikChart.ItemLabelFormat;

                // Zero durations and delays make the series appear at once, without animation.
                if (item.PosseUneAnimation == false)
                {
                    serieDefinition.AnimationSettings = new Telerik.Windows.Controls.Charting.AnimationSettings();
                    serieDefinition.AnimationSettings.ItemAnimationDuration = new TimeSpan(0, 0, 0, 0, 0);
                    serieDefinition.AnimationSettings.TotalSeriesAnimationDuration = new TimeSpan(0, 0, 0);
                    serieDefinition.AnimationSettings.ItemDelay = new TimeSpan(0, 0, 0);
                    serieDefinition.AnimationSettings.DefaultSeriesDelay = new TimeSpan(0, 0, 0);
                }

                // Runs after the definition's type is known, because line-type series get a solid
                // fill and bar types get a gradient; a null colour keeps the chart's default
                // palette.
                SetSerieColor(ref serieDefinition, item.CouleurSerie, telerikChart.GraphiqueType);

                if (serieDefinition is LinearPointMarkSeriesDefinition)
                {
                    ((LinearPointMarkSeriesDefinition)serieDefinition).ShowPointMarks = telerikChart.ShowPointMarks;
                    ((LinearPointMarkSeriesDefinition)serieDefinition).Appearance.PointMark.Shape = MarkerShape.OpenShapeRound;
                }

                serieMapping.SeriesDefinition = serieDefinition;
                serieMapping.LegendLabel = item.LegendLabel;
                // The mapping and the point list are added in the same iteration, so
                // CollectionIndex i lines up with allPoints[i].
                serieMapping.CollectionIndex = i++;

                var itemMappingValeur = new ItemMapping();
                itemMappingValeur.DataPointMember = telerikChart.MemberDataPoint;
                // These field names must match the ChartPoint property names. Valeur feeds the
                // member chosen by MemberDataPoint (YValue by default), and Libelle always feeds
                // XValue.
                itemMappingValeur.FieldName = "Valeur";
                serieMapping.ItemMappings.Add(itemMappingValeur);

                var itemMappingLibelle = new ItemMapping();
                itemMappingLibelle.FieldName = "Libelle";
                itemMappingLibelle.DataPointMember = DataPointMember.XValue;
                serieMapping.ItemMappings.Add(itemMappingLibelle);

                seriesmappings.Add(serieMapping);
                allPoints.Add(item.Points);
            }

            // Assigned even when the chart part is missing, so Points always reflects the latest
            // item list.
            telerikChart.Points = allPoints;
            if (radChart != null)
            {
                radChart.SeriesMappings = seriesmappings;

                radChart.DefaultView.ChartLegend.Header = string.Empty;
                // Empty text replaces the chart's default message when there is no data.
                radChart.DefaultView.ChartArea.NoDataString = string.Empty;
                radChart.DefaultView.ChartArea.AxisY.Title = telerikChart.AxisYTitle;
                radChart.DefaultView.ChartArea.AxisX.Title = telerikChart.AxisXTitle;
                radChart.DefaultView.ChartArea.Legend.Visibility = telerikChart.ShowLegend ? Visibility.Visible : Visibility.Collapsed;

                radChart.Background = new SolidColorBrush(telerikChart.RadChartBackgroundColor);

                // For example, items with MaxValue 80 and 250 give 250, so the Y axis runs from 0
                // to 250 in steps of 50.
                var maxValue = GetMaxValueForRange(telerikChart.LegentAndGroupStackBarEnumerable);

                // A maximum of 0, or every item at or below 0, leaves the automatic range switched
                // on at the start of the method in place.
                if (maxValue > 0)
                {
                    radChart.DefaultView.ChartArea.AxisY.MinValue = 0;
                    radChart.DefaultView.ChartArea.AxisY.Step = maxValue / 5;
                    radChart.DefaultView.ChartArea.AxisY.MinorTickPointMultiplier = 1;
                    radChart.DefaultView.ChartArea.AxisY.MaxValue = maxValue;
                    radChart.DefaultView.ChartArea.AxisY.AutoRange = false;
                }

                // Called after the generic settings, so a template's axis values replace them.
                ApplicationTemplate(radChart, telerikChart.TemplateGraphique);
            }
        }

        /// <summary>
        /// Any value not listed, including future enum members, falls back to a 100% stacked bar.
        /// </summary>
        private static SeriesDefinition DefineSeriesDefinition(TypeGraphique graphType)
        {
            switch (graphType)
            {
                case TypeGraphique.StackedLineSeries:
                    return new StackedLineSeriesDefinition();
                case TypeGraphique.StackedBar100Series:
                    return new StackedBar100SeriesDefinition();
                case TypeGraphique.LineSeries:
                    return new LineSeriesDefinition();
                case TypeGraphique.StackedBarSeries:
                    return new StackedBarSeriesDefinition();
                case TypeGraphique.HorizontalStackedBarSeries:
                    return new HorizontalStackedBarSeriesDefinition();
                default:
                    return new StackedBar100SeriesDefinition();
            }
        }

        /// <summary>
        /// Uses the MaxValue declared on each item, not the values in its Points. It returns 0 for
        /// null, empty or all non-positive input.
        /// </summary>
        private static double GetMaxValueForRange(IEnumerable<LegendAndGroupStackBar> legendAndGroupStackBarEnumerable)
        {
            double maxValue = 0;
            if (legendAndGroupStackBarEnumerable == null)
                return maxValue;

            foreach (var item in legendAndGroupStackBarEnumerable)
            {
                if (item.MaxValue > maxValue)
                    maxValue = item.MaxValue;
            }

            return maxValue;
        }

        /// <summary>
        /// Line-type definitions get a solid brush. Every other type gets a radial gradient from
        /// white at offset 0.4 to the series colour at 0.9. For horizontal bars the centre and
        /// origin are moved to the left edge instead of the top, so the highlight follows the bar's
        /// direction.
        /// </summary>
        private static void SetSerieColor(ref SeriesDefinition serieDefinition, Color? color, TypeGraphique typeGraphique)
        {
            if (!color.HasValue)
                return;

            if (serieDefinition is LinearPointMarkSeriesDefinition)
                serieDefinition.Appearance.Fill = new SolidColorBrush(color.Value);
            else
            {
                var gradiantBrush = new RadialGradientBrush();

                if (typeGraphique != TypeGraphique.HorizontalStackedBarSeries)
                {
                    gradiantBrush.Center = new Point(0.5, 0.2);
                    gradiantBrush.GradientOrigin = new Point(0.5, -0.5);
                    gradiantBrush.RadiusX = 1;
                    gradiantBrush.RadiusY = 0.5;
                }
                else
                {
                    gradiantBrush.Center = new Point(0.2, 0.5);
                    gradiantBrush.GradientOrigin = new Point(-0.5, 0.5);
                    gradiantBrush.RadiusX = 0.5;
                    gradiantBrush.RadiusY = 1;
                }

                var colorStop = new GradientStop();
                colorStop.Color = Colors.White;
                colorStop.Offset = 0.4;
                gradiantBrush.GradientStops.Add(colorStop);

                var colorStop2 = new GradientStop();
                colorStop2.Color = color.Value;
                colorStop2.Offset = 0.9;
                gradiantBrush.GradientStops.Add(colorStop2);

                serieDefinition.Appearance.Fill = gradiantBrush;
            }
        }

        public string AxisXTitle
        {
            get { return (string)GetValue(AxisXTitleProperty); }
            set { SetValue(AxisXTitleProperty, value); }
        }

        public string AxisYTitle
        {
            get { return (string)GetValue(AxisYTitleProperty); }
            set { SetValue(AxisYTitleProperty, value); }
        }

        public TypeGraphique GraphiqueType
        {
            get { return (TypeGraphique)GetValue(GraphiqueTypeProperty); }
            set { SetValue(GraphiqueTypeProperty, value); }
        }

        public bool IsUpdating
        {
            get { return (bool)GetValue(IsUpdatingProperty); }
            set { SetValue(IsUpdatingProperty, value); }
        }

        public string ItemLabelFormat
        {
            get { return (string)GetValue(ItemLabelFormatProperty); }
            set { SetValue(ItemLabelFormatProperty, value); }
        }

        public IEnumerable<LegendAndGroupStackBar> LegentAndGroupStackBarEnumerable
        {
            get { return (IEnumerable<LegendAndGroupStackBar>)GetValue(LegentAndGroupStackBarEnumerableProperty); }
            set { SetValue(LegentAndGroupStackBarEnumerableProperty, value); }
        }

        public DataPointMember MemberDataPoint
        {
            get { return (DataPointMember)GetValue(MemberDataPointProperty); }
            set { SetValue(MemberDataPointProperty, value); }
        }

        public List<List<ChartPoint>> Points
        {
            get { return (List<List<ChartPoint>>)GetValue(PointsProperty); }
            set { SetValue(PointsProperty, value); }
        }

        public Color RadChartBackgroundColor
        {
            get { return (Color)GetValue(RadChartBackgroundColorProperty); }
            set { SetValue(RadChartBackgroundColorProperty, value); }
        }

        public SeriesMappingCollection SeriesMappings
        {
            get { return (SeriesMappingCollection)GetValue(SeriesMappingsProperty); }
            set { SetValue(SeriesMappingsProperty, value); }
        }

        public bool ShowCustomItemLabel
        {
            get { return (bool)GetValue(ShowCustomItemLabelProperty); }
            set { SetValue(ShowCustomItemLabelProperty, value); }
        }

        public bool ShowItemLabels
        {
            get { return (bool)GetValue(ShowItemLabelsProperty); }
            set { SetValue(ShowItemLabelsProperty, value); }
        }

        public bool ShowLegend
        {
            get { return (bool)GetValue(ShowLegendProperty); }
            set { SetValue(ShowLegendProperty, value); }
        }

        public bool ShowPointMarks
        {
            get { return (bool)GetValue(ShowPointMarksProperty); }
            set { SetValue(ShowPointMarksProperty, value); }
        }

        public TemplateGraphique TemplateGraphique
        {
            get { return (TemplateGraphique)GetValue(TemplateGraphiqueProperty); }
            set { SetValue(TemplateGraphiqueProperty, value); }
        }

        /// <summary>
        /// Looks the named part up in the applied template; it returns null before the template is
        /// applied or when that part is not a RadChart.
        /// </summary>
        private Telerik.Windows.Controls.RadChart GetTelerikChart()
        {
            if (Template == null)
                return null;

            return Template.FindName("radChart1", this) as Telerik.Windows.Controls.RadChart;
        }
    }

    /// <summary>
    /// Describes one series: its colour, legend text, stack group, animation switch and points.
    /// </summary>
    public class LegendAndGroupStackBar
    {
        public Color? CouleurSerie { get; set; }
        public string LegendLabel { get; set; }
        /// <summary>
        /// Read only by GetMaxValueForRange to fix the top of the Y axis; it is not checked against
        /// Points.
        /// </summary>
        public double MaxValue { get; set; }
        public List<ChartPoint> Points { get; set; }
        /// <summary>
        /// When false, the series is drawn with every animation duration and delay set to zero.
        /// </summary>
        public bool PosseUneAnimation { get; set; }
        public bool HideValueAndLibelle { get; set; }
        /// <summary>
        /// Series that share a StackGroupName are stacked together.
        /// </summary>
        public string StackGroupName { get; set; }
    }

    /// <summary>
    /// Property names must stay Libelle and Valeur, because the item mappings refer to them by
    /// string.
    /// </summary>
    public class ChartPoint
    {
        public string Libelle { get; set; }
        public double Valeur { get; set; }
    }
}
