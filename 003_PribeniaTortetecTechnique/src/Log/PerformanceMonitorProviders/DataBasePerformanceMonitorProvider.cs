using Pribenia.Tortetec.Technique.Common;
using Pribenia.Tortetec.Technique.Configuration;
using Pribenia.Tortetec.Technique.Data;
using System.Data;
using System.Configuration;
using System;
using System.Data.Common;
using Pribenia.Tortetec.Technique.Log.ReadItems;
using System.Collections.Generic;
using System.Threading;

namespace Pribenia.Tortetec.Technique.Log.PerformanceMonitorProviders
{
    /// <remarks>
    /// Classe permettant de logger les performances en base de donnée
    /// Configuration ci-dessous :
    ///		Connection :
    ///				attributs à renseigner pour le bon fonctionnement du trace dans DataBase :
    ///					string connectionString : nom de la chaine de connection utilisée par le service PerformanceMonitor
    ///		MinimumTime : attribut de la connection à renseigner permettant de définir le temps minimum d'une requête pour qu'elle soit tracée
    /// </remarks>
    internal class DataBasePerformanceMonitorProvider : IPerformanceMonitorProvider
    {
        
        #region Attributs
        /// <summary>
        /// Static, so every instance of this provider in the process shares one lock and database
        /// writes from different threads run one at a time.
        /// </summary>
        private static Mutex _mutex = new Mutex();
        private ProviderElement _providerItem;
        #endregion

        #region Propriétés
        public string[] NestedConnectionAttributes
        {
            // Names of the connection attributes this provider expects in its configuration
            // element.
            get { return new string[] { "providerName", "connectionString" }; }
        }

        /// <summary>
        /// Resolves the connection entry named by the provider item; throws ApplicationException
        /// when the provider item was never set or names no known connection.
        /// </summary>
        private string ConnectionName
        {
            get
            {
                if (_providerItem != null)
                {
                    ConnectionElement connectionElement = Config.Settings.PerformanceMonitor.Connections[_providerItem.connectionString];

                    if (connectionElement != null)
                    {
                        return connectionElement.name;
                    }
                    else
                    {
                        throw new ApplicationException("La chaine de connection fournit par le provider DataBase du service PerformanceMonitor est incorrecte");
                    }
                }

                throw new ApplicationException("Le provider DataBase du service PerformanceMonitor est incorrect");
            }
        }

        /// <summary>
        /// The provider invariant name taken from the standard connection strings section; it
        /// decides both the write path and the parameter prefix.
        /// </summary>
        private string ProviderName
        {
            get
            {
                if (_providerItem != null)
                {
                    ConnectionElement connectionElement = Config.Settings.PerformanceMonitor.Connections[_providerItem.connectionString];

                    if (connectionElement != null)
                    {
                        return ConfigurationManager.ConnectionStrings[connectionElement.connectionString].ProviderName;
                    }
                    else
                    {
                        throw new ApplicationException("La chaine de connection fournit par le provider DataBase du service PerformanceMonitor est incorrecte");
                    }
                }

                throw new ApplicationException("Le provider DataBase du service PerformanceMonitor est incorrect");
            }
        }

        /// <summary>
        /// Connection string looked up in the same way as ProviderName, with the same exceptions.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (_providerItem != null)
                {
                    ConnectionElement connectionElement = Config.Settings.PerformanceMonitor.Connections[_providerItem.connectionString];

                    if (connectionElement != null)
                    {
                        return ConfigurationManager.ConnectionStrings[connectionElement.connectionString].ConnectionString;
                    }
                    else
                    {
                        throw new ApplicationException("La chaine de connection fournit par le provider DataBase du service PerformanceMonitor est incorrecte");
                    }
                }

