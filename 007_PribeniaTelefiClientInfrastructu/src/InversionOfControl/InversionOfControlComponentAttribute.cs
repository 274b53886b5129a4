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

        private Type[] CustomServiceTypesInternal;
        private ComponentLifeCycle LifeCycleInternal;
        private readonly String NameInternal;
        private ComponentServiceType ServiceTypeInternal;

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

        public InversionOfControlComponentAttribute(ComponentLifeCycle componentLifeCycle, ComponentServiceType componentServiceType, Type customServiceType) : this(componentLifeCycle, componentServiceType, customServiceType, null)
        {
        }

        /// <summary>
        /// A singleton registered under the given type (the first one given, whatever its name) and its own type.
        /// </summary>
        public InversionOfControlComponentAttribute(Type serviceType = null, Type serviceTypeReturned = null, Type type = null, Type service = null, Type service1 = null, Type forService = null)
            : this(ComponentLifeCycle.Singleton, ComponentServiceType.Default, serviceType ?? serviceTypeReturned ?? type ?? service ?? service1 ?? forService, null)
        {
        }

        public InversionOfControlComponentAttribute(ComponentLifeCycle life, Type wantedService = null)
            : this(life, ComponentServiceType.Default, wantedService, null)
        {
        }

        /// <summary>
        /// A singleton with the given service type (the first one given, whatever its name; Default when none)
        /// and the given service.
        /// </summary>
        public InversionOfControlComponentAttribute(ComponentServiceType componentServiceType = 0, Type serviceInterface = null, ComponentServiceType serviceType = 0, Type implementedInterfaces = null, ComponentServiceType service = 0)
            : this(ComponentLifeCycle.Singleton,
                   componentServiceType != 0 ? componentServiceType : serviceType != 0 ? serviceType : service != 0 ? service : ComponentServiceType.Default,
                   serviceInterface ?? implementedInterfaces, null)
        {
        }

        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle, ComponentServiceType serviceType, Type[] customServiceTypes) : this(lifeCycle, serviceType, customServiceTypes, null)
        {
        }

        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle, ComponentServiceType serviceType, String name) : this(lifeCycle, serviceType, (Type[]) null, name)
        {
        }

        /// <summary>
        /// A single custom type is wrapped in a one-element array. A null type gives no custom
        /// type (the constructors with an optional type pass null when none is given).
        /// </summary>
        public InversionOfControlComponentAttribute(ComponentLifeCycle lifeCycle, ComponentServiceType serviceType, Type customServiceType, String name) : this(lifeCycle, serviceType, customServiceType == null ? null : new[] {customServiceType}, name)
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
            set { LifeCycleInternal = value; }
        }

        public String Name
        {
            get { return NameInternal; }
        }

        public ComponentServiceType ServiceType
        {
            get { return ServiceTypeInternal; }
            set { ServiceTypeInternal = value; }
        }

        // Named arguments the components use for the service type.
        public ComponentServiceType ComponentServiceType
        {
            get { return ServiceType; }
            set { ServiceType = value; }
        }

        public ComponentServiceType ComponentService
        {
            get { return ServiceType; }
            set { ServiceType = value; }
        }

        // Named arguments the components use for the type to register the component under.
        public Type Service
        {
            get { return GetCustomServiceType(); }
            set { SetCustomServiceType(value); }
        }

        public Type ServiceTypes
        {
            get { return GetCustomServiceType(); }
            set { SetCustomServiceType(value); }
        }

        public Type ContractType
        {
            get { return GetCustomServiceType(); }
            set { SetCustomServiceType(value); }
        }

        public Type Implements
        {
            get { return GetCustomServiceType(); }
            set { SetCustomServiceType(value); }
        }

        public Type ComponentType
        {
            get { return GetCustomServiceType(); }
            set { SetCustomServiceType(value); }
        }

        /// <summary>
        /// Takes either a service type (<see cref="InversionOfControl.ComponentServiceType"/>) or the type to register
        /// the component under (<see cref="System.Type"/>); both forms are used.
        /// </summary>
        public Object Type
        {
            get { return (Object)GetCustomServiceType() ?? ServiceType; }
            set
            {
                if (value is ComponentServiceType) ServiceType = (ComponentServiceType)value;
                else SetCustomServiceType((Type)value);
            }
        }

        #endregion

        #region Méthodes

        private Type GetCustomServiceType()
        {
            return CustomServiceTypesInternal == null || CustomServiceTypesInternal.Length == 0 ? null : CustomServiceTypesInternal[0];
        }

        /// <summary>
        /// A type named this way is a service of the component: under TypeOnly, which ignores named types, the
        /// service type becomes Default, which registers them.
        /// </summary>
        private void SetCustomServiceType(Type value)
        {
            CustomServiceTypesInternal = value == null ? null : new[] { value };
            if (value != null && ServiceTypeInternal == ComponentServiceType.TypeOnly)
            {
                ServiceTypeInternal = ComponentServiceType.Default;
            }
        }

        #endregion
    }
}
