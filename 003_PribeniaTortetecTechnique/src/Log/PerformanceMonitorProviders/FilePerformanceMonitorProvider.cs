using Pribenia.Tortetec.Technique.Common;
using Pribenia.Tortetec.Technique.Configuration;
using System; 
using System.IO;
using System.Xml;
using Pribenia.Tortetec.Technique.Log.ReadItems;
using System.Collections.Generic;
using System.Threading;

namespace Pribenia.Tortetec.Technique.Log.PerformanceMonitorProviders
{
    /// <remarks>
    /// Classe permettant de logger les performances dans un fichier 
    /// Configuration ci-dessous :
    ///		Connection :
    ///						attributs à renseigner pour le bon fonctionnement du trace dans le fichier :
    ///								string path = "C:\\Logs_Trace_Performance_" contient le chemin du dossier dans lequel on écrit le fichier
    ///		MinimumTime : attribut de la connection à renseigner permettant de définir le temps minimum d'une requête pour qu'elle soit tracée
    /// </remarks>
    internal class FilePerformanceMonitorProvider : IPerformanceMonitorProvider
    {
        #region Attributs
        /// <summary>
        /// Per instance, unlike the database provider, so it serializes writes only among callers
        /// of the same instance.
        /// </summary>
        private Mutex _mutex = new Mutex();
        private ProviderElement _providerItem;
        #endregion

        #region Propriétés
        public string[] NestedConnectionAttributes
        {
            get { return new string[] { "path" }; }
        }

        /// <summary>
        /// Path is the configured folder prefix followed by "&lt;AppName&gt;_&lt;ddMMyyyy&gt;.txt";
        /// for example "C:\\Logs_" with app "App" on 5 March 2024 gives
        /// "C:\\Logs_App_05032024.txt". The prefix is concatenated as is, so it needs its own
        /// trailing separator.
        /// </summary>
        private string FilePath
        {
            get
            {
                if (_providerItem != null)
                {
                    ConnectionElement connectionElement = Config.Settings.PerformanceMonitor.Connections[_providerItem.connectionString];

                    if (connectionElement != null)
                    {
                        // Built from DateTime.Today at each access, so writes after midnight go to
                        // a new day file.
                        return connectionElement.path + ApplicationName + "_" + DateTime.Today.ToString("ddMMyyyy") + ".txt";
                    }
                    else
                    {
                        throw new ApplicationException("La chaine de connection fournit par le provider File du service PerformanceMonitor est incorrecte");
                    }
                }

                throw new ApplicationException("Le provider File du service PerformanceMonitor est incorrect");
            }
        }

        private int MimimumTime
        {
            get
            {
                return Config.Settings.PerformanceMonitor.MinimumTime;
            }
        }

        private string ApplicationName
        {
            get
            {
                return Config.Settings.Application.Name;
            }
        }

        public ProviderElement ProviderItem
        {
            set { _providerItem = value; }
        }

        #endregion

        #region IPerformanceMonitorProvider Members
 

