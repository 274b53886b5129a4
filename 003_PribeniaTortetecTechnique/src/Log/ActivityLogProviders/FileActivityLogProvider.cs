using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Pribenia.Tortetec.Technique.Common;
using Pribenia.Tortetec.Technique.Configuration;
using Pribenia.Tortetec.Technique.Log.ReadItems;
using System.Threading;

namespace Pribenia.Tortetec.Technique.Log.ActivityLogProviders
{
    /// <summary>
    /// Writes one XML-like element per line into a daily file and reads those files back day by
    /// day.
    /// </summary>
    class FileActivityLogProvider : IActivityLogProvider, IProvider
    {
        #region PRIVATE PROPERTIES
        //INTERNE
        private ProviderElement _providerItem;

        private string _Application { get { return Config.Settings.Application.Name; } }
        private string _Version { get { return Config.Settings.Application.Version; } }
        private string _HostName { get { return Config.Settings.Application.HostName; } }

        /// <summary>
        /// Attributs que l'on aimerait ajouter dans le tag
        /// Par défaut :string[] nestedConnectionAttribues = {"path"};
        /// Cette variable est utile pour le connection pool
        /// </summary>
        public String[] NestedConnectionAttributes { get { return new String[] { "path" }; } }
        #endregion

        #region PRIVATE METHODES
        /// <summary>
        /// Renvoi le chemin d'accès à la trace du jour.
        /// </summary>
        private string FilePath
        {
            get
            {
                if (_providerItem != null)
                {
                    ConnectionElement connection = Config.Settings.ActivityLog.Connections[_providerItem.connectionString];
                    if (connection != null)
                    {
                        string file_path = connection.path;

                        // The directory is created on demand each time the path is built.
                        if (!Directory.Exists(file_path)) Directory.CreateDirectory(file_path);
                        // One file per day, e.g. Activity_20240115.txt under the configured
                        // directory, using the current local date.
                        return file_path + @"\Activity_" + DateTime.Today.ToString("yyyyMMdd") + ".txt";
                    }
                    else throw new ApplicationException("La chaine de connection fournit par le provider File du service ActivityLog est incorrecte");
                }
                else throw new ApplicationException("Le provider File du service ActivityLog est incorrect");
            }
        }
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Configuraion du provider
        /// </summary>
        public Pribenia.Tortetec.Technique.Configuration.ProviderElement ProviderItem
        {
            set { _providerItem = value; }
        }
        #endregion

