// Stand-in for Microsoft SQL Server, which can't run here: a connection made like SqlConnection, from a
// connection string such as "Data Source=crawler.db", that hands every command to SQLite through
// Mono.Data.Sqlite. SQLite stores the rows and generates the IDs; this file only bridges the dialects.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace LinqCrawler.Stubs
{
	public class SqlServerConnection : DbConnection
	{
		private DbConnection sqlite = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();

		// SQLite runs several readers at once on one connection, as SQL Server does with MARS. Saying so keeps
		// LINQ to SQL from buffering an open reader into a DataTable, whose ID columns would hold SQLite's Int64.
		public SqlServerConnection(string connectionString)
		{
			this.ConnectionString = connectionString + ";MultipleActiveResultSets=True";
		}

		public override string ConnectionString { get; set; }
		public override string Database { get { return "dbo"; } }
		public override string DataSource { get { return new DbConnectionStringBuilder { ConnectionString = this.ConnectionString }["Data Source"].ToString(); } }
		public override string ServerVersion { get { return "10.00.1600"; } }
		public override ConnectionState State { get { return this.sqlite.State; } }

		// The database file is attached under the name dbo, so that [dbo].[Table] resolves.
		public override void Open()
		{
			this.sqlite.ConnectionString = "Data Source=:memory:";
			this.sqlite.Open();
			using (var attach = this.sqlite.CreateCommand())
			{
				attach.CommandText = "ATTACH DATABASE '" + this.DataSource.Replace("'", "''") + "' AS dbo";
				attach.ExecuteNonQuery();
			}
		}

		public override void Close()
		{
			this.sqlite.Close();
		}

		public override void ChangeDatabase(string databaseName)
		{
			// SqlConnection switches to the named database; this stub always throws.
			throw new NotSupportedException();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new SqlServerTransaction(this, this.sqlite.BeginTransaction(isolationLevel));
		}

		protected override DbCommand CreateDbCommand()
		{
			return new SqlServerCommand(this, this.sqlite.CreateCommand());
		}
	}

	public class SqlServerTransaction : DbTransaction
	{
		private SqlServerConnection connection;
		internal DbTransaction sqlite;

		public SqlServerTransaction(SqlServerConnection connection, DbTransaction sqlite)
		{
			this.connection = connection;
			this.sqlite = sqlite;
		}

		protected override DbConnection DbConnection { get { return this.connection; } }
		public override IsolationLevel IsolationLevel { get { return this.sqlite.IsolationLevel; } }
		public override void Commit() { this.sqlite.Commit(); }
		public override void Rollback() { this.sqlite.Rollback(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.sqlite.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	public class SqlServerCommand : DbCommand
	{
		private SqlServerConnection connection;
		private SqlServerTransaction transaction;
		private DbCommand sqlite;

		public SqlServerCommand(SqlServerConnection connection, DbCommand sqlite)
		{
			this.connection = connection;
			this.sqlite = sqlite;
		}

		// T-SQL as LINQ to SQL and DataModel.sql write it; SQLite's dialect as it is run.
		public override string CommandText { get; set; }
		public override int CommandTimeout { get { return this.sqlite.CommandTimeout; } set { this.sqlite.CommandTimeout = value; } }
		public override CommandType CommandType { get { return this.sqlite.CommandType; } set { this.sqlite.CommandType = value; } }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get { return this.sqlite.UpdatedRowSource; } set { this.sqlite.UpdatedRowSource = value; } }
		protected override DbParameterCollection DbParameterCollection { get { return this.sqlite.Parameters; } }

		protected override DbConnection DbConnection
		{
			get { return this.connection; }
			set { this.connection = (SqlServerConnection)value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return this.transaction; }
			set
			{
				this.transaction = (SqlServerTransaction)value;
				this.sqlite.Transaction = value == null ? null : this.transaction.sqlite;
			}
		}

		private DbCommand Bridged()
		{
			var sql = Regex.Replace(this.CommandText, @"(?i)\bdecimal\(\d+,\s*0\)\s+IDENTITY\b", "INTEGER");
			this.sqlite.CommandText = Regex.Replace(sql, @"\s+SELECT SCOPE_IDENTITY\(\)", ";\nSELECT last_insert_rowid()");
			return this.sqlite;
		}

		public override int ExecuteNonQuery() { return this.Bridged().ExecuteNonQuery(); }
		public override object ExecuteScalar() { return this.Bridged().ExecuteScalar(); }
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return this.Bridged().ExecuteReader(behavior); }
		protected override DbParameter CreateDbParameter() { return this.sqlite.CreateParameter(); }
		public override void Cancel() { this.sqlite.Cancel(); }
		/// <summary>
		/// Does nothing here, whereas SqlCommand.Prepare prepares the command on the server.
		/// </summary>
		public override void Prepare() { }
	}
}
