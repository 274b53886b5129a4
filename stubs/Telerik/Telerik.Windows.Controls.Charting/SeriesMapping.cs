// Stand-in for Telerik's series mappings (Telerik RadControls for WPF are not served): which
// collection of the data feeds a series, how each field of an item becomes a part of a data point,
// and how the series is drawn.
using System.Collections.ObjectModel;

namespace Telerik.Windows.Controls.Charting
{
    public class SeriesMappingCollection : ObservableCollection<SeriesMapping>
    {
    }

    public class SeriesMapping
    {
        public SeriesMapping()
        {
            this.ItemMappings = new ItemMappingCollection();
        }

        /// <summary>Index, in the chart's data, of the collection that feeds this series.</summary>
        public int CollectionIndex { get; set; }

        public string LegendLabel { get; set; }

        public SeriesDefinition SeriesDefinition { get; set; }

        public ItemMappingCollection ItemMappings { get; private set; }
    }

    public class ItemMappingCollection : ObservableCollection<ItemMapping>
    {
    }

    public class ItemMapping
    {
        /// <summary>The part of the data point that the field gives.</summary>
        public DataPointMember DataPointMember { get; set; }

        /// <summary>The name of the item's property read.</summary>
        public string FieldName { get; set; }
    }

    public enum DataPointMember
    {
        YValue,
        XValue
    }
}
