/*
 * Chooses a first, middle or last style for an item container by its position among the visible
 * items of its ItemsControl. Items that are not visible Controls are skipped when looking for
 * neighbours, so a collapsed item does not count as a neighbour.
 */
using System.Windows;
using System.Windows.Controls;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Styles
{
	public class StyleSelectorFirstOrMiddleOrLastItem : StyleSelector
	{
		public Style FirstItemStyle { get; set; }
		public Style MiddleItemStyle { get; set; }
		public Style LastItemStyle { get; set; }

		public override Style SelectStyle(object item, DependencyObject container)
		{
			var itemsControl = ItemsControl.ItemsControlFromItemContainer(container);
            
            // Returning null means no style is chosen here for items outside an ItemsControl or in
            // one that is not visible.
            if (itemsControl == null || itemsControl.Visibility != Visibility.Visible)
                return null;

			var itemsCount = itemsControl.Items.Count;
			var thisIndex = itemsControl.ItemContainerGenerator.IndexFromContainer(container);

			var isFirst = true;
			for (var i = 0; i < thisIndex; i++)
			{
				// Items that are not Controls are skipped, so an ItemsControl of plain data
				// objects gives FirstItemStyle to every item.
				var itemControl = itemsControl.Items[i] as Control;
				if (itemControl == null || itemControl.Visibility != Visibility.Visible)
					continue;

				isFirst = false;
				break;
			}

		    // First is checked before last, so a single visible item gets FirstItemStyle. Example:
		    // in A(collapsed), B, C, D(collapsed), B is first and C is last.
		    if (isFirst)
		        return FirstItemStyle;

		    var isLast = true;
			for (var i = itemsCount - 1; i > thisIndex; i--)
			{
				var itemControl = itemsControl.Items[i] as Control;
				if (itemControl == null || itemControl.Visibility != Visibility.Visible)
					continue;

				isLast = false;
				break;
			}

		    if (isLast)
		        return LastItemStyle;

		    return MiddleItemStyle;
		}
    }
}
