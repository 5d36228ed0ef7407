/*
 * Wraps one ADO connection to SQL Server, ODBC or MySQL and runs text commands and queries on it,
 * retrying a failed query. Init must come first: it stores the type and connection string and
 * creates the DatabaseHelper. Connect then picks the AdoHelper for the type and opens the
 * connection lazily on the first command. ExecuteCommand needs a transaction opened by
 * BeginTransaction, while OpenQuery also works without one and builds a DatabaseQuery bound to
 * this object. Each attempt appends its exception to a list, CheckRetry disconnects, waits and
 * decides whether to try again, and ThrowExceptionList raises the collected failures together.
 */
using CutilDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Layer.Ado;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace DbInterfaceDotNet.Layer
{
    /// <summary>
    /// öffnen/schliesen/updaten
    /// </summary>
    public class DatabaseConnection
    {

        /// <summary>
        /// Chooses the AdoHelper in Connect; DbType holds None, the enum's default, until Init sets
        /// it.
        /// </summary>
        public enum DatabaseType
        {
            None,

            /// <summary>
            /// Microsoft SQL Server
            /// </summary>
            SqlServer,

            /// <summary>
            /// ODBC Datenbank
            /// </summary>
            ODBC,

            /// <summary>
            /// Oracle Datenbank
            /// </summary>
            Oracle,

            /// <summary>
            /// MySQL Datenbank
            /// </summary>
            MySql

        }

        /// <summary>
        /// Null until Connect creates it, and set back to null by ResetConnection so the next
        /// Connect builds a new one.
        /// </summary>
        public IDbConnection Connection { get; private set; }
        public DatabaseHelper DatabaseHelper { get; private set; }
        /// <summary>
        /// Log writes nothing unless this is true.
        /// </summary>
        private bool debugOutput;
        /// <summary>
        /// Per-statement-kind counters that number the lines Log writes; they only grow while
        /// debugOutput is on.
        /// </summary>
        private int selectStatementCount;
        private int insertStatementCount;
        private int updateStatementCount;
        private int deleteStatementCount;

        /// <summary>
        /// Gibt eine Referenz auf die Transaktion
        /// </summary>
        public IDbTransaction Transaction { get; private set; }

        /// <summary>
        /// Flag für eine interaktiven Retry
        /// </summary>
        public bool Ask4Retry { get; set; }

        /// <summary>
        ///  die Anzahl der Versuche
        /// </summary>
        public int MaxTryCount { get; set; } = 5;

        /// <summary>
        /// Wartezeit bis zum nächsten Versuch in ms
        /// </summary>
        public int TimeoutDelay { get; set; } = 1000;

        /// <summary>
        ///  Instanz vom generischen ADO-Layer
        /// </summary>
        public AdoHelper AdoHelper { get; private set; }
        /// <summary>
        /// While this is null or empty, Connect does nothing and Connection stays null.
        /// </summary>
        private string ConnectionString { get; set; }

        private DatabaseType DbType { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DatabaseConnection()
        {
            // Until Init supplies a connection string, every Connect call is a no-op.
            ConnectionString = "";
            selectStatementCount = 0;
            insertStatementCount = 0;
            deleteStatementCount = 0;
            updateStatementCount = 0;
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~DatabaseConnection()
        {
            // Disconnect does nothing when Connection is already null, so this is harmless after
            // an explicit Disconnect.
            Disconnect();
        }

        /// <summary>
        /// Classifies a statement by its first 20 characters, lower-cased, checking insert, update,
        /// delete and select in that order; "insert into t select" (exactly 20 characters) counts
        /// as INSERT, and a statement matching none is not logged.
        /// </summary>
        private void Log(string sql)
        {
            if (debugOutput)
            {
                // Clamping to the string length keeps Substring from running past the end of a
                // short statement.
                int n = sql.Length;
                if (n > 20)
                    n = 20;
                string sqlStart = sql.Substring(0, n).ToLower();
                if (sqlStart.IndexOf("insert") >= 0)
                    Logging.Log(string.Format("INSERT:{0} SQL = {1}", ++insertStatementCount, sql));
                else if (sqlStart.IndexOf("update") >= 0)
                    Logging.Log(string.Format("UPDATE:{0} SQL = {1}", ++updateStatementCount, sql));
                else if (sqlStart.IndexOf("delete") >= 0)
                    Logging.Log(string.Format("DELETE:{0} SQL = {1}", ++deleteStatementCount, sql));
                else if (sqlStart.IndexOf("select") >= 0)
                    Logging.Log(string.Format("SELECT:{0} SQL = {1}", ++selectStatementCount, sql));
            }
        }

        /// <summary>
        /// Replaces the type and connection string and sets Connection to null, so the next Connect
        /// builds a connection for the new settings.
        /// </summary>
        public void Init(DatabaseType databaseType, string connectionString)
        {
            DbType = databaseType;
            ConnectionString = connectionString;
            Connection = null;
            DatabaseHelper = new DatabaseHelper(databaseType);
        }

        /// <summary>
        /// Creates a connection only when none exists and opens it only when it is closed; any
        /// failure is rethrown as ApplicationException naming DbType.
        /// </summary>
        private void Connect()
        {
            try
            {
                if ((ConnectionString != null) && (ConnectionString.Length > 0))
                {
                    if (Connection == null)
                    {
                        // The helper chosen here builds the provider-specific connection from the
                        // connection string.
                        if (DbType == DatabaseType.MySql)
                            AdoHelper = new Ado.MySql();
                        if (DbType == DatabaseType.ODBC)
                            AdoHelper = new Odbc();
                        if (DbType == DatabaseType.SqlServer)
                            AdoHelper = new SqlServer();
                        Connection = AdoHelper.GetConnection(ConnectionString);
                    }

                    // A connection object that is kept but closed is reopened instead of being
                    // recreated.
                    if (Connection.State == ConnectionState.Closed)
                    {
                        Connection.Open();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException("Connect " + this.DbType, ex);
            }
        }

        /// <summary>
        /// Verbindung oder Transaktion schließen
        /// </summary>
        public void Disconnect()
        {
            // Errors from Close are swallowed so that ResetConnection still disposes and clears
            // the connection; any other error is wrapped.
            try
            {
                if (Connection != null)
                {
                    if (Connection.State != ConnectionState.Closed)
                    {
                        try
                        {
                            Connection.Close();
                        }
                        catch
                        {

                        }
                    }

                    ResetConnection();
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException("Disconnect", ex);
            }
        }

        /// <summary>
        /// Connection zerstören
        /// </summary>
        public void ResetConnection()
        {
            // Transaction is not cleared here, so TransactionActive stays true after a reset.
            Connection?.Dispose();
            Connection = null;
        }

        /// <summary>
        /// ist eine Transaktion aktiv
        /// </summary>
        public bool TransactionActive
        {
            get
            {
                return this.Transaction != null;
            }
        }

        /// <summary>
        /// eine neue Transaktion starten
        /// </summary>
        public void BeginTransaction()
        {
            // A second BeginTransaction logs the stack trace and drops the current connection; the
            // old transaction is then replaced by a new one.
            if (TransactionActive)
            {
                Logging.Log("Transaction is already active" + "\n" + System.Environment.StackTrace);
                ResetConnection();
            }
            Connect();
            // Fails if Connect left Connection null, which happens when no connection string is
            // set.
            Transaction = Connection.BeginTransaction();
        }

        /// <summary>
        /// Transaktion ausführen
        /// </summary>
        public void CommitTransaction()
        {
            try
            {
                // When Commit throws, Transaction keeps its value and the connection is reset
                // before the error is wrapped.
                Transaction?.Commit();
                Transaction = null;
            }
            catch (Exception ex)
            {
                ResetConnection();
                throw new System.ApplicationException("Error on commit", ex);
            }
        }

        /// <summary>
        /// Transaktion rückgängig machen
        /// </summary>
        public void RollbackTransaction()
        {
            // Does nothing when no transaction is open.
            Transaction?.Rollback();
            Transaction = null;
        }

        /// <summary>
        /// Performs one attempt and never throws: connect and execute errors are appended to
        /// exceptionList and false is returned, with rows left at 0.
        /// </summary>
        public bool ExecuteCommandInternal(string command, out int rows, IDataParameter[] dataParameterList, List<Exception> exceptionList)
        {
            rows = 0;
            try
            {
                Connect();
                Log(command);
                // A null parameter list selects the helper overload without parameters.
                if (dataParameterList != null)
                    rows = AdoHelper.ExecuteNonQuery(Transaction, CommandType.Text, command, dataParameterList);
                else
                    rows = AdoHelper.ExecuteNonQuery(Transaction, CommandType.Text, command);
                return true;
            }
            catch (Exception ex)
            {
                exceptionList.Add(ex);
                return false;
            }
        }

        /// <summary>
        /// Because an active transaction is required, the retry loop below never runs here, so a
        /// failure is thrown after one attempt.
        /// </summary>
        public int ExecuteCommand(string command, IDataParameter[] dataParameterList)
        {
            lock (this)
            {
                if (!TransactionActive)
                    throw new System.ApplicationException("transaction is not active");
                List<Exception> exceptionList = new List<Exception>();
                int rows;
                // retry holds success: it is true when the attempt worked.
                bool retry = ExecuteCommandInternal(command, out rows, dataParameterList, exceptionList);
                int tryCount = 0;
                // No retry runs while a transaction is active, since a reconnect would drop the
                // statements that already ran in the transaction.
                while (!TransactionActive && CheckRetry(retry, ref tryCount))
                {
                    retry = ExecuteCommandInternal(command, out rows, dataParameterList, exceptionList);
                }

                // False means the last attempt failed, so the collected exceptions are thrown;
                // otherwise the affected row count is returned.
                if (!retry)
                    ThrowExceptionList(command, exceptionList);
                return rows;
            }
        }

        /// <summary>
        /// Same flow as the parameterized overload, passing a null list so ExecuteCommandInternal
        /// uses the parameterless call.
        /// </summary>
        public int ExecuteCommand(string command)
        {
            lock (this)
            {
                if (!TransactionActive)
                    throw new System.ApplicationException("transaction is not active");
                List<Exception> exceptionList = new List<Exception>();
                IDataParameter[] dataParameterList = null;
                int rows;
                bool retry = ExecuteCommandInternal(command, out rows, dataParameterList, exceptionList);
                int attemptCount = 0;
                while (!TransactionActive && CheckRetry(retry, ref attemptCount))
                {
                    retry = ExecuteCommandInternal(command, out rows, dataParameterList, exceptionList);
                }

                if (!retry)
                    ThrowExceptionList(command, exceptionList);
                return rows;
            }
        }

        /// <summary>
        /// verbindet zur Datenbank und erstellt das Commandobjekt
        /// </summary>
        /// <param name="command"></param>
        /// <param name="databaseQuery"> </param>
        /// <param name="exceptionList"></param>
        public bool OpenQueryInternal(string command, out DatabaseQuery databaseQuery, List<Exception> exceptionList)
        {
            // One attempt: connect, log, then build a DatabaseQuery bound to this connection; on
            // failure the exception is appended and the query stays null.
            databaseQuery = null;
            try
            {
                Connect();
                Log(command);
                databaseQuery = new DatabaseQuery(this, command);
                return true;
            }
            catch (Exception ex)
            {
                exceptionList.Add(ex);
                return false;
            }
        }


        /// <summary>
        /// Abfrage ausführen und Datenreader (Ergebnis) Objekt zurückgeben
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DatabaseQuery OpenQuery(string command)
        {
            // Without a transaction a failing query is retried: with MaxTryCount 5 there is one
            // first attempt plus up to five retries, each failure followed by a TimeoutDelay
            // sleep.
            lock (this)
            {
                List<Exception> exceptionList = new List<Exception>();
                DatabaseQuery databaseQuery;
                bool retry = OpenQueryInternal(command, out databaseQuery, exceptionList);
                int tryCount = 0;
                while (!TransactionActive && CheckRetry(retry, ref tryCount))
                {
                    retry = OpenQueryInternal(command, out databaseQuery, exceptionList);
                }

                if (!retry)
                    ThrowExceptionList(command, exceptionList);
                return databaseQuery;
            }
        }

        /// <summary>
        /// Ausnahmebehandlung
        /// </summary>
        /// <param name="command"></param>
        /// <param name="exceptionList"></param>
        private void ThrowExceptionList(string command, List<Exception> exceptionList)
        {
            // The first exception becomes InnerException and the rest are listed; three failures
            // give "Try(1)" and "Try(2)" lines with the first as inner. An empty list throws
            // nothing.
            if (exceptionList.Count > 0)
            {
                string exceptionMessage = "Command: " + command + "\n";
                for (int i = 1; i < exceptionList.Count; i++)
                {
                    exceptionMessage += string.Format("Try({0}): {1}\n", i, exceptionList[i]);
                }
                throw new ApplicationException(exceptionMessage, exceptionList[0]);
            }
        }

        /// <summary>
        /// Prüfen ob ein neuer Versuch gemacht werden soll oder abbrechen
        /// </summary>
        /// <param name="done"></param>
        /// <param name="tryCount"></param>
        /// <returns></returns>
        private bool CheckRetry(bool done, ref int tryCount)
        {
            // A successful attempt (done true) returns false at once with no side effects, which
            // ends the caller's loop.
            bool returnvalue = false;
            if (!done)
            {
                // Disconnecting makes the next attempt build a new connection.
                Disconnect();
                Thread.Sleep(TimeoutDelay);
                // When the limit is reached and Ask4Retry is set, choosing Retry resets the
                // counter and grants a full new round of attempts.
                if (tryCount == MaxTryCount)
                {
                    if (Ask4Retry)
                    {
                        // The static lock serializes the dialog across every DatabaseConnection
                        // instance.
                        lock (staticLockObject)
                        {
                            if (MessageBox.Show("Database not accessible!\nRetry connection?", "Database error",
                                                MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Retry)
                            {
                                tryCount = 0;
                            }
                        }
                    }
                }
                // With MaxTryCount 5, counter values 0 to 4 allow a retry and 5 stops, unless the
                // dialog reset it to 0.
                returnvalue = (tryCount < MaxTryCount);
                tryCount++;
                if (!returnvalue)
                {
                    Logging.Log($"<{DateTime.Now}> retry check failed, database not accessible!");
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Runs one statement in its own transaction, committing on success and rolling back and
        /// rethrowing on failure; unlike ExecuteCommand it takes no lock.
        /// </summary>
        public void ExecuteIDbCommand(string commandText)
        {
            BeginTransaction();
            using (IDbCommand cmd = Connection.CreateCommand())
            {
                cmd.Connection = Connection;
                // The command is bound to the transaction so that it runs inside it.
                cmd.Transaction = Transaction;
                cmd.CommandText = commandText;
                cmd.CommandType = CommandType.Text;
                try
                {
                    cmd.ExecuteNonQuery();
                    CommitTransaction();
                }
                catch (Exception)
                {
                    RollbackTransaction();
                    throw;
                }
            }
        }

        /// <summary>
        /// Shared by all instances and used only around the retry dialog.
        /// </summary>
        private static Object staticLockObject = new Object();
    }
}
