// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Caliburn.Core;
using Caliburn.Core.InversionOfControl;
using CommonServiceLocator;

namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>
    /// What CaliburnApplication does at start-up, in a plain class (runs without WPF): create the
    /// container, find the components of the selected assemblies and of Caliburn's own, configure
    /// the container with them (once), then start the root model.
    /// </summary>
    public class ApplicationStartup : IConfigurationHook
    {
        private readonly Func<IServiceLocator> createContainer;
        private readonly Func<Assembly[]> selectAssemblies;
        private readonly List<ComponentInfo> components = new List<ComponentInfo>();
        private Assembly[] assemblies = new Assembly[0];

        public ApplicationStartup(Func<IServiceLocator> createContainer, Func<Assembly[]> selectAssemblies)
        {
            if (createContainer == null) throw new ArgumentNullException("createContainer");
            if (selectAssemblies == null) throw new ArgumentNullException("selectAssemblies");
            this.createContainer = createContainer;
            this.selectAssemblies = selectAssemblies;
        }

        public IServiceLocator Container { get; private set; }

        /// <summary>The components given to the container.</summary>
        public IList<ComponentInfo> Components
        {
            get { return components.AsReadOnly(); }
        }

        /// <summary>Creates and configures the container on the first call; later calls return it.</summary>
        public IServiceLocator ConfigureContainer()
        {
            if (Container != null)
                return Container;

            var container = createContainer();
            if (container == null)
                throw new InvalidOperationException("CreateContainer returned no container.");
            var configurator = container as IConfigurator;
            if (configurator == null)
                throw new InvalidOperationException(string.Format("The container {0} does not implement IConfigurator.", container.GetType()));

            assemblies = (selectAssemblies() ?? new Assembly[0])
                .Concat(new[] { typeof(IContainer).Assembly, typeof(ApplicationStartup).Assembly })
                .Where(a => a != null)
                .Distinct()
                .ToArray();
            components.AddRange(new ComponentDiscovery().Discover(assemblies, this));

            Container = container;
            configurator.ConfigureWith(components.ToList());
            return container;
        }

        /// <summary>The view type of the model, searched in the selected assemblies.</summary>
        public Type LocateViewType(object model)
        {
            if (model == null) throw new ArgumentNullException("model");
            return new ViewLocator(assemblies).LocateViewType(model.GetType());
        }

        /// <summary>A root presenter is initialized and activated.</summary>
        public void StartRootModel(object rootModel)
        {
            var presenter = rootModel as IPresenter;
            if (presenter == null)
                return;
            presenter.Initialize();
            presenter.Activate();
        }

        void IConfigurationHook.AddComponents(IEnumerable<ComponentInfo> added)
        {
            components.AddRange(added);
        }
    }
}
