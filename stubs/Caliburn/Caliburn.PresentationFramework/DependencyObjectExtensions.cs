// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System.Windows;

namespace Caliburn.PresentationFramework
{
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Finds a named element from any element: in its name scope when it has one, otherwise
        /// among its logical descendants. Null when there is none.
        /// </summary>
        public static object FindName(this DependencyObject element, string name)
        {
            if (element == null)
                return null;
            var framework = element as FrameworkElement;
            var found = framework != null ? framework.FindName(name) : null;
            return found ?? LogicalTreeHelper.FindLogicalNode(element, name);
        }
    }
}
