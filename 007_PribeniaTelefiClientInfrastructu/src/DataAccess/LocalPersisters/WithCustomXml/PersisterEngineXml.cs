/*
 * Keeps an in-memory LocalDatabase of entries and mirrors it to a single XML file. The file is
 * read only once, in the constructor, with up to three attempts. If it cannot be read, a new
 * database is created and written over the file. Persist and Clear change memory first and then
 * rewrite the whole file, while lookups and enumeration use memory only. The file has a
 * local-datas root holding local-data elements, each with store-key, save-date and serialized-data
 * children. Read and write errors are logged at trace level and not thrown.
 */
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithCustomXml
{
    /// <summary>
    /// Implémentation du <see cref="IPersisterEngine"/> en utilisant un fichier Xml
    /// </summary>
    internal class PersisterEngineXml : IPersisterEngine
    {
        #region Private
        /// <summary>
        /// Fourteen digits with no separators, to whole seconds. Fractional seconds are lost on
        /// write, so after a reload a stored date can be up to a second earlier than the one held
        /// in memory before.
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyyMMddHHmmss";
        private static readonly global::Common.Logging.ILog Logger = global::Common.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Service pour récupérer la date courante
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Base de données local
        /// </summary>
        private readonly LocalDatabase LocalDatabase;

        /// <summary>
        /// Fichier de stockage de la base de données locales
        /// </summary>
        private readonly FileInfo XMLFile;
        #endregion
        #region Public
        #region Ctor
        /// <summary>
        /// Constructeur
        /// </summary>
        /// /// <param name="applicationDateTime">Service donnant les dates et heures en fonction du <see cref="TimeZoneInfo"/> courant</param>
        /// <param name="xmlFile">Path complet du fichier XML de stockage de la base de données locale</param>
        public PersisterEngineXml(IApplicationDateTime applicationDateTime, FileInfo xmlFile)
        {
            // Both arguments are checked before any file access.
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            if (xmlFile == null)
            {
                throw new ArgumentNullException("xmlFile");
            }

            ApplicationDateTime = applicationDateTime;
            XMLFile = xmlFile;
            // If reading fails it returns null, and a new database is created and written to disk.
            // The file is never read again, so later changes made to it by others are not seen.
            LocalDatabase = LocalDatabaseManagementReadFromDisk() ?? GetNewLocalDatabase();
        }
        #endregion
        #region Methods
        #region Méthodes de l'interface implémenté 'IPersisterEngine'

        /// <see cref="IPersisterEngine.Clear"/>
        public void Clear()
        {
            // Memory is cleared first and then the file is rewritten, so the file reflects the
            // cleared state.
            LocalDatabase.Clear();
            LocalDatabaseManagementWriteToDisk(LocalDatabase);
        }

        /// <see cref="IPersisterEngine.EnumerateLocalData"/>
        public IEnumerable<LocalData> EnumerateLocalData()
        {
            // Served from memory with no disk access.
            return LocalDatabase.LocalData;
        }

        /// <see cref="IPersisterEngine.Persist"/>
        public void Persist(string storeKey, string serializedData, DateTime saveTime)
        {
            // Each Persist rewrites the entire file, so its cost grows with the number of stored
            // entries.
            LocalDatabase.Persist(storeKey, serializedData, saveTime);
            LocalDatabaseManagementWriteToDisk(LocalDatabase);
        }

        /// <see cref="IPersisterEngine.TryGetSerializedDatas"/>
        public bool TryGetSerializedDatas(string storeKey, out DateTime saveDateLocal, out string serializedDatas)
        {
            return LocalDatabase.TryGetSerializedDatas(storeKey, out saveDateLocal, out serializedDatas);
        }
        #endregion
        #region Méthodes utilitaire privé
        /// <summary>
        /// Retourne une nouvelle base de données locale
        /// </summary>
        /// <returns>Une nouvelle base de données locale</returns>
        private LocalDatabase GetNewLocalDatabase()
        {
            Logger.Trace("Création d'une nouvelle base de données local");
            var newBase = new LocalDatabase();
            // Written at once, so after construction the file exists in the layout the reader
            // below expects.
            LocalDatabaseManagementWriteToDisk(newBase);
            return newBase;
        }

        /// <summary>
        /// Retourne la <see cref=" LocalDatabase"/> écrit sur le disk (ou null en cas d'erreur lors de la lecture du fichier)
        /// </summary>
        /// <returns>La <see cref=" LocalDatabase"/> écrit sur le disk (ou null en cas d'erreur lors de la lecture du fichier)</returns>
        private LocalDatabase LocalDatabaseManagementReadFromDisk()
        {
            // Up to three attempts. Each exception, such as a missing file, a file locked by a
            // writer or malformed XML, uses one, with no pause between them. After the third, null
            // is returned.
            var tryToGetLocalDataCount = 3;
            while (tryToGetLocalDataCount > 0)
            {
                try
                {
                    using (var fileXmlReadStream = new FileStream(XMLFile.FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (var bufferedFileXmlStream = new BufferedStream(fileXmlReadStream, 20480))
                    {
                        var fileXmlReadStreamSettings = new XmlReaderSettings
                        {
                            IgnoreComments = true,
                            IgnoreWhitespace = true
                        };

                        using (var fileXmlReadStreamReader = XmlReader.Create(bufferedFileXmlStream, fileXmlReadStreamSettings))
                        {
                            var localBase = new LocalDatabase();
                            var localDatas = new List<LocalData>();

                            Logger.Trace("Tente de lire le fichier utilisé pour le stockage local");
                            // Skips the XML declaration and moves to the root element.
                            fileXmlReadStreamReader.MoveToContent();

                            // An empty root such as <local-datas/> gives a database whose
                            // LocalData is never assigned here.
                            if (fileXmlReadStreamReader.IsEmptyElement)
                            {
                                Logger.Trace("Lecture réussie du fichier utilisé pour le stockage local (le fichier était vide)");
                                return localBase;
                            }

                            // The current entry's values and the three flags live across loop
                            // iterations; an entry is added once all three flags are set.
                            var storeKey = string.Empty;
                            var saveDate = DateTime.MinValue;
                            var serializedData = string.Empty;
                            var storeKeyFilled = false;
                            var saveDatedFilled = false;
                            var serializedDatasFilled = false;

                            while (!fileXmlReadStreamReader.EOF)
                            {
                                if (fileXmlReadStreamReader.IsStartElement())
                                {
                                    switch (fileXmlReadStreamReader.Name)
                                    {
                                        case "local-datas":
                                            // Container elements are entered with
                                            // ReadStartElement, so the loop goes on at their first
                                            // child.
                                            fileXmlReadStreamReader.ReadStartElement();
                                            break;

                                        case "local-data":
                                            fileXmlReadStreamReader.ReadStartElement();
                                            // Values are reset at each new local-data, but the
                                            // flags are reset only after an entry is added.
                                            storeKey = string.Empty;
                                            saveDate = DateTime.MinValue;
                                            serializedData = string.Empty;
                                            break;

                                        case "store-key":
                                            // ReadElementContentAsString returns the text, CDATA
                                            // included, and moves past the end tag, so no extra
                                            // Read is needed.
                                            storeKey = fileXmlReadStreamReader.ReadElementContentAsString();
                                            storeKeyFilled = true;
                                            break;

                                        case "save-date":
                                            // If parsing fails, saveDate is DateTime.MinValue and
                                            // the entry is still kept; AssumeLocal marks parsed
                                            // dates as local time.
                                            DateTime.TryParseExact(fileXmlReadStreamReader.ReadElementContentAsString(), DATE_TIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out saveDate);
                                            saveDatedFilled = true;
                                            break;

                                        case "serialized-data":
                                            serializedData = fileXmlReadStreamReader.ReadElementContentAsString();
                                            serializedDatasFilled = true;
                                            break;

                                        default:
                                            // Unknown elements are stepped over one node at a time
                                            // so the loop keeps moving toward EOF.
                                            fileXmlReadStreamReader.Read();
                                            break;
                                    }
                                }
                                else
                                {
                                    // End tags, text and other non-start nodes are skipped by one
                                    // node.
                                    fileXmlReadStreamReader.Read();
                                }

                                // Checked after every node, so the order of the three children
                                // does not matter: the entry is added right after whichever of
                                // them is read last.
                                if (storeKeyFilled && saveDatedFilled && serializedDatasFilled)
                                {
                                    var localData = new LocalData { StoreKey = storeKey, SaveDate = saveDate, SerializedData = serializedData };
                                    localDatas.Add(localData);
                                    storeKeyFilled = saveDatedFilled = serializedDatasFilled = false;
                                }
                            }

                            fileXmlReadStreamReader.Close();
                            // Entries keep the order in which they appear in the file.
                            localBase.LocalData = localDatas;
                            Logger.Trace("Lecture réussie du fichier utilisé pour le stockage local");
                            return localBase;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged only at trace level before the next attempt.
                    Logger.Trace("Une erreur est survenue lors de la lecture du fichier utilisé pour le stockage local ", ex);
                    tryToGetLocalDataCount--;
                }
            }

            // Null tells the constructor to start a new database.
            return null;
        }

        /// <summary>
        /// Ecrit le <see cref="LocalDatabase"/> fourni en paramètre sur le disque
        /// </summary>
        /// <param name="localDatabase"><see cref="LocalDatabase"/> à écrire sur le disque</param>
        private void LocalDatabaseManagementWriteToDisk(LocalDatabase localDatabase)
        {
            try
            {
                // FileMode.Create truncates any existing file, so every write replaces the whole
                // content.
                using (var fileXmlWriteStream = new FileStream(XMLFile.FullName, FileMode.Create, FileAccess.Write, FileShare.Write))
                using (var bufferedFileXmlStream = new StreamWriter(fileXmlWriteStream, Encoding.UTF8, 20480))
                {
                    var fileXmlWriteStreamSettings = new XmlWriterSettings
                    {
                        Encoding = Encoding.UTF8,
                        Indent = true,
                        IndentChars = " "
                    };

                    using (var fileXmlWriteStreamReader = XmlWriter.Create(bufferedFileXmlStream, fileXmlWriteStreamSettings))
                    {
                        Logger.Trace("Tente d'écrire le fichier utilisé pour le stockage local");

                        // The argument true writes standalone="yes" in the declaration.
                        fileXmlWriteStreamReader.WriteStartDocument(true);
                        fileXmlWriteStreamReader.WriteStartElement("local-datas");
                        foreach (var localData in localDatabase.LocalData)
                        {
                            fileXmlWriteStreamReader.WriteStartElement("local-data");
                            fileXmlWriteStreamReader.WriteStartElement("store-key");
                            // The key goes out as CDATA, while the other fields are escaped text;
                            // the reader's ReadElementContentAsString handles both forms.
                            fileXmlWriteStreamReader.WriteCData(localData.StoreKey);
                            fileXmlWriteStreamReader.WriteEndElement();

                            // Uses the same format string as the parser above, so the date can be
                            // read back.
                            fileXmlWriteStreamReader.WriteElementString("save-date", localData.SaveDate.ToString(DATE_TIME_FORMAT));
                            fileXmlWriteStreamReader.WriteElementString("serialized-data", localData.SerializedData);
                            fileXmlWriteStreamReader.WriteEndElement();
                        }

                        fileXmlWriteStreamReader.WriteEndElement();
                        fileXmlWriteStreamReader.WriteEndDocument();
                        fileXmlWriteStreamReader.Flush();
                        fileXmlWriteStreamReader.Close();

                        Logger.Trace("Ecriture réussie du fichier utilisé pour le stockage local");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed. The in-memory database keeps the change even when the file
                // write fails, so memory and disk can differ until the next write succeeds.
                Logger.Trace("Une erreur est survenue lors de l'écriture du fichier utilisé pour le stockage local ", ex);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