                throw new ApplicationException("Le provider DataBase du service PerformanceMonitor est incorrect");
            }
        }

        private static int MimimumTime
        {
            get
            {
                return Config.Settings.PerformanceMonitor.MinimumTime;
            }
        }

        public ProviderElement ProviderItem
        {
            set { _providerItem = value; }
        }

        /// <summary>
        /// Parameter prefix for the current provider: ":" for System.Data.OracleClient, "@" for any
        /// other provider.
        /// </summary>
        private string CaractereParametre
        {
            get
            {
                //Provider Oracle utilisé
                if (this.ProviderName == "System.Data.OracleClient")
                    return ":";
                else
                    return "@";
            }
        }
        #endregion

        #region Méthodes internes
        /// <summary>
        /// Ecrit un objet en base de donnée
        /// </summary>
        /// <param name="item">Item à écrire</param>
        /// <param name="parentId">Identifiant d'item parent</param>
        /// <param name="conn">Connection en base</param>
        /// <param name="helper">DbHelper permettant les actions en base</param>
        internal void Write(PerformanceLogItem item, Guid parentId, DbConnection conn, DbHelper helper)
        {
            // Dispatches on provider name; child items come back through here, so a whole tree is
            // written with one dialect.
            if (this.ProviderName == "System.Data.OracleClient")
                this.WriteOracle(item, parentId, conn, helper);
            else
                this.WriteSQL(item, parentId, conn, helper);
        }
        #endregion

        #region IPerformanceMonitorProvider Members

        /// <summary>
        /// Ecrit un objet en base de donnée
        /// </summary>
        /// <param name="item">Item à écrire</param>
        public void Save(PerformanceLogItem item)
        {
            // Held across the whole tree write, including connection opening, so the mutex must be
            // released in finally even when configuration lookup throws.
            _mutex.WaitOne();
            try
            {
                //Création dynamique de la classe qui permet de ce connecter à la base de données 
                DbHelper helper = new DbHelper(ConnectionName, ProviderName, ConnectionString);

                // One connection is shared by the root item and all its descendants and is
                // disposed once the tree is written.
                using (DbConnection conn = helper.GetConnection())
                {
                    // Guid.Empty marks a root item; Read later selects roots by comparing ParentId
                    // with Guid.Empty.ToString().
                    this.Write(item, Guid.Empty, conn, helper);
                }
            }
            catch (Exception ex)
            {
                //Trace des erreurs dans le log d'exception
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de l'écriture des informations de performance avec le providerDataBasePerformanceMonitorProvider", ex);
            }
            finally
            {
                _mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Lit les logs en base de donnée de performance
        /// </summary>
        /// <param name="dtStart">Date de début de lecture</param>
        /// <param name="dtEnd">Date de fin de lecture</param>
        /// <returns>Liste de logs de performance</returns>
        public List<ReadItems.PerformanceLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            List<ReadItems.PerformanceLogItem> listeItems = new List<ReadItems.PerformanceLogItem>();
            try
            {
                //Création dynamique de la classe qui permet de ce connecter à la base de données 
                DbHelper helper = new DbHelper(ConnectionName, ProviderName, ConnectionString);

                using (DbConnection conn = helper.GetConnection())
                {
                    //Requête de lecture des items parents
                    string sql = "SELECT Id, ParentId, AppName,Version,Host,Date_item,ExecutionDate, ExecutionTime, Message " +
                        " FROM Fwkn_Performance " +
                        " WHERE Date_item BETWEEN @DateStart and @DateEnd and ParentId=@ParentId " +
                        " AND AppName = @AppName AND Version = @Version AND Host = @Host " +
                        " ORDER BY Date_item";

                    // The query is written with "@" and rewritten to the provider prefix, so every
                    // "@" in the text becomes a parameter marker, for example "@DateStart" becomes
                    // ":DateStart" under Oracle.
                    sql = sql.Replace("@", this.CaractereParametre);

                    DbParameter[] paramsSQL = new DbParameter[] 
                    { 
                        helper.CreateParameter("" + this.CaractereParametre + "DateStart", DbType.DateTime, dtStart),
                        helper.CreateParameter("" + this.CaractereParametre + "DateEnd", DbType.DateTime, dtEnd),
                        helper.CreateParameter("" + this.CaractereParametre + "ParentId", DbType.String, Guid.Empty.ToString()),
                        helper.CreateParameter("" + this.CaractereParametre + "AppName", DbType.String, Config.Settings.Application.Name, 50),
                        helper.CreateParameter("" + this.CaractereParametre + "Version", DbType.String, Config.Settings.Application.Version, 50),
                        helper.CreateParameter("" + this.CaractereParametre + "Host", DbType.String, Config.Settings.Application.HostName, 50)
                    };

                    // Rows come back ordered by Date_item; the list keeps that order.
                    DataTable dtItem = helper.ExecuteDataTable(conn, CommandType.Text, sql, paramsSQL, "Table");

                    if (dtItem != null)
                    {
                        foreach (DataRow item in dtItem.Rows)
                        {
                            ReadItems.PerformanceLogItem el = new ReadItems.PerformanceLogItem();

                            el.Id = item["Id"].ToString();
                            el.Parentid = item["ParentId"].ToString();
                            el.AppName = item["AppName"].ToString();
                            el.Version = item["Version"].ToString();
                            el.Host = item["Host"].ToString();
                            el.Message = item["Message"].ToString();
                            // Dates round-trip through ToString and DateTime.Parse, so both use
                            // the current culture; a null column makes Parse throw, which the
                            // catch turns into a partial result.
                            el.Dateitem = DateTime.Parse(item["Date_item"].ToString());
                            el.ExecutionDate = DateTime.Parse(item["ExecutionDate"].ToString());
                            el.ExecutionTime = item["ExecutionTime"].ToString();

                            listeItems.Add(el);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Trace des erreurs dans le log d'exception
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de la lecture des informations de performance avec le providerDataBasePerformanceMonitorProvider", ex);
            }
            return listeItems;
        }

        /// <summary>
        /// Lit les logs en base de donnée de performance pour un item donné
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

                //Création dynamique de la classe qui permet de ce connecter à la base de données 
                DbHelper helper = new DbHelper(ConnectionName, ProviderName, ConnectionString);

                using (DbConnection conn = helper.GetConnection())
                {
                    //Requête de lecture des items fils
                    string sql = "SELECT Id, ParentId, AppName,Version,Host,Date_item,ExecutionDate, ExecutionTime, Message " +
                        " FROM Fwkn_Performance " +
                        " WHERE ParentId=@ParentId " +
                        " AND AppName = @AppName AND Version = @Version AND Host = @Host " +
                        " ORDER BY Date_item";

                    sql = sql.Replace("@", this.CaractereParametre);

                    DbParameter[] paramsSQL = new DbParameter[] 
                    { 
                        helper.CreateParameter("" + this.CaractereParametre + "ParentId", DbType.String, id),
                        helper.CreateParameter("" + this.CaractereParametre + "AppName", DbType.String, Config.Settings.Application.Name, 50),
                        helper.CreateParameter("" + this.CaractereParametre + "Version", DbType.String, Config.Settings.Application.Version, 50),
                        helper.CreateParameter("" + this.CaractereParametre + "Host", DbType.String, Config.Settings.Application.HostName, 50)
                    };

                    DataTable dtItem = helper.ExecuteDataTable(conn, CommandType.Text, sql, paramsSQL, "Table");

                    if (dtItem != null)
                    {
                        foreach (DataRow item in dtItem.Rows)
                        {
                            ReadItems.PerformanceLogItem el = new ReadItems.PerformanceLogItem();

                            el.Id = item["Id"].ToString();
                            el.Parentid = item["ParentId"].ToString();
                            el.AppName = item["AppName"].ToString();
                            el.Version = item["Version"].ToString();
                            el.Host = item["Host"].ToString();
                            el.Message = item["Message"].ToString();
                            el.Dateitem = DateTime.Parse(item["Date_item"].ToString());
                            el.ExecutionDate = DateTime.Parse(item["ExecutionDate"].ToString());
                            el.ExecutionTime = item["ExecutionTime"].ToString();

                            listeItems.Add(el);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Trace des erreurs dans le log d'exception
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de la lecture des informations de performance avec le providerDataBasePerformanceMonitorProvider", ex);
            }
            return listeItems;
        }
        #endregion

        #region Utilitaires
        /// <summary>
        /// Ecrit un objet en base de donnée avec le provider Oracle
        /// </summary>
        /// <param name="item">Item à écrire</param>
        /// <param name="parentId">Identifiant d'item parent</param>
        /// <param name="conn">Connection en base</param>
        /// <param name="helper">DbHelper permettant les actions en base</param>
        internal void WriteOracle(PerformanceLogItem item, Guid parentId, DbConnection conn, DbHelper helper)
        {
            try
            {
                if (item.Duration >= MimimumTime)
                {
                    //Insertion du log des temps d'exécution s'il est assez long
                    string query = "INSERT INTO Fwkn_Performance (Id,ParentId,AppName,Version,Host,ExecutionDate,ExecutionTime,Message) " +
                        " VALUES (:Id,:ParentId,:AppName,:Version,:Host,:ExecutionDate,:ExecutionTime,:Message) ";

                    // Generated here and passed to the children as their ParentId, which links the
                    // tree in the table.
                    Guid newGuid = Guid.NewGuid();

                    // Oracle types are set explicitly with a 2048 length cap for Message; the SQL
                    // path passes Message without a length.
                    DbParameter[] paramsSQL = new DbParameter[] 
                    { 
                        helper.CreateParameterOracle(":AppName", System.Data.OracleClient.OracleType.VarChar, Config.Settings.Application.Name, 50),
                        helper.CreateParameterOracle(":Version", System.Data.OracleClient.OracleType.VarChar, Config.Settings.Application.Version, 50),
                        helper.CreateParameterOracle(":Host", System.Data.OracleClient.OracleType.VarChar, Config.Settings.Application.HostName, 50),
                        helper.CreateParameterOracle(":Message", System.Data.OracleClient.OracleType.VarChar, item.Message, 2048),
                        helper.CreateParameterOracle(":ExecutionDate", System.Data.OracleClient.OracleType.DateTime, item.DateExecution),
                        helper.CreateParameterOracle(":ExecutionTime", System.Data.OracleClient.OracleType.VarChar, item.Duration.ToString(), 50),
                        helper.CreateParameterOracle(":ParentId", System.Data.OracleClient.OracleType.VarChar, parentId.ToString(), 50),
                        helper.CreateParameterOracle(":Id", System.Data.OracleClient.OracleType.VarChar, newGuid.ToString(), 50)
                    };

                    //Si la réponse est positive on écrit aussi les items fils
                    if (helper.ExecuteNonQuery(conn, CommandType.Text, query, paramsSQL) > 0)
                    {
                        foreach (PerformanceLogItem itemFils in item.Childs)
                        {
                            // Errors in one child are logged inside the recursive call and do not
                            // stop its siblings.
                            this.Write(itemFils, newGuid, conn, helper);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Trace des erreurs dans le log d'exception
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de l'écriture des informations de performance avec le providerDataBasePerformanceMonitorProvider", ex);
            }

        }

        /// <summary>
        /// Ecrit un objet en base de donnée avec le provider SQL
        /// </summary>
        /// <param name="item">Item à écrire</param>
        /// <param name="parentId">Identifiant d'item parent</param>
        /// <param name="conn">Connection en base</param>
        /// <param name="helper">DbHelper permettant les actions en base</param>
        internal void WriteSQL(PerformanceLogItem item, Guid parentId, DbConnection conn, DbHelper helper)
        {
            try
            {
                // Duration and MinimumTime are compared in the same unit; a minimum of zero
                // records every item.
                if (item.Duration >= MimimumTime)
                {
                    //Insertion du log des temps d'exécution s'il est assez long
                    string query = "INSERT INTO Fwkn_Performance (Id,ParentId,AppName,Version,Host,ExecutionDate,ExecutionTime,Message) " +
                        " VALUES (@Id,@ParentId,@AppName,@Version,@Host,@ExecutionDate,@ExecutionTime,@Message) ";

                    Guid newGuid = Guid.NewGuid();

                    DbParameter[] paramsSQL = new DbParameter[] 
                    { 
                        helper.CreateParameter("@AppName", DbType.String, Config.Settings.Application.Name, 50),
                        helper.CreateParameter("@Version", DbType.String, Config.Settings.Application.Version, 50),
                        helper.CreateParameter("@Host", DbType.String, Config.Settings.Application.HostName, 50),
                        helper.CreateParameter("@Message", DbType.String, item.Message),
                        helper.CreateParameter("@ExecutionDate", DbType.DateTime, item.DateExecution),
                        helper.CreateParameter("@ExecutionTime", DbType.String, item.Duration.ToString(), 50),
                        helper.CreateParameter("@ParentId", DbType.String, parentId.ToString(), 50),
                        helper.CreateParameter("@Id", DbType.String, newGuid.ToString(), 50)
                    };

                    //Si la réponse est positive on écrit aussi les items fils
                    if (helper.ExecuteNonQuery(conn, CommandType.Text, query, paramsSQL) > 0)
                    {
                        foreach (PerformanceLogItem itemFils in item.Childs)
                        {
                            this.Write(itemFils, newGuid, conn, helper);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Trace des erreurs dans le log d'exception
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de l'écriture des informations de performance avec le providerDataBasePerformanceMonitorProvider", ex);
            }

        }
        #endregion

    }
}
