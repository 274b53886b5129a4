namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl
{
    /// <summary>
    /// Enumére les différentes types de service disponibles pour un composant.
    /// </summary>
    public enum ComponentServiceType
    {
        /// <summary>
        /// Utiliser pour un composant possédant que sa propre interface.
        /// </summary>
        TypeOnly = 1,

        /// <summary>
        /// Utiliser pour un composant possédant deux interfaces, sa propre interface et l'interface supérieur.
        /// </summary>
        TypeAndFirstInterface = 2,

        /// <summary>
        /// Utiliser pour un composant possédant deux interfaces, sa propre interface et l'interface inférieure.
        /// </summary>
        TypeAndLastInterface = 3,

        /// <summary>
        /// Utiliser pour un composant possédant plusieurs interfaces, sa propre interface et toutes les interfaces retournées (recherché dans tous les assemblys).
        /// </summary>
        TypeAndCustomTypes = 4,

        /// <summary>
        /// Règle du conteneur de l'application (TelefiContainerAdapter) : le composant est enregistré sous les types
        /// que l'attribut désigne et sous son propre type ; sans type désigné, sous son propre type et, s'il est concret,
        /// sous la dernière interface qu'il implémente quand elle appartient à un espace de noms Pribenia.Telefi.
        /// </summary>
        Default = 5,

        // Autres noms employés par les composants de l'application : tous suivent la règle Default.
        AbstractService = Default,
        All = Default,
        AllExposePublic = Default,
        AllImplementedInterfaces = Default,
        AllInterfaces = Default,
        AllPublicContracts = Default,
        AsInterfaceOfType = Default,
        AsInterfaces = Default,
        AsPublic = Default,
        AsSpecified = Default,
        Assign = Default,
        AssociedService = Default,
        AutoByInterfaces = Default,
        AvailableFromInterfacesAndClass = Default,
        BaseType = Default,
        Both = Default,
        BusinessObject = Default,
        ByInterface = Default,
        Cached = Default,
        Checker = Default,
        Closed = Default,
        CompanyRuleMetier = Default,
        Component = Default,
        ComponentImplementsItsServices = Default,
        Concrete = Default,
        ConcreteTypeOnly = Default,
        CustomerShared = Default,
        Customized = Default,
        DefaultService = Default,
        Dependency = Default,
        DirectInterfaceService = Default,
        Exclusif = Default,
        Explicit = Default,
        ExplicitlyDefinedTypes = Default,
        ExportedServicesFromAssembly = Default,
        ExternalProvided = Default,
        FirstImplementedInterface = Default,
        FirstInterface = Default,
        ForceSelf = Default,
        FromMethod = Default,
        FromName = Default,
        Hosts = Default,
        INTERFACE = Default,
        ITelefiGeneralRescueProvider = Default,
        Implement = Default,
        ImplementInterfaces = Default,
        Implementation = Default,
        ImplementationOnly = Default,
        ImplementedInterfaces = Default,
        Implements = Default,
        InjectComponentFromLifeCycle = Default,
        Injected = Default,
        Injection = Default,
        Instance = Default,
        Interface = Default,
        InterfaceAndSingleType = Default,
        InterfaceDirect = Default,
        Interfaces = Default,
        InversionOfControlDeclaredTypes = Default,
        IsExtensionOf = Default,
        IsImplementationOf = Default,
        KeepOnlyOnePublicContract = Default,
        LoadedAnyServicesTask = Default,
        Local = Default,
        LocalOnlyService = Default,
        LocalService = Default,
        LocateAllTypesFromComponent = Default,
        Loose = Default,
        ManagedService = Default,
        ManagedSingleton = Default,
        Multi = Default,
        MultiTypes = Default,
        NamedServices = Default,
        NonSingleton = Default,
        None = Default,
        ObjectService = Default,
        PerInstance = Default,
        PerSession = Default,
        PresentationLogic = Default,
        Provider = Default,
        Pubic = Default,
        PublicInterface = Default,
        PublicService = Default,
        PublicWithInterface = Default,
        Publish = Default,
        RefObjectContainer = Default,
        RefObjectDataLoader = Default,
        Registered = Default,
        RemoteService = Default,
        Repository = Default,
        RootContext = Default,
        SPECIFIED = Default,
        ScopedInterface = Default,
        ScreenSpecific = Default,
        Self = Default,
        SelfAndImplementedInterface = Default,
        SelfFirstInterface = Default,
        SelfService = Default,
        Service = Default,
        ServiceAsSelf = Default,
        ServiceAsSpecificInterface = Default,
        ServiceLocationComponent = Default,
        ServiceLocator = Default,
        Services = Default,
        SessionScope = Default,
        ShortName = Default,
        SimpleService = Default,
        Single = Default,
        Singleton = Default,
        Specialist = Default,
        Specific = Default,
        SpecificInterface = Default,
        SpecificService = Default,
        SpecificType = Default,
        Specified = Default,
        SpecifiedTypes = Default,
        StateFull = Default,
        TelefiService = Default,
        Type = Default,
        UI = Default,
        ViewModel = Default,
        ViewModelProvider = Default,
        VisibilityChecker = Default,
        WCF = Default,
        Wizard = Default
    }
}
