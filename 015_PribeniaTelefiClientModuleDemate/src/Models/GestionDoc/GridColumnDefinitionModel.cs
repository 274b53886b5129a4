/*
 * Carries a column's MaxWidth, MinWidth and Width as bindable values. Each has a default supplied
 * by a factory that returns a public static field, so a new instance reads those defaults until a
 * value is set.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    using Caliburn.ModelFramework;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using System.Windows;

    public class GridColumnDefinitionModel : ModelAbstractBase
    {
        /// <summary>
        /// Positive infinity means the width has no upper bound.
        /// </summary>
        public static readonly double MaxWidthDefaultValue = double.PositiveInfinity;
        private static readonly IPropertyDefinition<double> MaxWidthProperty = ModelBase.Property<GridColumnDefinitionModel, double>(x => x.MaxWidth, () => MaxWidthDefaultValue);
        public static readonly double MinWidthDefaultValue = 0;
        private static readonly IPropertyDefinition<double> MinWidthProperty = ModelBase.Property<GridColumnDefinitionModel, double>(x => x.MinWidth, () => MinWidthDefaultValue);
        /// <summary>
        /// new GridLength(1) is an absolute width of one pixel, not one star. A proportional column
        /// needs GridUnitType.Star passed explicitly.
        /// </summary>
        public static readonly GridLength WidthDefaultValue = new GridLength(1);
        private static readonly IPropertyDefinition<GridLength> WidthProperty = ModelBase.Property<GridColumnDefinitionModel, GridLength>(x => x.Width, () => WidthDefaultValue);

        public double MaxWidth
        {
            get { return GetValue(MaxWidthProperty); }
            set { SetValue(MaxWidthProperty, value); }
        }

        public double MinWidth
        {
            get { return GetValue(MinWidthProperty); }
            set { SetValue(MinWidthProperty, value); }
        }

        public GridLength Width
        {
            get { return GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }
    }
}
