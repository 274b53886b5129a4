/*
 * Depth-first search of the visual tree for the first descendant of type T. Each child is tested
 * before its own subtree is searched, and the result is null when nothing matches.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Extensions
{
	using System.Windows;
	using System.Windows.Media;

	public static class ExtensionsOfDependencyObject
	{
		public static T GetChildOfType<T>(this DependencyObject depObj) where T : DependencyObject
		{
			if (depObj == null)
				return default(T);

			for (var i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
			{
				var child = VisualTreeHelper.GetChild(depObj, i);
				var result = (child as T) ?? GetChildOfType<T>(child);

				if (result != null)
					return result;
			}

			return default(T);
		}
	}
}
