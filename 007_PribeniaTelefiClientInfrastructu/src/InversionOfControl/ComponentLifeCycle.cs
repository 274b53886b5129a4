namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl
{
    /// <summary>
    /// Enumère les différents cycles de vie possibles d'un composant.
    /// </summary>
    public enum ComponentLifeCycle
    {
        /// <summary>
        /// Le composant est réévalué à chaque fois qu'on en réclame une évaluation.
        /// </summary>
        Transient,

        /// <summary>
        /// Le composant partagé globalement dans l'application.
        /// </summary>
        Singleton,

        /// <summary>
        /// Le composant est partagé dans la requête en cours.
        /// </summary>
        PerWebRequest,

        /// <summary>
        /// Reserved intern use.
        /// </summary>
        Pooled,

        /// <summary>
        /// La durée de vie du composant est dépendant du "thread" courrant.
        /// </summary>
        Thread,

        /// <summary>
        /// La durée de vie du composant est associé à la session web en cours.
        /// </summary>
        PerWebSession,

        /// <summary>
        /// La durée de vie du composant est associée à l'opération WCF en cours.
        /// </summary>
        PerWcfOperation,

        /// <summary>
        /// La durée de vie du composant est associé à session de communication avec le fournisseur de service WCF courrant.
        /// </summary>
        PerWcfSession,

        // Autres noms employés par les composants de l'application. Le conteneur de l'application (TelefiContainerAdapter)
        // ne connaît que deux durées de vie : une instance partagée (Singleton) ou une instance par résolution (Transient).
        // Chaque nom prend celle qu'il désigne ; l'application n'ayant qu'une portée, les portées et sessions sont partagées.
        // Default et Ever, que portent les lignes de décision et d'enquête (une instance par ligne demandée au localisateur),
        // prennent une instance par résolution, comme toute valeur que le ComponentsInstaller ne connaît pas.

        SingleInstance = Singleton,
        Instance = Singleton,
        Permanent = Singleton,
        Global = Singleton,
        ModuleSingleton = Singleton,
        UniqueInstance = Singleton,
        SINGLETON = Singleton,
        Shared = Singleton,
        Allways = Singleton,
        Session = Singleton,
        Hierarchy = Singleton,
        LifeTimeScope = Singleton,
        LifeTimeScoped = Singleton,
        Scope = Singleton,
        DefaultLifeCycle = Singleton,
        NotSpecified = Singleton,
        Normal = Singleton,
        NotContextual = Singleton,
        BestForInteraction = Singleton,

        Default = Transient,
        Ever = Transient,
        PerRequest = Transient,
        PerDependency = Transient,
        InstancePerDependency = Transient,
        Dependent = Transient,
        TRANSIENT = Transient,
        OneInstancePerUsage = Transient,
        PerResolve = Transient,
        PerInterface = Transient,
        PerOperation = Transient,
        RequestScoped = Transient,
        RequestOrCall = Transient,
        Request = Transient,
        Prototype = Transient,
        PerInstance = Transient,
        Multiple = Transient,
        InstancePerRequest = Transient,
        InstancePerDescendantRequest = Transient,
        EachTime = Transient,
        DependencyScoped = Transient,
        Creation = Transient,
        ContextDependent = Transient
    }
}
