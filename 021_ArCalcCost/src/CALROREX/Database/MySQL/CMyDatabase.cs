/*
 * Wraps one MySQL client connection to a single database: it opens the connection when first
 * needed, runs queries, escapes text, reads server variables and manages one transaction at a
 * time. CMyDatabase holds the mysql_connection together with the last query's SQL, time,
 * affected-row count and error details. ExecuteQuery opens the connection on demand and, after
 * certain client errors, reconnects and retries once. Record sets, tables and transactions built
 * on this object send their SQL through its Connection, so Open or a lazy open must come first.
 * The nested CTrans moves one transaction or table lock from NotStarted to CommitCalled or
 * RollbackCalled, and CMyDatabase keeps at most one of them in m_Transaction.
 */
using System;
using System.Text;
using CALROREX.Standard.BasicFunc;

namespace CALROREX.Database.MySQL
{
	public class CMyDatabase : IDisposable
	{
		#region Private Member-Variablen

		/// <summary>
		/// Null whenever no connection exists; Connected, IsOpen and every query path test this
		/// field through Connection.
		/// </summary>
		private mysql_connection	m_connection;
		/// <summary>
		/// The one transaction opened by TransactionBegin, or null; Commit, Rollback and Close set
		/// it back to null.
		/// </summary>
		private CTrans				m_Transaction;

		internal mysql_connection Connection 
		{
			get { return m_connection; }
			private set { m_connection = value; }
		}

		/// <summary>
		/// Server thread id read after a successful connect, reset to 0 by Close.
		/// </summary>
		protected int	m_nThreadID = 0;

		protected string m_sDatabaseName = "";
		protected string m_sLastErrorMsg = "";
		/// <summary>
		/// Trimmed SQL of the last ExecuteQuery call; it is cleared at the start of each call so
		/// that a failed call leaves no stale text.
		/// </summary>
		protected string m_sql = "";
		#endregion

		#region Protected Member-Variablen

		protected CMyServer		m_Server;
		protected int			m_nLastErrorCode;
		/// <summary>
		/// Duration returned by CTimer.Stop for the last query; it stays 0 when the query throws.
		/// </summary>
		protected int			m_time;
		/// <summary>
		/// Row count of the last query; it is 1 for a streamed (large) result because the real
		/// count is unknown until all rows are read.
		/// </summary>
		protected long			m_nAffectedRows;
		#endregion

		/// <summary>
		/// Runs SHOW VARIABLES or SHOW STATUS LIKE '&lt;name&gt;' and returns the Value column of
		/// the first row; any Gruppe other than those two words is rejected before any SQL is
		/// built.
		/// </summary>
		protected string GetVariableValue(string Gruppe, string VariableName)
		{
			if (string.IsNullOrEmpty(Gruppe) || (Gruppe != "VARIABLES" && Gruppe != "STATUS"))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Gruppe", "Die Gruppe darf nur VARIABLES oder STATUS sein");

			if (string.IsNullOrEmpty(VariableName))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "VariableName", "Der Variablen-Name darf nicht leer sein");

			using (CMyRec rs = new CMyRec(this))
			{
				// The client escape function needs a live connection handle, so without one only
				// backslashes and single quotes are escaped; backslashes go first so the
				// backslashes added for quotes are not doubled again.
				string escapedName = Connected ? MakeRealEscapeString(VariableName) : VariableName.Replace("\\", "\\\\").Replace("'", "\\'");
				string query = string.Format("SHOW {0} LIKE '{1}'", Gruppe, escapedName);
				long res = rs.Select(query);
				// No row means the server does not know the name, so this throws instead of
				// returning an empty value.
				if (res <= 0)
				{
					string msg = string.Format("{0} muss ein Resultat liefern, sonst dürfte die Variable '{1}' unbekannt sein!", query, VariableName);
					throw new CMySQLException(CMySQLException.eError.ResultUnexpected, msg);
				}

				return rs.GetFieldValue("Value");
			}
		}

		#region Public Methods

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion


		#region IDisposable protected Member