        /// <summary>
        /// Ecrit un objet en fichier au format XML
        /// </summary>
        /// <param name="item">Item à écrire</param>
        public void Save(PerformanceLogItem item)
        {
            _mutex.WaitOne();
            try
            {
                // The writer is disposed after each save, so each root item is flushed to disk
                // before the mutex is released.
                using (TextWriter tw = this.GetEventFileWriter())
                {
                    if (tw != null)
                    {
                        this.Write(item, tw, 0, Guid.Empty.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                //Trace des erreurs dans le log d'exception
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de l'écriture des informations de performance avec le provider FilePerformanceMonitorProvider", ex);
            }
            finally
            {
                _mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Opens the current day file for appending, creating it when absent.
        /// </summary>
        private TextWriter GetEventFileWriter()
        {
            //Si le fichier existe on append son contenu
            //Sinon on le crée
            string filePath = this.FilePath;

            TextWriter tw;

            if (File.Exists(filePath))
            {
                tw = File.AppendText(filePath);
            }
            else
            {
                tw = File.CreateText(filePath);
            }

            return tw;
        }

        /// <summary>
        /// Writes one item and its descendants as nested Event elements; niveau is the tab
        /// indentation depth and also marks the root at 0.
        /// </summary>
        internal void Write(PerformanceLogItem item, TextWriter tw, int niveau, string parentId)
        {
            if (tw != null && item.Duration >= MimimumTime)
            {
                string tabulation = string.Empty;

                int i;
                for (i = 0; i < niveau; i++)
                {
                    tabulation += "\t";
                }

                Guid newGuid = Guid.NewGuid();

                //écriture de l'item dans le fichier (sans le tag fermant </Event>
                tw.WriteLine(tabulation + "<Event Date=\"{0}\" Time=\"{1}\" Message=\"{2}\" Id=\"{3}\" ParentId=\"{4}\" AppName=\"{5}\" Version=\"{6}\" HostName=\"{7}\">",
                                            DateTime.Now, item.Duration.ToString(), item.Message.Replace('"', '\'').Replace("&", "&amp;").Replace("<", "&lt;"), newGuid.ToString(), parentId,
                                            Config.Settings.Application.Name, Config.Settings.Application.Version, Config.Settings.Application.HostName);

                //écriture des items fils
                foreach (PerformanceLogItem itemFils in item.Childs)
                {
                    this.Write(itemFils, tw, niveau + 1, newGuid.ToString());
                }

                //écriture du tag fermant à la fin
                tw.WriteLine(tabulation + "</Event>");

                //écriture d'une ligne à vide à la fin de l'item parent
                if (niveau == 0)
                {
                    // A blank line separates root items; it has no effect on how the file is read
                    // back.
                    tw.WriteLine("");
                }
            }
        }

        /// <summary>
        /// Lit les logs dans le fichier de performance
        /// </summary>
        /// <param name="dtStart">Date de début de lecture</param>
        /// <param name="dtEnd">Date de fin de lecture</param>
        /// <returns>Liste de logs de performance</returns>
        public List<ReadItems.PerformanceLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            List<ReadItems.PerformanceLogItem> listeItems = new List<ReadItems.PerformanceLogItem>();
            try
            {

                //Parcours de la liste des items
                foreach (ReadItems.PerformanceLogItem item in this.ReadFile(dtStart, dtEnd))
                {
                    //Si l'item est un parent et est dans la plage de lecture on le rajoute à la liste
                    if (item.Parentid == Guid.Empty.ToString() && item.Dateitem >= dtStart && item.Dateitem <= dtEnd)
                    {
                        listeItems.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                //Trace des erreurs dans le log d'exception
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de la lecture des informations de performance avec le provider FilePerformanceMonitorProvider", ex);
            }
            return listeItems;
        }

        /// <summary>
        /// Lit les logs dans le fichier de performance pour un item donné
        /// </summary>
        /// <param name="dtStart">Date de début de lecture</param>
        /// <param name="dtEnd">Date de fin de lecture</param>
        /// <param name="id">Identifiant de l'item</param>
        /// <returns>Liste de logs de performance</returns>
        public List<ReadItems.PerformanceLogItem> ReadChilds(DateTime dtStart, DateTime dtEnd, string id)
        {
            List<ReadItems.PerformanceLogItem> listeItems = new List<ReadItems.PerformanceLogItem>();
            try
            {
                //Parcours de la liste des items
                foreach (ReadItems.PerformanceLogItem item in this.ReadFile(dtStart, dtEnd))
                {
                    //Si l'item est un enfant on le rajoute à la liste
                    if (item.Parentid == id)
                    {
                        listeItems.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                //Trace des erreurs dans le log d'exception
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de la lecture des informations de performance avec le provider FilePerformanceMonitorProvider", ex);
            }
            return listeItems;
        }

        #endregion

        #region Utilitaires
        /// <summary>
        /// Lecture du fichier de log de performance
        /// </summary>
        /// <param name="dtStart">Date de début de lecture</param>
        /// <param name="dtEnd">Date de fin de lecture</param>
        /// <returns>Liste des items lus dans le fichier de log</returns>
        private List<ReadItems.PerformanceLogItem> ReadFile(DateTime dtStart, DateTime dtEnd)
        {
            List<ReadItems.PerformanceLogItem> listeItems = new List<ReadItems.PerformanceLogItem>();

            if (_providerItem != null)
            {
                ConnectionElement connectionElement = Config.Settings.PerformanceMonitor.Connections[_providerItem.connectionString];

                if (connectionElement != null)
                {

                    //Parcours de la période (une fois par jour)
                    for (DateTime dt = dtStart.Date; dt <= dtEnd; dt = dt.AddDays(1))
                    {
                        string filePath = connectionElement.path + ApplicationName + "_" + dt.ToString("ddMMyyyy") + ".txt";

                        //Vérification de l'existence du fichier 
                        if (File.Exists(filePath))
                        {
                            //Chargement du fichier XML
                            StreamReader f = File.OpenText(filePath);
                            // Each file holds a sequence of Event elements with no single root, so
                            // it is wrapped in an Events element before parsing.
                            string xml = "<Events>" + f.ReadToEnd() + "</Events>";

                            f.Close();

                            XmlDocument xmldoc = new XmlDocument();
                            // Setting the resolver to null stops the parser from loading external
                            // resources referenced by the file.
                            xmldoc.XmlResolver = null;
                            xmldoc.LoadXml(xml);

                            //Récupération de tous les item
                            foreach (XmlNode item in xmldoc.SelectSingleNode("Events").ChildNodes)
                            {
                                //Lecture de l'item et des items fils
                                listeItems.AddRange(this.Read(item));
                            }
                        }
                    }
                }
                else
                {
                    throw new ApplicationException("La chaine de connection fournit par le provider File du service PerformanceMonitor est incorrecte");
                }
            }
            else
            {
                throw new ApplicationException("Le provider File du service PerformanceMonitor est incorrect");
            }

            return listeItems;
        }

        /// <summary>
        /// Lit un item dans le fichier
        /// </summary>
        /// <param name="el">item XML à lire</param>
        /// <returns>Liste des items lus</returns>
        private List<ReadItems.PerformanceLogItem> Read(XmlNode el)
        {
            List<ReadItems.PerformanceLogItem> listeItems = new List<ReadItems.PerformanceLogItem>();
            //Mise à jour du log de performance
            ReadItems.PerformanceLogItem item = new ReadItems.PerformanceLogItem();

            item.Id = el.Attributes["Id"].InnerText;
            item.Parentid = el.Attributes["ParentId"].InnerText;
            item.Message = el.Attributes["Message"].InnerText;
            item.Dateitem = DateTime.Parse(el.Attributes["Date"].InnerText);
            // The file format has only one date, so the execution date is set equal to the write
            // date.
            item.ExecutionDate = item.Dateitem;
            item.ExecutionTime = el.Attributes["Time"].InnerText;
            item.AppName = el.Attributes["AppName"].InnerText;
            item.Version = el.Attributes["Version"].InnerText;
            item.Host = el.Attributes["HostName"].InnerText;

            listeItems.Add(item);

            // Casting every child to XmlElement throws when the element has any non-element child
            // node, such as whitespace or text.
            foreach (XmlElement childElement in el.ChildNodes)
            {
                if (childElement.Name == "Event")
                {
                    //Lecture des items fils
                    listeItems.AddRange(this.Read((XmlNode)childElement));
                }
            }
 
            return listeItems;
        }
        #endregion
    }
}
