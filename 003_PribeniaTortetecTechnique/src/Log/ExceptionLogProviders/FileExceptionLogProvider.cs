using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Pribenia.Tortetec.Technique.Configuration;
using System.Threading;
using Pribenia.Tortetec.Technique.Common;
using Pribenia.Tortetec.Technique.Log.ReadItems;

namespace Pribenia.Tortetec.Technique.Log.ExceptionLogProviders
{
    /// <summary>
    /// Provider d'enregistrement des logs sur fichier
    /// </summary>
    internal class FileExceptionLogProvider : IExceptionLogProvider, IProvider
    {
        #region Constructeurs

        public FileExceptionLogProvider()
        {
        }
        #endregion

        #region Membres privés de classe
        /// <summary>
        /// One mutex shared by all instances in this process, so writes to the same daily file
        /// never interleave; it is unnamed, so it does not order writes from other processes.
        /// </summary>
        private static Mutex _mutex = new Mutex();
        
        #endregion

        #region Membres privés
        private ProviderElement _providerItem;
        #endregion

        #region Méthodes privés

        /// <summary>
        /// Chemin du fichier contenant les logs des exceptions
        /// </summary>
        private string ModeFile_Path
        {
            get
            {
                // Récupérer le chemin à partir de la configuration
                if (_providerItem != null)
                {
                    // The provider's connectionString names a Connection entry; its path attribute
                    // is used as a raw prefix, so it must end with a separator to land inside a
                    // folder.
                    ConnectionElement connection = Config.Settings.ExceptionLog.Connections[_providerItem.connectionString];
                    if (connection != null)
                    {
                        // One file per application per day, e.g. path "D:\Logs\" and application
                        // "Compta" on 5 March 2024 give "D:\Logs\Compta_05032024.txt".
                        return connection.path + ApplicationName + "_" + DateTime.Today.ToString("ddMMyyyy") + ".txt";
                     }
                    else
                        throw new ApplicationException("La chaine de connection fournit par le provider File du service ExceptionLog est incorrecte");

                }
                else
                    throw new ApplicationException("Le provider File du service ExceptionLog est incorrect");
            }
        }

        /// <summary>
        /// Nom de l'application courante
        /// </summary>
        private string ApplicationName
        {
            get
            {
                // Récupérer le nom de l'apllication à partir de la configuration
                return Config.Settings.Application.Name;
            }
        }
        /// <summary>
        /// Version de l'application courante
        /// </summary>
        private string ApplicationVersion
        {
            get
            {
                // Récupérer la version de l'apllication à partir de la configuration
                return Config.Settings.Application.Version;
            }
        }
        /// <summary>
        /// Nom de la machine courante
        /// </summary>
        private string ApplicationHost
        {
            get
            {
                // Récupérer le nom d'hôte de l'apllication à partir de la configuration
                return Config.Settings.Application.HostName;
            }
        }

        /// <summary>
        /// Prépare une valeur pour son écriture dans le fichier XML
        /// </summary>
        private static string ToXmlValue(string value)
        {
            // Only &, < and double quote are rewritten, and quotes become single quotes, so Read
            // gets back apostrophes, not the first text. A null value is written as an empty
            // string.
            if (value == null)
                return string.Empty;
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace("\"", "'");
        }
        #endregion

        #region Tools

        /// <summary>
        /// Attributs de la balise Connection spécifiques à ce provider
        /// </summary>
        public string[] NestedConnectionAttributes
        {
            // Attribute names this provider expects on its Connection element, besides the common
            // ones.
            get { return new string[]{"path"}; }
        }
        #endregion


        #region IExceptionLogProvider Membres

