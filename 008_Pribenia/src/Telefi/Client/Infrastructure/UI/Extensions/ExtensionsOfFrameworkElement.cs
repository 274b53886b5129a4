/*
 * Looks up a resource key on the element first. If TryFindResource finds nothing, it searches the
 * visual descendants depth-first and returns the first non-null hit, or null.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Extensions
{
	using System;
	using System.Windows;
	using System.Windows.Media;

	public static class ExtensionsOfFrameworkElement
	{
		public static Object TryFindResourceRecursively(this FrameworkElement element, string resourceKey)
		{
			if (element == null)
				return null;

			var resource = element.TryFindResource(resourceKey);
			if (resource != null) return resource;

			for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
			{
				// Children that aren't FrameworkElements are skipped together with their whole
				// subtree.
				var child = VisualTreeHelper.GetChild(element, i) as FrameworkElement;

				if (child != null)
				{
					resource = TryFindResourceRecursively(child, resourceKey);

					if (resource != null)
						return resource;
				}
			}

			return null;
		}
	}
}
