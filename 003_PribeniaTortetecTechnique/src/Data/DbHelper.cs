/*
 * Runs SQL through the ADO.NET provider factory named by a connection-string entry or given
 * directly, so calling code stays provider-neutral apart from the OracleClient parameter helpers.
 * Each operation (reader, row, table, data set, scalar, non-query) comes in three forms: one that
 * opens and closes its own connection, one that uses a caller's open connection, and one that runs
 * in a caller's transaction. The short overloads pass null parameters to the full ones, rows build
 * on tables, and tables build on readers. Only the self-connecting reader leaves its connection
 * open, closing it when the reader is closed.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;

namespace Pribenia.Tortetec.Technique.Data
{
	public class DbHelper
	{
		/* -------- Attributs  --------- */
		// Permet de savoir qu'elle est le nom du string de connexion
		private string _connectionStringName;


		// Stock la chaine de connection a la base de donnée
		private string _connectionString;


		// Connection type 
		private string _providerName;


		// Permet de savoir de la base de donnée a acceder
		private DbProviderFactory _providerFactory;



		/* -------- Constructeurs  --------- */
		// permet de trouver la base de donnée dans app.config
		public DbHelper(string name)
		{
			_connectionStringName = name;
			// An unknown name makes the ConnectionStrings indexer return null, so this line throws
			// NullReferenceException.
			_connectionString = ConfigurationManager.ConnectionStrings[name].ConnectionString;
			_providerName = ConfigurationManager.ConnectionStrings[name].ProviderName;
			// The provider name must be an invariant name registered with DbProviderFactories,
			// such as System.Data.OracleClient; otherwise GetFactory throws ArgumentException.
			_providerFactory = DbProviderFactories.GetFactory(_providerName);
		}

		// permet d'initialiser la connection sans l'app.config
		public DbHelper(string name, string providerName, string connectionString)
		{
			// Same setup as the other constructor but without reading configuration; the name is
			// only stored for ConnectionStringName.
			_connectionStringName = name;
			_connectionString = connectionString;
			_providerName = providerName;
			_providerFactory = DbProviderFactories.GetFactory(_providerName);
		}






		/* -------- Accesseurs  --------- */
		public string ConnectionStringName
		{
			get { return _connectionStringName; }
		}

		public string ConnectionString
		{
			get { return _connectionString; }
		}

		public string ProviderName
		{
			get { return _providerName; }
		}
		

		/* -------- Methodes  --------- */
		/// <summary>
		/// GetConnection : retourne une connection ouverte
		/// </summary>
		public DbConnection GetConnection()
		{
			DbConnection conn = CreateConnection();
			// The caller owns the open connection and must dispose it.
			conn.Open();
			return conn;
		}

		/// <summary>
		/// CreateConnection : retourne une connection fermée
		/// </summary>
		public DbConnection CreateConnection()
		{
			DbConnection conn = _providerFactory.CreateConnection();
			conn.ConnectionString = _connectionString;
			return conn;
		}


		public DbCommand CreateCommand()
		{
			// Command and adapter come from the same factory as the connection, so they match its
			// provider; the command still needs a connection assigned.
			return _providerFactory.CreateCommand();
		}


		public DbParameter CreateParameter()
		{
			return _providerFactory.CreateParameter();
		}

		public DbParameter CreateParameter(string name, DbType type)
		{
			// Each CreateParameter overload builds on the previous one, adding a value, a size or
			// a direction to the name and type.
			DbParameter param = CreateParameter();
			param.ParameterName = name;
			param.DbType = type;
			return param;
		}

		public DbParameter CreateParameter(string name, DbType type, object valeur)
		{
			DbParameter param = CreateParameter(name, type);
			param.Value = valeur;
			return param;
		}

		public DbParameter CreateParameter(string name, DbType type, object value, int size)
		{
			DbParameter param = CreateParameter(name, type, value);
			param.Size = size;
			return param;
		}

		public DbParameter CreateParameter(string name, DbType type, ParameterDirection direction)
		{
			DbParameter param = CreateParameter(name, type);
			param.Direction = direction;
			return param;
		}

		public DbParameter CreateParameterOracle(string name, OracleType type)
		{
			// Builds a System.Data.OracleClient parameter whatever the factory is, so these
			// overloads fit only commands of that provider.
			return new OracleParameter(name, type);
		}

		public DbParameter CreateParameterOracle(string name, OracleType type, object valeur)
		{
			DbParameter param = CreateParameterOracle(name, type);

			// null becomes DBNull.Value so the parameter is sent as a database NULL.
			if (valeur == null) param.Value = System.DBNull.Value;
			else param.Value = valeur;

			return param;
		}

		public DbParameter CreateParameterOracle(string name, OracleType type, object value, int size)
		{
			DbParameter param = CreateParameterOracle(name, type, value);
			param.Size = size;
			return param;
		}

		public DbParameter CreateParameterOracle(string name, OracleType type, ParameterDirection direction)
		{
			DbParameter param = CreateParameterOracle(name, type);
			param.Direction = direction;
			return param;
		}


		public DbParameter CreateParameterOracle(string name, OracleType type, ParameterDirection direction, int size)
		{
			// Sets size and direction but no value, for example an output string parameter with a
			// buffer size of 100.
			DbParameter param = CreateParameterOracle(name, type);
			param.Size = size;
			param.Direction = direction;
			return param;
		}



		public DbDataAdapter CreateDataAdapter()
		{
			return _providerFactory.CreateDataAdapter();
		}





		/* -------- TRANSACTION  --------- */
		public DbTransaction BeginTransaction()
		{
			// The new connection belongs to the returned transaction. Commit and Rollback do not
			// close it, so close it through tx.Connection afterwards.
			DbConnection conn = GetConnection();
			return conn.BeginTransaction();
		}

		public DbTransaction BeginTransaction(DbConnection conn)
		{
			return conn.BeginTransaction();
		}

		public DbTransaction BeginTransaction(IsolationLevel iso)
		{
			DbConnection conn = GetConnection();
			return conn.BeginTransaction(iso);
		}

		public DbTransaction BeginTransaction(DbConnection conn, IsolationLevel iso)
		{
			return conn.BeginTransaction(iso);
		}



		/* -------- ExecuteReader  --------- */
		public IDataReader ExecuteReader(CommandType type, string sql)
		{
			return ExecuteReader(type, sql, null);
		}

		public IDataReader ExecuteReader(CommandType type, string sql, DbParameter[] parameters)
		{
			// Opened here but not disposed on success: CommandBehavior.CloseConnection hands the
			// connection to the reader, which closes it when the reader is closed or disposed.
			DbConnection conn = GetConnection();
			try
			{
				using (IDbCommand cmd = conn.CreateCommand())
				{
					if (parameters != null)
					{
						foreach (DbParameter param in parameters)
						{
							cmd.Parameters.Add(param);
						}
					}
					cmd.CommandType = type;
					cmd.CommandText = sql;
					return cmd.ExecuteReader(CommandBehavior.CloseConnection);
				}
			}
			catch
			{
				// If building or running the command fails, no reader exists to close the
				// connection, so it is disposed here before the exception is rethrown.
				conn.Dispose();
				throw;
			}
		}

		public IDataReader ExecuteReader(DbConnection con, CommandType type, string sql)
		{
			return ExecuteReader(con, type, sql, null);
		}

		public IDataReader ExecuteReader(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			// The caller's connection must already be open, and it stays open after the reader is
			// closed.
			using (IDbCommand cmd = con.CreateCommand())
			{
				if (parameters != null)
				{
					foreach (DbParameter param in parameters)
					{
						cmd.Parameters.Add(param);
					}
				}
				cmd.CommandType = type;
				cmd.CommandText = sql;
				return cmd.ExecuteReader();
			}
		}

		public IDataReader ExecuteReader(DbTransaction tx, CommandType type, string sql)
		{
			return ExecuteReader(tx, type, sql, null);
		}

		public IDataReader ExecuteReader(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			using (IDbCommand cmd = tx.Connection.CreateCommand())
			{
				if (parameters != null)
				{
					foreach (DbParameter param in parameters)
					{
						cmd.Parameters.Add(param);
					}
				}
				// Without this the command would not run inside tx; the connection is taken from
				// the transaction, so tx must still be active.
				cmd.Transaction = tx;
				cmd.CommandType = type;
				cmd.CommandText = sql;
				return cmd.ExecuteReader();
			}
		}






		/* -------- ExecuteDataRow  --------- */
		public DataRow ExecuteDataRow(CommandType type, string sql)
		{
			return ExecuteDataRow(type, sql, null);
		}

		public DataRow ExecuteDataRow(CommandType type, string sql, DbParameter[] parameters)
		{
			// The connection can be disposed on return because ExecuteDataTable has already loaded
			// all rows into memory.
			using (DbConnection conn = GetConnection())
			{
				return ExecuteDataRow(conn, type, sql, parameters);
			}
		}

		public DataRow ExecuteDataRow(DbConnection con, CommandType type, string sql)
		{
			return ExecuteDataRow(con, type, sql, null);
		}

		public DataRow ExecuteDataRow(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			// Loads the whole result into a table named MaTable and keeps only the first row. An
			// empty result gives null; a three-row result returns row 0 and ignores the other two.
			// The row stays attached to its DataTable.
			DataTable dt = ExecuteDataTable(con, type, sql, parameters, "MaTable");
			if (dt.Rows.Count > 0)
			{
				return dt.Rows[0];
			}
			else
			{
				return null;
			}
		}

		public DataRow ExecuteDataRow(DbTransaction tx, CommandType type, string sql)
		{
			return ExecuteDataRow(tx, type, sql, null);
		}

		public DataRow ExecuteDataRow(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			DataTable dt = ExecuteDataTable(tx, type, sql, parameters, "MaTable");
			if (dt.Rows.Count > 0)
			{
				return dt.Rows[0];
			}
			else
			{
				return null;
			}
		}




		/* -------- ExecuteDataTable  --------- */
		public DataTable ExecuteDataTable(CommandType type, string sql, string tableName)
		{
			return ExecuteDataTable(type, sql, null, tableName);
		}

		public DataTable ExecuteDataTable(CommandType type, string sql, DbParameter[] parameters, string tableName)
		{
			using (DbConnection conn = GetConnection())
			{
				return ExecuteDataTable(conn, type, sql, parameters, tableName);
			}
		}

		public DataTable ExecuteDataTable(DbConnection con, CommandType type, string sql, string tableName)
		{
			return ExecuteDataTable(con, type, sql, null, tableName);
		}

		public DataTable ExecuteDataTable(DbConnection con, CommandType type, string sql, DbParameter[] parameters, string tableName)
		{
			// DataSet.Load reads the reader's result into a table called tableName, which is then
			// fetched back by that name.
			DataSet ds = new DataSet();
			IDataReader result = ExecuteReader(con, type, sql, parameters);
			ds.Load(result, LoadOption.PreserveChanges, tableName);
			return ds.Tables[tableName];
		}

		public DataTable ExecuteDataTable(DbTransaction tx, CommandType type, string sql, string tableName)
		{
			return ExecuteDataTable(tx, type, sql, null, tableName);
		}

		public DataTable ExecuteDataTable(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters, string tableName)
		{
			DataSet ds = new DataSet();
			IDataReader result = ExecuteReader(tx, type, sql, parameters);
			ds.Load(result, LoadOption.PreserveChanges, tableName);
			return ds.Tables[tableName];
		}



		/* -------- ExecuteDataSet  --------- */
		public DataSet ExecuteDataSet(CommandType type, string sql)
		{
			return ExecuteDataSet(type, sql, null);
		}

		public DataSet ExecuteDataSet(CommandType type, string sql, DbParameter[] parameters)
		{
			using (DbConnection conn = GetConnection())
			{
				return ExecuteDataSet(conn, type, sql, parameters);
			}
		}

		public DataSet ExecuteDataSet(DbConnection con, CommandType type, string sql)
		{
			return ExecuteDataSet(con, type, sql, null);
		}

		public DataSet ExecuteDataSet(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			// Fill runs the select and adds one table per result set, named Table, Table1 and so
			// on by the adapter's default mapping.
			using (DbCommand Cmd = con.CreateCommand())
			{
				if (parameters != null)
				{
					foreach (DbParameter param in parameters)
					{
						Cmd.Parameters.Add(param);
					}
				}
				Cmd.CommandType = type;
				Cmd.CommandText = sql;
				DbDataAdapter adp = CreateDataAdapter();
				adp.SelectCommand = Cmd;
				DataSet ds = new DataSet();
				// Fill leaves an already open connection open; a closed one is opened and then
				// closed again, restoring its state.
				adp.Fill(ds);
				return ds;
			}
		}

		public DataSet ExecuteDataSet(DbTransaction tx, CommandType type, string sql)
		{
			return ExecuteDataSet(tx, type, sql, null);
		}

		public DataSet ExecuteDataSet(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			using (DbCommand Cmd = tx.Connection.CreateCommand())
			{
				if (parameters != null)
				{
					foreach (DbParameter param in parameters)
					{
						Cmd.Parameters.Add(param);
					}
				}
				// Puts the adapter's select command in tx, so the read sees that transaction's
				// uncommitted changes.
				Cmd.Transaction = tx;
				Cmd.CommandType = type;
				Cmd.CommandText = sql;
				DbDataAdapter adp = CreateDataAdapter();
				adp.SelectCommand = Cmd;
				DataSet ds = new DataSet();
				adp.Fill(ds);
				return ds;
			}
		}



		/* -------- ExecuteScalar  --------- */
		public object ExecuteScalar(CommandType type, string sql)
		{
			return ExecuteScalar(type, sql, null);
		}

		public object ExecuteScalar(CommandType type, string sql, DbParameter[] parameters)
		{
			// Disposed on return, after ExecuteScalar has read its single value.
			using (DbConnection conn = GetConnection())
			{
				return ExecuteScalar(conn, type, sql, parameters);
			}
		}

		public object ExecuteScalar(DbConnection con, CommandType type, string sql)
		{
			return ExecuteScalar(con, type, sql, null);
		}

		public object ExecuteScalar(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			using (IDbCommand cmd = con.CreateCommand())
			{
				cmd.CommandType = type;
				cmd.CommandText = sql;
				if (parameters != null)
				{
					foreach (DbParameter param in parameters)
					{
						cmd.Parameters.Add(param);
					}
				}
				// Returns the first column of the first row: null when no row comes back,
				// DBNull.Value when that cell is NULL; other rows and columns are ignored.
				return cmd.ExecuteScalar();
			}
		}

		public object ExecuteScalar(DbTransaction tx, CommandType type, string sql)
		{
			return ExecuteScalar(tx, type, sql, null);
		}

		public object ExecuteScalar(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			using (IDbCommand cmd = tx.Connection.CreateCommand())
			{
				cmd.CommandType = type;
				cmd.CommandText = sql;
				// Assigns tx so the statement runs inside it rather than outside the caller's unit
				// of work.
				cmd.Transaction = tx;
				if (parameters != null)
				{
					foreach (DbParameter param in parameters)
					{
						cmd.Parameters.Add(param);
					}
				}
				return cmd.ExecuteScalar();
			}
		}






		/* -------- ExecuteNonQuery  --------- */
		public int ExecuteNonQuery(CommandType type, string sql)
		{
			return ExecuteNonQuery(type, sql, null);
		}

		public int ExecuteNonQuery(CommandType type, string sql, DbParameter[] parameters)
		{
			// Each call runs on its own connection with no transaction, so statements from
			// separate calls commit on their own; pass a connection or transaction to group them.
			using (DbConnection conn = GetConnection())
			{
				return ExecuteNonQuery(conn, type, sql, parameters);
			}
		}

		public int ExecuteNonQuery(DbConnection con, CommandType type, string sql)
		{
			return ExecuteNonQuery(con, type, sql, null);
		}

		public int ExecuteNonQuery(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			using (IDbCommand cmd = con.CreateCommand())
			{
				cmd.CommandType = type;
				cmd.CommandText = sql;
				if (parameters != null)
				{
					foreach (DbParameter param in parameters)
					{
						cmd.Parameters.Add(param);
					}
				}
				// Returns the affected row count reported by the provider, for example 3 for an
				// UPDATE that touches three rows; statements that change no rows, such as SELECT,
				// commonly report -1.
				return cmd.ExecuteNonQuery();
			}
		}

		public int ExecuteNonQuery(DbTransaction tx, CommandType type, string sql)
		{
			return ExecuteNonQuery(tx, type, sql, null);
		}

		public int ExecuteNonQuery(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			using (IDbCommand cmd = tx.Connection.CreateCommand())
			{
				cmd.CommandType = type;
				cmd.CommandText = sql;
				cmd.Transaction = tx;
				if (parameters != null)
				{
					foreach (DbParameter param in parameters)
					{
						cmd.Parameters.Add(param);
					}
				}
				// Same count as the connection overload, but the changes stay pending until tx is
				// committed and are undone if it is rolled back.
				return cmd.ExecuteNonQuery();
			}
		}

	}
}