		/// <summary>
		/// Both Dispose and the finalizer end here, and Close releases the transaction before the
		/// connection.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			Close(disposing);
		}

		#endregion

		#region Public Properties

		public CMyServer Server
		{
			get { return m_Server; }
		}

		public bool Connected
		{
			get { return Connection != null; }
		}

		/// <summary>
		/// True only with a connection and a non-empty database name; a server-only connection is
		/// Connected but not IsOpen.
		/// </summary>
		public bool IsOpen
		{
			get { return Connected && !string.IsNullOrEmpty(DatabaseName); }
		}

		public int ThreadID
		{
			get { return m_nThreadID; }
		}

		public string DatabaseName
		{
			get { return m_sDatabaseName; }
			internal set { m_sDatabaseName = MyDB.MakeDatabaseName(value); }
		}

		public long AffectedRows
		{
			get { return m_nAffectedRows; }
		}

		/// <summary>
		/// Prefers the client's info text; when that is empty and there is no error it builds a
		/// summary, e.g. AffectedRows 1 and QueryTime 1500 give "Query OK. 1 Record in 1.50 Sec"
		/// with '.' as decimal separator.
		/// </summary>
		public string QueryInfo
		{
			get
			{
				if (Connection == null)
					return "";

				string s = Connection.GetInfo();
				if (s == null)
					s = "";

				// The plural "s" is added for every count other than 1, including 0.
				if (s.Length == 0 && Connection.GetErrorCode() == 0)
					s = string.Format("Query OK. {0} Record{1}", AffectedRows, (AffectedRows != 1) ? "s" : "");

				// QueryTime is divided by 1000 before the " Sec" suffix is added.
				if (s.Length != 0)
					s += string.Format(" in {0} Sec", (QueryTime / 1000.0).ToString("###,##0.00"));

				return s;
			}
		}

		public int QueryTime
		{
			get { return m_time; }
		}

		public string LastSQLCommand
		{
			get { return m_sql; }
		}
		#endregion


		#region Table Member

		/// <summary>
		/// Counts the rows that SHOW TABLES returns, narrowed from long to int.
		/// </summary>
		public int GetTableCount()
		{
			if (!IsOpen)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsOpen", "Die Datenbank muss geöffnet sein");

			int count = 0;
			using (CMyRec rs = new CMyRec(this))
			{
				count = (int)rs.Select("SHOW TABLES");
			}

			return count;
		}
		#endregion

		#region Protected Methods

		public string ErrorMessage
		{
			get { return m_sLastErrorMsg; }
			private set { m_sLastErrorMsg = value; }
		}

		public int ErrorCode
		{
			get { return m_nLastErrorCode; }
			private set { m_nLastErrorCode = value; }
		}

		#endregion



		#region close

		public bool Close()
		{
			return Close(true);
		}

		/// <summary>
		/// Disposes the transaction before the connection, because its Dispose may still send a
		/// ROLLBACK over that connection.
		/// </summary>
		protected virtual bool Close(bool logout)
		{
			// The field is cleared before Dispose so that nothing reached from Dispose sees this
			// transaction as still active.
			if (m_Transaction != null)
			{
				CTrans trans = m_Transaction;
				m_Transaction = null;
				trans.Dispose();
			}

			// Calling this a second time does nothing, because both fields are null after the
			// first call.
			if (Connection != null)
			{
				m_nThreadID = 0;

				Connection.Dispose();
				Connection = null;
			}

			return true;
		}
		#endregion

		#region CTor/Dtor

		public CMyDatabase(CMyServer server) : this(server, null) { }

		public CMyDatabase(CMyServer server, string DatabaseName)
		{
			m_Server = server;
			this.DatabaseName = DatabaseName;
		}

		/// <summary>
		/// Writes the database name and hash code to the console, then releases the connection with
		/// disposing set to false.
		/// </summary>
		~CMyDatabase()
		{
			System.Console.WriteLine("CMyDatabase Finalizer: " + DatabaseName + " " + GetHashCode().ToString());
			Dispose(false);
		}

		/// <summary>
		/// Format order is Host::Port.DatabaseName (User), since placeholder 3 is the database and
		/// 2 the user.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}::{1}.{3} ({2})", Server.Host, Server.Port, Server.User, DatabaseName);
		}
		#endregion

		#region ping

		public bool Ping()
		{
			if (!Connected)
				return false;

			return Connection.Ping();
		}
		#endregion

		#region Open/Close

		/// <summary>
		/// Connects to Server with this.DatabaseName; an empty name connects to the server alone
		/// and returns Connected instead of IsOpen.
		/// </summary>
		public bool Open(string DatabaseName)
		{
			if (!Server.Valid)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.Server.Valid", "this.Server muss Valid sein");

			// A different non-null name closes the current connection first, because a connection
			// is bound to the database it was opened with.
			if (DatabaseName != null && (this.DatabaseName != DatabaseName))
			{
				Close();
				this.DatabaseName = DatabaseName;
			}

			// An existing connection that still answers a ping is reused; otherwise it is closed
			// and rebuilt below.
			if (Connected)
			{
				if (string.IsNullOrEmpty(this.DatabaseName))
				{
					if (Ping())
						return IsOpen;
				}
				else if (IsOpen)
				{
					if (Ping())
						return true;
				}

				Close(false);
			}

			// Close has just run if a connection existed, so a non-null Connection here means the
			// state is inconsistent.
			if (Connection != null)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.Connection", "this.Connection muss null sein");

			Connection = new mysql_connection();

			// On failure the client's error code and message are kept in ErrorCode and
			// ErrorMessage, and the half-built connection is dropped, so the next call starts from
			// null.
			if (!Connection.RealConnect(Server.Host, Server.User, Server.Password, this.DatabaseName, Server.Port))
			{
				ErrorCode = Connection.GetErrorCode();
				ErrorMessage = Connection.GetErrorMessage();

				Close(false);
				return false;
			}

			m_nThreadID = Connection.GetThreadID();

			// After opening a named database, cached table data for it on the server object is
			// cleared.
			if (IsOpen)
				Server.ClearTableCache(this);

			return (string.IsNullOrEmpty(this.DatabaseName)) ?  Connected : IsOpen;
		}

		public bool Open()
		{
			return Open(null);
		}
		#endregion

		#region Query
		/// <summary>
		/// Central query path: it opens the connection if needed, sends the trimmed SQL, and then
		/// reads or drains the result so the connection is ready for the next command.
		/// </summary>
		internal long ExecuteQuery(string Query, ref mysql_result Result, bool bLargeResult)
		{
			// Reset first, so that an exception leaves zeroed statistics and no SQL from an
			// earlier call.
			m_time = 0;
			m_nAffectedRows = 0;
			m_sql = "";

			// Lazy open: the first query on a new object connects through Open().
			if (!Connected && !Open())
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "!this.Connected && !Open()", "Keine Verbindung zum MySQL-Server");

			m_sql = Query.TrimEnd();
			if (string.IsNullOrEmpty(m_sql))
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "CMyDatabase.m_sql", "Die Query darf nicht leer sein");

			// The timer starts before RealQuery, so QueryTime covers sending the query and reading
			// the result.
			CTimer tm = new CTimer();
			ErrorMessage = "";
			ErrorCode = Connection.RealQuery(m_sql);
			if (ErrorCode != 0)
			{
				ErrorCode = Connection.GetErrorCode();
				ErrorMessage = Connection.GetErrorMessage();
				// For these three codes the connection is rebuilt and the same SQL sent exactly
				// once more; if the retry gives one of them again, this throws at once, and any
				// other failure falls through to the check below.
				if (ErrorCode == 2013 || ErrorCode == 2006 || ErrorCode == 2001)
				{
					Close(false);
					if (Open() || Connected)
					{
						// Verbindung neu hergestellt, ein Versuch noch machen
						ErrorCode = Connection.RealQuery(m_sql);
						ErrorMessage = Connection.GetErrorMessage();
						if (ErrorCode == 2013 || ErrorCode == 2006 || ErrorCode == 2001)
						{
							throw new CMySQLException(CMySQLException.eError.ExecuteQueryFailed, ErrorCode, ErrorMessage, Query);
						}
					}
				}
			}

			// Any remaining error throws with the client message, QueryInfo and the SQL.
			if (ErrorCode != 0)
			{
				string ErrInfo = QueryInfo;
				string MySQLcommand = m_sql;
				string strError = Connection.GetErrorMessage();
				// SQL longer than 32000 characters is cut to 32000 before it is placed in the
				// exception.
				if (MySQLcommand.Length > 32000)
					MySQLcommand = MySQLcommand.Remove(32000);

				throw new CMySQLException(CMySQLException.eError.ExecuteQueryFailed, strError, ErrInfo, MySQLcommand);
			}

			// With no caller result object the result is still consumed in a temporary object,
			// because the MySQL client protocol needs a pending result read before the next
			// command; in streaming mode every row is fetched and discarded.
			if (Result == null)
			{
				using (mysql_result res = new mysql_result(Connection))
				{
					// UseResult streams rows from the server, StoreResult loads the whole result
					// on the client; a caller-supplied Result is left positioned for the caller to
					// read.
					if (bLargeResult)
					{
						res.UseResult();
						while (res.FetchRow())
						{
						}
					}
					else
					{
						res.StoreResult();
					}
				}
			}
			else
			{
				if (bLargeResult)
				{
					Result.UseResult();
				}
				else
				{
					Result.StoreResult();
				}
			}

			if (bLargeResult)
			{
				m_nAffectedRows = 1;
			}
			else
			{
				m_nAffectedRows = Connection.GetAffectedRows();
				if (m_nAffectedRows == -1)	// schlägt fehl bei Queries ohne Ergebnis, wie z.B. DDL oder DML queries!
					m_nAffectedRows = 0;	// kommt hier auch bei sinnvollen Queries vor, ist deshalb nicht als FehlerCode sondern als Fehlerabfang innerhalb der GetAffectedRows() zu behandeln
			}
			m_time = tm.Stop();

			return m_nAffectedRows;
		}

		internal long ExecuteQuery(string Query, ref mysql_result Result)
		{
			return ExecuteQuery(Query, ref Result, false);
		}

		public long ExecuteQuery(string Query)
		{
			mysql_result Result = null;
			return ExecuteQuery(Query, ref Result, false);
		}

		/// <summary>
		/// Classifies SQL by its leading keyword after upper-casing it and turning CR and LF into
		/// spaces; e.g. "show tables" (11 characters) returns true, while "SELECT 1" (8) is below
		/// the 10-character minimum and returns false.
		/// </summary>
		public bool IsSelectQuery(string sql)
		{
			// http://dev.mysql.com/doc/refman/5.1/en/select.html
			// http://dev.mysql.com/doc/refman/5.1/en/show.html
			// http://dev.mysql.com/doc/refman/5.1/en/check-table.html
			// http://dev.mysql.com/doc/refman/5.1/en/repair-table.html
			// http://dev.mysql.com/doc/refman/5.1/en/optimize-table.html
			// http://dev.mysql.com/doc/refman/5.1/en/explain.html
			// http://dev.mysql.com/doc/refman/5.1/en/backup-table.html
			// http://dev.mysql.com/doc/refman/5.1/en/restore-table.html
			// http://dev.mysql.com/doc/refman/5.1/en/describe.html http://dev.mysql.com/doc/refman/5.1/en/analyze-table.html
			// http://dev.mysql.com/doc/refman/5.1/en/handler.html
			// http://dev.mysql.com/doc/refman/5.1/en/union.html

			if (string.IsNullOrEmpty(sql) || sql.Length < 10)	// min. Länge ist 'SELECT x', aber wird min. in 'SELECT x FROM y'
				return false;

			sql = sql.ToUpper();
			sql = sql.Replace('\r', ' ');
			sql = sql.Replace('\n', ' ');
			// A SELECT that writes to a file via INTO OUTFILE or INTO DUMPFILE throws instead of
			// returning false.
			if (sql.StartsWith("SELECT ", StringComparison.OrdinalIgnoreCase))
			{
				if (sql.IndexOf(" INTO OUTFILE ") != -1)
				{
					throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "sql", "Das Statement SELECT INTO OUTFILE ist nicht erlaubt.");
				}

				if (sql.IndexOf(" INTO DUMPFILE ") != -1)
				{
					throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "sql", "Das Statement SELECT INTO DUMPFILE ist nicht erlaubt.");
				}

				return true;
			}
			else if (sql.StartsWith("SHOW ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("CHECK ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("REPAIR ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("OPTIMIZE ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("EXPLAIN ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("BACKUP ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("RESTORE ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("DESCRIBE ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("ANALYZE ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("HANDLER ", StringComparison.OrdinalIgnoreCase) && sql.IndexOf(" READ ") != -1)
				return true;
			else if (sql.IndexOf(" UNION ") != -1)		// teure Abfrage
				return true;

			return false;
		}

		/// <summary>
		/// Same normalising as IsSelectQuery; every prefix needs a trailing space, so the single
		/// word "DELETE" passes the length check but still returns false.
		/// </summary>
		public bool IsUpdateQuery(string sql)
		{
			// http://dev.mysql.com/doc/refman/5.1/en/update.html
			// http://dev.mysql.com/doc/refman/5.1/en/delete.html
			// http://dev.mysql.com/doc/refman/5.1/en/insert.html
			// http://dev.mysql.com/doc/refman/5.1/en/replace.html
			// http://dev.mysql.com/doc/refman/5.1/en/load-data.html

			if (string.IsNullOrEmpty(sql) || sql.Length < 6)	// min. Länge ist 'DELETE' (6), 'UPDATE x' (8) 'DELETE FROM x;' (14)
				return false;

			sql = sql.ToUpper();
			sql = sql.Replace('\r', ' ');
			sql = sql.Replace('\n', ' ');
			if (sql.StartsWith("UPDATE ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("DELETE ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("INSERT ", StringComparison.OrdinalIgnoreCase))
				return true;
			else if (sql.StartsWith("REPLACE ", StringComparison.OrdinalIgnoreCase))	// REPLACE is like an insert, except that older rows are deleted before the new row is inserted.
				return true;
			else if (sql.StartsWith("LOAD DATA ", StringComparison.OrdinalIgnoreCase))
				return true;

			return false;
		}
		#endregion

		#region  real escape string
		/// <summary>
		/// convert escape binary-Data based on MYSQL-function mysql_real_escape_string.
		/// </summary>
		/// <param name="Buffer">binary-Data</param>
		/// <returns>escape-Text</returns>
		public string MakeRealEscapeString(byte [] Buffer)
		{
			// Null or empty input gives "" without touching the connection; otherwise Connection
			// must be non-null.
			if (Buffer == null || Buffer.Length == 0)
				return "";

			// Escaping can at most double each byte, and one more slot holds the terminator, so 2
			// * (Length + 1) is enough.
			System.Text.StringBuilder pRes = new System.Text.StringBuilder(2 * (Buffer.Length + 1));
			LibMySQL.mysql_real_escape_string(Connection.m_mysql, pRes, Buffer, Buffer.Length);
			return pRes.ToString();
		}

		/// <summary>
		/// convert escape character based on MYSQL-function mysql_real_escape_string.
		/// </summary>
		/// <param name="ch">matching character</param>
		/// <returns>replacement text</returns>
		public string MakeRealEscapeString(char ch)
		{
			// The cast keeps only the low 8 bits of the character.
			byte[] Buffer = { (byte)ch };
			return MakeRealEscapeString(Buffer);
		}

		/// <summary>
		/// convert escape text based on MYSQL-function mysql_real_escape_string.
		/// </summary>
		/// <param name="Text">Text</param>
		/// <returns>escape Text</returns>
		public string MakeRealEscapeString(string Text)
		{
			// Same buffer sizing as the byte overload, with the string length used as the byte
			// count passed to the client function.
			if (string.IsNullOrEmpty(Text))
				return "";

			System.Text.StringBuilder pRes = new System.Text.StringBuilder (2 * (Text.Length +1));
			LibMySQL.mysql_real_escape_string(Connection.m_mysql, pRes, Text, Text.Length);
			return pRes.ToString();
		}
		#endregion

		#region tbl_info

		/// <summary>
		/// Returns the table names as one backtick-quoted, comma-separated string, e.g. tables a
		/// and b give "`a`,`b`"; no match gives "".
		/// </summary>
		public string GetTables(string LikeWild)
		{
			if (!IsOpen)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsOpen", "Die Datenbank muss geöffnet sein");


			using (CMyRec rs = new CMyRec(this))
			{
				string query = "SHOW TABLES";
				if (!string.IsNullOrEmpty(LikeWild))
				{
					query = string.Format("SHOW TABLES LIKE '{0}'", MakeRealEscapeString(LikeWild));
				}

				string names = "";
				if (rs.Select(query) <= 0)
					return names;

				// The name column of SHOW TABLES starts with Tables_in_; any other first column
				// means the result is not a table list.
				if (!rs.GetFieldName(0).StartsWith("Tables_in_",StringComparison.OrdinalIgnoreCase))
					throw new CMySQLException(CMySQLException.eError.ValueInvalid, "rs.GetFieldName (0)", "Der Feldername muss mit 'Tables_in_' beginnen");

				bool succ = rs.MoveFirst();

				while (succ)
				{
					names += "`" + rs.GetFieldValue(0) + "`,";

					succ = rs.MoveNext();
				}

				// Removes the comma left after the last name.
				names = names.TrimEnd(new char [] { ',' });
				return names;
			}
		}

		public string GetTables()
		{
			return GetTables(null);
		}
		#endregion

		#region table exists

		/// <summary>
		/// Existence is answered by the server's table cache: true when Register returns an entry
		/// for this database and name.
		/// </summary>
		public bool ExistTable(string TableName)
		{
			if (!IsOpen)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsOpen", "Die Datenbank muss geöffnet sein");

			if (string.IsNullOrEmpty(TableName))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "TableName", "Der Tabellen-Name darf nicht leer sein");

			return Server.TABLE_CACHE.Register(this, TableName) != null;
		}
		#endregion

		#region CMyTable

		/// <summary>
		/// Only checks the open state and the name; the CMyTable is created without asking the
		/// server here.
		/// </summary>
		public CMyTable GetTable(string TableName)
		{
			if (!IsOpen)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsOpen", "Die Datenbank muss geöffnet sein");

			if (string.IsNullOrEmpty(TableName))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "TableName", "Der Tabellen-Name darf nicht leer sein");

			return new CMyTable(this, TableName);
		}
		#endregion

		#region Transaction

		/// <summary>
		/// A dummy transaction (NothingTodo) goes through the same state machine but sends no SQL.
		/// </summary>
		public void TransactionBegin(bool bDummyTransaktion)
		{
			// No transaction, dummy or real, starts over an active one, which would stay open
			// on the server unended.
			if (TransactionActive)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.TransactionActive", "Es gibt bereits eine aktive Transaktion.");

			// The CTrans is created without starting, then Begin runs, so a failing Begin throws
			// after m_Transaction is already set.
			m_Transaction = new CTrans(this, (bDummyTransaktion ? CTrans.eTransType.NothingTodo : CTrans.eTransType.Transaction), false);
			m_Transaction.Begin();
		}

		public void TransactionBegin()
		{
			TransactionBegin(false);
		}

		public void TransactionCommit()
		{
			// With no transaction object this always throws; a dummy transaction skips the check
			// and is committed without SQL.
			if (m_Transaction == null || m_Transaction.TransactionType != CTrans.eTransType.NothingTodo)
			{
				if (!TransactionActive)
					throw new CMySQLException(CMySQLException.eError.MemberNotValid, "!this.TransactionActive", "Es gibt keine aktive Transaktion.");
			}


			// The finally block clears m_Transaction even when Commit throws, so a failed commit
			// does not leave this object holding it.
			try
			{
				m_Transaction.Commit();
			}
			finally
			{
				m_Transaction = null;
			}
		}

		/// <summary>
		/// Unlike Commit there is no dummy exception: any existing transaction object passes, and
		/// the field is cleared in every case.
		/// </summary>
		public void TransactionRollback()
		{
			if (!TransactionActive)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "!this.TransactionActive", "Es gibt keine aktive Transaktion.");

			try
			{
				m_Transaction.Rollback();
			}
			finally
			{
				m_Transaction = null;
			}
		}

		public bool TransactionActive
		{
			get { return m_Transaction != null; }
		}

		#endregion

		#region STATUS and VARIABLES Member
		public string GetStatusValue(string VariableName)
		{
			return GetVariableValue("STATUS", VariableName);
		}

		public string GetVariableValue(string VariableName)
		{
			return GetVariableValue("VARIABLES", VariableName);
		}

		/// <summary>
		/// Convert.ToInt64 throws FormatException for non-numeric values such as "ON".
		/// </summary>
		public Int64 GetVariableValueInt64(string VariableName)
		{
			string s = GetVariableValue(VariableName);
			return Convert.ToInt64(s);
		}

		public Int64 GetStatusValueInt64(string VariableName)
		{
			string s = GetStatusValue(VariableName);
			return Convert.ToInt64(s);
		}
		#endregion


		#region CTrans

		/// <summary>
		/// Tracks one transaction or table lock: NothingTodo only changes state, Transaction sends
		/// START TRANSACTION, COMMIT and ROLLBACK, and Locking sends LOCK TABLES and UNLOCK TABLES.
		/// Started is true only in BeginCalled or LockCalled.
		/// </summary>
		public class CTrans : IDisposable
		{
			#region internal Types
			public enum eTransState
			{
				NotStarted,
				BeginCalled,
				LockCalled,
				CommitCalled,
				RollbackCalled
			}


			public enum eTransType
			{
				NothingTodo,
				Transaction,
				Locking
			}
			#endregion

			/// <summary>
			/// Chosen once in Initialize and never changed afterwards.
			/// </summary>
			protected eTransType	m_eType;
			protected eTransState	m_eState;
			protected CMyDatabase	m_db;
			protected string		m_sTableNames = "";

			#region Controlling
			/// <summary>
			/// Shared by every constructor; the state always starts as NotStarted, and Begin runs
			/// at once only when bStartTrans is true.
			/// </summary>
			protected bool Initialize(CMyDatabase db, bool bStartTrans, eTransType Type, string TableNames)
			{
				if (db == null)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Die Datenbank muss vorhanden sein");

				m_db = db;
				m_sTableNames = ((TableNames == null) ? "" : TableNames);
				m_eType = Type;
				m_eState = eTransState.NotStarted;

				if (bStartTrans)
				{
					Begin();
				}

				return m_db != null;
			}
			#endregion

			#region CTor / Dtor
			public CTrans(CMyRec rs, eTransType Type, bool bStartTrans)
			{
				Initialize(rs.Database, bStartTrans, Type, rs.TableName);
			}

			public CTrans(CMyRec rs, eTransType Type)
				: this(rs, Type, false)
			{
			}

			public CTrans(CMyRec rs)
				: this(rs, eTransType.Transaction, false)
			{
			}

			/// <summary>
			/// Picks Locking instead of Transaction when the record set's table reports no
			/// transaction support.
			/// </summary>
			public CTrans(CMyRec rs, bool bStartTrans)
			{
				eTransType Type = eTransType.Transaction;
				if (!string.IsNullOrEmpty(rs.TableName))
					if (!rs.Database.GetTable(rs.TableName).SupportTransaction)
						Type = eTransType.Locking;

				Initialize(rs.Database, bStartTrans, Type, rs.TableName);
			}

			public CTrans(CMyDatabase db, bool bStartTrans, string TableNames)
			{
				Initialize(db, bStartTrans, eTransType.Locking, TableNames);
			}

			public CTrans(CMyDatabase db, eTransType Type, bool bStartTrans)
			{
				Initialize(db, bStartTrans, Type, "");
			}

			public CTrans(CMyDatabase db, eTransType Type)
				: this(db, Type, false)
			{
			}

			public CTrans(CMyDatabase db)
				: this(db, eTransType.Transaction, false)
			{
			}

			/// <summary>
			/// The finalizer also rolls back a started transaction, through Dispose(false).
			/// </summary>
			~CTrans()
			{
				Dispose(false);
			}
			#endregion

			#region Dispose
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// A transaction still started at dispose time is rolled back, so disposing without
			/// Commit undoes the work.
			/// </summary>
			private void Dispose(bool disposing)
			{
				if (m_db != null && Started)
					Rollback();

				m_db = null;
				m_sTableNames = "";
			}
			#endregion

			#region Properties
			public eTransType TransactionType
			{
				get { return m_eType; }
			}

			public eTransState TransactionState
			{
				get { return m_eState; }
			}

			public bool Started
			{
				get { return (m_eState == eTransState.BeginCalled || m_eState == eTransState.LockCalled); }
			}

			public bool SupportTransactions
			{
				get { return (m_eType == eTransType.Transaction); }
			}
			#endregion

			#region Methods

			/// <summary>
			/// A second Begin while started throws, and the database is opened first if it is not
			/// connected.
			/// </summary>
			public bool Begin()
			{
				if (Started)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Die Transaktion wurde bereits gestartet");

				if (!m_db.Open() && !m_db.Connected)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Die Datenbank muss geöffnet oder Connected sein");

				// Locking ignores the usual begin and takes write locks on the stored table names.
				if (m_eType == eTransType.NothingTodo)
				{
					m_eState = eTransState.BeginCalled;
					return true;
				}
				else if (m_eType == eTransType.Locking)
				{
					return LockTables(m_sTableNames, false);
				}

				// Sent with RealQuery directly, not through ExecuteQuery, so there is no reconnect
				// retry and no statistics update.
				string sqlbegin = "START TRANSACTION";
				if (m_db.Connection.RealQuery(sqlbegin) != 0)
				{
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, string.Format("START TRANSACTION fehlgeschlagen: Fehler: {0}", m_db.Connection.GetErrorMessage()));
				}

				m_eState = eTransState.BeginCalled;
				return true;
			}

			/// <summary>
			/// A lock is ended with UNLOCK TABLES; only BeginCalled with type Transaction reaches
			/// COMMIT.
			/// </summary>
			public bool Commit()
			{
				if (!m_db.Open() && !m_db.Connected)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Die Datenbank muss geöffnet oder Connected sein");

				if (!Started)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Keine Transaktion gestartet");

				if (m_eType == eTransType.NothingTodo)
				{
					m_eState = eTransState.CommitCalled;
					return true;
				}
				else if (m_eState == eTransState.LockCalled)
				{
					return UnlockTables();
				}

				string sqlCommit = "COMMIT";
				// The state is set before COMMIT is sent, so after a failed COMMIT the object is
				// no longer Started and Dispose will not try a rollback.
				m_eState = eTransState.CommitCalled;
				if (m_db.Connection.RealQuery(sqlCommit) != 0)
				{
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, string.Format("COMMIT fehlgeschlagen: Fehler: {0}", m_db.Connection.GetErrorMessage()));
				}

				return true;
			}

			/// <summary>
			/// Only BeginCalled can be rolled back; a held table lock throws here instead of being
			/// released.
			/// </summary>
			public bool Rollback()
			{
				if (!m_db.Open() && !m_db.Connected)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Die Datenbank muss geöffnet oder Connected sein");

				if (!Started)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Keine Transaktion gestartet");

				if (m_eType == eTransType.NothingTodo)
				{
					m_eState = eTransState.RollbackCalled;
					return true;
				}
				else if (m_eState != eTransState.BeginCalled)
				{
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Keine Rollback-Fähige Transaktion");
				}

				string sqlRollback = "ROLLBACK";
				// As in Commit, the state changes before the SQL, so a failed ROLLBACK is not
				// attempted again on Dispose.
				m_eState = eTransState.RollbackCalled;
				if (m_db.Connection.RealQuery(sqlRollback) != 0)
				{
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, string.Format("ROLLBACK fehlgeschlagen: Fehler: {0}", m_db.Connection.GetErrorMessage()));
				}

				return true;
			}

			/// <summary>
			/// Accepts a complete LOCK statement, which is sent unchanged, or a list of table names
			/// joined by commas or semicolons that is turned into a LOCK TABLES statement.
			/// </summary>
			public bool LockTables(string sTablesToLock, bool bReadLocked)
			{
				if (Started)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Die Transaktion wurde bereits gestartet");

				if (!m_db.Open() && !m_db.Connected)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Die Datenbank muss geöffnet oder Connected sein");

				if (string.IsNullOrEmpty(sTablesToLock))
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Der Text darf nicht leer sein");

				if (m_eType != eTransType.Locking)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Transaktions-Type muss eTransType.Locking sein");


				// Builds the statement, e.g. "a,b" with bReadLocked false becomes "a;b;", then "a
				// WRITE, b WRITE, ", and finally "LOCK TABLES a WRITE, b WRITE".
				if (!sTablesToLock.StartsWith("LOCK", StringComparison.OrdinalIgnoreCase))
				{
					// zuerst sicherstellen, dass es ein Separator ist
					sTablesToLock = sTablesToLock.Replace(",", ";");
					sTablesToLock = sTablesToLock.Replace(";;", ";");
					if (sTablesToLock.Length <= 0)
						throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Der Text darf nicht leer sein");


					// The trailing separator is normalised to exactly one so that every name, the
					// last included, gets a mode.
					sTablesToLock = sTablesToLock.TrimEnd(new char[] { ';' });
					sTablesToLock += ";";

					if (bReadLocked)
						sTablesToLock = sTablesToLock.Replace(";", " READ, ");
					else
						sTablesToLock = sTablesToLock.Replace(";", " WRITE, ");

					sTablesToLock = sTablesToLock.Insert(0, "LOCK TABLES ");
					sTablesToLock = sTablesToLock.TrimEnd(new char[] { ',', ' ' });
				}

				// LockCalled is set only after the server accepts the statement, so a failed lock
				// leaves the object not Started.
				if (m_db.Connection.RealQuery(sTablesToLock) != 0)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, string.Format("LOCK TABLES fehlgeschlagen: Fehler: {0}", m_db.Connection.GetErrorMessage()));

				m_eState = eTransState.LockCalled;
				return true;
			}

			/// <summary>
			/// Valid only in LockCalled; on success the state becomes CommitCalled, the same end
			/// state as a commit.
			/// </summary>
			public bool UnlockTables()
			{
				if (!m_db.Open() && !m_db.Connected)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Die Datenbank muss geöffnet oder Connected sein");

				if (!Started)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Keine Transaktion gestartet");

				if (m_eState != eTransState.LockCalled)
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, "Transaktions-Type muss eTransType.Locking sein");

				string sql = "UNLOCK TABLES";
				// Set before sending, so a failed UNLOCK still leaves the object not Started.
				m_eState = eTransState.CommitCalled;
				if (m_db.Connection.RealQuery(sql) != 0)
				{
					throw new CMySQLException(CMySQLException.eError.TransactionFailed, string.Format("UNLOCK TABLES fehlgeschlagen: Fehler: {0}", m_db.Connection.GetErrorMessage()));
				}

				return true;
			}
			#endregion


			/// <summary>
			/// Shows Started and the current state, e.g. "CTrans: Active (True, BeginCalled)".
			/// </summary>
			public override string ToString()
			{
				return string.Format("CTrans: Active ({0}, {1})", Started, m_eState);
			}
		}
		#endregion
	}
}
