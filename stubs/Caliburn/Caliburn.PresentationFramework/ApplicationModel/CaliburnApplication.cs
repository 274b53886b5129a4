// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using Caliburn.Core.Invocation;
using CommonServiceLocator;

namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>
    /// A WPF application. Its constructor creates the container (CreateContainer) and configures it
    /// with the components found in SelectAssemblies and in Caliburn's own assemblies, so Container
    /// is usable from the start of OnStartup. OnStartup shows the view of CreateRootModel() in the
    /// main window, bound by the container's IBinder, and starts the root presenter; closing the
    /// window asks the presenter CanShutdown, then shuts it down. The work itself is done by
    /// <see cref="ApplicationStartup"/>, which runs without WPF.
    /// </summary>
    public abstract class CaliburnApplication : Application
    {
        private readonly ApplicationStartup startup;

        protected CaliburnApplication()
        {
            Execute.InitializeWithUIContext(new DispatcherSynchronizationContext(Dispatcher));
            startup = new ApplicationStartup(CreateContainer, SelectAssemblies);
            Container = startup.ConfigureContainer();
        }

        public IServiceLocator Container { get; private set; }

        protected abstract IServiceLocator CreateContainer();

        /// <summary>The model shown at start-up; none by default.</summary>
        protected virtual object CreateRootModel()
        {
            return null;
        }

        /// <summary>The assemblies searched for components and views; the application's own by default.</summary>
        protected virtual Assembly[] SelectAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var rootModel = CreateRootModel();
            if (rootModel != null)
                ShowRootView(rootModel);
        }

        private void ShowRootView(object rootModel)
        {
            var viewType = startup.LocateViewType(rootModel);
            var view = viewType != null ? Activator.CreateInstance(viewType) as FrameworkElement : null;
            var window = view as Window;
            if (window == null)
            {
                window = new Window { Content = view, SizeToContent = SizeToContent.WidthAndHeight };
                if (rootModel is IPresenter)
                    window.SetBinding(Window.TitleProperty, new Binding("DisplayName") { Source = rootModel });
            }
            Container.GetInstance<IBinder>().Bind(rootModel, view ?? window, null);

            var presenter = rootModel as IPresenter;
            if (presenter != null)
            {
                window.Closing += (sender, args) => args.Cancel = !presenter.CanShutdown();
                window.Closed += (sender, args) => presenter.Shutdown();
            }

            startup.StartRootModel(rootModel);
            MainWindow = window;
            window.Show();
        }
    }
}
