// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System;
using System.Collections.Generic;

namespace Caliburn.Core
{
    /// <summary>The configuration under way at start-up: a module adds its components to it.</summary>
    public interface IConfigurationHook
    {
        void AddComponents(IEnumerable<ComponentInfo> components);
    }

    /// <summary>
    /// A module found among the start-up assemblies. Discovery creates each concrete module with
    /// the configuration hook, before the container is configured, so the components it adds
    /// through <see cref="Hook"/> are registered with the others.
    /// </summary>
    public abstract class CaliburnModule
    {
        protected CaliburnModule(IConfigurationHook hook)
        {
            if (hook == null) throw new ArgumentNullException("hook");
            Hook = hook;
        }

        protected IConfigurationHook Hook { get; private set; }
    }
}
