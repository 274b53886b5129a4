/*
 * Stores exception log entries in a relational table, and reads them back, through a generic
 * database helper. It picks an Oracle path or a non-Oracle path from the provider name of the
 * configured connection. The provider element set through ProviderItem names an entry in the
 * ExceptionLog connections section, and that entry names an application connection string. The
 * connection name, provider name and connection string are looked up again from these on every
 * access. Write and Read dispatch to the Oracle or MSSQL variant, and each layer catches its own
 * exceptions and reports them to InternalLogger instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using Pribenia.Tortetec.Technique.Common;
using Pribenia.Tortetec.Technique.Configuration;
using Pribenia.Tortetec.Technique.Data;
using Pribenia.Tortetec.Technique.Log.ReadItems;

namespace Pribenia.Tortetec.Technique.Log.ExceptionLogProviders
{
	/// <summary>
	/// DataBase ExceptionLog Provider
	/// </summary>
	public class DataBaseExceptionLogProvider : IExceptionLogProvider, IProvider
	{

		// Variables
		private ProviderElement _providerItem = null;

        /// <summary>
        /// Returns a new two-element array on each call, holding the attribute names "providerName"
        /// and "connectionString"; nothing in this class reads it.
        /// </summary>
        public string[] NestedConnectionAttributes
        {
            get
            {
                return new string[] { "providerName", "connectionString" };
            }
        }

		#region Proprietes


        /// <summary>
        /// Uses the provider element's connectionString attribute as a key into the ExceptionLog
        /// connections section and returns that entry's name. It throws ApplicationException when
        /// ProviderItem was never set or the key has no entry; the calling methods catch this and
        /// log it.
        /// </summary>
        private string ConnectionName
        {
            get
            {
                if (_providerItem != null)
                {
                    ConnectionElement conn = Config.Settings.ExceptionLog.Connections[_providerItem.connectionString];
                    if (conn != null)
                    {
                        return conn.name;
                    }
                    else
                    {
                        throw new ApplicationException("La chaine de connection fournit par le provider SqlServer du service ExceptionLog est incorrecte");
                    }
                }
                else
                {
                    throw new ApplicationException("Le provider SqlServer du service ExceptionLog est incorrect");
                }
            }
        }

		/// <summary>
		/// Does the same lookup as ConnectionName, then uses the entry's connectionString as a name
		/// in the application's connectionStrings section and returns its ProviderName. Write and
		/// Read compare this value with "System.Data.OracleClient" to pick the Oracle path; any
		/// other value selects the MSSQL path.
		/// </summary>
		private string ProviderName
		{
			get
			{
				if (_providerItem != null)
				{
				    ConnectionElement conn = Config.Settings.ExceptionLog.Connections[_providerItem.connectionString];
				    if (conn != null)
				    {
                        return System.Configuration.ConfigurationManager.ConnectionStrings[conn.connectionString].ProviderName;   
				    }	
			        else
				    {
                        throw new ApplicationException("La chaine de connection fournit par le provider SqlServer du service ExceptionLog est incorrecte");
				    }
				}
				else
				{
					throw new ApplicationException("Le provider SqlServer du service ExceptionLog est incorrect");
				}
			}
		}

		/// <summary>
		/// Resolved like ProviderName, but returns the connection string text that DbHelper
		/// receives together with the connection name and the provider name.
		/// </summary>
		private string ConnectionString
		{
			get
			{
				if (_providerItem != null)
				{
                    ConnectionElement conn = Config.Settings.ExceptionLog.Connections[_providerItem.connectionString];
                    if (conn != null)
                    {
                        return System.Configuration.ConfigurationManager.ConnectionStrings[conn.connectionString].ConnectionString;
                    }
                    else
                    {
                        throw new ApplicationException("La chaine de connection fournit par le provider SqlServer du service ExceptionLog est incorrecte");
                    }
				}
				else
				{
					throw new ApplicationException("Le provider SqlServer du service ExceptionLog est incorrect");
				}
			}
		}

		/// <summary>
		/// This property can only be set, and it must be set before Write or Read is called.
		/// Otherwise all three connection properties throw, so nothing is written and Read returns
		/// an empty list, with the error logged each time.
		/// </summary>
		public ProviderElement ProviderItem
		{
			set { _providerItem = value; }
		}


		#endregion


		#region Methodes

		/// <summary>
		/// Envoi d'une trace dans la base de données (Oracle ou MSSQL)
		/// </summary>
		/// <param name="criticity">Criticité de l'erreur</param>
		/// <param name="errCode">Code d'erreur</param>
		/// <param name="message">Message</param>
		/// <param name="source">Source de l'erreur</param>
		/// <param name="stackTrace">Le stackTrace</param>
		public void Write(Criticity criticity, int errCode, string message, string source, string stackTrace, string login, string idApplicatif)
		{
			// This catch only sees failures in resolving ProviderName, because WriteOracle and
			// WriteSQL handle their own exceptions.
			try
			{
                // For example, a connection string declared with providerName
                // "System.Data.OracleClient" goes to WriteOracle, which uses colon-prefixed
                // parameters. One declared with any other provider goes to WriteSQL, which uses
                // "@" parameters.
                if (ProviderName == "System.Data.OracleClient")
                {
                    WriteOracle(criticity, errCode, message, source, stackTrace, login, idApplicatif);
                }
                else
                {
                    WriteSQL(criticity, errCode, message, source, stackTrace, login, idApplicatif);
                }

			}
			catch (Exception ex)
			{
                InternalLogger.Write("Erreur lors de l'écriture d'une exception avec le provider DataBaseExceptionLogProvider", ex);
			}
		}

        /// <summary>
        /// Lecture des traces de la base de données (Oracle ou MSSQL)
        /// </summary>
        /// <param name="dtStart">Date de début</param>
        /// <param name="dtEnd">Date de fin</param>
        public List<ExceptionLogItem> Read(DateTime dtStart, DateTime dtEnd)
        {
            // This list is returned unchanged, and so empty, only when resolving the provider name
            // fails.
            List<ExceptionLogItem> lResult = new List<ExceptionLogItem>();

            try
            {
                // The variant's list is returned as it is, including a partly filled one when a
                // row fails to convert there.
                if (ProviderName == "System.Data.OracleClient")
                {
                    return ReadOracle(dtStart, dtEnd);
                }
                else
                {
                    return ReadSQL(dtStart, dtEnd);
                }
            }
            catch (Exception ex)
            {
                InternalLogger.Write("Erreur lors de l'écriture d'une exception avec le provider DataBaseExceptionLogProvider", ex);
            }

            return lResult;

        }

		/// <summary>
		/// Envoi d'une trace dans la base de données de type Oracle
		/// </summary>
		/// <param name="criticity">Criticité de l'erreur</param>
		/// <param name="errCode">Code d'erreur</param>
		/// <param name="message">Message</param>
		/// <param name="source">Source de l'erreur</param>
		/// <param name="stackTrace">Le stackTrace</param>
        public void WriteOracle(Criticity criticity, int errCode, string message, string source, string stackTrace, string login, string idApplicatif)
		{
            
			// Every failure in here, from the connection lookup to running the statement, is
			// logged and swallowed, so the caller cannot tell whether the row was stored.
			try
			{

				// Building the helper evaluates ConnectionName, ProviderName and ConnectionString
				// again, and each of them repeats the configuration lookups.
				DbHelper dbHelper = new DbHelper(ConnectionName, ProviderName, ConnectionString);

				// The using block disposes the connection once the insert has run or has thrown.
				using(  System.Data.Common.DbConnection conn = dbHelper.GetConnection())
				{

					// Date_item is not one of the inserted columns, although reads filter and sort
					// on it. AppName, Version and Host come from the application settings, not
					// from the caller, and this is what ties each entry to the Read filter.
					string sql = "INSERT INTO Fwkn_Exception (AppName,Version,Host,Criticity,Message,ErrorCode,Source,StackTrace,UserLogin,IdApplicatif) " +
						" VALUES (:AppName,:Version,:Host,:Criticity,:Message,:ErrorCode,:Source,:StackTrace,:UserLogin,:IdApplicatif)";



					// The parameter names keep the colon so they match the placeholders in the
					// statement. The helper receives a length of 50 for the identifying fields,
					// criticity, login and application id, 2048 for the message, and 4000 for
					// source and stack trace. Criticity is stored as the enum member name given by
					// ToString, which ReadOracle parses back.
					System.Data.Common.DbParameter[]  _parameters = new  System.Data.Common.DbParameter[]{dbHelper.CreateParameterOracle(":AppName", OracleType.VarChar, Config.Settings.Application.Name, 50),
																										dbHelper.CreateParameterOracle(":Version", OracleType.VarChar, Config.Settings.Application.Version, 50),
																										dbHelper.CreateParameterOracle(":Host", OracleType.VarChar, Config.Settings.Application.HostName, 50),
																										dbHelper.CreateParameterOracle(":Message", OracleType.VarChar, message, 2048),
																										dbHelper.CreateParameterOracle(":ErrorCode", OracleType.Int32, errCode),
																										dbHelper.CreateParameterOracle(":Source", OracleType.VarChar, source, 4000),
																										dbHelper.CreateParameterOracle(":StackTrace", OracleType.VarChar, stackTrace, 4000),
																										dbHelper.CreateParameterOracle(":Criticity", OracleType.VarChar, criticity.ToString(), 50),
																										dbHelper.CreateParameterOracle(":UserLogin", OracleType.VarChar, login, 50),
                                                                                                        dbHelper.CreateParameterOracle(":IdApplicatif", OracleType.VarChar, idApplicatif, 50)};

                    dbHelper.ExecuteNonQuery(conn,CommandType.Text, sql, _parameters);
				}
			}
			catch (Exception ex)
			{
                // Only the exception reaches InternalLogger here; the message, code and trace that
                // were being stored are not part of this record.
                InternalLogger.Write("Erreur lors de l'écriture d'une exception avec le provider DataBaseExceptionLogProvider - Partie Oracle", ex);
			}

		}

        /// <summary>
        /// Lecture des traces de la base de données de type Oracle
        /// </summary>
        /// <param name="dtStart">Date de début</param>
        /// <param name="dtEnd">Date de fin</param>
        public List<ExceptionLogItem> ReadOracle(DateTime dtStart, DateTime dtEnd)
        {
            // The list is filled row by row. If a row fails to convert, the rows already added are
            // still returned after the error is logged.
            List<ExceptionLogItem> lResult = new List<ExceptionLogItem>();
            try
            {
                DbHelper dbHelper = new DbHelper(ConnectionName, ProviderName, ConnectionString);

                using (System.Data.Common.DbConnection conn = dbHelper.GetConnection())
                {
                    // BETWEEN includes both bounds, so with a window from 08:00 to 09:00 a row
                    // stamped exactly 09:00 is returned. The equality checks on AppName, Version
                    // and Host limit the results to entries written under the current application
                    // name, version and host. Entries that an earlier version wrote to the same
                    // table are therefore not returned.
                    string sql = "SELECT AppName,Version,Host,Criticity, " +
                                "Message,Date_item,ErrorCode,Source,StackTrace,UserLogin,IdApplicatif " +
                                "FROM Fwkn_Exception " +
                                " WHERE Date_item BETWEEN :DateStart and :DateEnd " +
                                " AND AppName = :AppName AND Version = :Version AND Host = :Host " +
                                " ORDER BY Date_item";

                    // The two dates are bound as Oracle DateTime values. The three identifying
                    // values are taken from the current configuration, in the same way WriteOracle
                    // stores them.
                    System.Data.Common.DbParameter[] _parameters = new System.Data.Common.DbParameter[] {dbHelper.CreateParameterOracle(":DateStart", OracleType.DateTime, dtStart),
                                                                                                        dbHelper.CreateParameterOracle(":DateEnd", OracleType.DateTime, dtEnd),
                                                                                                        dbHelper.CreateParameterOracle(":AppName", OracleType.VarChar, Config.Settings.Application.Name, 50),
                                                                                                        dbHelper.CreateParameterOracle(":Version",  OracleType.VarChar, Config.Settings.Application.Version, 50),
                                                                                                        dbHelper.CreateParameterOracle(":Host",  OracleType.VarChar, Config.Settings.Application.HostName, 50)};


                    // The helper fills a DataTable named "Table"; a null result is handled like a
                    // table with no rows.
                    DataTable dataItem = dbHelper.ExecuteDataTable(conn, CommandType.Text, sql, _parameters, "Table");

                    if (dataItem != null)
                    {
                        foreach (DataRow item in dataItem.Rows)
                        {
                            ExceptionLogItem exceptionLogItem = new ExceptionLogItem();
                            // A column holding a database null gives an empty string through
                            // ToString.
                            exceptionLogItem.AppName = item["AppName"].ToString();
                            exceptionLogItem.Version = item["Version"].ToString();
                            exceptionLogItem.HostName = item["Host"].ToString();
                            exceptionLogItem.Message = item["Message"].ToString();
                            exceptionLogItem.Source = item["Source"].ToString();
                            exceptionLogItem.Stacktrace = item["Stacktrace"].ToString();
                            // Date_item is turned into text and parsed back, using the current
                            // culture on both sides. A null date gives an empty string,
                            // DateTime.Parse throws, and the loop ends.
                            exceptionLogItem.Date = DateTime.Parse(item["Date_item"].ToString());
                            // ErrorCode also round-trips through text. A null or non-integer value
                            // throws FormatException, and the later rows are not converted.
                            exceptionLogItem.ErrorCode = Int32.Parse(item["ErrorCode"].ToString());
                            // Enum.Parse expects the member name that criticity.ToString() wrote.
                            // This overload is case-sensitive, so a name that Criticity does not
                            // define throws ArgumentException.
                            exceptionLogItem.Criticity =(Criticity)Enum.Parse(typeof(Criticity), item["Criticity"].ToString());
                            exceptionLogItem.LoginUser =  item["UserLogin"].ToString();
                            exceptionLogItem.IdApplicatif = item["IdApplicatif"].ToString();
                            lResult.Add(exceptionLogItem);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Connection, query and conversion errors all end up here. The method then returns
                // whatever rows were converted before the failure.
                InternalLogger.Write("Erreur lors de l'écriture d'une exception avec le provider DataBaseExceptionLogProvider - Partie Oracle", ex);
            }


            return lResult;
            
        }

		/// <summary>
		/// Envoi d'une trace dans la base de données de type MSSQL
		/// </summary>
		/// <param name="criticity">Criticité de l'erreur</param>
		/// <param name="errCode">Code d'erreur</param>
		/// <param name="message">Message</param>
		/// <param name="source">Source de l'erreur</param>
		/// <param name="stackTrace">Le stackTrace</param>
		private void WriteSQL(Criticity criticity, int errCode, string message, string source, string stackTrace, string login, string idApplicatif)
		{
			// Follows the same flow as WriteOracle but with generic DbType parameters; failures
			// are logged and swallowed.
			try
			{
				DbHelper dbHelper = new DbHelper(ConnectionName, ProviderName, ConnectionString);

				using(  System.Data.Common.DbConnection conn = dbHelper.GetConnection())
				{
					string sql = "INSERT INTO Fwkn_Exception (AppName,Version,Host,Criticity,Message,ErrorCode,Source,StackTrace,UserLogin,IdApplicatif) " +
						" VALUES (@AppName,@Version,@Host,@Criticity,@Message,@ErrorCode,@Source,@StackTrace,@UserLogin,@IdApplicatif)";

					// Only AppName, Version, Host and StackTrace are given a length (50, 50, 50
					// and 4000). Message, source, criticity, login and application id are passed
					// without one, so any sizing is left to the helper.
					System.Data.Common.DbParameter[]  _parameters = new  System.Data.Common.DbParameter[]{dbHelper.CreateParameter("@AppName", DbType.String, Config.Settings.Application.Name, 50),
																										dbHelper.CreateParameter("@Version", DbType.String, Config.Settings.Application.Version, 50),
																										dbHelper.CreateParameter("@Host", DbType.String, Config.Settings.Application.HostName, 50),
																										dbHelper.CreateParameter("@Message", DbType.String, message),
																										dbHelper.CreateParameter("@ErrorCode", DbType.Int32, errCode),
																										dbHelper.CreateParameter("@Source", DbType.String, source),
																										dbHelper.CreateParameter("@StackTrace", DbType.String, stackTrace, 4000),
																										dbHelper.CreateParameter("@Criticity", DbType.String, criticity.ToString()),
																										dbHelper.CreateParameter("@UserLogin", DbType.String, login),
                                                                                                        dbHelper.CreateParameter("@IdApplicatif", DbType.String, idApplicatif)};

                    dbHelper.ExecuteNonQuery(conn, CommandType.Text, sql, _parameters);
				}
			}
			catch (Exception ex)
			{
                InternalLogger.Write("Erreur lors de l'écriture d'une exception avec le provider DataBaseExceptionLogProvider - Partie SQL", ex);
			}

		}

	    /// <summary>
	    /// Lecture des traces de la base de données de type MSSQL
	    /// </summary>
	    /// <param name="dtStart">Date de début</param>
	    /// <param name="dtEnd">Date de fin</param>
	    public List<ExceptionLogItem> ReadSQL(DateTime dtStart, DateTime dtEnd)
	    {
	        // Mirrors ReadOracle. It returns an empty list when the lookup or the query fails, and
	        // the rows converted so far when a row fails to convert.
	        List<ExceptionLogItem> lResult = new List<ExceptionLogItem>();
	        try
	        {
	            DbHelper dbHelper = new DbHelper(ConnectionName, ProviderName, ConnectionString);
	            using (System.Data.Common.DbConnection conn = dbHelper.GetConnection())
	            {
	                // Uses the same filter as the Oracle query, with "@" placeholders: an
	                // inclusive date window plus equality on the current application name, version
	                // and host. Results are sorted oldest first by Date_item.
	                string sql = "SELECT AppName,Version,Host,Criticity, " +
	                             "Message,Date_item,ErrorCode,Source,StackTrace,UserLogin,IdApplicatif " +
	                             "FROM Fwkn_Exception " +
	                             " WHERE Date_item BETWEEN @DateStart and @DateEnd " +
	                             " AND AppName = @AppName AND Version = @Version AND Host = @Host " +
	                             " ORDER BY Date_item";

	                System.Data.Common.DbParameter[] _parameters = new System.Data.Common.DbParameter[]
	                                                                   {
	                                                                       dbHelper.CreateParameter("@DateStart",
	                                                                                                DbType.DateTime,
	                                                                                                dtStart),
	                                                                       dbHelper.CreateParameter("@DateEnd",
	                                                                                                DbType.DateTime,
	                                                                                                dtEnd),
	                                                                       dbHelper.CreateParameter("@AppName",
	                                                                                                DbType.String,
	                                                                                                Config.Settings.Application.Name,
	                                                                                                50),
	                                                                       dbHelper.CreateParameter("@Version",
	                                                                                                DbType.String,
	                                                                                                Config.Settings.Application.Version,
	                                                                                                50),
	                                                                       dbHelper.CreateParameter("@Host",
	                                                                                                DbType.String,
	                                                                                                Config.Settings.Application.HostName,
	                                                                                                50)
	                                                                   };

	                // Rows are mapped exactly as in ReadOracle, so the same null-handling and
	                // parsing rules apply to each column.
	                DataTable dataItem = dbHelper.ExecuteDataTable(conn, CommandType.Text, sql, _parameters, "Table");

	                if (dataItem != null)
	                {
	                    foreach (DataRow item in dataItem.Rows)
	                    {
	                        ExceptionLogItem exceptionLogItem = new ExceptionLogItem();
	                        exceptionLogItem.AppName = item["AppName"].ToString();
	                        exceptionLogItem.Version = item["Version"].ToString();
	                        exceptionLogItem.HostName = item["Host"].ToString();
	                        exceptionLogItem.Message = item["Message"].ToString();
	                        exceptionLogItem.Source = item["Source"].ToString();
	                        exceptionLogItem.Stacktrace = item["Stacktrace"].ToString();
	                        exceptionLogItem.Date = DateTime.Parse(item["Date_item"].ToString());
                            exceptionLogItem.ErrorCode = Int32.Parse(item["ErrorCode"].ToString());
                            exceptionLogItem.Criticity = (Criticity)Enum.Parse(typeof(Criticity), item["Criticity"].ToString());
                            exceptionLogItem.LoginUser = item["UserLogin"].ToString();
	                        exceptionLogItem.IdApplicatif  = item["IdApplicatif"].ToString();
	                        lResult.Add(exceptionLogItem);
	                    }
	                }

	            }
	        }
	        catch (Exception ex)
	        {
	            InternalLogger.Write("Erreur lors de l'écriture d'une exception avec le provider DataBaseExceptionLogProvider - Partie SQL", ex);
	        }

	        return lResult;

	    }
        #endregion
	}
}
