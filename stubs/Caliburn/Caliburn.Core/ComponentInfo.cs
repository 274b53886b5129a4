// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System;

namespace Caliburn.Core
{
    /// <summary>How long a registered component lives.</summary>
    public enum ComponentLifetime
    {
        /// <summary>One instance for the container.</summary>
        Singleton,
        /// <summary>A new instance for each request.</summary>
        PerRequest,
        /// <summary>A new instance each time it is resolved, released by the container.</summary>
        Transient,
        /// <summary>Managed by the lifestyle type named in <see cref="ComponentInfo.CustomLifetimeType"/>.</summary>
        Custom
    }

    /// <summary>
    /// One component to register: the service it answers (null: the implementation alone, under
    /// its key), the implementation, an optional key and its lifetime.
    /// </summary>
    public class ComponentInfo
    {
        public Type Service { get; set; }

        public Type Implementation { get; set; }

        public string Key { get; set; }

        public ComponentLifetime Lifetime { get; set; }

        public Type CustomLifetimeType { get; set; }

        public override string ToString()
        {
            return string.Format("{0} -> {1} ({2}{3})", Service, Implementation, Lifetime, string.IsNullOrEmpty(Key) ? "" : ", " + Key);
        }
    }
}