        /// <summary>
        /// Ecriture du log d'erreur dans un fichier dont le nom est : Nom de l'appli_ddMMyyyy.txt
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
            try
            {
                // Taken inside the try, so the finally releases it on every exit path, including a
                // failure while building the path.
                _mutex.WaitOne();
                // Le formatage XML du message a sauvegarder
                string Modefile = ModeFile_Path;
                TextWriter file;
                // Both branches give a writer positioned at the end of the file; AppendText alone
                // would also create it.
                if (File.Exists(Modefile))
                    file = File.AppendText(Modefile);
                else
                    file = File.CreateText(Modefile);

                try
                {
                    // Each line is one Error element with no root, so the file is a fragment that
                    // Read wraps in an Errors element. Placeholders are numbered out of order: {8}
                    // Criticity, {9} Login, {10} IdApplicatif, {3} Message, {4} the stack trace as
                    // element text.
                    file.WriteLine(String.Format("<Error Date=\"{0}\" Code=\"{1}\" Source=\"{2}\" Criticity=\"{8}\" Login=\"{9}\" IdApplicatif=\"{10}\" Message=\"{3}\" AppName=\"{5}\" Version=\"{6}\" HostName=\"{7}\">{4}</Error>"
                        , DateTime.Now.ToString(), errCode.ToString(), ToXmlValue(source), ToXmlValue(message), ToXmlValue(stackTrace), ToXmlValue(ApplicationName), ToXmlValue(ApplicationVersion), ToXmlValue(ApplicationHost),
                        criticity.ToString().Replace("\"", "'"), ToXmlValue(login), ToXmlValue(idApplicatif)));
                }
                finally
                {
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                // Logging failures are swallowed so reporting an error never throws back to the
                // caller.
                InternalLogger.Write("Erreur lors de l'écriture d'une exception par le provider FileExceptionLogProvider", ex);
            }
            finally
            {
                _mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Lis les logs des exceptions à partir d'un fichier pour la période donnée
        /// </summary>
        /// <param name="dtStart">Date et Heure de début de recherche</param>
        /// <param name="dtEnd">Date et Heure de fin de recherche</param>
        /// <returns></returns>
        public List<ExceptionLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            List<ExceptionLogItem> lst = new List<ExceptionLogItem>();
            try
            {

                if (_providerItem != null)
                {
                    ConnectionElement connection = Config.Settings.ExceptionLog.Connections[_providerItem.connectionString];
                    if (connection != null)
                    {
                       
                        // lecture du fichier pour toute la période entre dtStart et dtEnd   
                        for (DateTime dt = dtStart.Date; dt <= dtEnd.Date; dt = dt.AddDays(1))
                        {
                            string Modefile = connection.path + ApplicationName + "_" + dt.ToString("ddMMyyyy") + ".txt";
                            if (File.Exists(Modefile))
                            {
                                TextReader file = File.OpenText(Modefile);

                                // Adds the root element the daily file lacks so the fragment loads
                                // as one XML document.
                                string data = "<Errors>" + file.ReadToEnd() + "</Errors>";
                                file.Close();
                                // parcourir l'ensemble des items et retenir ceux qui correspondent au nom et à la version de l'application
                                try
                                {
                                    XmlDocument xmlDoc = new XmlDocument();
                                    // No resolver, so the log content cannot pull in external
                                    // entities or DTDs.
                                    xmlDoc.XmlResolver = null;
                                    xmlDoc.LoadXml(data);
                                    XmlNode rootNode = xmlDoc.SelectSingleNode("Errors");

                                    foreach (XmlNode node in rootNode.ChildNodes)
                                    {
                                        ExceptionLogItem item = new ExceptionLogItem();
                                        // A missing attribute gives a null node, so the
                                        // NullReferenceException below is swallowed and the whole
                                        // day's file is dropped, not only the bad record.
                                        item.AppName = node.Attributes["AppName"].InnerText;
                                        item.Date = DateTime.Parse(node.Attributes["Date"].InnerText);
                                        item.ErrorCode = int.Parse(node.Attributes["Code"].InnerText);
                                        item.HostName = node.Attributes["HostName"].InnerText;
                                        item.Version = node.Attributes["Version"].InnerText;
                                        item.Message = node.Attributes["Message"].InnerText;
                                        item.Source = node.Attributes["Source"].InnerText;
                                        item.Criticity = (Criticity)Enum.Parse(typeof(Criticity), node.Attributes["Criticity"].InnerText);
                                        item.Stacktrace = node.InnerText;
                                        item.LoginUser = node.Attributes["Login"].InnerText;
                                        item.IdApplicatif = node.Attributes["IdApplicatif"].InnerText;

                                        // Records of other applications or other versions in the
                                        // same folder are left out, so after a version change
                                        // older entries are not returned.
                                        if (item.AppName == ApplicationName && item.Version == ApplicationVersion
                                            && item.Date >= dtStart && item.Date <= dtEnd)
                                            lst.Add(item);
                                    }
                                }
                                catch { }
                            }
                        }
                        
                    }
                    else
                        throw new ApplicationException("La chaine de connection fournit par le provider File du service ExceptionLog est incorrecte");


                }
                else
                    throw new ApplicationException("Le provider File du service ExceptionLog est incorrect");
            }
            catch (Exception ex)
            {
                // Configuration errors are logged here as well, and the caller gets the records
                // gathered so far.
                InternalLogger.Write("Erreur lors de la lecture des exceptions par le provider FileExceptionLogProvider", ex);
            }
            return lst;
        }

        public ProviderElement ProviderItem
        {
            set { _providerItem = value; }
        }
        #endregion
    }
}
