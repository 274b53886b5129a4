// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System;

namespace Caliburn.Core.InversionOfControl
{
    /// <summary>
    /// Marks a class that component discovery registers: under <see cref="Service"/> (or as
    /// itself when none is given), with the lifetime and optional key given here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class ComponentRegistrationAttribute : Attribute
    {
        public ComponentRegistrationAttribute(ComponentLifetime lifetime)
        {
            Lifetime = lifetime;
        }

        public ComponentLifetime Lifetime { get; private set; }

        public Type Service { get; set; }

        public string Key { get; set; }

        public Type CustomLifetimeType { get; set; }

        internal ComponentInfo ToComponentInfo(Type implementation)
        {
            return new ComponentInfo
            {
                Service = Service ?? implementation,
                Implementation = implementation,
                Key = Key,
                Lifetime = Lifetime,
                CustomLifetimeType = CustomLifetimeType
            };
        }
    }
}
