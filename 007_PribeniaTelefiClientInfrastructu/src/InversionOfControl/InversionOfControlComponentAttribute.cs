using System;

namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl
{
    /// <summary>
    /// Inherited is true, so subclasses of a marked class are registered too, using the base
    /// class's settings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class InversionOfControlComponentAttribute : Attribute
    {
        #region Champs

        private readonly Type[] CustomServiceTypesInternal;
        private readonly ComponentLifeCycle LifeCycleInternal;
        private readonly String NameInternal;
        private readonly ComponentServiceType ServiceTypeInternal;

        #endregion

        #region Constructeurs

        /// <summary>
        /// By default a component is a singleton registered under its own type only.
        /// </summary>
        public InversionOfControlComponentAttribute() : this(ComponentLifeCycle.Singleton)
        {
        }

        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle) : this(lifeCycle, ComponentServiceType.TypeOnly)
        {
        }

        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle, ComponentServiceType serviceType) : this(lifeCycle, serviceType, (Type[]) null, null)
        {
        }

        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle, ComponentServiceType serviceType, Type customServiceType) : this(lifeCycle, serviceType, customServiceType, null)
        {
        }

        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle, ComponentServiceType serviceType, Type[] customServiceTypes) : this(lifeCycle, serviceType, customServiceTypes, null)
        {
        }

        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle, ComponentServiceType serviceType, String name) : this(lifeCycle, serviceType, (Type[]) null, name)
        {
        }

        /// <summary>
        /// A single custom type is wrapped in a one-element array. A null type gives an array
        /// holding null.
        /// </summary>
        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle, ComponentServiceType serviceType, Type customServiceType, String name) : this(lifeCycle, serviceType, new[] {customServiceType}, name)
        {
        }

        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle, ComponentServiceType serviceType, Type[] customServiceTypes, String name)
        {
            LifeCycleInternal        = lifeCycle;
            ServiceTypeInternal      = serviceType;
            // This may stay null, and the installer then registers the type alone under
            // TypeAndCustomTypes.
            CustomServiceTypesInternal = customServiceTypes;
            // Null or empty keeps the container's default component name.
            NameInternal             = name;
        }

        #endregion

        #region Propriétés

        public Type[] CustomServiceTypes
        {
            get { return CustomServiceTypesInternal; }
        }

        public ComponentLifeCycle LifeCycle
        {
            get { return LifeCycleInternal; }
        }

        public String Name
        {
            get { return NameInternal; }
        }

        public ComponentServiceType ServiceType
        {
            get { return ServiceTypeInternal; }
        }

        #endregion
    }
}
