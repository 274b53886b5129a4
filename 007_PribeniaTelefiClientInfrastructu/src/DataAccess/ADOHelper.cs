/*
 * Runs SQL through whichever ADO.NET provider the connection-string settings name, and turns
 * results into rows, tables, data sets, readers, scalars or affected-row counts. The constructor
 * resolves the provider factory once, and the connections, commands, adapters and parameters made
 * here come from it. Most Execute methods come in three forms: one that opens its own connection
 * through GetConnection, one that runs on a connection the caller already opened, and one that
 * runs on a live transaction's connection. Overloads without parameters pass null down to the
 * fuller overload, and ExecuteDataRow is built on ExecuteDataTable, which is built on
 * ExecuteReader.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess
{
	public sealed class ADOHelper
	{
		/// <summary>
		/// Both fields are set once in the constructor and only read afterwards, so one instance
		/// can be shared by any number of callers.
		/// </summary>
		private readonly ConnectionStringSettings _connectionStringSettings = null;
		private readonly DbProviderFactory _providerFactory = null;

		private ConnectionStringSettings ConnectionStringSettings => _connectionStringSettings;

		private DbProviderFactory ProviderFactory => _providerFactory;
		public ADOHelper(ConnectionStringSettings connectionStringSettings)
		{
			_connectionStringSettings = connectionStringSettings;
			// GetFactory throws if the provider name is not registered, so a wrong setting fails
			// when the helper is created rather than at the first query.
			_providerFactory = DbProviderFactories.GetFactory(ConnectionStringSettings.ProviderName);
		}

		public DbTransaction BeginTransaction()
		{
			// Opens a new connection just for this transaction; the only handle left to it is the
			// transaction's Connection property, which is null once the transaction is committed or
			// rolled back: the caller takes it before Commit or Rollback and disposes it after.
			return this.GetConnection().BeginTransaction();
		}

		/// <summary>
		/// The connection must already be open; it stays owned by the caller, who must close it
		/// after the transaction ends.
		/// </summary>
		public DbTransaction BeginTransaction(DbConnection conn)
		{
			return conn.BeginTransaction();
		}

		public DbTransaction BeginTransaction(IsolationLevel iso)
		{
			// The connection opened here is handled the same way as in the overload without an
			// isolation level.
			return this.GetConnection().BeginTransaction(iso);
		}

		public DbTransaction BeginTransaction(DbConnection conn, IsolationLevel iso)
		{
			return conn.BeginTransaction(iso);
		}

		public DbCommand CreateCommand()
		{
			// The command has no connection or transaction yet; the caller must attach them before
			// executing it.
			return this.ProviderFactory.CreateCommand();
		}

		public DbConnection CreateConnection()
		{
			DbConnection conn = this.ProviderFactory.CreateConnection();
			// The connection is returned closed; GetConnection is the variant that also opens it.
			conn.ConnectionString = this.ConnectionStringSettings.ConnectionString;
			return conn;
		}

		public DbDataAdapter CreateDataAdapter()
		{
			return this._providerFactory.CreateDataAdapter();
		}

		public DbParameter CreateParameter()
		{
			return this.ProviderFactory.CreateParameter();
		}

		public DbParameter CreateParameter(string name, DbType type)
		{
			DbParameter param = this.CreateParameter();

			param.ParameterName = name;
			param.DbType = type;

			return param;
		}

		public DbParameter CreateParameter(string name, DbType type, object value)
		{
			DbParameter param = this.CreateParameter(name, type);

			param.Value = value;
			return param;
		}

		public DbParameter CreateParameter(string name, DbType type, object value, int size)
		{
			DbParameter param = this.CreateParameter(name, type, value);

			param.Size = size;
			return param;
		}

		/// <summary>
		/// No value is set, which suits output or return-value parameters whose Value is read once
		/// the command has run.
		/// </summary>
		public DbParameter CreateParameter(string name, DbType type, ParameterDirection direction)
		{
			DbParameter param = this.CreateParameter(name, type);

			param.Direction = direction;
			return param;
		}

		public DataRow ExecuteDataRow(CommandType type, string sql)
		{
			return this.ExecuteDataRow(type, sql, (DbParameter[])null);
		}

		public DataRow ExecuteDataRow(CommandType type, string sql, DbParameter[] parameters)
		{
			// The connection is disposed only after the table has been fully loaded into memory,
			// so the returned row stays readable with no open connection.
			using (DbConnection conn = this.GetConnection())
			{
				return this.ExecuteDataRow(conn, type, sql, parameters);
			}
		}

		public DataRow ExecuteDataRow(DbConnection con, CommandType type, string sql)
		{
			return this.ExecuteDataRow(con, type, sql, (DbParameter[])null);
		}

		public DataRow ExecuteDataRow(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			// "MaTable" is only the key the table is stored under; only the first row is returned,
			// further rows are dropped, and an empty result gives null.
			DataTable tbl = this.ExecuteDataTable(con, type, sql, parameters, "MaTable");
			if (tbl.Rows.Count > 0)
				return tbl.Rows[0];

			return null;
		}

		public DataRow ExecuteDataRow(DbTransaction tx, CommandType type, string sql)
		{
			return this.ExecuteDataRow(tx, type, sql, (DbParameter[])null);
		}

		public DataRow ExecuteDataRow(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			DataTable tbl = this.ExecuteDataTable(tx, type, sql, parameters, "MaTable");
			if (tbl.Rows.Count > 0)
				return tbl.Rows[0];

			return null;
		}

		public DataSet ExecuteDataSet(CommandType type, string sql)
		{
			return this.ExecuteDataSet(type, sql, (DbParameter[])null);
		}

		public DataSet ExecuteDataSet(CommandType type, string sql, DbParameter[] parameters)
		{
			using (DbConnection conn = this.GetConnection())
			{
				return this.ExecuteDataSet(conn, type, sql, parameters);
			}
		}

		public DataSet ExecuteDataSet(DbConnection con, CommandType type, string sql)
		{
			return this.ExecuteDataSet(con, type, sql, (DbParameter[])null);
		}

		public DataSet ExecuteDataSet(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			using (DbCommand cmd = con.CreateCommand())
			{
				if (parameters != null)
				{
					foreach (DbParameter item in parameters)
					{
						cmd.Parameters.Add(item);
					}
				}
				cmd.CommandType = type;
				cmd.CommandText = sql;


				// Fill opens the connection itself if it is closed and closes it again afterwards;
				// it adds one table per result set, named "Table", "Table1", and so on.
				DbDataAdapter adapter = this.CreateDataAdapter();
				adapter.SelectCommand = cmd;
				DataSet ds = new DataSet();

				adapter.Fill(ds);
				return ds;
			}
		}

		public DataSet ExecuteDataSet(DbTransaction tx, CommandType type, string sql)
		{
			return this.ExecuteDataSet(tx, type, sql, (DbParameter[])null);
		}

		public DataSet ExecuteDataSet(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			// tx.Connection is null once the transaction has been committed or rolled back, so
			// these transaction overloads need a transaction that is still active.
			using (DbCommand cmd = tx.Connection.CreateCommand())
			{
				if (parameters != null)
				{
					foreach (DbParameter item in parameters)
					{
						cmd.Parameters.Add(item);
					}
				}
				// Providers such as SqlClient refuse to run a command on a connection that has a
				// pending local transaction unless the command is enlisted in it like this.
				cmd.Transaction = tx;
				cmd.CommandType = type;
				cmd.CommandText = sql;
				DbDataAdapter adapter = this.CreateDataAdapter();
				adapter.SelectCommand = cmd;
				DataSet ds = new DataSet();

				adapter.Fill(ds);
				return ds;
			}
		}

		public DataTable ExecuteDataTable(CommandType type, string sql, string tableName)
		{
			return this.ExecuteDataTable(type, sql, (DbParameter[])null, tableName);
		}

		public DataTable ExecuteDataTable(CommandType type, string sql, DbParameter[] parameters, string tableName)
		{
			using (DbConnection conn = this.GetConnection())
			{
				return this.ExecuteDataTable(conn, type, sql, parameters, tableName);
			}
		}

		public DataTable ExecuteDataTable(DbConnection con, CommandType type, string sql, string tableName)
		{
			return this.ExecuteDataTable(con, type, sql, (DbParameter[])null, tableName);
		}

		public DataTable ExecuteDataTable(DbConnection con, CommandType type, string sql, DbParameter[] parameters, string tableName)
		{
			DataSet ds = new DataSet();
			// The reader is opened without CommandBehavior.CloseConnection, so the caller's
			// connection stays open after loading.
			IDataReader rdr = this.ExecuteReader(con, type, sql, parameters);

			// The DataSet is new, so PreserveChanges has no existing rows to merge into and every
			// loaded row arrives in the Unchanged state.
			ds.Load(rdr, LoadOption.PreserveChanges, tableName);
			return ds.Tables[tableName];
		}

		/// <summary>
		/// commandTimeout is in seconds; 0 makes the command wait with no limit.
		/// </summary>
		public DataTable ExecuteDataTable(DbConnection con, CommandType type, string sql, DbParameter[] parameters, string tableName, int commandTimeout)
		{
			DataSet ds = new DataSet();
			IDataReader rdr = this.ExecuteReader(con, type, sql, parameters, commandTimeout);

			ds.Load(rdr, LoadOption.PreserveChanges, tableName);
			return ds.Tables[tableName];
		}

		public DataTable ExecuteDataTable(DbTransaction tx, CommandType type, string sql, string tableName)
		{
			return this.ExecuteDataTable(tx, type, sql, (DbParameter[])null, tableName);
		}

		public DataTable ExecuteDataTable(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters, string tableName)
		{
			DataSet ds = new DataSet();
			IDataReader rdr = this.ExecuteReader(tx, type, sql, parameters);

			ds.Load(rdr, LoadOption.PreserveChanges, tableName);
			return ds.Tables[tableName];
		}

		public DataTable ExecuteDataTable(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters, string tableName, int commandTimeout)
		{
			DataSet ds = new DataSet();
			IDataReader rdr = this.ExecuteReader(tx, type, sql, parameters, commandTimeout);

			ds.Load(rdr, LoadOption.PreserveChanges, tableName);
			return ds.Tables[tableName];
		}

		public int ExecuteNonQuery(CommandType type, string sql)
		{
			return this.ExecuteNonQuery(type, sql, (DbParameter[])null);
		}

		public int ExecuteNonQuery(CommandType type, string sql, DbParameter[] parameters)
		{
			int rtn = 0;

			// The connection exists only for this call. The result is the provider's affected-row
			// count, which is -1 for statements such as SELECT that change no rows.
			using (DbConnection conn = this.GetConnection())
			{
				rtn = this.ExecuteNonQuery(conn, type, sql, parameters);
			}

			return rtn;
		}

		public int ExecuteNonQuery(DbConnection con, CommandType type, string sql)
		{
			return this.ExecuteNonQuery(con, type, sql, (DbParameter[])null);
		}

		public int ExecuteNonQuery(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			int rtn = 0;

			using (IDbCommand cmd = con.CreateCommand())
			{
				cmd.CommandType = type;
				cmd.CommandText = sql;

				if (parameters != null)
					foreach (DbParameter parameter in parameters)
					{
						cmd.Parameters.Add(parameter);
					}

				// Unlike the transaction overload, this command is never enlisted in a
				// transaction, so it cannot be used on a connection with a pending local
				// transaction on providers that require enlistment.
				rtn = cmd.ExecuteNonQuery();
			}

			return rtn;
		}

		public int ExecuteNonQuery(DbTransaction tx, CommandType type, string sql)
		{
			return this.ExecuteNonQuery(tx, type, sql, (DbParameter[])null);
		}

		public int ExecuteNonQuery(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			int rtn = 0;

			using (IDbCommand cmd = tx.Connection.CreateCommand())
			{
				cmd.CommandType = type;
				cmd.CommandText = sql;
				cmd.Transaction = tx;
				if (parameters != null)
					foreach (DbParameter parameter in parameters)
					{
						cmd.Parameters.Add(parameter);
					}

				rtn = cmd.ExecuteNonQuery();
			}

			return rtn;
		}

		public IDataReader ExecuteReader(CommandType type, string sql)
		{
			return this.ExecuteReader(type, sql, (DbParameter[])null);
		}

		public IDataReader ExecuteReader(CommandType type, string sql, DbParameter[] parameters)
		{
			// The connection is not in a using block because it must outlive this method.
			// CommandBehavior.CloseConnection closes it when the caller disposes the returned
			// reader, and the catch disposes it if execution fails before a reader exists, then
			// rethrows the original exception.
			DbConnection conn = this.GetConnection();
			using (IDbCommand cmd = conn.CreateCommand())
			{
				if (parameters != null)
				{
					for (int i = 0, l = parameters.Length; i < l; i++)
					{
						cmd.Parameters.Add(parameters[i]);
					}
				}
				cmd.CommandType = type;
				cmd.CommandText = sql;

				try
				{
					return cmd.ExecuteReader(CommandBehavior.CloseConnection);
				}
				catch
				{
					conn.Dispose();
					throw;
				}
			}
		}

		public IDataReader ExecuteReader(DbConnection con, CommandType type, string sql)
		{
			return this.ExecuteReader(con, type, sql, (DbParameter[])null);
		}

		public IDataReader ExecuteReader(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			using (IDbCommand cmd = con.CreateCommand())
			{
				if (parameters != null)
				{
					for (int i = 0, l = parameters.Length; i < l; i++)
					{
						cmd.Parameters.Add(parameters[i]);
					}
				}
				cmd.CommandType = type;
				cmd.CommandText = sql;

				// The reader leaves the connection open when it closes. Most providers allow only
				// one open reader per connection, so the caller must close this reader before
				// running another command on the same connection.
				return cmd.ExecuteReader();
			}
		}

		public IDataReader ExecuteReader(DbConnection con, CommandType type, string sql, DbParameter[] parameters, int commandTimeout)
		{
			using (IDbCommand cmd = con.CreateCommand())
			{
				if (parameters != null)
				{
					for (int i = 0, l = parameters.Length; i < l; i++)
					{
						cmd.Parameters.Add(parameters[i]);
					}
				}
				cmd.CommandType = type;
				cmd.CommandText = sql;
				cmd.CommandTimeout = commandTimeout;

				return cmd.ExecuteReader();
			}
		}

		public IDataReader ExecuteReader(DbTransaction tx, CommandType type, string sql)
		{
			return this.ExecuteReader(tx, type, sql, (DbParameter[])null);
		}

		public IDataReader ExecuteReader(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			using (IDbCommand cmd = tx.Connection.CreateCommand())
			{
				if (parameters != null)
				{
					for (int i = 0, l = parameters.Length; i < l; i++)
					{
						cmd.Parameters.Add(parameters[i]);
					}
				}
				cmd.Transaction = tx;
				cmd.CommandType = type;
				cmd.CommandText = sql;

				return cmd.ExecuteReader();
			}
		}

		public IDataReader ExecuteReader(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters, int commandTimeout)
		{
			using (IDbCommand cmd = tx.Connection.CreateCommand())
			{
				if (parameters != null)
				{
					for (int i = 0, l = parameters.Length; i < l; i++)
					{
						cmd.Parameters.Add(parameters[i]);
					}
				}
				cmd.Transaction = tx;
				cmd.CommandType = type;
				cmd.CommandText = sql;
				cmd.CommandTimeout = commandTimeout;

				return cmd.ExecuteReader();
			}
		}

		public object ExecuteScalar(CommandType type, string sql)
		{
			return this.ExecuteScalar(type, sql, (DbParameter[])null);
		}

		public object ExecuteScalar(CommandType type, string sql, DbParameter[] parameters)
		{
			// The scalar is returned as a plain object, so closing the connection here does not
			// invalidate it.
			using (DbConnection conn = this.GetConnection())
			{
				return this.ExecuteScalar(conn, type, sql, parameters);
			}
		}

		public object ExecuteScalar(DbConnection con, CommandType type, string sql)
		{
			return this.ExecuteScalar(con, type, sql, (DbParameter[])null);
		}

		public object ExecuteScalar(DbConnection con, CommandType type, string sql, DbParameter[] parameters)
		{
			using (IDbCommand cmd = con.CreateCommand())
			{
				cmd.CommandType = type;
				cmd.CommandText = sql;

				if (parameters != null)
					foreach (DbParameter parameter in parameters)
					{
						cmd.Parameters.Add(parameter);
					}

				// ExecuteScalar returns the first column of the first row, null when there are no
				// rows, and DBNull.Value when that column holds SQL NULL.
				return cmd.ExecuteScalar();
			}
		}

		public object ExecuteScalar(DbTransaction tx, CommandType type, string sql)
		{
			return this.ExecuteScalar(tx, type, sql, (DbParameter[])null);
		}

		public object ExecuteScalar(DbTransaction tx, CommandType type, string sql, DbParameter[] parameters)
		{
			using (IDbCommand cmd = tx.Connection.CreateCommand())
			{
				cmd.CommandType = type;
				cmd.CommandText = sql;
				cmd.Transaction = tx;
				if (parameters != null)
					foreach (DbParameter parameter in parameters)
					{
						cmd.Parameters.Add(parameter);
					}

				return cmd.ExecuteScalar();
			}
		}

		public DbConnection GetConnection()
		{
			DbConnection conn = this.CreateConnection();

			// Every overload without a connection or transaction argument gets its connection
			// here; the connection comes back already open, and whoever receives it is responsible
			// for disposing it.
			conn.Open();
			return conn;
		}
	}
}
