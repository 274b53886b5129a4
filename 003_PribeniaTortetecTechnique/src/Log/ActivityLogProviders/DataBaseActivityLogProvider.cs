/*
 * Stores activity entries in the Fwkn_Activity table and reads them back, for either Oracle or
 * another ADO.NET provider. The ProviderItem setter must be called first: ConnectionName,
 * ProviderName and ConnectionString all resolve it anew on each access, through
 * Config.Settings.ActivityLog.Connections and then ConfigurationManager.ConnectionStrings. Write
 * and Read compare ProviderName with "System.Data.OracleClient" to choose between the Oracle
 * methods, which use ":" markers and OracleType, and the SQL methods, which use "@" markers and
 * DbType. Each of those methods builds its own DbHelper and connection, and logs its failures to
 * ExceptionLog instead of throwing, so callers get false or an empty or partial list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Configuration;
using Pribenia.Tortetec.Technique.Common;
using Pribenia.Tortetec.Technique.Configuration;
using Pribenia.Tortetec.Technique.Data;
using Pribenia.Tortetec.Technique.Log.ReadItems;
using OracleClient = System.Data.OracleClient;


namespace Pribenia.Tortetec.Technique.Log.ActivityLogProviders
{
    /// <summary>
    /// Base de donnée Provideur pour le service de log
    /// </summary>
    public class DataBaseActivityLogProvider : IActivityLogProvider, IProvider
    {


        #region PRIVATE PROPERTIES
        //INTERNE
        private ProviderElement _providerItem;

        /// <summary>
        /// These three values are read from configuration on every access and are never cached.
        /// </summary>
        private string _Application { get { return Config.Settings.Application.Name; } }
        private string _Version { get { return Config.Settings.Application.Version; } }
        private string _HostName { get { return Config.Settings.Application.HostName; } }

        /// <summary>
        /// Attributs que l'on aimerait ajouter dans le tag
        /// Par défaut :string[] nestedConnectionAttribues = {"providerName", "connectionString"};
        /// Cette variable est utile pour le connection pool
        /// </summary>
        public String[] NestedConnectionAttributes { get { return new String[] { "providerName", "connectionString" }; } }
        #endregion

        #region PRIVATE METHODES
        /// <summary>
        /// Nom de la connection dans la config
        /// </summary>
        private string ConnectionName
        {
            // Resolution takes two steps. _providerItem.connectionString names an entry in
            // ActivityLog.Connections, and that entry's name is what is returned. A missing entry
            // or an unset ProviderItem throws ApplicationException.
            get
            {
                if (_providerItem != null)
                {
                    ConnectionElement connection = Config.Settings.ActivityLog.Connections[_providerItem.connectionString];
                    if (connection != null) return connection.name;
                    else throw new ApplicationException("La chaine de connection fournit par le provider DataBase du service ActivityLog est incorrecte");
                }
                else throw new ApplicationException("Le provider ActivityLog du service ActivityLog est incorrect");
            }
        }

        /// <summary>
        /// Nom du provider
        /// </summary>
        private string ProviderName
        {
            // Uses the same lookup as ConnectionName. The entry's connectionString field is then
            // used as a key into the application's connectionStrings section, and that entry's
            // ProviderName chooses the Oracle or the SQL branch.
            get
            {
                if (_providerItem != null)
                {
                    ConnectionElement connection = Config.Settings.ActivityLog.Connections[_providerItem.connectionString];
                    // If the key is absent, ConnectionStrings[...] returns null and this line
                    // throws NullReferenceException rather than ApplicationException.
                    if (connection != null) return ConfigurationManager.ConnectionStrings[connection.connectionString].ProviderName;
                    else throw new ApplicationException("La chaine de connection fournit par le provider DataBase du service ActivityLog est incorrecte");
                }
                else throw new ApplicationException("Le provider ActivityLog du service ActivityLog est incorrect");
            }
        }

        /// <summary>
        /// Chaine de Connection, et si ConnectionName est renseingné dans le Providers, c'est la valeur renvoyée
        /// </summary>
        private string ConnectionString
        {
            // Shares its lookup path with ProviderName, so both values always come from the same
            // connectionStrings entry.
            get
            {
                if (_providerItem != null)
                {
                    ConnectionElement connection = Config.Settings.ActivityLog.Connections[_providerItem.connectionString];
                    if (connection != null) return ConfigurationManager.ConnectionStrings[connection.connectionString].ConnectionString;
                    else throw new ApplicationException("La chaine de connection fournit par le provider DataBase du service ActivityLog est incorrecte");
                }
                else throw new ApplicationException("Le provider ActivityLog du service ActivityLog est incorrect");
            }
        }
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Configuraion du provider
        /// </summary>
        public Pribenia.Tortetec.Technique.Configuration.ProviderElement ProviderItem
        {
            // The setter is write-only. Every other member depends on this value, so a provider
            // whose value was never set fails on its first Write or Read.
            set { _providerItem = value; }
        }
        #endregion

        #region PUBLIC METHODES

        /// <summary>
        /// Ecriture dans la base de données
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="action"></param>
        /// <param name="obj"></param>
        /// <param name="IdApplicatif"></param>
        /// <returns></returns>
        public bool Write(string clientId, string action, object obj, string IdApplicatif)
        {
            // WriteOracle and WriteSQL catch their own errors, so this handler mainly sees
            // configuration failures raised while ProviderName is read.
            try
            {
                // This is an exact, case-sensitive comparison. Any other name, including a
                // differently cased Oracle name, falls through to WriteSQL.
                if (ProviderName == "System.Data.OracleClient")
                    return WriteOracle(clientId, action, obj, IdApplicatif);
                else return WriteSQL(clientId, action, obj, IdApplicatif);   
            }
            catch (Exception ex)
            {
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de l'enregistrement d'une activité en base de données", ex);
                return false;
            }
        }

        /// <summary>
        /// Lecture de la base de données
        /// </summary>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public List<ActivityLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            if (ProviderName == "System.Data.OracleClient") 
                return ReadOracle(dtStart, dtEnd);
            else return ReadSQL(dtStart, dtEnd);
        }
        #endregion


        #region Oracle
        /// <summary>
        /// Specific is act writing
        /// </summary>
        /// <param name="clientId">User Id</param>
        /// <param name="action">Action</param>
        /// <param name="obj">Object</param>
        /// <param name="IdApplicatif">Specific Id Applicatif</param>
        public bool WriteOracle(string clientId, string action, object obj, string IdApplicatif)
        {
            try
            {
                // ProviderName and ConnectionString are resolved again here, so a configuration
                // change between calls takes effect on the next write.
                DbHelper db = new DbHelper(ConnectionName, ProviderName, ConnectionString);

                using (DbConnection connection = db.GetConnection())
                {
                    // The INSERT sets neither Date_item nor ID, the two columns the reads filter
                    // and sort on.
                    string strSql = "INSERT INTO Fwkn_Activity (AppName,Version,Host,ClientId,Action,Description, IdApplicatif)  VALUES (:AppName,:Version,:Host,:ClientId,:Action,:Description, :IdApplicatif)";

                    // A null obj is stored as an empty Description rather than a null parameter.
                    string objStr = "";
                    if (obj != null) objStr = obj.ToString();

                    DbParameter[] parameters = new DbParameter[7];
                    // Name, version and host are taken from configuration at write time. The reads
                    // match on these same three values, so a row is found later only by an
                    // application with identical settings.
                    parameters[0] = db.CreateParameterOracle(":AppName", OracleClient.OracleType.VarChar, Pribenia.Tortetec.Technique.Configuration.Config.Settings.Application.Name, 50);
                    parameters[1] = db.CreateParameterOracle(":Version", OracleClient.OracleType.VarChar, Pribenia.Tortetec.Technique.Configuration.Config.Settings.Application.Version, 50);
                    parameters[2] = db.CreateParameterOracle(":Host", OracleClient.OracleType.VarChar, Pribenia.Tortetec.Technique.Configuration.Config.Settings.Application.HostName, 50);
                    parameters[3] = db.CreateParameterOracle(":ClientId", OracleClient.OracleType.VarChar, clientId, 50);
                    parameters[4] = db.CreateParameterOracle(":Action", OracleClient.OracleType.VarChar, action, 2048);
                    parameters[5] = db.CreateParameterOracle(":Description", OracleClient.OracleType.VarChar, objStr, 4000);
                    parameters[6] = db.CreateParameterOracle(":IdApplicatif", OracleClient.OracleType.VarChar, IdApplicatif, 50);

                    // The method returns true only when the insert reports at least one affected
                    // row. A count of zero returns false without logging.
                    return db.ExecuteNonQuery(connection, CommandType.Text, strSql, parameters) > 0;
                }
            }
            catch (Exception ex)
            {
                // This handler catches exceptions from DbHelper, the connection and the command.
                // The outer Write therefore receives false rather than an exception.
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de l'enregistrement d'une activité en base de données - Partie Oracle", ex);
                return false;
            }
        }

        /// <summary>
        /// Specific is act reading
        /// </summary>
        /// <param name="dtStart">Start date</param>
        /// <param name="dtEnd">End date</param>
        public List<ActivityLogItem> ReadOracle(DateTime dtStart, DateTime dtEnd)
        {
            // The list is created before the try block. After a failure it is still returned,
            // holding only the rows mapped before the error.
            List<ActivityLogItem> lst = new List<ActivityLogItem>();

            try
            {
                DbHelper db = new DbHelper(ConnectionName, ProviderName, ConnectionString);

                using (DbConnection connection = db.GetConnection())
                {
                    // BETWEEN includes both bounds. For example, a start and an end at the same
                    // midnight return only rows stamped exactly at that midnight. Rows are
                    // filtered on the current name, version and host and come back in ID order.
                    string strSql = "SELECT AppName,Version,Host,Date_item,ClientId,Action, Description, IdApplicatif FROM Fwkn_Activity " +
                   " WHERE Date_Item BETWEEN :DateStart and :DateEnd " +
                   " AND AppName = :AppName AND Version = :Version AND Host = :Host " +
                   " ORDER BY ID";


                    // Both dates are bound as OracleType.DateTime with no size. The three text
                    // filters use the 50-character size that the insert uses.
                    DbParameter[] parameters = new DbParameter[5];
                    parameters[0] = db.CreateParameterOracle(":DateStart", OracleClient.OracleType.DateTime, dtStart);
                    parameters[1] = db.CreateParameterOracle(":DateEnd", OracleClient.OracleType.DateTime, dtEnd);
                    parameters[2] = db.CreateParameterOracle(":AppName", OracleClient.OracleType.VarChar, Config.Settings.Application.Name, 50);
                    parameters[3] = db.CreateParameterOracle(":Version", OracleClient.OracleType.VarChar, Config.Settings.Application.Version, 50);
                    parameters[4] = db.CreateParameterOracle(":Host", OracleClient.OracleType.VarChar, Config.Settings.Application.HostName, 50);

                    // A null table is checked below and yields an empty list.
                    DataTable dt = db.ExecuteDataTable(connection, CommandType.Text, strSql, parameters, "Table");

                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            ActivityLogItem item = new ActivityLogItem();
                            item.Clientid = dr["ClientId"].ToString();
                            item.Description = dr["Description"].ToString();
                            // The date goes through a round trip, ToString then DateTime.Parse,
                            // under the current culture. A null Date_item becomes an empty string,
                            // Parse throws, and the catch block returns the rows gathered so far.
                            item.Date = DateTime.Parse(dr["Date_item"].ToString());
                            item.AppName = dr["AppName"].ToString();
                            item.Version = dr["Version"].ToString();
                            item.HostName = dr["Host"].ToString();
                            item.Action = dr["Action"].ToString();
                            // Other null columns become empty strings through DBNull.ToString, so
                            // they do not stop the loop.
                            item.IdApplicatif = dr["IdApplicatif"].ToString();

                            lst.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de la lecture des activités en base de données - Partie Oracle", ex);
            }
            // The method never returns null, which lets ActivityLog.Read pass the result straight
            // to its callers.
            return lst;
        }
        #endregion

        #region SQL
        
        /// <summary>
        /// Specific is act writing
        /// </summary>
        /// <param name="clientId">User Id</param>
        /// <param name="action">Action</param>
        /// <param name="obj">Object</param>
        /// <param name="IdApplicatif">Specific Id Applicatif</param>
        public bool WriteSQL(string clientId, string action, object obj,string IdApplicatif)
        {
            try
            {
                DbHelper db = new DbHelper(ConnectionName, ProviderName, ConnectionString);

                using (DbConnection connection = db.GetConnection())
                {
                    // This is the same statement as the Oracle insert, with "@" parameter markers
                    // for the other providers.
                    string strSql = "INSERT INTO Fwkn_Activity (AppName,Version,Host,ClientId,Action,Description, IdApplicatif)  VALUES (@AppName,@Version,@Host,@ClientId,@Action,@Description, @IdApplicatif)";

                    string objStr = "";
                    if (obj != null) objStr = obj.ToString();

                    DbParameter[] parameters = new DbParameter[7];
                    // The values and sizes match the Oracle branch, except that Description is
                    // passed without a size.
                    parameters[0] = db.CreateParameter("@AppName", DbType.String, Config.Settings.Application.Name, 50);
                    parameters[1] = db.CreateParameter("@Version", DbType.String, Config.Settings.Application.Version, 50);
                    parameters[2] = db.CreateParameter("@Host", DbType.String, Config.Settings.Application.HostName, 50);
                    parameters[3] = db.CreateParameter("@ClientId", DbType.String, clientId, 50);
                    parameters[4] = db.CreateParameter("@Action", DbType.String, action, 2048);
                    parameters[5] = db.CreateParameter("@Description", DbType.String, objStr);
                    parameters[6] = db.CreateParameter("@IdApplicatif", DbType.String, IdApplicatif, 50);

                    // As in WriteOracle, a zero row count gives false without an error entry.
                    return db.ExecuteNonQuery(connection, CommandType.Text, strSql, parameters) > 0;
                }
            }
            catch (Exception ex)
            {
                // The ActivityLog.Write overloads ignore the returned flag. A failure is therefore
                // visible only in this ExceptionLog entry.
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de l'enregistrement d'une activité en base de données - Partie SQL", ex);
                return false;
            }
        }
        
        /// <summary>
        /// Specific is act reading
        /// </summary>
        /// <param name="dtStart">Start date</param>
        /// <param name="dtEnd">End date</param>
        public List<ActivityLogItem> ReadSQL(DateTime dtStart, DateTime dtEnd)
        {
            // Filled incrementally, so a mapping error partway through returns a partial list
            // rather than nothing.
            List<ActivityLogItem> lst = new List<ActivityLogItem>();

            try
            {
                DbHelper db = new DbHelper(ConnectionName, ProviderName, ConnectionString);
                
                using (DbConnection connection = db.GetConnection())
                {
                    // The filters, inclusive bounds and ID ordering are identical to ReadOracle.
                    // Only the parameter markers differ.
                    string strSql = "SELECT AppName,Version,Host,Date_item,ClientId,Action, Description, IdApplicatif FROM Fwkn_Activity " +
                   " WHERE Date_Item BETWEEN @DateStart and @DateEnd " +
                   " AND AppName = @AppName AND Version = @Version AND Host = @Host " +
                   " ORDER BY ID";


                    DbParameter[] parameters = new DbParameter[5];
                    // The dates are bound as DbType.DateTime, so any time component of dtEnd
                    // limits which rows on its last day are included.
                    parameters[0] = db.CreateParameter("@DateStart", DbType.DateTime, dtStart);
                    parameters[1] = db.CreateParameter("@DateEnd", DbType.DateTime, dtEnd);
                    parameters[2] = db.CreateParameter("@AppName", DbType.String, Config.Settings.Application.Name, 50);
                    parameters[3] = db.CreateParameter("@Version", DbType.String, Config.Settings.Application.Version, 50);
                    parameters[4] = db.CreateParameter("@Host", DbType.String, Config.Settings.Application.HostName, 50);

                    // The "Table" argument only names the returned DataTable, and the column names
                    // are read from it below.
                    DataTable dt = db.ExecuteDataTable(connection, CommandType.Text, strSql, parameters, "Table");

                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            ActivityLogItem item = new ActivityLogItem();
                            item.Clientid = dr["ClientId"].ToString();
                            item.Description = dr["Description"].ToString();
                            // As in ReadOracle, a null or unparsable Date_item ends the loop
                            // through the catch block.
                            item.Date = DateTime.Parse(dr["Date_item"].ToString());
                            item.AppName = dr["AppName"].ToString();
                            item.Version = dr["Version"].ToString();
                            item.HostName = dr["Host"].ToString();
                            item.Action = dr["Action"].ToString();
                            item.IdApplicatif = dr["IdApplicatif"].ToString();

                            lst.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Read calls this without its own try block. Errors raised here are logged and do
                // not reach ActivityLog.Read, which receives whatever list was built.
                ExceptionLog.Write(Criticity.HIGH, 9999, "Erreur lors de la lecture des activités en base de données - Partie SQL", ex);
            }

            // The result is empty when the provider is misconfigured inside the try block, when
            // the query fails, or when no rows match.
            return lst;
        }
        #endregion
    }
}
