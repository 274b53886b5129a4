using System;
using System.Collections.Generic;
using Pribenia.Tortetec.Technique.Configuration;
using System.IO;
using Pribenia.Tortetec.Technique.Log.ReadItems;
using Pribenia.Tortetec.Technique.Common;
using System.Threading;
using System.Globalization;

namespace Pribenia.Tortetec.Technique.Log.ExceptionLogProviders
{
    internal class SysLoadExceptionLogProvider : Pribenia.Tortetec.Technique.Log.ExceptionLogProviders.IExceptionLogProvider, Pribenia.Tortetec.Technique.Common.IProvider
    {
        #region Constructeurs

        public SysLoadExceptionLogProvider()
        {
        }
        #endregion

        #region Membres privés de classe
        private static Mutex _mutex = new Mutex();
        /// <summary>
        /// Assigned nowhere in the shown code.
        /// </summary>
        private static DateTime _CreationFileDate = DateTime.MinValue;
        #endregion

        #region Membres privés
        private ProviderElement _providerItem;
        #endregion

        #region Méthodes privés

        private string PathEntete
        {
            get
            {
                // Récupérer le chemin à partir de la configuration
                if (_providerItem != null)
                {
                    ConnectionElement connection = Config.Settings.ExceptionLog.Connections[_providerItem.connectionString];
                    if (connection != null)
                    {
                        // A missing pathEntete attribute gives null, so LastIndexOf throws and
                        // Write logs that failure.
                        string file = connection.pathEntete;
                        // Creates the parent folder on each access, so the first write to a new
                        // location works. A name without a backslash is taken as relative to the
                        // working directory.
                        if (file.LastIndexOf("\\") >= 0)
                        {
                            string path = file.Substring(0, file.LastIndexOf("\\"));
                            if (!Directory.Exists(path))
                                Directory.CreateDirectory(path);
                        }

                        return file;
                    }
                    else
                        throw new ApplicationException("La chemin du fichier entete fournit par le provider SysLoad du service ExceptionLog est incorrecte");
                }
                else
                    throw new ApplicationException("Le provider SysLoad du service ExceptionLog est incorrect");
            }
        }
        private string PathDetail
        {
            get
            {
                // Récupérer le chemin à partir de la configuration
                if (_providerItem != null)
                {
                    ConnectionElement connection = Config.Settings.ExceptionLog.Connections[_providerItem.connectionString];
                    if (connection != null)
                    {
                        string file = connection.pathDetail;
                        if (file.LastIndexOf("\\") >= 0)
                        {
                            string path = file.Substring(0, file.LastIndexOf("\\"));
                            if (!Directory.Exists(path))
                                Directory.CreateDirectory(path);
                        }

                        return file;
                    }
                    else
                        throw new ApplicationException("La chemin du fichier Detail fournit par le provider SysLoad du service ExceptionLog est incorrecte");
                }
                else
                    throw new ApplicationException("Le provider SysLoad du service ExceptionLog est incorrect");
            }
        }
        #endregion

        #region Tools

        /// <summary>
        /// Attributs de la balise Connection spécifiques à ce provider
        /// </summary>
        public string[] NestedConnectionAttributes
        {
            // Attribute names this provider expects on its Connection element: one file for the
            // header and one for the detail.
            get { return new string[] { "pathEntete", "pathDetail" }; }
        }
        #endregion


        #region IExceptionLogProvider Membres

