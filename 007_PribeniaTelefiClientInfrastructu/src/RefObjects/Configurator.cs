/*
 * Reads the RefObjects configuration section once and caches it, exposes its connection string,
 * invariant culture and refresh threading mode, and builds repositories derived from
 * RefObjectRepositoryBase. Every public getter goes through GetConfigSection and then a validating
 * overload that throws ConfigurationErrorsException when the section is absent.
 * ConfigureAndInitiliaze first checks that the configured connection string exists. It then
 * creates the repository by reflection, with a new RefObjectContainerRefresher placed before the
 * caller's arguments, and refreshes all its containers before returning it.
 */
namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    public static class Configurator
    {
        #region Variables

        /// <summary>
        /// Guards the first load of ConfigSection so that concurrent first callers read the section
        /// only once.
        /// </summary>
        private static readonly object lockObject = new object();

        /// <summary>
        /// Cached section; it stays null while the section is missing, so each later call queries
        /// ConfigurationManager again.
        /// </summary>
        private static RefObjectsConfigSection ConfigSection = null;

        #endregion

        #region Static Methods

        /// <summary>
        /// Fails fast by reading the connection string settings before constructing anything, so a
        /// missing section or connection string throws ConfigurationErrorsException and no
        /// repository is created.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Callers of this method have already passed it a valid value.")]
        public static T ConfigureAndInitiliaze<T>(params object[] refObjectRepositoryArgs)
            where T : RefObjectRepositoryBase
        {
            //Validate configuration
            var _ = GetConnectionStringSettingsFromConfigSection(GetConfigSection());

            //Build arguments
            var repositoryArgs = new List<object>();
            var refObjectContainerRefresher = new RefObjectContainerRefresher();
            // The refresher is always the first constructor argument, so T needs a constructor
            // whose first parameter accepts it; for example, calling with (a, b) passes
            // [refresher, a, b] to Activator.CreateInstance.
            repositoryArgs.Add(refObjectContainerRefresher);

            // A null or empty params array leads to a constructor call with the refresher alone.
            if (refObjectRepositoryArgs != null && refObjectRepositoryArgs.Length > 0)
            {
                repositoryArgs.AddRange(refObjectRepositoryArgs);
            }

            //Configure RefObjectContainers
            var refObjectRepository = (T)Activator.CreateInstance(typeof(T), repositoryArgs.ToArray());
            // Containers are filled before the repository is handed out, so callers receive it
            // already loaded.
            refObjectRepository.RefreshAllContainer();

            return refObjectRepository;
        }

        public static ConnectionStringSettings GetConnectionStringSettingsFromConfigSection()
        {
            return GetConnectionStringSettingsFromConfigSection(GetConfigSection());
        }

        public static ConnectionStringSettings GetConnectionStringSettingsFromConfigSection(RefObjectsConfigSection configSection)
        {
            //Validate configuration
            if (configSection == null)
            {
                throw new ConfigurationErrorsException("RefObjects configuration section is missing.");
            }

            var connectionStringName = configSection.ConnectionStringName;

            // An unknown name gives null here, which the next check turns into a
            // ConfigurationErrorsException naming it.
            var connectionStringSettings = ConfigurationManager.ConnectionStrings[connectionStringName];

            if (connectionStringSettings == null)
            {
                throw new ConfigurationErrorsException(string.Format("Connection string of name '{0}' is missing.", connectionStringName));
            }

            return connectionStringSettings;
        }

        public static CultureInfo GetInvariantCultureInfoFromConfigSection()
        {
            return GetInvariantCultureInfoFromConfigSection(GetConfigSection());
        }

        public static RefObjectsConfigSection.RefreshThreadingModes GetRefreshThreadingModeFromConfigSection()
        {
            return GetRefreshThreadingModeFromConfigSection(GetConfigSection());
        }

        #endregion

        #region Private Static Methods

        private static RefObjectsConfigSection GetConfigSection()
        {
            // Double-checked locking: the outer test skips the lock once the section is loaded,
            // and the inner test stops a thread that waited on the lock from loading it again.
            if (ConfigSection == null)
            {
                lock (lockObject)
                {
                    if (ConfigSection == null)
                    {
                        // The as cast makes a section of another type count as missing, leaving
                        // null.
                        ConfigSection = ConfigurationManager.GetSection(RefObjectsConfigSection.CONFIG_SECTION_NAME) as RefObjectsConfigSection;
                    }
                }
            }

            return ConfigSection;
        }

        private static CultureInfo GetInvariantCultureInfoFromConfigSection(RefObjectsConfigSection configSection)
        {
            //Validate configuration
            if (configSection == null)
            {
                throw new ConfigurationErrorsException("RefObjects configuration section is missing.");
            }

            return configSection.InvariantCultureInfo;
        }

        private static RefObjectsConfigSection.RefreshThreadingModes GetRefreshThreadingModeFromConfigSection(RefObjectsConfigSection configSection)
        {
            //Validate configuration
            if (configSection == null)
            {
                throw new ConfigurationErrorsException("RefObjects configuration section is missing.");
            }

            return configSection.RefreshThreadingMode;
        }

        #endregion
    }
}
