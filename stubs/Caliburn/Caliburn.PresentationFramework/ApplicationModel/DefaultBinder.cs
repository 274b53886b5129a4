// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System.Windows;
using Caliburn.Core;
using Caliburn.Core.InversionOfControl;
using Caliburn.PresentationFramework.Conventions;

namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>
    /// Binds a view to its view model: sets the DataContext, applies the name conventions that were
    /// enabled (see <see cref="NameConventions"/>), and once the view is loaded records on each
    /// model property the control bound to it and calls the presenter's ViewLoaded.
    /// Registered by component discovery as the container's IBinder.
    /// </summary>
    [ComponentRegistration(ComponentLifetime.Singleton, Service = typeof(IBinder))]
    public class DefaultBinder : IBinder
    {
        private bool messageConventions;
        private bool bindingConventions;

        /// <summary>A button named after an action of the view model executes it, enabled by its guards.</summary>
        public void EnableMessageConventions()
        {
            messageConventions = true;
        }

        /// <summary>A control named after a property of the view model is bound to it.</summary>
        public void EnableBindingConventions()
        {
            bindingConventions = true;
        }

        public void Bind(object viewModel, object view, object context)
        {
            var element = view as FrameworkElement;
            if (element == null)
                return;
            BindElement(viewModel, element, context);
        }

        private void BindElement(object viewModel, FrameworkElement element, object context)
        {
            element.DataContext = viewModel;
            if (viewModel == null)
                return;

            var conventions = new NameConventions(this);
            if (bindingConventions)
                conventions.ApplyBindingConventions(element, viewModel);
            if (messageConventions)
                conventions.ApplyMessageConventions(element, viewModel);

            RoutedEventHandler loaded = null;
            loaded = (sender, e) =>
            {
                element.Loaded -= loaded;
                NameConventions.RecordPropertyViews(element, context);
                var presenter = viewModel as Presenter;
                if (presenter != null)
                    presenter.ViewLoaded(element, context);
            };
            element.Loaded += loaded;
        }
    }
}
