using Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.Pooling;
using Common.Logging;
using WithCustomXml = Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithCustomXml;
using WithFileDb = Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithFileDb;
using System;
using System.IO;
using System.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.TypeOnly)]
    public sealed class LocalPersister : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly string localConfigDbName;
        private static readonly string portefeuilleRecentDbName;

        private readonly FileInfo IsolatedDbFullFilePath;

        private readonly LocalPersisterImpl LocalPersisterImpl;

        public static readonly LocalPersister ApplicationWise;

        public static readonly LocalPersister PortefeuilleRecent;

        /// <summary>
        /// Both shared instances are built once per process, each on its own file, and they never
        /// upgrade the format on construction.
        /// </summary>
        static LocalPersister()
        {
            localConfigDbName = @"LocalConfiguration.db";
            portefeuilleRecentDbName = @"PortefeuilleRecent.db";

            ApplicationWise = BuildApplicationWiseLocalPersister(localConfigDbName);
            PortefeuilleRecent = BuildApplicationWiseLocalPersister(portefeuilleRecentDbName);
        }

        /// <summary>
        /// The file path is resolved once here and then fixed for the life of the instance, even if
        /// the deployment state later changes.
        /// </summary>
        public LocalPersister(IApplicationDateTime applicationDateTime, IsolatedStorageDb isolatedStorageDb,
                              bool upgradeToLatestFormat = true)
        {
            if (applicationDateTime == null) throw new ArgumentNullException("applicationDateTime");
            if (isolatedStorageDb == null) throw new ArgumentNullException("isolatedStorageDb");

            IsolatedDbFullFilePath = isolatedStorageDb.GetFullFilePath();

            // A file that neither format can read is deleted at this point, so building an
            // instance can destroy existing data.
            LocalPersisterImpl = Create(applicationDateTime, IsolatedDbFullFilePath, upgradeToLatestFormat);
        }

        internal enum LocalPersisterTypes
        {
            CustomXml = 1,
            FileDB = 2
        }

        /// <summary>
        /// Uses the local computer clock and the deployment-aware folder, and passes
        /// upgradeToLatestFormat as false so the existing file format is kept.
        /// </summary>
        private static LocalPersister BuildApplicationWiseLocalPersister(string localDbFileName)
        {
            var applicationDateTime = new LocalComputerApplicationDateTime();
            var isolatedDb = new IsolatedStorageDb(false, localDbFileName);

            return new LocalPersister(applicationDateTime, isolatedDb, false);
        }

        private static LocalPersisterImpl Create(IApplicationDateTime applicationDateTime, FileInfo fullFilePath,
                                                 bool upgradeToLatestFormat)
        {
            // Both engines share one pool sized at 50L * 1024 * 1024 = 52,428,800 bytes with 2 as
            // its second argument; the long literal keeps the product out of int arithmetic.
            var bufferPool = new BufferPool(50L * 1024 * 1024, 2);

            LocalPersisterImpl localPersister = null;

            bool shouldUpgrade = false;
            // The XML check runs first, so a file both engines accept is opened as XML and becomes
            // a candidate for upgrade.
            if (WithCustomXml.LocalPersisterXml.IsLocalFileUnderstood(fullFilePath))
            {
                shouldUpgrade = upgradeToLatestFormat;
                localPersister = new WithCustomXml.LocalPersisterXml(applicationDateTime, fullFilePath, bufferPool,
                                                                     WithCustomXml.LocalPersisterXml.
                                                                         SerializationMode.NetDataContract,
                                                                     WithCustomXml.LocalPersisterXml.PersisterMode.XML);
            }
            else if (WithFileDb.LocalPersisterFileDb.IsLocalFileUnderstood(fullFilePath))
            {
                localPersister = new WithFileDb.LocalPersisterFileDb(applicationDateTime, fullFilePath, bufferPool);
            }

            // A missing file also ends up here, since neither engine recognised it; the delete
            // below only runs when something exists on disk.
            if (localPersister == null) // le fichier est illisible par les moteurs de persistance connus, on repart sur un fichier neuf
            {
                //On le supprime il n'est pas exploitable par aucun moteurs de persistence
                if (fullFilePath.Exists)
                {
                    fullFilePath.Delete();
                }

                // New files take the FileDB format only when the setting allows migration,
                // otherwise the XML format.
                if (LocalPersisterSettings.Default.AllowMigrationToFileDBFormat)
                {
                    localPersister = new WithFileDb.LocalPersisterFileDb(applicationDateTime, fullFilePath, bufferPool);
                }
                else
                {
                    localPersister = new WithCustomXml.LocalPersisterXml(applicationDateTime, fullFilePath, bufferPool,
                                                                         WithCustomXml.LocalPersisterXml.
                                                                             SerializationMode.NetDataContract,
                                                                         WithCustomXml.LocalPersisterXml.
                                                                             PersisterMode.XML);
                }

                // A file created just now is already in the chosen format, so no conversion
                // follows.
                shouldUpgrade = false; //pas besoin de migrer vers le même format
            }

            // An upgrade needs both the caller's request and the migration setting; the FileDB
            // instance is built from the XML one, taking its clock, path and pool.
            if (shouldUpgrade && LocalPersisterSettings.Default.AllowMigrationToFileDBFormat)
            {
                localPersister = new WithFileDb.LocalPersisterFileDb(localPersister);
            }

            return localPersister;
        }

        #region iDisposable

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposing more than once has no effect; only the inner persister is released.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (LocalPersisterImpl != null) LocalPersisterImpl.Dispose();
                }

                _disposed = true;
            }
        }

        private bool _disposed;

        #endregion

        /// <summary>
        /// Clear local data
        /// </summary>
        public void Clear()
        {
            LocalPersisterImpl.Clear();
        }

        public FileInfo GetFullFilePath()
        {
            return IsolatedDbFullFilePath;
        }

        /// <summary>
        /// Stocke des données en local mais le mode non connecté est actif. Ie. Les données seront anéanties à intervalles réguliers si elles ont dépassé la durée de vie
        /// <para/>Utiliser PersisterLocalement(AddOrUpdate) pour stocker des données en local sans limite de mises à jour côté serveur
        /// </summary>
        /// <typeparam name="T">Type des données à persister</typeparam>
        /// <param name="storeKey">Clé de stockage</param>
        /// <param name="data">Données à stocker</param>
        public void PersistLocally<T>(string storeKey, T data)
        {
            // Stores the entry without a reference date; expiry of data kept for offline use is
            // handled by the implementation.
            LocalPersisterImpl.PersistLocally(storeKey, data);
        }

        /// <summary>
        /// Stocke des données en local mais le mode non connecté est actif. Ie. Les données seront anéanties à intervalles réguliers si elles ont dépassé la durée de vie
        /// <para/>Utiliser PersisterLocalement(AddOrUpdate) pour stocker des données en local sans limite de mises à jour côté serveur
        /// </summary>
        /// <typeparam name="T">Type des données à persister</typeparam>
        /// <param name="storeKey">Clé de stockage</param>
        /// <param name="referenceDateTime">Date de reference à apposer sur les datas</param>
        /// <param name="data">Données à stocker</param>
        public void PersistLocally<T>(string storeKey, DateTime referenceDateTime, T data)
        {
            LocalPersisterImpl.PersistLocally(storeKey, referenceDateTime, data);
        }

        /// <summary>
        /// Récupère des données stockées en local
        /// </summary>
        /// <typeparam name="T">Type des données à récupérer</typeparam>
        /// <param name="storeKey">Clé de stockage</param>
        /// <returns>Données stockées en local</returns>
        public T RetrieveLocally<T>(string storeKey)
        {
            return LocalPersisterImpl.RetrieveLocally<T>(storeKey);
        }

        /// <summary>
        /// Récupère des données stockées en local
        /// </summary>
        /// <typeparam name="T">Type des données à récupérer</typeparam>
        /// <param name="storeKey">Clé de stockage</param>
        /// <param name="referenceDateTime">Date de référence des données</param>
        /// <returns>Données stockées en local</returns>
        public T RetrieveLocally<T>(string storeKey, DateTime referenceDateTime)
        {
            return LocalPersisterImpl.RetrieveLocally<T>(storeKey, referenceDateTime);
        }

        /// <summary>
        /// Essaye de récupérer des données stockées en local
        /// </summary>
        /// <typeparam name="T">Type des données à récupérer</typeparam>
        /// <param name="storeKey">Clé de stockage</param>
        /// <param name="localData">Données sotckées en local</param>
        /// <returns>Vrai si les données sont présentes, faux sinon</returns>
        public bool TryRetrieveLocally<T>(string storeKey, out T localData)
        {
            return LocalPersisterImpl.TryRetrieveLocally(storeKey, out localData);
        }

        /// <summary>
        /// Essaye de récupérer des données stockées en local
        /// </summary>
        /// <typeparam name="T">Type des données à récupérer</typeparam>
        /// <param name="storeKey">Clé de stockage</param>
        /// <param name="referenceDateTime">Date de référence des données</param>
        /// <param name="localData">Données sotckées en local</param>
        /// <returns>Vrai si les données sont présentes, faux sinon</returns>
        public bool TryRetrieveLocally<T>(string storeKey, DateTime referenceDateTime, out T localData)
        {
            return LocalPersisterImpl.TryRetrieveLocally(storeKey, referenceDateTime, out localData);
        }

        /// <summary>
        /// Essaye de récupérer des données stockées en local
        /// </summary>
        /// <typeparam name="T">Type des données à récupérer</typeparam>
        /// <param name="storeKey">Clé de stockage</param>
        /// <param name="localData">Données sotckées en local</param>
        /// <param name="lastUpdateDateTime">indique quand les données en mémoire ont été dénormalisées</param>
        /// <returns>Vrai si les données sont présentes, faux sinon</returns>
        public bool TryRetrieveLocallyWithExpiration<T>(string storeKey, out T localData, out DateTime lastUpdateDateTime)
        {
            // lastUpdateDateTime comes from the implementation and lets callers judge how old the
            // data is.
            return LocalPersisterImpl.TryRetrieveLocallyWithExpiration(storeKey, out localData,
                                                                       out lastUpdateDateTime);
        }
    }
}
