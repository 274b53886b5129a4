/*
 * Builds popup content from a ControlTemplate resource and binds it to the current presenter.
 * Under the given element it needs a ContentControl named "CurrentPresenter" whose DataContext is
 * a MultiPresenterManager. It returns null when the key resolves to nothing or to something other
 * than a ControlTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.PresentationFramework.ApplicationModel;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Behaviors
{
    internal class StaticResourceContentLoader : IContentLoader
    {
        readonly FrameworkElement _element;
        readonly string _resourceKey;

        public StaticResourceContentLoader(FrameworkElement element, string resourceKey)
        {
            _element = element;
            _resourceKey = resourceKey;
        }

        #region IContentLoader Members

        public UIElement Load()
        {
            // The resource is searched starting from this presenter host, not from the grid
            // itself.
            var loader = (ContentControl) LogicalTreeHelper.FindLogicalNode(_element, "CurrentPresenter");
            var presenter = ((MultiPresenterManager) loader.DataContext).CurrentPresenter;

            var content = loader.TryFindResourceRecursively(_resourceKey);
            if (content != null)
            {
                var template = content as ControlTemplate;
                if (template != null)
                {
                    // Each call makes a new control, so each Show gets its own instance.
                    return new ContentControl {DataContext = presenter, Template = template};
                }
            }

            return null;
        }

        #endregion
    }
}
