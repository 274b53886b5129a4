// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System.Collections.Generic;
using CommonServiceLocator;

namespace Caliburn.Core
{
    /// <summary>Receives the components found at start-up, once, and registers them.</summary>
    public interface IConfigurator
    {
        void ConfigureWith(IEnumerable<ComponentInfo> components);
    }

    /// <summary>A container: resolves through the service locator contract and takes its configuration.</summary>
    public interface IContainer : IServiceLocator, IConfigurator
    {
    }
}
