/*
 * Works out where a local SQLite database file lives and builds an ADO helper that points at it.
 * The file name comes from the constructor, or else the application name plus ".db".
 * GetFullFilePath picks the ClickOnce data directory when NetworkDeployment reports a network
 * deployment, unless this instance was told to ignore that. Otherwise it uses a per-application
 * folder under the local application data folder, creating that folder if needed. GetHelper passes
 * the resolved path into SQLite connection settings.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Common.Logging;
using System;
using System.Configuration;
using System.Deployment.Application;
using Pribenia.Telefi.Client.Infrastructure.ClickOnce;
using System.IO;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess
{
    /// <summary>
    /// Classe permettant la gestion des données stockées localement
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.TypeOnly)]
    public class IsolatedStorageDb
    {
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string CustomFileName;
        private readonly bool IgnoreIfIsNetworkDeployed;

        /// <summary>
        /// Default instance: honours network deployment and uses the default file name.
        /// </summary>
        public IsolatedStorageDb()
            : this(false, null)
        {
        }

        public IsolatedStorageDb(bool ignoreIfIsNetworkDeployed, string customFileName)
        {
            IgnoreIfIsNetworkDeployed = ignoreIfIsNetworkDeployed;
            // Only null falls back to the default name; an empty string is kept as given.
            CustomFileName = customFileName ?? GetDefaultFileName();
        }

        public FileInfo GetFullFilePath()
        {
            // Example: a network-deployed app built with ignoreIfIsNetworkDeployed true still goes
            // to the local application data branch.
            if (!IgnoreIfIsNetworkDeployed && NetworkDeployment.IsNetworkDeployed)
            {
                return GetFullFilePathForClickOnce();
            }
            else
            {
                return GetFullFilePathWithoutClickOnce();
            }
        }

        public ADOHelper GetHelper()
        {
            FileInfo fullFilePath = GetFullFilePath();
            // The lambda form means the message is only formatted when debug logging is enabled.
            Logger.Debug(m => m("Le fichier de base de données local se situera ici: '{0}'", fullFilePath.FullName));

            return new ADOHelper(GetConnectionStringSettings(fullFilePath));
        }

        private ConnectionStringSettings GetConnectionStringSettings(FileInfo fullFilePath)
        {
            // The path is inserted into the connection string exactly as resolved.
            ConnectionStringSettings css = new ConnectionStringSettings()
                                               {
                                                   ProviderName = "System.Data.SQLite",
                                                   ConnectionString = string.Format("Data Source={0};Pooling=true;New=True;BinaryGUID=No;", fullFilePath.FullName)
                                               };
            return css;
        }

        private string GetDefaultFileName()
        {
            // For an application named Foo this gives "Foo.db".
            return AppDomain.CurrentDomain.GetApplicationName() + ".db";
        }

        private FileInfo GetFileInfo(string fullFilePath)
        {
            Logger.Trace(m => m("Tentative de création du FileInfo du fichier de base de données local: '{0}'", fullFilePath));

            try
            {
                return new FileInfo(fullFilePath);
            }
            catch (Exception e)
            {
                Logger.Error(m => m("Une erreur est survenue lors de la construction du chemin pour le stockage local '{0}'", fullFilePath), e);
                // The bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        private FileInfo GetFullFilePathForClickOnce()
        {
            // CurrentDeployment throws when the app is not network deployed, so GetFullFilePath
            // checks for a network deployment before calling this. No folder is created on this
            // branch.
            string applicationAllUserDataFolderPath = ApplicationDeployment.CurrentDeployment.DataDirectory;

            string fullFilePath = Path.Combine(applicationAllUserDataFolderPath, CustomFileName);
            return GetFileInfo(fullFilePath);
        }

        private FileInfo GetFullFilePathWithoutClickOnce()
        {
            string localApplicationString = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string applicationName = AppDomain.CurrentDomain.GetApplicationName();
            string applicationFolder = Path.Combine(localApplicationString, applicationName); //%localappdata%\<application>\

            // Example: with application Foo and the default name, the result is
            // %localappdata%\Foo\Foo.db.
            string fullFilePath = Path.Combine(applicationFolder, CustomFileName);

            // FileInfo does not create directories, so the folder must exist before the database
            // file is opened there.
            if (!Directory.Exists(applicationFolder))
            {
                Directory.CreateDirectory(applicationFolder);
            }

            return GetFileInfo(fullFilePath);
        }
    }
}