        #region PUBLIC METHODES
        /// <summary>
        /// Ecriture dans le fichier
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="action"></param>
        /// <param name="obj"></param>
        /// <param name="IdApplicatif"></param>
        /// <returns></returns>
        public bool Write(string UserId, string action, object obj,string IdApplicatif)
        {
            try
            {
                // A process-wide mutex serialises writers within this process, so lines from
                // concurrent threads are not interleaved.
                _mutex.WaitOne();
                string path = FilePath;
                TextWriter writer;
                if (File.Exists(path))
                {
                    writer = File.AppendText(path);
                }
                else
                {
                    writer = File.CreateText(path);
                }

                string objStr = "";
                if (obj != null)
                    objStr = obj.ToString();

                try
                {
                    //On ajoute la trace
                    writer.WriteLine(
                            String.Format("<Activity Date=\"{0}\" AppName=\"{1}\" Version=\"{2}\" HostName=\"{3}\" ClientId=\"{4}\" Action=\"{6}\" IdApplicatif=\"{7}\">{5}</Activity>",
                            DateTime.Now.ToString(),
                            _Application.Replace("\"", "'"),
                            _Version.Replace("\"", "'"),
                            _HostName.Replace("\"", "'"),
                            UserId.ToString(),
                            objStr.Replace("\"", "'").Replace("&", "&amp;").Replace("<", "&lt;"),
                            action.Replace("\"", "'").Replace("&", "&amp;").Replace("<", "&lt;"),
                            IdApplicatif.Replace("\"", "'")
                            )
                        );
                }
                catch (Exception ex)
                {
                    ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur d'ecriture d'une entrée d'activité en mode Fichier", ex);
                    return false;
                }
                finally
                {
                    //On ferme
                    writer.Close();
                }
                // Reached only if the line was written; the inner catch already returns false
                // otherwise.
                return true;
            }
            catch (Exception ex)
            {
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur d'ecriture d'une entrée d'activité en mode Fichier", ex);
                return false;
            }
            finally
            {
                // Released in finally so a failed write never leaves the mutex held.
                _mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Lecture des informations dans les logs
        /// </summary>
        /// <param name="dtStart">Date de début</param>
        /// <param name="dtEnd">Date de fin</param>
        public List<ActivityLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            List<ActivityLogItem> lst = new List<ActivityLogItem>();

            try
            {
                // Iteration starts at midnight of the start day, so every day file in the range is
                // opened even if dtStart is late in the day.
                DateTime dtn = dtStart.Date;

                while (dtn <= dtEnd)
                {
                    if (_providerItem != null)
                    {
                        ConnectionElement connection = Config.Settings.ActivityLog.Connections[_providerItem.connectionString];
                        
                        //on essaie de récupérer la chaine de connection
                        if (connection != null)
                        {
                            //on récupère le répertoire des traces
                            string path = connection.path;

                            // The file name must follow the same pattern as FilePath for entries
                            // to be found.
                            path = path + @"\Activity_" + dtn.ToString("yyyyMMdd") + ".txt";

                            //on verifie que le fichier existe
                            if (File.Exists(path))
                            {
                                //on recupère un objet permettant de lire le fichier
                                TextReader tr = File.OpenText(path);

                                //On ajoute les balises racines pour que la lecture fonctionne
                                string sXML = "<Activities>" + tr.ReadToEnd() + "</Activities>";

                                //on ferme le fichier
                                tr.Close();

                                //on instancie un objet xml
                                XmlDocument doc = new XmlDocument();

                                //on charge le xml avec le data du fichier
                                doc.LoadXml(sXML);

                                //on selectionne le container
                                XmlNode root = doc.SelectSingleNode("Activities");

                                //pour chaque entrée d'activité
                                foreach (XmlNode node in root.ChildNodes)
                                {
                                    //on mappe au fur et à mesure les informations dans l'objet de retour
                                    ActivityLogItem item = new ActivityLogItem();
                                    item.AppName = node.Attributes["AppName"].InnerText;
                                    item.Version = node.Attributes["Version"].InnerText;
                                    item.HostName = node.Attributes["HostName"].InnerText;
                                    item.Date = DateTime.Parse(node.Attributes["Date"].InnerText);
                                    item.Clientid = node.Attributes["ClientId"].InnerText;
                                    item.Description = node.InnerText;
                                    item.Action = node.Attributes["Action"].InnerText;
                                    item.IdApplicatif = node.Attributes["IdApplicatif"].InnerText;

                                    //si l'entrée correspond bien à l'application, à la version
                                    //et à la plage de données demandé alors on l'ajoute dans la liste demandé
                                    if (item.AppName == _Application && item.Version == _Version && item.Date >= dtStart && item.Date <= dtEnd)
                                    {
                                        lst.Add(item);
                                    }
                                }
                            }
                            //on passe à la journée suivante  
                            dtn = dtn.AddDays(1);
                        }
                        else throw new ApplicationException("La chaine de connection fournit par le provider File du service ActivityLog est incorrecte");
                    }
                    else throw new ApplicationException("Le provider File du service ActivityLog est incorrect");
                }
            }
            catch (Exception ex)
            {
                // A bad line or file stops reading, and entries gathered so far are still
                // returned.
                ExceptionLog.Write(Criticity.MEDIUM, 9999, "Erreur lors de la lecture des activités", ex);
            }

            return lst;
        }
        #endregion
        /// <summary>
        /// A single mutex shared by all instances within this process.
        /// </summary>
        static private System.Threading.Mutex _mutex = new Mutex();

    }


}
