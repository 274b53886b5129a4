/*
 * Stores typed objects on the local disk under string keys by pairing two engines. A serialization
 * engine, chosen by SerializationMode, turns an object into a string, and a persister engine (XML
 * is the only mode) keeps entries made of a key, that string and a save date. A write serializes
 * first and then persists with a save time. A read fetches the entry, may reject it as older than
 * a date given by the caller, and then deserializes it. Failures are logged and returned as false
 * or default(T). An empty key on write and an unsupported mode in the constructor are thrown to
 * the caller.
 */
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Pooling;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithCustomXml
{
    /// <summary>
    /// Classe de gestion de la persistence en locale de données de type Xml
    /// </summary>
    public class LocalPersisterXml : LocalPersisterImpl
    {
        #region Private
        /// <summary>
        /// Logger named after the declaring type and shared by all instances; most outcomes,
        /// failures included, are reported here instead of being thrown.
        /// </summary>
        private static readonly global::Common.Logging.ILog Logger = global::Common.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Moteur de sérialisation
        /// </summary>
        private readonly IPersisterEngine PersisterEngine;

        /// <summary>
        /// Moteur de sérialisation
        /// </summary>
        private readonly ISerializationEngine SerializationEngine;
        #endregion
        #region Public
        #region Ctor
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="applicationDateTime">Service donnant les dates et heures en fonction du <see cref="TimeZoneInfo"/> courant</param>
        /// <param name="fullFilePath">Path complet du fichier utilisé pour le stockage local</param>
        /// <param name="bufferPool">Pool de buffer</param>
        /// <param name="serializationMode">Mode de sérialisation</param>
        public LocalPersisterXml(IApplicationDateTime applicationDateTime, FileInfo fullFilePath, BufferPool bufferPool, SerializationMode serializationMode = SerializationMode.NetDataContract, PersisterMode persisterMode = PersisterMode.XML)
            :base(applicationDateTime, fullFilePath, bufferPool)
        {
            // The engines are built after the base constructor; an unsupported mode throws here,
            // so a bad mode stops construction instead of failing on the first call.
            SerializationEngine = GetSerializationEngine(serializationMode);
            // Creating the XML persister engine reads the storage file at once (or creates it), so
            // the file is touched as soon as this object is constructed.
            PersisterEngine = GetPersisterEngine(persisterMode, applicationDateTime, fullFilePath);
        }
        #endregion
        #region Methods
        #region Static
        /// <summary>
        /// Retourne true si le système est en mesure de prendre en charge un fichier utilisé pour stocker des <see cref="DataToStore"/> en local 
        /// </summary>
        /// <param name="fileInfo">Path complet du fichier utilisé pour le stockage local</param>
        /// <returns>true si le système est en mesure de prendre en charge un fichier utilisé pour stocker des <see cref="DataToStore"/> en local</returns>
        public static bool IsLocalFileUnderstood(FileInfo fileInfo)
        {
            // A null or missing file counts as not understood, and nothing is opened.
            if (fileInfo == null || !fileInfo.Exists)
            {
                return false;
            }

            // The buffer is both the read size and the stream buffer size; positions the file does
            // not fill stay zero.
            byte[] headerBytes = new byte[16];
            using (FileStream fs = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.Read, headerBytes.Length))
            {
                // A single Read may return fewer than 16 bytes for a short file, leaving the
                // remaining positions zero.
                fs.Read(headerBytes, 0, headerBytes.Length);
            }

            // Only an exact byte-for-byte match of this fixed 16-byte header returns true, and
            // nothing after the 16th byte is checked. Every expected value is nonzero, so a file
            // shorter than 16 bytes, whose unread positions stay zero, always gives false.
            return (headerBytes[0] == 0xEF &&
                    headerBytes[1] == 0xBB &&
                    headerBytes[2] == 0xBF &&
                    headerBytes[3] == 0x3C &&
                    headerBytes[4] == 0x3F &&
                    headerBytes[5] == 0x78 &&
                    headerBytes[6] == 0x6D &&
                    headerBytes[7] == 0x6C &&
                    headerBytes[8] == 0x20 &&
                    headerBytes[9] == 0x76 &&
                    headerBytes[10] == 0x65 &&
                    headerBytes[11] == 0x72 &&
                    headerBytes[12] == 0x73 &&
                    headerBytes[13] == 0x69 &&
                    headerBytes[14] == 0x6F &&
                    headerBytes[15] == 0x6E);
        }

        /// <summary>
        /// Retourne le <see cref="IPersisterEngine"/>
        /// </summary>
        /// <param name="mode">Mode de persistence</param>
        /// <returns>Le <see cref="IPersisterEngine"/></returns>
        private static IPersisterEngine GetPersisterEngine(PersisterMode mode, IApplicationDateTime applicationDateTime, FileInfo fullFilePath)
        {
            // XML is the only mapped mode; any other value, such as an integer cast to the enum,
            // reaches the default branch and throws.
            switch (mode)
            {
                case PersisterMode.XML:
                    return new PersisterEngineXml(applicationDateTime, fullFilePath);
                default:
                    throw new Exception("Mode unsupported: " + mode);
            }
        }

        /// <summary>
        /// Retourne le <see cref="ISerializationEngine"/>
        /// </summary>
        /// <param name="mode">Mode de sérialisation</param>
        /// <returns>Le <see cref="ISerializationEngine"/></returns>
        private static ISerializationEngine GetSerializationEngine(SerializationMode mode)
        {
            // Binary and NetDataContract are the two mapped modes; any other value throws.
            switch (mode)
            {
                case SerializationMode.Binary:
                    return new SerializationEngineBinary();
                case SerializationMode.NetDataContract:
                    return new SerializationEngineNetDataContract();
                default:
                    throw new Exception("Mode unsupported: " + mode);
            }
        }
        #endregion
        #region Override de la classe 'LocalPersisterImpl'
        /// <see cref="LocalPersisterImpl.Clear"/>
        public override void Clear()
        {
            Logger.Info("Vide le stockage local");
            // With the XML engine this empties the in-memory entries and then rewrites the file.
            PersisterEngine.Clear();
        }

        /// <see cref="LocalPersisterImpl.EnumerateLocalData"/>
        public override IEnumerable<LocalDataForMigration> EnumerateLocalData()
        {
            // Lazy iterator: entries are pulled from the engine only while the caller enumerates.
            // The stored save date is not passed on, and ReferenceDateTime is always
            // DateTime.MinValue.
            foreach (var localData in PersisterEngine.EnumerateLocalData())
            {
                yield return new LocalDataForMigration()
                {
                    StoreKey = localData.StoreKey,
                    ReferenceDateTime = default(DateTime),
                    LocalDataSerialized = localData.SerializedData
                };
            }
        }

        /// <see cref="LocalPersisterImpl.PersistLocally"/>
        public override void PersistLocally<T>(string storeKey, T data)
        {
            // Stamps the entry with the current time from the application clock.
            var saveTime = ApplicationDateTime.Now;
            PersistLocally(storeKey, saveTime, data);
        }

        /// <see cref="LocalPersisterImpl.PersistLocally"/>
        public override void PersistLocally<T>(string storeKey, DateTime saveTime, T data)
        {
            // A null or empty key is the one argument error in this class that reaches the caller.
            if (string.IsNullOrEmpty(storeKey))
            {
                throw new ArgumentNullException("storeKey");
            }

            // Null data is skipped with only a trace, so any entry already stored under this key
            // is left as it was.
            if (data == null)
            {
                Logger.Trace(m => m("Ne peut persister en local une donnée null de type '{0}' sous la clé de stockage '{1}'", typeof(T).FullName, storeKey ?? "<null>"));
                return;
            }

            try
            {
                // Serialization runs before persisting, so if it throws, nothing is stored. File
                // write failures are caught inside PersisterEngineXml and do not reach the catch
                // below.
                var serializedData = SerializationEngine.Serialize(data);
                PersisterEngine.Persist(storeKey, serializedData, saveTime);
                Logger.Trace(m => m("Persistence en local réussie de la donnée de type '{0}' sous la clé de stockage '{1}'", typeof(T).FullName, storeKey ?? "<null>"));
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la persistence en locale de la donnée de type type '{0}' sous la clé de stockage '{1}'", typeof(T).FullName, storeKey ?? "<null>"), ex);
            }
        }

        /// <see cref="LocalPersisterImpl.RetrieveLocally"/>
        public override T RetrieveLocally<T>(string storeKey)
        {
            // default(DateTime) is DateTime.MinValue, which no stored date can precede, so the
            // freshness check in the called overload never rejects.
            DateTime date = default(DateTime);

            return RetrieveLocally<T>(storeKey, date);
        }

        /// <see cref="LocalPersisterImpl.RetrieveLocally"/>
        public override T RetrieveLocally<T>(string storeKey, DateTime saveDate)
        {
            // A miss, a stale entry and a failure all return default(T); a caller that must tell
            // them apart needs TryRetrieveLocally.
            T data;
            if (TryRetrieveLocally(storeKey, saveDate, out data))
            {
                return data;
            }

            return default(T);
        }

        /// <see cref="LocalPersisterImpl.TryRetrieveLocally"/>
        public override bool TryRetrieveLocally<T>(string storeKey, out T localData)
        {
            DateTime date = default(DateTime);

            return TryRetrieveLocally(storeKey, date, out localData);
        }

        /// <see cref="LocalPersisterImpl.TryRetrieveLocally"/>
        public override bool TryRetrieveLocally<T>(string storeKey, DateTime lastDataUpdate, out T localData)
        {
            localData = default(T);

            try
            {
                DateTime saveDateLocal;
                string serializedDatas;
                // A missing key is logged as a warning and gives false.
                if (!PersisterEngine.TryGetSerializedDatas(storeKey, out saveDateLocal, out serializedDatas))
                {
                    Logger.Warn(m => m("La donnée de type '{0}' sous la clé de stockage '{1}' ne semble pas exister en local", typeof(T).FullName, storeKey ?? "<null>"));
                    return false;
                }

                // Freshness check: with a stored date of 10:00:00 and a lastDataUpdate of
                // 10:00:05, the entry is rejected; equal dates are accepted. After a reload from
                // the file, stored dates hold whole seconds only.
                if (lastDataUpdate > saveDateLocal)
                {
                    Logger.Warn(m => m("La donnée local de type '{0}' sous la clé de stockage '{1}' ne semble pas à jour: Date locale='{2}' / Date distante='{3}'", typeof(T).FullName, storeKey ?? "<null>", saveDateLocal, lastDataUpdate));
                    return false;
                }

                // A deserialization exception is caught below, so the method returns false with
                // localData left at default(T).
                localData = SerializationEngine.Deserialize<T>(serializedDatas);
                Logger.Trace(m => m("Récupération en local réussie de la donnée de type '{0}' sous la clé de stockage '{1}'", typeof(T).FullName, storeKey ?? "<null>"));
                return true;
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération locale de la donnée de type type '{0}' sous la clé de stockage '{1}'", typeof(T).FullName, storeKey ?? "<null>"), ex);
                return false;
            }
        }

        /// <see cref="LocalPersisterImpl.TryRetrieveLocallyWithExpiration"/>
        public override bool TryRetrieveLocallyWithExpiration<T>(string storeKey, out T localData, out DateTime lastUpdateDateTime)
        {
            localData = default(T);
            try
            {
                string serializedDatas;
                // No freshness check here; the stored date goes back to the caller, who decides
                // whether the data has expired.
                if (!PersisterEngine.TryGetSerializedDatas(storeKey, out lastUpdateDateTime, out serializedDatas))
                {
                    Logger.Warn(m => m("La donnée de type '{0}' sous la clé de stockage '{1}' ne semble pas exister en local", typeof(T).FullName, storeKey ?? "<null>"));
                    return false;
                }
              
                localData = SerializationEngine.Deserialize<T>(serializedDatas);
                Logger.Trace(m => m("Récupération en local réussie de la donnée de type '{0}' sous la clé de stockage '{1}'", typeof(T).FullName, storeKey ?? "<null>"));
                return true;
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération locale de la donnée de type type '{0}' sous la clé de stockage '{1}'", typeof(T).FullName, storeKey ?? "<null>"), ex);
                // On failure the out date is set to DateTime.MinValue, so the caller never gets a
                // partly read value.
                lastUpdateDateTime = DateTime.MinValue;

                return false;
            }
        }
        #endregion
        #endregion
        #endregion

        #region PersisterMode
        /// <summary>
        /// Mode de stockage des données
        /// </summary>
        public enum PersisterMode
        {
            /// <summary>
            /// XML
            /// </summary>
            XML = 0x2
        }
        #endregion

        #region SerializationMode
        /// <summary>
        /// Mode de sérialisation utilisé
        /// </summary>
        public enum SerializationMode
        {
            /// <summary>
            /// Binary
            /// </summary>
            Binary = 0x1,
            /// <summary>
            /// NetDataContract
            /// </summary>
            NetDataContract = 0x2
        }
        #endregion

    }
}