        /// <summary>
        /// Ecriture du log d'erreur dans le fichier entete et dans le fichier detail
        /// </summary>
        /// <param name="criticity">Criticité de l'erreur</param>
        /// <param name="errCode">Code de l'erreur</param>
        /// <param name="message">Message d'erreur</param>
        /// <param name="source">Source de l'erreur</param>
        /// <param name="stackTrace">Pile d'appel</param>
        /// <param name="login">Login de l'utilisateur</param>
        /// <param name="idApplicatif">Identifiant applicatif</param>
        public void Write(Criticity criticity, int errCode, string message, string source, string stackTrace, string login, string idApplicatif)
        {
            // A null login, application id, source or stack trace is written as an empty string.
            login = login ?? string.Empty;
            idApplicatif = idApplicatif ?? string.Empty;
            source = source ?? string.Empty;
            stackTrace = stackTrace ?? string.Empty;
            // vider Entete si date différente de la date du jour
            try
            {
                _mutex.WaitOne();
                string pathEntete = PathEntete;
                TextWriter file;
                if (File.Exists(pathEntete))
                {
                    FileInfo fileItem = new FileInfo(pathEntete);
                    // The file keeps only today's records: a file created before midnight is
                    // deleted and started again at the first write of the new day.
                    if (fileItem.CreationTime < DateTime.Today)
                    {
                        fileItem.Delete();
                        file = File.CreateText(pathEntete);
                        file.Close();
                        fileItem = new FileInfo(pathEntete);
                        // The creation time is set explicitly because the file system can give a
                        // recreated file the creation time of the deleted one of the same name
                        // (tunnelling); without this the file would be cleared on every write.
                        fileItem.CreationTime = DateTime.Now;
                    }
                    file = File.AppendText(pathEntete);
                }
                else
                    file = File.CreateText(pathEntete);

                try
                {
                    // Tab-separated line: time (24-hour clock), IdApplicatif, login, code, message.
                    file.WriteLine(String.Format("{0}\t{1}\t{2}\t{3}\t{4}"
                        , DateTime.Now.ToString("dd/MM/yy HH:mm:ss"), idApplicatif.Replace("\t"," "), login.Replace("\"", "'"), errCode.ToString(), message.Replace("\"", "'").Replace("\t"," ")));
                }
                finally
                {
                    file.Close();
                }


                // The header is closed before the detail file is opened. If the header write
                // fails, the detail write is skipped.
                string pathDetail = PathDetail;
                if (File.Exists(pathDetail))
                {
                    FileInfo fileItem = new FileInfo(pathDetail);
                    if (fileItem.CreationTime < DateTime.Today)
                    {
                        fileItem.Delete();
                        file = File.CreateText(pathDetail);
                        file.Close();
                        fileItem = new FileInfo(pathDetail);
                        fileItem.CreationTime = DateTime.Now;
                    }
                    file = File.AppendText(pathDetail);
                }
                else
                    file = File.CreateText(pathDetail);

                try
                {
                    // Same first four columns as the header, then message, source and stack trace
                    // in one fifth column joined by " -- ". Line breaks are flattened in the
                    // message, the source and the stack trace.
                    file.WriteLine(String.Format("{0}\t{1}\t{2}\t{3}\t{4} -- {5} -- {6}"
                        , DateTime.Now.ToString("dd/MM/yy HH:mm:ss"), idApplicatif.Replace("\t", " "), login.Replace("\"", "'"), errCode.ToString(), message.Replace("\"", "'").Replace("\t", " ").Replace("\r", " ").Replace("\n", " "), source.Replace("\"", "'").Replace("\t", " ").Replace(Environment.NewLine, " "), stackTrace.Replace("\"", "'").Replace("\t", " ").Replace(Environment.NewLine, " ")));
                }
                finally
                {
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                InternalLogger.Write("Erreur lors de l'écriture d'une exception par le provider SysLoadExceptionLogProvider", ex);
            }
            finally
            {
                _mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Lis les logs des exceptions du jour à partir du fichier detail si la période donnée contient la date du jour
        /// </summary>
        /// <param name="dtStart">Date et Heure de début de recherche</param>
        /// <param name="dtEnd">Date et Heure de fin de recherche</param>
        /// <returns></returns>
        public List<ExceptionLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            List<ExceptionLogItem> lst = new List<ExceptionLogItem>();
            
            try
            {

                // Only today can be read, because older records are wiped at the first write of
                // each day. A range without today returns an empty list.
                if (dtStart < DateTime.Today.AddDays(1) && dtEnd >= DateTime.Today)
                {
                    string file = PathDetail;
                    if (File.Exists(file))
                    {
                        TextReader reader = File.OpenText(file);
                        string line = reader.ReadLine();
                        // Reading stops at the first blank line, so later records in the file are
                        // not read.
                        while (line != null && line != string.Empty)
                        {
                            // Exemple ligne Timestamp IdApplicatif Login Code Message -- Source -- StackTrace
                            try
                            {
                                // Trim takes off the trailing spaces that " -- " leaves, and the
                                // line is kept only if it has exactly 5 tab-separated fields.
                                string[] stringValues = line.Trim().Split('\t');
                                if (stringValues.Length == 5)
                                {
                                    // rajouter la ligne à la liste en appliquant les valeurs par défaut
                                    ExceptionLogItem item = new ExceptionLogItem();
                                    item.AppName = Config.Settings.Application.Name;
                                    // The "dd/MM/yy HH:mm:ss" text is parsed with the culture
                                    // Write used; if the parse fails the line is skipped.
                                    item.Date = DateTime.ParseExact(stringValues[0], "dd/MM/yy HH:mm:ss", CultureInfo.CurrentCulture);
                                    item.ErrorCode = int.Parse(stringValues[3]);
                                    item.HostName = Config.Settings.Application.HostName;
                                    item.Version = Config.Settings.Application.Version;

                                    // Split on "--" without spaces, so message, source and stack
                                    // trace keep their surrounding spaces. A "--" inside any of
                                    // them gives more than 3 parts, and then all three stay unset.
                                    string[] msgs = stringValues[4].Split(new string[] { "--" }, StringSplitOptions.None);
                                    if (msgs.Length == 3)
                                    {
                                        item.Message = msgs[0];
                                        item.Source = msgs[1];
                                        item.Stacktrace = msgs[2];
                                    }

                                    // The file holds no criticity, so every record read back is
                                    // HIGH, and application name, host and version come from the
                                    // current configuration.
                                    item.Criticity = Criticity.HIGH;

                                    item.LoginUser = stringValues[2];
                                    item.IdApplicatif = stringValues[1];

                                    if (item.Date >= dtStart && item.Date <= dtEnd)
                                        lst.Add(item);
                                }
                            }
                            catch { }

                            line = reader.ReadLine();
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message names FileExceptionLogProvider even though this provider is the one
                // reading.
                InternalLogger.Write("Erreur lors de la lecture des exceptions par le provider FileExceptionLogProvider", ex);
            }
            return lst;
        }
        #endregion

        public ProviderElement ProviderItem
        {
            set { _providerItem = value; }
        }
    }
}
