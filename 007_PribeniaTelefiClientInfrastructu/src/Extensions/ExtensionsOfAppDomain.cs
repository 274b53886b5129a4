/*
 * Extension methods on AppDomain that find the running application's name and version and list the
 * assemblies in its base directory. Name and version each fall back step by step: the name from
 * the entry assembly's manifest module to the executable named on the command line, and the
 * version from a network-deployment version to the entry assembly's version to 0.0.0.0. Both
 * directory scans take their folder from GetBaseDirectory and their files from the private
 * GetFiles. One scan loads each file as an assembly. The other only reads assembly names, and it
 * can drop files through predicates such as those GetDefaultAssembliesNamesToExclude builds.
 */
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using Pribenia.Telefi.Client.Infrastructure.ClickOnce;
using System.IO;
using System.Reflection;
using Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extensions on <see cref="System.AppDomain"/> type.
    /// </summary>
    public static class ExtensionsOfAppDomain
    {
        /// <summary>
        /// In a static field initializer GetCurrentMethod is the type initializer, so DeclaringType
        /// is ExtensionsOfAppDomain and the logger is named after this class.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Retrieves the application name.
        /// </summary>
        /// <param name="domain"> AppDomain where we search application name.</param>
        /// <returns>The application name.</returns>
        public static string GetApplicationName(this AppDomain domain)
        {
            // Element 0 of the command-line arguments is the program as it was started, often a
            // full path; it is the fallback name that every early return below gives back.
            var executableName = Environment.GetCommandLineArgs()[0];
            
            // Keeps the file name without its extension, e.g. a path ending in Client.exe gives
            // Client. Any exception while building the FileInfo is swallowed, and the raw argument
            // stays the fallback.
            try
            {
                executableName = Path.GetFileNameWithoutExtension(new FileInfo(executableName).Name);
            }
            catch
            {
            }
            
            // Each link of domain.DomainManager.EntryAssembly.ManifestModule.Name is checked in
            // turn. The first null, or an empty name, logs at trace level and returns the
            // executable name.
            if (domain == null)
            {
                Logger.Trace("Ne peut découvrir le nom de l'application via le DomainManager: domain est null");
                return executableName;
            }

            if (domain.DomainManager == null)
            {
                Logger.Trace("Ne peut découvrir le nom de l'application via le DomainManager: domain.DomainManager est null");
                return executableName;
            }
            
            if (domain.DomainManager.EntryAssembly == null)
            {
                Logger.Trace("Ne peut découvrir le nom de l'application via DomainManager.EntryAssembly: domain.DomainManager.EntryAssembly est null");
                return executableName;
            }

            if (domain.DomainManager.EntryAssembly.ManifestModule == null)
            {
                Logger.Trace("Ne peut découvrir le nom de l'application via DomainManager.EntryAssembly.ManifestModule: domain.DomainManager.EntryAssembly.ManifestModule est null");
                return executableName;
            }

            if (string.IsNullOrEmpty(domain.DomainManager.EntryAssembly.ManifestModule.Name))
            {
                Logger.Trace("Ne peut découvrir le nom de l'application via DomainManager.EntryAssembly.ManifestModule: domain.DomainManager.EntryAssembly.ManifestModule.Name est null");
                return executableName;
            }

            // Module.Name is the manifest module's file name, extension included.
            return domain.DomainManager.EntryAssembly.ManifestModule.Name;
        }

        /// <summary>
        /// Retrieves the application version.
        /// </summary>
        /// <param name="domain">The app domain to use in order to determine the application version.</param>
        /// <returns>The application version.</returns>
        public static Version GetApplicationVersion(this AppDomain domain)
        {
            // Returned when no source yields a version, so callers always receive a non-null
            // Version.
            var appVersion = new Version(0, 0, 0, 0); 
            Assembly entryAssembly = null;
            
            // A network-deployed build takes NetworkDeployment.UpdatedVersion first; only when
            // that is null does the lookup go on to the entry assembly.
            if (NetworkDeployment.IsNetworkDeployed)
            {
                var deployedVersion = NetworkDeployment.UpdatedVersion;
                if (deployedVersion != null)
                {
                    return deployedVersion;
                }
            }

            // The domain manager's entry assembly is preferred. A null domain, manager or entry
            // assembly falls back to Assembly.GetEntryAssembly, which can itself be null; that
            // case is handled next.
            if (domain != null && domain.DomainManager != null && domain.DomainManager.EntryAssembly != null)
            {
                entryAssembly = domain.DomainManager.EntryAssembly;
            }
            else
            {
                entryAssembly = Assembly.GetEntryAssembly();
            }

            if (entryAssembly == null)
            {
                Logger.Trace("Ne peut découvrir le numéro de version de l'application: entryAssembly est null");
                return appVersion;
            }

            // The version comes from the assembly name, i.e. its assembly version. Each null along
            // the way logs at trace level and returns 0.0.0.0.
            var assemblyName = entryAssembly.GetName();

            if (assemblyName == null)
            {
                Logger.Trace("Ne peut découvrir le numéro de version de l'application: entryAssembly.GetName() est null");
                return appVersion;
            }

            if (assemblyName.Version == null)
            {
                Logger.Trace("Ne peut découvrir le numéro de version de l'application: entryAssembly.GetName().Version est null");
                return appVersion;
            }

            return assemblyName.Version;
        }

        /// <summary>
        /// Gets the assemblies in executing directory.
        /// </summary>
        /// <param name="domain">The domain where this search applies.</param>
        /// <returns>An assemblies enumerator</returns>
        public static IEnumerable<Assembly> GetAssembliesInExecutingDirectory(this AppDomain domain)
        {
            // As an iterator, nothing here runs until the caller starts enumerating. At that point
            // a null domain fails inside GetBaseDirectory, and a missing directory gives an empty
            // sequence.
            var curDir = new DirectoryInfo(domain.GetBaseDirectory());

            if (!curDir.Exists)
                yield break;

            foreach (var dllInfo in GetFiles(curDir, "*.dll|*.exe", '|'))
            {
                // Each file is loaded into this domain. A file that is not a managed assembly
                // makes LoadFile throw, and it is logged and skipped. No exclusion filter applies
                // here.
                Assembly assembly = null;
                // C# forbids a yield inside a try that has a catch, so the load happens in the try
                // and the yield comes after it.
                try
                {
                    assembly = Assembly.LoadFile(dllInfo.FullName);
                }
                catch (Exception exp)
                {
                    // Common.Logging's callback form builds the message only when warnings are
                    // enabled; the exception is attached and the loop moves to the next file.
                    Logger.Warn(m => m("Une erreur est survenue lors du chargement de l'assembly pour le fichier '{0}'", dllInfo.FullName), exp);
                    continue;
                }
                yield return assembly;
            }
        }

        /// <summary>
        /// Gets the assemblies name in executing directory.
        /// </summary>
        /// <returns>An assemblies name enumerator</returns>
        public static IEnumerable<AssemblyName> GetAssembliesNamesInExecutingDirectory(this AppDomain domain, IEnumerable<Predicate<FileInfo>> assembliesNamesToExclude)
        {
            // The lazy start and the missing-directory rule match
            // GetAssembliesInExecutingDirectory, but here files are filtered before anything is
            // read from them.
            var curDir = new DirectoryInfo(domain.GetBaseDirectory());
            if (!curDir.Exists)
                yield break;

            foreach (var assemblyFileInfo in GetFiles(curDir, "*.dll|*.exe", '|'))
            {
                var exclude = false;

                // A null predicate list excludes nothing. Otherwise the first predicate that
                // returns true marks the file and stops the checks; with the defaults,
                // Castle.Core.dll is skipped because of its prefix.
                if (assembliesNamesToExclude != null)
                {
                    foreach (var predicate in assembliesNamesToExclude)
                    {
                        if (predicate(assemblyFileInfo))
                        {
                            exclude = true;
                            break;
                        }
                    }
                }

                if (exclude)
                    continue;

                AssemblyName assemblyName = null;
                try
                {
                    // GetAssemblyName reads the name from the file's manifest without loading the
                    // assembly into the domain. A file that is not a managed assembly throws, and
                    // it is logged and skipped.
                    assemblyName = AssemblyName.GetAssemblyName(assemblyFileInfo.FullName);
                }
                catch (Exception exp)
                {
                    Logger.Warn(m => m("Une erreur est survenue lors du chargement de l'assembly name pour le fichier '{0}'", assemblyFileInfo.FullName), exp);
                    continue;
                }
                
                yield return assemblyName;
            }
        }

        /// <summary>
        /// Returns RelativeSearchPath when it is set, otherwise BaseDirectory; both directory scans
        /// search this folder, and a null domain throws here.
        /// </summary>
        public static string GetBaseDirectory(this AppDomain domain)
        {
            if (string.IsNullOrEmpty(domain.RelativeSearchPath))
                return domain.BaseDirectory;

            return domain.RelativeSearchPath;
        }

        /// <summary>
        /// Builds a fresh lazy sequence of case-insensitive file-name tests. One matches names
        /// ending in vshost.exe; the others match name prefixes, so files such as System.Data.dll
        /// or log4net.dll are caught. The sequence fits the exclusion parameter of
        /// GetAssembliesNamesInExecutingDirectory.
        /// </summary>
        public static IEnumerable<Predicate<FileInfo>> GetDefaultAssembliesNamesToExclude(this AppDomain domain)
        {
            yield return f => f.Name.EndsWith("vshost.exe", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("Castle", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("Spring", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("FluentNHibernate", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("Iesi.Collections", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("log4net", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("Common.Logging", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("NHibernate", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("Antlr3.Runtime", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("Caliburn", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("Microsoft", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("System", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("vshost", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("AutoMapper", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("WPFToolkit", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("Edge", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("Telerik", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("CommandLine", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("PdfSharp", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("sqlite3.dll", StringComparison.InvariantCultureIgnoreCase);
            yield return f => f.Name.StartsWith("vshost32-clr2", StringComparison.InvariantCultureIgnoreCase);
        }

        private static IEnumerable<FileInfo> GetFiles(DirectoryInfo dir, string searchPatterns, params char[] separator)
        {
            // Splits the pattern list on the separators and drops empty pieces, so "*.dll|*.exe"
            // with '|' gives *.dll, then *.exe. Each pattern runs its own top-directory search and
            // its files are yielded in pattern order, so every .dll file comes before any .exe
            // file.
            var patterns = searchPatterns.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            foreach (var fileFilter in patterns)
            {
                FileInfo[] files = dir.GetFiles(fileFilter);
                if (files == null || files.Length == 0) continue;

                foreach (var file in files)
                {
                    yield return file;
                }
            }
        }
    }
}
