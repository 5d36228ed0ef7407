using CALROREX.Database;
using CALROREX.Standard.CALROREXDateTime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace CALROREX.Database.MySQL
{
    /// <summary>
    /// Implementiert ein Ergebnis aus einer MYSQL-Datenbank-Abfrage
    /// </summary>
    public class CMyRec : IList, IDisposable
    {
        #region Fields

        /// <summary>
        /// Object für lock.
        /// </summary>
        protected object m_SyncRoot = new object();

        /// <summary>
        /// Anzuwendende Datenbank für das Resultat
        /// </summary>
        protected CMyDatabase m_db = null;

        /// <summary>
        /// Anzuwendende Datenbank für LargeResults
        /// </summary>
        protected CMyDatabase m_db_use = null;

        /// <summary>
        /// Handle auf Resultat
        /// </summary>
        internal mysql_result m_result = null;

        /// <summary>
        /// Angewendete SQL-Kommandos
        /// </summary>
        protected string m_sql = "";

        /// <summary>
        /// Info des letzten Ergebnis vom Server
        /// </summary>
        protected string m_sQueryInfo = "";

        /// <summary>
        /// Datenbank soll automatisch mit Destruktor geschlossen werden
        /// </summary>
        protected bool m_bCloseConnectionOnExit = false;

        /// <summary>
        /// Index of the current row in the result; -1 means no row is positioned, which is the
        /// state after Close(), before MoveFirst() and after a failed move.
        /// </summary>
        protected long m_CurRowIndex = -1L;

        /// <summary>
        /// Execution-time des SQL-Commands
        /// </summary>
        protected int m_time = 0;

        /// <summary>
        /// Anzahl der betroffenen Records der letzten Abfrage
        /// </summary>
        protected long m_nAffectedRows = 0;

        /// <summary>
        /// Name der Tabelle für die Append / Modify / Delete / GetField Funktionen
        /// </summary>
        protected string m_TableName = "";

        /// <summary>
        /// Beinhaltet die Liste von zu setzenden Feldern
        /// </summary>
        protected List<FIELD_DATA> m_SETDataList = null;

        /// <summary>
        /// Information des aktuellen ModifyModus
        /// </summary>
        protected eModifyStates m_nModifyStatus = eModifyStates.None;

        /// <summary>
        /// Zusätzliches WHERE für die SetFields... Funktionen
        /// </summary>
        protected string m_WHEREClause = "";

        /// <summary>
        /// Gibt an, dass die Meta-Felder upgedatet werden sollen
        /// </summary>
        protected bool m_bAutoFieldsUpdateEnabled = true;

        /// <summary>
        /// Datenbank-Verbindung wird für diesen Record verwendet.
        /// </summary>
        protected CMyDatabase db { get { return (m_db_use != null) ? m_db_use : m_db; } }

        #endregion

        #region Nested Types
        /// <summary>
        /// Daten eines zu setzenden Feldes
        /// </summary>
        protected class FIELD_DATA
        {
            /// <summary>
            /// Value as the caller passed it: a string, a byte array, or the text "null" when SQL
            /// NULL was requested. The GetField...(string) readers return it while the entry is
            /// pending.
            /// </summary>
            public object OrigValue;
            /// <summary>
            /// Stored in the form produced by MyDB.MakeFieldName. Lookups in the pending list
            /// compare against this form, ignoring case.
            /// </summary>
            public string FieldName = "";
            /// <summary>
            /// Ready-to-use SQL text for the right side of "= ": a quoted and escaped literal, a
            /// bare number, "null", or a raw expression such as NOW().
            /// </summary>
            public string FieldValue = "";

            public FIELD_DATA(string name, string value, object orig_value)
            {
                SetData(name, value, orig_value);
            }

            /// <summary>
            /// One entry per pending column. SaveFieldValue replaces an older entry for the same
            /// name, so the last assignment wins.
            /// </summary>
            public void SetData(string name, string value, object orig_value)
            {
                FieldName = MyDB.MakeFieldName(name);
                FieldValue = value;
                OrigValue = orig_value;
            }
        }

        /// <summary>
        /// Zustände des Modify-Modus
        /// </summary>
        public enum eModifyStates : int
        {
            /// <summary>
            /// Transitions: None -&gt; ModifyStarted (ModifyStart) -&gt; DeleteCalled (DeleteRec)
            /// -&gt; None (ModifyEnd), and None -&gt; AppendStarted (AppendStart) -&gt; None
            /// (AppendEnd). Start methods refuse to run unless the state is None.
            /// </summary>
            None = 0,
            ModifyStarted = 1,
            AppendStarted = 2,
            DeleteCalled = 3,
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gibt zurück ob str1 mit str2 startet
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        protected bool StartsWith(string str1, string str2)
        {
            // Null-safe, case-insensitive prefix test used for SQL keywords, so "where x" and
            // "WHERE x" are treated alike.
            if (str1 == null || str2 == null)
                return false;
            if(str1.Length < str2.Length)
                return false;
            return str1.StartsWith(str2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gibt die Anzahl Records für das UPDATE-Statment zurück. Wird als Return-Value von MySql geliefert.
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        protected long ParseUpdateResult(string Text, int nIndex)
        {
            if (String.IsNullOrEmpty(Text))
                return 0;

            int nCount = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                char c = Text[i];
                if (Char.IsDigit(c))
                {
                    if (nCount == nIndex)
                    {
                        // Extends the match to the end of the digit run, so "12 rows" yields 12
                        // and not 1.
                        int nEnd = i + 1;
                        while (nEnd < Text.Length)
                        {
                            c = Text[nEnd];
                            if (!Char.IsDigit(c))
                                break;
                            nEnd++;
                        }

                        Text = Text.Substring(i, nEnd - i);
                        return Convert.ToInt64(Text);
                    }

                    // Skips the rest of a run that is not wanted, so a multi-digit number counts
                    // as one run and not as one per digit.
                    while (Char.IsDigit(c) && i + 1 < Text.Length)
                    {
                        c = Text[++i];
                    }

                    nCount++;
                }
            }

            return 0;
        }

        /// <summary>
        /// Formatiert das SQL-Kommando für die Select-Funktion
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public string PrepareSelect(string sql)
        {
            if (sql == null)
                sql = string.Empty;
            sql = sql.Trim();

            if (string.IsNullOrEmpty(sql))
                sql = String.Format("SELECT `{0}`.* FROM `{0}`", TableName);
            else
            {
                // A complete query is passed through untouched and needs no TableName.
                if (m_db.IsSelectQuery(sql))
                    return sql;
                // Only a bare condition is wrapped in WHERE (...); clauses that already start with
                // a keyword keep their own keyword.
                if (!StartsWith(sql, "WHERE") && !StartsWith(sql, "ORDER BY") && !StartsWith(sql, "GROUP BY") && !StartsWith(sql, "HAVING") && !StartsWith(sql, "LIMIT"))
                    sql = "WHERE (" + sql + ")";

                if (String.IsNullOrEmpty(TableName))
                    throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.TableName", "Der Tabellen-Name darf nicht leer sein");

                sql = String.Format("SELECT `{0}`.* FROM {0} \r\n {1}", TableName, sql);
            }
            return sql;
        }

        /// <summary>
        /// Internal Function, sets SQL Command for later modification.
        /// </summary>
        protected long SetSQLCommand(string sql, bool bShowErrorMessage, bool bLargeResult)
        {
            if (m_db == null || (!m_db.Open() && !m_db.Connected))
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "m_db.Open() || m_db..Connected", "Die Datenbank muss geöffnet oder connected sein");
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            if (String.IsNullOrEmpty(sql))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "sql", "Die Query darf nicht leer sein");

            // Close() must run before the new query because it frees the old result and, for a
            // large result, drains and disposes the old streaming connection.
            Close();

            // A large result streams over its own connection to the same server and database. The
            // `db` property then refers to that connection until Close(), which keeps m_db free
            // for other statements.
            if (bLargeResult)
            {
                m_db_use = new CMyDatabase(m_db.Server, m_db.DatabaseName);
                if (!m_db_use.Open())
                    throw new CMySQLException(CMySQLException.eError.MemberNotValid, "m_db.Open()", "Die Datenbank muss geöffnet sein");
            }

            // The result handle is bound to `db`, so for a large result it belongs to m_db_use and
            // not to m_db.
            m_result = new mysql_result(db.Connection);
            db.ExecuteQuery(sql, ref m_result, bLargeResult);

            m_sql = db.LastSQLCommand;
            m_nAffectedRows = db.AffectedRows;
            m_time = db.QueryTime;
            m_sQueryInfo = db.QueryInfo;

            // A negative count from the server is treated as a failure and throws. Zero rows is a
            // normal, empty result.
            if (m_nAffectedRows >= 0)
            {
                // For a large result the row count is not known before fetching, so the first
                // fetch is always tried. If it finds no row the count is forced to 0.
                if (m_nAffectedRows > 0 || bLargeResult)
                {
                    if (MoveFirst() == false)
                        m_nAffectedRows = 0;
                }
                else
                    m_nAffectedRows = 0;
                return m_nAffectedRows;
            }
            else
            {
                throw new CMySQLException(CMySQLException.eError.ResultUnexpected, string.Format("CMyRec.SetSQLCommand ({0}) liefert {1} zurück", m_sql, m_nAffectedRows));
            }
        }

        /// <summary>
        /// Listet die Felder auf
        /// </summary>
        /// <returns></returns>
        public int ListFields()
        {
            Close();

            if (!db.Open())
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.db.Open()", "Die Datenbank muss geöffnet sein");

            m_result = new mysql_result(db.Connection);
            m_nAffectedRows = m_result.ListFields(TableName);

            // The pseudo-command text marks in LastSQLCommand that no SQL was executed.
            m_sql = "ListFields";
            m_time = 0;
            m_sQueryInfo = "";

            return (int)m_nAffectedRows;
        }

        /// <summary>
        /// Setzt den Wert eines Feldes. Wird ein leerer String oder null übergeben wird null als Wert zugewiesen
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="FieldValue"></param>
        protected bool SetFieldValue(string FieldName, string FieldValue, DBDefs.eSQLType type)
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            if (String.IsNullOrEmpty(FieldName) || null == GetTableField(FieldName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "FieldName", String.Format("Das Feld {0} muss vorhanden sein", FieldName));

            string sqlVal = "";
            if (FieldValue == null || string.Compare(FieldValue, "null", true) == 0)
            {
                sqlVal = "null";
                // The original value is also replaced by "null", so GetFieldValue(string) can
                // report a pending NULL as null.
                FieldValue = sqlVal;
            }
            else
            {
                switch (type)
                {
                    case DBDefs.eSQLType.String:
                    case DBDefs.eSQLType.Memo:
                    case DBDefs.eSQLType.DateTime:
                    case DBDefs.eSQLType.Blob:
                        // An empty value for a text-like type is stored as '' and never as NULL.
                        if (FieldValue.Length == 0) { sqlVal = "''"; break; }
                        if (type == DBDefs.eSQLType.DateTime)
                        {
                            sqlVal = MakeValueLiteral(FieldValue);
                            break;
                        }
                        sqlVal = "'";
                        // Escaping runs only when the value contains one of these characters.
                        // Plain text is quoted as it is, which saves the escape call on the common
                        // path.
                        if (FieldValue.IndexOfAny(new char[] { '"', '\'', '\x0008', '\x001A', '%', '_', '\r', '\n', '\t', '\\' }) != -1)
                        {
                            sqlVal += MyDB.MakeEscapeString(FieldValue);
                        }
                        else
                        {
                            sqlVal += FieldValue;
                        }
                        sqlVal += "'";
                        break;
                    case DBDefs.eSQLType.Date:
                    case DBDefs.eSQLType.Time:
                    case DBDefs.eSQLType.Int16:
                    case DBDefs.eSQLType.Int32:
                    case DBDefs.eSQLType.Int64:
                    case DBDefs.eSQLType.Byte:
                    case DBDefs.eSQLType.Boolean:
                    case DBDefs.eSQLType.Double:
                    case DBDefs.eSQLType.Currency:
                    // For these types a numeric text is written bare and anything else is quoted
                    // and escaped, e.g. "42" -> 42, "" -> '', "2020-01-01" -> '2020-01-01'.
                    case DBDefs.eSQLType.Guid:
                        sqlVal = MakeValueLiteral(FieldValue);
                        break;
                    default:
                        // Unknown types, as used by SetFieldOperation, are inserted verbatim as a
                        // SQL expression, e.g. "NOW()" or "`T`.`REV_COUNT` + 1".
                        sqlVal = FieldValue;
                        break;
                }
            }

            SaveFieldValue(FieldName, sqlVal, FieldValue);

            return true;
        }

        /// <summary>
        /// Erzeugt ein SQL-Literal: Zahlen bleiben unverändert, alles andere wird als String maskiert.
        /// </summary>
        private static string MakeValueLiteral(string value)
        {
            // A value that is already single-quoted is unwrapped first, so "'12.5'" becomes the
            // bare number 12.5 and is not quoted twice.
            string text = value;
            if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'')
                text = text.Substring(1, text.Length - 2);
            decimal number;
            // Parsing uses the invariant culture with NumberStyles.Float. "1.5", "-3" and "1e3"
            // stay bare, while "1,5" and "1,000" are quoted as strings.
            if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return text;
            return "'" + MyDB.MakeEscapeString(text) + "'";
        }

        /// <summary>
        /// Setzt den Wert eines Feldes. Wird ein leerer String oder null übergeben wird null als Wert zugewiesen
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="FieldValue"></param>
        protected bool SetFieldBuffer(string FieldName, byte[] Buffer)
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            if (String.IsNullOrEmpty(FieldName) || null == GetTableField(FieldName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "FieldName", String.Format("Das Feld {0} muss vorhanden sein", FieldName));

            string sqlVal = "";

            if (Buffer == null)
                sqlVal = "null";
            else
            {
                if (Buffer.Length == 0)
                    sqlVal = "''";
                else
                {
                    sqlVal = "'";
                    sqlVal += MyDB.MakeEscapeString(Buffer);
                    sqlVal += "'";
                }
            }

            SaveFieldValue(FieldName, sqlVal, Buffer);

            return true;
        }

        /// <summary>
        /// Speichert den Wert für ein Feld
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="FieldValue"></param>
        /// <param name="OrigFieldValue"></param>
        protected void SaveFieldValue(string FieldName, string FieldValue, object OrigFieldValue)
        {
            if (m_SETDataList == null)
                m_SETDataList = new List<FIELD_DATA>(10);
            else
                RemoveFieldInSetList(FieldName);

            m_SETDataList.Add(new FIELD_DATA(FieldName, FieldValue, OrigFieldValue));
        }

        /// <summary>
        /// Erzeugt eine SET-Klausel für UPDATE und INSERT Statments
        /// </summary>
        /// <returns></returns>
        protected StringBuilder CreateSetClause()
        {
            // Capacity estimate: the table name and about 14 characters of backticks and
            // separators per entry, plus every name and value. Example: table "T" with one entry A
            // = 1 gives (14+1)*1 + 1 + 1 = 17, which covers the 11 characters of "`T`.`A` = 1".
            int nLen = (14 + m_TableName.Length) * m_SETDataList.Count;
            foreach (FIELD_DATA entry in m_SETDataList)
            {
                nLen += entry.FieldName.Length + entry.FieldValue.Length;
            }

            StringBuilder sbClause = new StringBuilder(nLen);

            foreach (FIELD_DATA entry in m_SETDataList)
            {
                // Every column is qualified with the table name. Entries are joined by ", \r\n".
                // Example: "`T`.`A` = 1, \r\n`T`.`B` = 'x'".
                if (sbClause.Length == 0)
                    sbClause.Append("`");
                else
                    sbClause.Append(", \r\n`");
                sbClause.Append(m_TableName);
                sbClause.Append("`.`");
                sbClause.Append(entry.FieldName);
                sbClause.Append("` = ");
                sbClause.Append(entry.FieldValue);
            }
            return sbClause;
        }

        /// <summary>
        /// Setzt die Felder, welche automatisch gesetztwerden sollen
        /// </summary>
        protected bool SetAutoFields(bool bRecordAppended)
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            if (!EnableUpdateAutoFields)
                return false;

            bool bUpdated = false;

            // Each meta column is checked first because SetFieldValue throws for columns the table
            // does not have.
            if (ExistTableField("REV_COUNT"))
            {
                bUpdated = true;
                // The increment is computed by the server from the stored value, so it does not
                // depend on the value in this result.
                SetFieldOperation("REV_COUNT", String.Format("`{0}`.`REV_COUNT` + 1", TableName));
            }

            string sDateFieldName = bRecordAppended ? "ERF_TIME" : "MUT_TIME";
            string sUserFieldName = bRecordAppended ? "ERFASST" : "MUTATOR";

            if (ExistTableField(sDateFieldName))
            {
                bUpdated = true;
                SetFieldOperation(sDateFieldName, "NOW()");
            }

            if (ExistTableField(sUserFieldName))
            {
                bUpdated = true;
                SetFieldText(sUserFieldName, MyDB.GetUserNameOnly(this.Database.Server.User));
            }

            return bUpdated;
        }

        /// <summary>
        /// Gibt den Speicher des RecordSets wieder frei.
        /// </summary>
        /// <returns></returns>
        protected void FreeRecordSet()
        {
            if (m_result != null)
            {
                // A streamed result still holds unread rows on its connection. They are fetched to
                // the end before that connection is disposed and the result is freed.
                if (m_db_use != null)
                {
                    while (m_result.FetchRow()) ;
                    m_db_use.Dispose();
                    m_db_use = null;
                }
                m_result.FreeResult();
                m_result = null;
            }

            m_CurRowIndex = -1;
            m_nAffectedRows = 0;
            m_time = 0;
            m_sQueryInfo = "";
            m_sql = "";
            m_WHEREClause = "";
            ClearFieldCache();
        }

        /// <summary>
        /// Leert die Feld-Daten-Liste
        /// </summary>
        protected void ClearFieldCache()
        {
            // The WHERE clause is cleared together with the SET list. Callers that need a WHERE
            // clause must set it after calling this.
            m_WHEREClause = "";
            if (m_SETDataList != null)
            {
                m_SETDataList.Clear();
                m_SETDataList = null;
            }
        }

        /// <summary>
        /// Gibt an ob dieser Record sich im Append-Mode oder Modify-Mode befindet
        /// </summary>
        /// <returns></returns>
        protected bool IsAppendOrModifyStarted()
        {
            return ModifyState != eModifyStates.None;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gibt die Datenbank-Verbindung zurück
        /// </summary>
        public CMyDatabase Database { get { return m_db; } }

        /// <summary>
        /// Gibt an ob die Datenbank-Verbindung geschlossen werden soll
        /// </summary>
        public bool CloseConnectionOnExit
        {
            get { return m_bCloseConnectionOnExit; }
            set { m_bCloseConnectionOnExit = value; }
        }

        /// <summary>
        /// Name der Tabelle für die Append / Modify / Delete / GetField Funktionen
        /// </summary>
        public string TableName
        {
            get { return m_TableName; }
            // Every assigned name is normalised through MyDB.MakeTableName. The getter returns the
            // normalised form.
            protected set { m_TableName = MyDB.MakeTableName(value); }
        }

        /// <summary>
        /// Gibt an ob für dieses CMyRec ein Resultat des letzten SQL-Commands vorhanden ist
        /// </summary>
        public bool HasResult { get { return m_result != null; } }

        /// <summary>
        /// Prüft ob dieses Objekt gültig ist
        /// </summary>
        public bool IsValid { get { return m_db != null; } }

        /// <summary>
        /// Gibt die Anzahl der Records des Resultates zurück
        /// </summary>
        public long RecordCount { get { return (m_result != null) ? m_result.RecordCount : 0; } }

        /// <summary>
        /// Gibt die Anzahl der Felder im Resultat zurück
        /// </summary>
        public int FieldCount { get { return (m_result != null) ? m_result.FieldCount : 0; } }

        /// <summary>
        /// Gibt an ob das letzte MoveNext beim Ende angefangen hat
        /// </summary>
        public bool IsEOF { get { return (m_result != null) ? m_result.IsEOF : true; } }

        /// <summary>
        /// Letzter ErrorString vom Server
        /// </summary>
        public string ErrorMessage { get { return (db != null) ? db.ErrorMessage : ""; } }

        /// <summary>
        /// Name der aktuellen Datenbank
        /// </summary>
        public string DatabaseName { get { return (db != null) ? db.DatabaseName : ""; } }

        /// <summary>
        /// Execution-time des SQL-Commands
        /// </summary>
        public int QueryTime { get { return m_time; } }

        /// <summary>
        /// Zeigt den letzen Aufruf
        /// </summary>
        public string LastSQLCommand { get { return m_sql; } }

        /// <summary>
        /// Ausgabe der Query-Info vom Server
        /// </summary>
        public string QueryInfo { get { return m_sQueryInfo; } }

        /// <summary>
        /// Soll in den Funktionen AppendEnd() und ModifyEnd() die Meta-Felder upgedatet werden
        /// </summary>
        public bool EnableUpdateAutoFields
        {
            get { return m_bAutoFieldsUpdateEnabled; }
            set { m_bAutoFieldsUpdateEnabled = value; }
        }

        /// <summary>
        /// Information des aktuellen ModifyModus
        /// </summary>
        public eModifyStates ModifyState { get { return m_nModifyStatus; } }

        /// <summary>
        /// Anzahl der betroffenen Records der letzten Abfrage
        /// </summary>
        public long AffectedRows { get { return m_nAffectedRows; } }

        /// <summary>
        /// Aktueller Row-Record-Index
        /// </summary>
        public long CurrentRow { get { return m_CurRowIndex; } }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public CMyRec() : this(null, null) { }

        /// <summary>
        /// Überladener Konstruktor für eine MyDB-Datenbank-Verbindung
        /// </summary>
        public CMyRec(CMyDatabase db) : this(db, null) { }

        /// <summary>
        /// Überladener Konstruktor für eine MyDB-Datenbank-Verbindung und Tabelle
        /// </summary>
        public CMyRec(CMyDatabase db, string TableName)
        {
            // With a null database the object is created but not valid (IsValid is false), and
            // most operations then throw.
            SetDatabase(db, TableName);
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~CMyRec()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            // The finalizer path only frees the result. The shared connection is disposed only on
            // an explicit Dispose and only when CloseConnectionOnExit is set.
            Close();
            if (disposing)
            {
                if (m_db != null && m_bCloseConnectionOnExit)
                {
                    m_db.Dispose();
                    m_db = null;
                }
                if (m_result != null)
                    m_result.Dispose();
            }
        }

        /// <summary>
        /// Dispose the database
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Select-Methods
        /// <summary>
        /// Definiert eine neue Datenbank-Verbindung wird keine Datenbank mehr verwendet wird NULL übergeben.
        /// </summary>
        public bool SetDatabase(CMyDatabase db, string TableName)
        {
            Close();
            this.m_db = db;
            if (m_db != null)
            {
                if (!m_db.IsOpen && !m_db.Open() && !m_db.Connected)
                    throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsOpen", "Die Datenbank muss geöffnet oder Connected sein");
                this.TableName = TableName != null ? TableName : m_TableName;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prüft ob Tabelle in der Datenbank vorhanden ist
        /// </summary>
        /// <returns></returns>
        public bool IsValidTable()
        {
            if (String.IsNullOrEmpty(m_TableName))
                throw new CMySQLException(CMySQLException.eError.MemberNotInitialized, "this.m_TableName", "Der Tabellen-Name darf nicht leer sein");
            if (m_db == null)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.m_db", "Die Datenbank muss definiert sein");
            if (m_db.ExistTable(m_TableName))
                return true;
            return false;
        }

        /// <summary>
        /// Setzt das SQL-Kommando als large Query. Wird kein SQL-Kommando angegeben, wird Select("") verwendet.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool SelectLargeResult(string sql)
        {
            return SetSQLCommand(PrepareSelect(sql), false, true) >= 0;
        }

        /// <summary>
        /// Setzt das SQL-Kommando als large Query. Wird kein SQL-Kommando angegeben, wird Select("") verwendet.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool SelectLargeResult()
        {
            return SelectLargeResult(null);
        }

        /// <summary>
        /// Setzt das SQL-Kommando. Wird kein SQL-Kommando angegeben, wird Select("") verwendet.
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="bShowErrorMessage"></param>
        /// <returns></returns>
        public long Select(string sql, bool bShowErrorMessage)
        {
            return SetSQLCommand(PrepareSelect(sql), bShowErrorMessage, false);
        }

        /// <summary>
        /// Führt eine Abfrage der Datensätze aus und zeigt die Error-Message, wenn bekannt ist dass es funktionieren sollte!
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public long Select(string sql)
        {
            return Select(sql, true);
        }

        /// <summary>
        /// Führt eine Abfrage der Datensätze aus und zeigt die Error-Message, wenn bekannt ist dass es funktionieren sollte!
        /// </summary>
        /// <returns></returns>
        public long Select()
        {
            return Select(null, true);
        }

        /// <summary>
        /// Führt eine Abfrage der Datensätze aus und zeigt die Error-Message, wenn bekannt ist dass es funktionieren sollte!
        /// </summary>
        /// <param name="WhereClause">Where-Clausula ohne 'WHERE', kann NULL oder leer sein</param>
        /// <param name="FieldList">Liste mit Namen oder Funktionen, durch Kommata getrennt</param>
        /// <param name="ORDERClause">Sortier-Clausula ohne 'ORDER BY'</param>
        /// <returns></returns>
        public long Select(string WhereClause, string FieldList, string ORDERClause)
        {
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.MemberNotInitialized, "this.TableName", "Der Tabellen-Name darf nicht leer sein");

            string sWhere = WhereClause;
            if (String.IsNullOrEmpty(FieldList))
                FieldList = String.Format("`{0}`.*", TableName);

            if (!String.IsNullOrEmpty(sWhere))
                sWhere = " \r\n WHERE " + sWhere;
            // The result starts with SELECT, so PrepareSelect passes it through unchanged when
            // Select(sql) runs.
            string sql = String.Format("SELECT {0} FROM `{1}` {2} ", FieldList, TableName, sWhere);

            if (!String.IsNullOrEmpty(ORDERClause))
            {
                if (ORDERClause.Length < 8 || !StartsWith(ORDERClause, "ORDER BY"))
                    ORDERClause = "ORDER BY " + ORDERClause;
                sql += "\r\n ";
                sql += ORDERClause;
            }

            return Select(sql);
        }

        /// <summary>
        /// Führt eine Abfrage der Datensätze entsprechend key aus und zeigt die Error-Message, wenn bekannt ist dass es funktionieren sollte!
        /// </summary>
        /// <param name="key">Schlüssel für die Where-Statement</param>
        /// <param name="FieldList">Liste mit Namen oder Funktionen, durch Kommata getrennt</param>
        /// <param name="ORDERClause">Sortier-Clausula ohne 'ORDER BY'</param>
        /// <returns></returns>
        public long Select(CMyKey key, string FieldList, string ORDERClause)
        {
            return Select(key.CreateClause(this), FieldList, ORDERClause);
        }

        /// <summary>
        /// Führt eine Abfrage der Datensätze entsprechend key aus und zeigt die Error-Message, wenn bekannt ist dass es funktionieren sollte!
        /// </summary>
        /// <param name="key">Schlüssel für die Where-Statement</param>
        /// <returns></returns>
        public long Select(CMyKey key)
        {
            return Select(key, null, null);
        }

        /// <summary>
        /// Setzt das SQL-Kommando. Wird kein SQL-Kommando angegeben, wird Select("") verwendet. Das DataSet wird im SelectLargeResult()/UseResultMode Verbindung zurückgegeben.
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="Flags"></param>
        /// <returns></returns>
        public DataSet SelectDataSet(string sql)
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            if (m_db == null || (!m_db.Open() && !m_db.Connected))
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "m_db.Open() || m_db.Connected", "Die Datenbank muss geöffnet oder connected sein");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.TableName", "Der Tabellen-Name darf nicht leer sein");

            long lRetVal = Select(PrepareSelect(sql));
            int nCols = FieldCount;

            DataSet dataSet = new DataSet();

            DataTable dataTable = new DataTable(TableName);
            dataSet.Tables.Add(dataTable);

            if (lRetVal <= 0 || nCols <= 0)
                return dataSet;

            int i;
            for (i = 0; i < nCols; i++)
            {
                MYSQL_FIELD field = m_result.FetchField(i);
                DBDefs.eSQLType type = field.Type;
                // Column types follow the field types. Boolean and any type not listed fall
                // through to a string column.
                switch (type)
                {
                    case DBDefs.eSQLType.DateTime:
                    case DBDefs.eSQLType.Date:
                    case DBDefs.eSQLType.Time:
                        dataTable.Columns.Add(field.Name, typeof(CDateTime));
                        continue;
                    case DBDefs.eSQLType.Int16:
                        dataTable.Columns.Add(field.Name, typeof(short));
                        continue;
                    case DBDefs.eSQLType.Int32:
                        dataTable.Columns.Add(field.Name, typeof(int));
                        continue;
                    case DBDefs.eSQLType.Int64:
                        dataTable.Columns.Add(field.Name, typeof(long));
                        continue;
                    case DBDefs.eSQLType.Double:
                        dataTable.Columns.Add(field.Name, typeof(double));
                        continue;
                    case DBDefs.eSQLType.Byte:
                        dataTable.Columns.Add(field.Name, typeof(byte));
                        continue;
                    case DBDefs.eSQLType.String:
                    case DBDefs.eSQLType.Blob:
                    case DBDefs.eSQLType.Memo:
                    case DBDefs.eSQLType.Guid:
                        dataTable.Columns.Add(field.Name);
                        continue;
                    case DBDefs.eSQLType.Currency:
                        dataTable.Columns.Add(field.Name, typeof(decimal));
                        continue;
                }
                dataTable.Columns.Add(field.Name);
            }

            // Rows are read by absolute index, which needs a buffered result. That is why Select
            // is used here and not the large-result path.
            for (long row = 0; row < lRetVal; row++)
                dataTable.Rows.Add(m_result.GetRowData(row));

            return dataSet;
        }

        /// <summary>
        /// Setzt das SQL-Kommando. Wird kein SQL-Kommando angegeben, wird Select("") verwendet. Das DataSet wird im SelectLargeResult()/UseResultMode Verbindung zurückgegeben.
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="Flags"></param>
        /// <returns></returns>
        public DataSet SelectDataSet(string WhereClause, string FieldList, string ORDERClause)
        {
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.TableName", "Der Tabellen-Name darf nicht leer sein");

            string sWhere = WhereClause;
            if (String.IsNullOrEmpty(FieldList))
                FieldList = String.Format("`{0}`.*", TableName);

            if (!String.IsNullOrEmpty(sWhere))
                sWhere = " \r\n WHERE " + sWhere;
            string sql = String.Format("SELECT {0} FROM `{1}` {2} ", FieldList, TableName, sWhere);

            if (!String.IsNullOrEmpty(ORDERClause))
            {
                if (ORDERClause.Length < 8 || !StartsWith(ORDERClause, "ORDER BY"))
                    ORDERClause = "ORDER BY " + ORDERClause;
                sql += "\r\n ";
                sql += ORDERClause;
            }

            return SelectDataSet(sql);
        }

        /// <summary>
        /// Setzt das SQL-Kommando. Wird kein SQL-Kommando angegeben, wird Select("") verwendet. Das DataSet wird im SelectLargeResult()/UseResultMode Verbindung zurückgegeben.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="Flags"></param>
        /// <returns></returns>
        public DataSet SelectDataSet(CMyKey key)
        {
            return SelectDataSet(key, null, null);
        }

        /// <summary>
        /// Setzt das SQL-Kommando. Wird kein SQL-Kommando angegeben, wird Select("") verwendet. Das DataSet wird im SelectLargeResult()/UseResultMode Verbindung zurückgegeben.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="Flags"></param>
        /// <returns></returns>
        public DataSet SelectDataSet(CMyKey key, string FieldList, string ORDERClause)
        {
            return SelectDataSet(key.CreateClause(this), FieldList, ORDERClause);
        }

        /// <summary>
        /// Prüft ob der Datensatz existiert. Die Abfrage wird durchgeführt mit  &quot;Select count(*) from tblname where &apos;Where-Clause&apos;&quot;
        /// </summary>
        /// <param name="WhereClause">Entweder den Clause oder ein SELECT-Statement zum Prüfen.</param>
        /// <returns></returns>
        public bool ExistRecord(string WhereClause)
        {
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.TableName", "Der Tabellen-Name darf nicht leer sein");

            string sql = WhereClause ?? "";
            // Trailing semicolons and spaces are removed so that " LIMIT 1" can be appended to the
            // statement.
            sql = sql.TrimEnd(new char[] { ';', ' ' });
            // A full SELECT passed in also gets LIMIT 1 appended, so it must not end with its own
            // LIMIT clause.
            if (!StartsWith(sql, "SELECT "))
            {
                if (sql.Length > 0 && !StartsWith(sql, "WHERE "))
                    sql = "WHERE (" + sql + ")";
                sql = String.Format("SELECT '1' FROM `{0}` \r\n", TableName) + sql;
                // An empty char array makes TrimEnd remove whitespace, which drops the trailing
                // "\r\n" when no WHERE clause follows.
                sql = sql.TrimEnd(new char[0]);
            }

            sql += " \r\nLIMIT 1";

            using (CMyRec rec = new CMyRec(Database))
            {
                return rec.Select(sql) > 0 ? true : false;
            }
        }

        /// <summary>
        /// Prüft ob der Datensatz existiert. Die Abfrage wird durchgeführt mit  &quot;Select count from tblname where &apos;Where-Clause&apos;&quot;
        /// </summary>
        /// <param name="key">Entweder den Clause oder ein SELECT-Statement zum Prüfen.</param>
        /// <returns></returns>
        public bool ExistRecord(CMyKey key)
        {
            return ExistRecord(key.CreateClause(this));
        }

        /// <summary>
        /// Führt aus &quot;Select count(*) from tblname where &apos;Where-Clause&apos;&quot;
        /// </summary>
        /// <param name="WhereClause">Entweder den Clause oder ein SELECT-Statement für Abfragen.</param>
        /// <returns></returns>
        public long CountSQL(string WhereClause)
        {
            string sql = WhereClause ?? "";
            if (!StartsWith(sql, "SELECT "))
            {
                if (String.IsNullOrEmpty(TableName))
                    throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.TableName", "Der Tabellen-Name darf nicht leer sein");
                if (sql.Length > 0 && !StartsWith(sql, "WHERE "))
                    sql = "WHERE " + sql;
                sql = String.Format("SELECT COUNT(*) FROM `{0}` \r\n", TableName) + sql;
            }

            using (CMyRec rec = new CMyRec(Database))
            {
                if (rec.Select(sql) == 1)
                    return rec.GetFieldInt64(0);
            }
            throw new CMySQLException(CMySQLException.eError.ResultUnexpected, String.Format("CMyRec.Select ({0}) in CMyRec.CountSQL() sollte immer 1 zurückgeben", sql));
        }

        /// <summary>
        /// Führt aus &quot;Select count(*) from tblname&quot;
        /// </summary>
        /// <returns></returns>
        public long CountSQL()
        {
            return CountSQL("");
        }

        /// <summary>
        /// Führt aus &quot;Select count(*) from tblname where key&quot;
        /// </summary>
        /// <param name="key">Schlüssel der die Where-Clause bildet.</param>
        /// <returns></returns>
        public long CountSQL(CMyKey key)
        {
            if (key == null || key.Count <= 0)
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "key", "Der key (CMyKey) darf nicht leer sein");
            return CountSQL(key.CreateClause(this));
        }

        /// <summary>
        /// Gibt den Maximal-Wert des angegeben Feldes zurück
        /// </summary>
        /// <param name="ValueField">Wert-Feldname für den Select MAX(ValueField)</param>
        /// <returns></returns>
        public long GetMaxFieldValue(string ValueField)
        {
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.TableName", "Der Tabellen-Name darf nicht leer sein");
            if (String.IsNullOrEmpty(ValueField))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "ValueField", "Der Felder-Name darf nicht leer sein");

            string sql = String.Format("SELECT MAX({1}) FROM `{0}`", TableName, ValueField);
            return GetMaxValue(sql);
        }

        /// <summary>
        /// Gibt den Maximal-Wert der SQL-Anweisung zurück
        /// </summary>
        /// <param name="ValueField">Wert-Feldname für den Select MAX(ValueField)</param>
        /// <returns></returns>
        public long GetMaxValue(string sql)
        {
            if (String.IsNullOrEmpty(sql))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "sql", "Die Query darf nicht leer sein");

            using (CMyRec rec = new CMyRec(Database, TableName))
            {
                if (rec.Select(sql) != 1)
                    throw new CMySQLException(CMySQLException.eError.ResultUnexpected, string.Format("CMyRec.Select ({0}) in CMyRec.GetMaxValue() sollte immer 1 zurückgeben", sql));

                return rec.GetFieldInt64(0);
            }
        }

        /// <summary>
        /// Schliesst die Tabelle und gibt Daten-Struktur wieder frei
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            FreeRecordSet();
            return m_result == null;
        }
        #endregion

        #region Key-Helper
        /// <summary>
        /// Schreibt die Key-Felder der Datenbank in key.
        /// </summary>
        /// <param name="key"></param>
        public bool GetPrimaryKey(ref CMyKey key)
        {
            if (key == null)
                key = new CMyKey();
            key.Clear();

            CMyTable table = db.GetTable(TableName);
            for (int nIndex = table.FieldCount, i = 0; i < nIndex; i++)
            {
                CMyField field = table.GetField(i);
                if (null != field && field.PrimaryKey)
                {
                    // GetFieldNameIndex throws for a column that is missing from the result. Here
                    // that is turned into a false return value.
                    try { GetFieldNameIndex(field.Name); }
                    catch { return false; }

                    key.Add(field.Name, GetFieldValue(field.Name));
                }
            }

            return key.Count > 0;
        }
        #endregion

        #region Modify-Methods
        /// <summary>
        /// Startet den Modify-Mode eines Records, dem Feldersatz anschliessend wie SetFieldCaption() oder SetFieldName, nach Änderung, Funktionsende mit ModifyEnd() abschliessen.
        /// Es wird der PrimaryKey der Tabelle definiert!
        /// </summary>
        public void ModifyStart()
        {
            CMyKey key = new CMyKey();
            if (!GetPrimaryKey(ref key))
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Kein Primarykey im Resultat-Set gefunden.");

            ModifyStart(key.CreateClause(this));
        }

        /// <summary>
        /// Startet den Modify-Mode eines Records, dem Feldersatz anschliessend wie SetFieldCaption() oder SetFieldName, nach Änderung, Funktionsende mit ModifyEnd() abschliessen
        /// </summary>
        public void ModifyStart(CMyKey key)
        {
            if (key == null || key.Count <= 0)
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Der key (CMyKey) darf nicht leer sein");

            ModifyStart(key.CreateClause(this));
        }

        /// <summary>
        /// Startet den Modify-Mode eines Records, dem Feldersatz anschliessend wie SetFieldCaption() oder SetFieldName, nach Änderung, Funktionsende mit ModifyEnd() abschliessen
        /// </summary>
        /// <param name="WhereClause">Where-Clausula mit exakt einem betroffenen Record zum Ändern.</param>
        public void ModifyStart(string WhereClause)
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "CMyRec muss gültig sein");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Der Tabellen-Name darf nicht leer sein");
            if (String.IsNullOrEmpty(WhereClause))
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Die WHERE-Klausel muss vorhanden sein");
            if (ModifyState != eModifyStates.None)
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Der Status muss eModifyStates.None sein ansonsten scheint bereits eine Änderung aktiv zu sein.");
            m_nModifyStatus = eModifyStates.ModifyStarted;
            // ClearFieldCache also empties m_WHEREClause, so the clause must be assigned after it.
            ClearFieldCache();
            m_WHEREClause = WhereClause;
        }

        /// <summary>
        /// Beendet den Modify-Mode eines Records mit Aktiverung der Änderungen
        /// </summary>
        public virtual void ModifyEnd()
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "CMyRec muss gültig sein");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Der Tabellen-Name darf nicht leer sein");
            if (String.IsNullOrEmpty(m_WHEREClause))
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Die WHERE-Klausel muss vorhanden sein");
            if (ModifyState != eModifyStates.ModifyStarted && ModifyState != eModifyStates.DeleteCalled)
                throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Der Status muss eModifyStates.ModifyStarted oder eModifyStates.DeleteCalled sein, ansonsten scheint bereits eine Änderung aktiv zu sein.");

            m_nAffectedRows = 0;
            m_sQueryInfo = "";

            StringBuilder clause;
            if (ModifyState == eModifyStates.DeleteCalled)
            {
                clause = new StringBuilder("DELETE FROM `");
                clause.Append(TableName);
                clause.Append("` \r\nWHERE (");
                clause.Append(m_WHEREClause);
                clause.Append(")");
                // The state is reset before the statement runs, so a failing statement does not
                // leave the record in modify or delete mode.
                m_nModifyStatus = eModifyStates.None;
                db.ExecuteQuery(clause.ToString());

                m_sQueryInfo = db.QueryInfo;
                m_nAffectedRows = db.AffectedRows;
                // A DELETE that removes no row counts as a failure, just like a server error.
                if (m_nAffectedRows <= 0 || db.ErrorCode != 0)
                    throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Fehler beim löschen von Records. Es waren keine Records vom DELET betroffen.");
                return;
            }
            if (ModifyState == eModifyStates.ModifyStarted)
            {
                // The meta columns are added before the empty-list check, so a modify with no user
                // fields still passes when the table has REV_COUNT or MUT_TIME/MUTATOR.
                SetAutoFields(false);

                if (m_SETDataList == null || m_SETDataList.Count == 0)
                    throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Die Änderungsliste darf nicht leer sein.");

                clause = CreateSetClause();

                StringBuilder sbClauseUpdate = new StringBuilder(30 + TableName.Length + clause.Length + m_WHEREClause.Length);
                sbClauseUpdate.Append("UPDATE `");
                sbClauseUpdate.Append(TableName);
                sbClauseUpdate.Append("` \r\nSET ");
                sbClauseUpdate.Append(clause);
                sbClauseUpdate.Append(" \r\nWHERE (");
                sbClauseUpdate.Append(m_WHEREClause);
                sbClauseUpdate.Append(")");
                m_nModifyStatus = eModifyStates.None;
                db.ExecuteQuery(sbClauseUpdate.ToString());

                m_sQueryInfo = db.QueryInfo;
                // The row count comes from the server info text. The first number there is the
                // "Rows matched" count, so unchanged rows are counted too. Zero matched rows does
                // not throw.
                m_nAffectedRows = ParseUpdateResult(m_sQueryInfo, 0);
                if (db.ErrorCode != 0)
                    throw new CMySQLException(CMySQLException.eError.ModifyRecordFailed, "Fehler beim ändern der Records");
                return;
            }
        }
        #endregion

        #region Append-Methods
        /// <summary>
        /// Startet den Append-Mode, dem Feldersatz anschliessend wie SetFieldCaption() oder SetFieldName, nach Änderung, Funktionsende mit AppendEnd() abschliessen
        /// </summary>
        public void AppendStart()
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.AppendRecordFailed, "CMyRec muss gültig sein");
            if (ModifyState != eModifyStates.None)
                throw new CMySQLException(CMySQLException.eError.AppendRecordFailed, "Der Status muss eModifyStates.None sein ansonsten scheint bereits eine Änderung aktiv zu sein.");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.AppendRecordFailed, "Der Tabellen-Name darf nicht leer sein");

            m_WHEREClause = "";
            // Leftover pending values from an earlier modify or field read are discarded, so the
            // INSERT contains only values set after this call.
            ClearFieldCache();

            // Set update mode
            m_nModifyStatus = eModifyStates.AppendStarted;
        }

        /// <summary>
        /// Copiert den aktuellen Record vom Ausgangsrecord-Record.
        /// Es wird nur das Daten kopiert, welche nicht AutoNumber sind. Ebenso werden keine PrimaryKeys kopiert.
        /// </summary>
        public void CopyRecord(CMyRec source)
        {
            if (!source.HasResult || source.IsEOF)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "source.HasResult && !source.IsEOF", "Der Quell-Record muss ein Resultat enthalten");
            if (ModifyState != eModifyStates.ModifyStarted && ModifyState != eModifyStates.AppendStarted)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.ModifyState", "Der Status muss eModifyStates.None sein ansonsten scheint bereits eine Änderung aktiv zu sein.");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.TableName", "Der Tabellen-Name darf nicht leer sein");

            CMyTable curTable = db.GetTable(this.TableName);
            int nIndex = source.FieldCount;
            for (int i = 0; i < nIndex; i++)
            {
                string sFieldName = source.GetFieldName(i);
                CMyField field = curTable.GetField(sFieldName);
                if (null != field && !field.AutoNumber && !field.PrimaryKey && sFieldName != "ERF_TIME" && sFieldName != "ERFASST" && sFieldName != "MUT_TIME" && sFieldName != "MUTATOR" && sFieldName != "REV_COUNT")
                {
                    // A source NULL goes through SetFieldNull, so NOT NULL columns receive ''
                    // instead.
                    if (source.IsFieldNull(i))
                        SetFieldNull(sFieldName);
                    else if (field.Type == DBDefs.eSQLType.Double || field.Type == DBDefs.eSQLType.Currency)
                        SetFieldValue(sFieldName, Convert.ToString(source.GetFieldObject(i), CultureInfo.InvariantCulture), field.Type);
                    else
                        SetFieldValue(sFieldName, source.GetFieldValue(i), field.Type);
                }
            }
        }

        /// <summary>
        /// Beendet den Append-Mode mit Einfügen des neuen Datensatzes
        /// </summary>
        public virtual void AppendEnd()
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.AppendRecordFailed, "CMyRec muss gültig sein");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.AppendRecordFailed, "Der Tabellen-Name darf nicht leer sein");
            if (ModifyState != eModifyStates.AppendStarted)
                throw new CMySQLException(CMySQLException.eError.AppendRecordFailed, "Der Status muss eModifyStates.AppendStarted sein ansonsten scheint bereits eine Änderung aktiv zu sein.");

            m_nAffectedRows = 0;
            m_sQueryInfo = "";

            SetAutoFields(true);

            if (m_SETDataList == null || m_SETDataList.Count == 0)
                throw new CMySQLException(CMySQLException.eError.AppendRecordFailed, "Die Änderungsliste darf nicht leer sein.");

            StringBuilder clause = CreateSetClause();

            // m_WHEREClause is always empty here, because AppendStart cleared it.
            StringBuilder sbClause = new StringBuilder(30 + TableName.Length + clause.Length + m_WHEREClause.Length);
            sbClause.Append("INSERT INTO `");
            sbClause.Append(TableName);
            sbClause.Append("` \r\nSET ");
            sbClause.Append(clause);

            // Set insert mode
            m_nModifyStatus = eModifyStates.None;

            db.ExecuteQuery(sbClause.ToString());
            m_sQueryInfo = db.QueryInfo;
            m_nAffectedRows = db.AffectedRows;
            if (m_nAffectedRows <= 0 || db.ErrorCode != 0)
                throw new CMySQLException(CMySQLException.eError.AppendRecordFailed, "Es wurde kein Record eingefügt");
        }

        /// <summary>
        /// Gibt den letzten eingefügten AUTO_INCREMENT Record das, wird in AppendEnd() aufgerufen.
        /// </summary>
        public long GetLastInsertedID64()
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            if (this.db.Connection.GetErrorCode() != 0)
                throw new CMySQLException(CMySQLException.eError.ResultUnexpected, "Fehler beim letzten AppendEnd()");
            return this.db.Connection.GetLastInsertedID64();
        }

        /// <summary>
        /// Casts unchecked to int: ids above int.MaxValue wrap, e.g. 2147483648 becomes
        /// -2147483648.
        /// </summary>
        public int GetLastInsertedID()
        {
            return (int)GetLastInsertedID64();
        }

        /// <summary>
        /// Selektiert den letzten eingefügten AUTO_INCREMENT Record
        /// </summary>
        public void SelectLastInsertedRecord()
        {
            long lInsertID = GetLastInsertedID64();

            if (lInsertID <= 0)
                throw new CMySQLException(CMySQLException.eError.ResultUnexpected, "CMyRec.SelectLastInsertedRecord(), keine Record-ID vorhanden");

            CMyTable curTable = db.GetTable(this.TableName);
            int nIndex = curTable.FieldCount;
            for (int i = 0; i < nIndex; i++)
            {
                CMyField field = curTable.GetField(i);
                if (field != null && field.AutoNumber)
                {
                    CMyKey key = new CMyKey();
                    key.Add(field.Name, lInsertID);
                    if (Select(key) == 1)
                        return;
                    // Only the first auto-number column is tried.
                    break;
                }
            }

            throw new CMySQLException(CMySQLException.eError.ResultUnexpected, "CMyRec.SelectLastInsertedRecord(), kein AUTO_INCREMENT Feld vorhanden");
        }
        #endregion

        #region Delete-Methods
        /// <summary>
        /// Löscht den aktuellen Record ind m_TableName. Muss mit ModifyStart() gestartet werden, damit die m_WHEREClause definiert ist.
        /// </summary>
        public void DeleteRec()
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "TableName", "Der Tabellen-Name darf nicht leer sein");
            if (ModifyState != eModifyStates.ModifyStarted)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.ModifyState", "Der Status muss eModifyStates.ModifyStarted sein sonst wurde ModifyStart() nicht aufgerufen.");
            if (String.IsNullOrEmpty(m_WHEREClause))
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "m_WHEREClause", "Die WHERE-Klausel muss vorhanden sein");

            // Set update mode
            m_nModifyStatus = eModifyStates.DeleteCalled;
        }
        #endregion

        #region Move-Methods
        /// <summary>
        /// Navigiert auf den ersten Record. Gibt Fehler, wenn der Record nicht vorhanden ist.
        /// </summary>
        /// <returns></returns>
        public bool MoveFirst()
        {
            m_CurRowIndex = -1L;
            ClearFieldCache();

            if (!HasResult)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.HasResult", "Kein Resultat vorhaben? Kein SELECT aufgerufen?");

            // A streamed result can only fetch the next row. The first fetch becomes row 0.
            if (m_db_use != null)
            {
                if (m_result.FetchRow())
                {
                    m_CurRowIndex = 0;
                    return true;
                }
                return false;
            }

            if (RecordCount > 0)
            {
                MoveTo(0L);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Navigiert auf den nächsten Record, soweit dieser vorhanden ist.
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            long nRowIndex = m_CurRowIndex;
            m_CurRowIndex = -1L;
            ClearFieldCache();

            if (!HasResult)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.HasResult", "Kein Resultat vorhaben? Kein SELECT aufgerufen?");

            if (m_db_use != null)
            {
                if (m_result.FetchRow())
                {
                    // Streamed rows are numbered by counting fetches, since the result cannot be
                    // positioned.
                    m_CurRowIndex = nRowIndex + 1;
                    return true;
                }
                return false;
            }

            if (nRowIndex + 1 < RecordCount)
            {
                MoveTo(nRowIndex + 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Navigiert auf den angegebenen Record;
        /// </summary>
        /// <param name="row"></param>
        public void MoveTo(long row)
        {
            ClearFieldCache();

            if (m_db_use != null)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "CMyRec.m_db_use", "MoveTo() darf nicht mit LargeResult verwendet werden");

            if (!HasResult)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "CMyRec.HasResult", "Es gibt kein Resultat");

            m_result.MoveTo(row);
            m_CurRowIndex = row;
        }
        #endregion

        #region Find-Methods
        /// <summary>
        /// Sucht in einer Liste bestimmten Text wenn Benutzer suchen starten will. 
        /// </summary>
        /// <param name="FieldData"></param>
        /// <param name="SearchText"></param>
        /// <returns></returns>
        protected bool FindRowCompareText(string FieldData, string SearchText)
        {
            if (SearchText == null || SearchText.Length == 0)
                return false;

            char cStart = SearchText[0];
            char cEnd = SearchText[SearchText.Length - 1];
            if (cStart == '%' || cStart == '*' || cEnd == '%' || cEnd == '*')
            {
                SearchText = SearchText.Trim(new char[] { '*', '%' });
                if ((cStart == '%' || cStart == '*') && cEnd != '%' && cEnd != '*')
                    return FieldData.EndsWith(SearchText, StringComparison.OrdinalIgnoreCase);
                else if ((cEnd == '%' || cEnd == '*') && cStart != '%' && cStart != '*')
                    return FieldData.StartsWith(SearchText, StringComparison.OrdinalIgnoreCase);

                return FieldData.IndexOf(SearchText, 0, StringComparison.OrdinalIgnoreCase) != -1;
            }

            return String.Compare(FieldData, SearchText, true) == 0;
        }

        /// <summary>
        /// Ruft eine generische Funktion auf, welche die angegebenen Record vergleicht.
        /// </summary>
        /// <param name="FieldData"></param>
        /// <param name="SearchText"></param>
        /// <returns></returns>
        public delegate bool CompareText(string FieldData, string SearchText);

        /// <summary>
        /// Sucht nach einem gewissen Text.
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="SearchText"></param>
        /// <param name="StartRow"></param>
        /// <param name="bSearchNext"></param>
        /// <param name="CompareFunc"></param>
        /// <returns></returns>
        public long FindRow(string FieldName, string SearchText, long StartRow, bool bSearchNext, CompareText CompareFunc)
        {
            if (String.IsNullOrEmpty(SearchText))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "SearchText", "Der Such-Text darf nicht leer sein");

            int nIndex = GetFieldNameIndex(FieldName); ;

            if (nIndex == -1)
                throw new CMySQLException(CMySQLException.eError.FieldNameNotFound, FieldName, LastSQLCommand);

            if (CompareFunc == null)
            {
                CompareFunc = FindRowCompareText;
            }

            long nPos = StartRow;
            while (nPos >= 0 && nPos < RecordCount)
            {
                MoveTo(nPos);

                // A NULL field is compared as "".
                string sDataRow = GetFieldValue(nIndex);
                if (CompareFunc(sDataRow, SearchText))
                    return nPos;

                nPos += (bSearchNext) ? 1 : -1;
            }
            return -1;
        }

        /// <summary>
        /// Sucht nach einem bestimmen Text und testet auf exakte Gleichheit mit &apos;Frage*&apos;.
        /// </summary>
        /// <param name="FieldName">Zu suchendes Feld</param>
        /// <param name="SearchText">Such Text</param>
        /// <param name="StartRow">StartRow der Suche</param>
        /// <returns>Gibt das gefundene Element zurück</returns>
        public long FindRow(string FieldName, string SearchText, long StartRow)
        {
            return FindRow(FieldName, SearchText, StartRow, true, null);
        }
        #endregion

        #region Field-Info-Methods
        /// <summary>
        /// Gibt die CMyTable des letzten Selects zurück
        /// </summary>
        /// <returns></returns>
        public CMyTable GetTable()
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.TableName", "Der Tabellen-Name darf nicht leer sein");
            if (db == null)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.db", "Die Datenbank muss definiert sein");
            CMyTable curTable = db.GetTable(TableName);
            if (curTable == null)
                throw new CMySQLException(CMySQLException.eError.ResultUnexpected, String.Format("Die Tabelle: {0}.{1} wurde nicht gefunden", db.DatabaseName, TableName));
            return curTable;
        }

        /// <summary>
        /// Gibt die Anzahl der Felder des letzten Selects zurück
        /// </summary>
        /// <returns></returns>
        public int GetTableFieldCount()
        {
            return GetTable().FieldCount;
        }

        /// <summary>
        /// Gibt das Feld des letzten Selects zurück
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public CMyField GetTableField(string FieldName)
        {
            if (String.IsNullOrEmpty(FieldName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "FieldName", "Der Felder-Name darf nicht leer sein");
            return GetTable().GetField(FieldName);
        }

        /// <summary>
        /// Prüft ob das Feld existiert
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool ExistTableField(string FieldName)
        {
            return GetTable().ExistField(FieldName);
        }

        /// <summary>
        /// Gibt das Feld des letzten Selects zurück
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns></returns>
        public CMyField GetTableField(int FieldIndex)
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");

            CMyTable curTable = GetTable();

            if (FieldIndex < 0 || FieldIndex >= curTable.FieldCount)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, FieldIndex, curTable.FieldCount);

            return curTable.GetField(FieldIndex);
        }

        /// <summary>
        /// Gibt den Type des letzten Selects zurück
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public DBDefs.eSQLType GetTableFieldType(string FieldName)
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            return GetTableField(FieldName).Type;
        }

        /// <summary>
        /// Gibt die Feldgrösse des letzten Selects zurück
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public int GetTableFieldSize(string FieldName)
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");
            return GetTableField(FieldName).Length;
        }

        /// <summary>
        /// Findet den Index des entsprechen Feldes aufgrd des Namens
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public int FindFieldNameIndex(string FieldName)
        {
            if (FieldCount <= 0)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.FieldCount", "Keine Felder vorhanden");

            int nIndex = m_result.GetFieldIndex(FieldName);

            if (nIndex == -1)
                throw new CMySQLException(CMySQLException.eError.FieldNameNotFound, FieldName, LastSQLCommand);
            return nIndex;
        }

        /// <summary>
        /// Prüft ob das Feld existiert
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool ExistField(string FieldName)
        {
            if (String.IsNullOrEmpty(FieldName) || FieldCount <= 0)
                return false;

            return m_result.GetFieldIndex(FieldName) != -1;
        }

        /// <summary>
        /// Stellt sicher, dass CMyRec ein Resultat enthält. Ansonsten wird eine Exception ausgelöst.
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public int GetFieldNameIndex(string FieldName)
        {
            if (!HasResult)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.HasResult", "CMyRec muss ein Resultat enthalten. Wurde Select() aufgerufen?");
            return FindFieldNameIndex(FieldName);
        }

        /// <summary>
        /// Gibt den Namen des entsprechenden Feldes des letzten Selects zurück
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns></returns>
        public string GetFieldName(int FieldIndex)
        {
            if (!HasResult)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.HasResult", "CMyRec muss ein Resultat enthalten. Wurde Select() aufgerufen?");

            if (FieldIndex < 0 || FieldIndex >= FieldCount)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, FieldIndex, FieldCount, LastSQLCommand);

            return GetField(FieldIndex).Name;
        }

        /// <summary>
        /// Gibt die Grösse des entsprechenden Feldes des letzten Selects zurück
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns></returns>
        public int GetFieldSize(string FieldName)
        {
            if (!HasResult)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.HasResult", "CMyRec muss ein Resultat enthalten. Wurde Select() aufgerufen?");

            int nIndex = GetFieldNameIndex(FieldName);
            return GetField(nIndex).Length;
        }

        /// <summary>
        /// Gibt den Typ des entsprechenden Feldes des letzten Selects zurück
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns></returns>
        public DBDefs.eSQLType GetFieldType(string FieldName)
        {
            return GetFieldType(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Gibt den Typ des entsprechenden Feldes des letzten Selects zurück
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns></returns>
        public DBDefs.eSQLType GetFieldType(int FieldIndex)
        {
            return GetField(FieldIndex).Type;
        }

        /// <summary>
        /// Gibt den .Net-Type des entsprechenden Feldes des letzten Selects zurück
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public Type GetFieldTypeOf(string FieldName)
        {
            return GetFieldTypeOf(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Gibt den .Net-Type des entsprechenden Feldes des letzten Selects zurück
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns></returns>
        public Type GetFieldTypeOf(int FieldIndex)
        {
            DBDefs.eSQLType nType = this.GetFieldType(FieldIndex);
            switch (nType)
            {
                case DBDefs.eSQLType.String:
                case DBDefs.eSQLType.Memo:
                    return typeof(string);
                case DBDefs.eSQLType.Byte:
                    return typeof(byte);
                case DBDefs.eSQLType.Boolean:
                    return typeof(bool);
                case DBDefs.eSQLType.Int16:
                    return typeof(short);
                case DBDefs.eSQLType.Int32:
                    return typeof(int);
                case DBDefs.eSQLType.Int64:
                    return typeof(long);
                case DBDefs.eSQLType.Double:
                    return typeof(double);
                case DBDefs.eSQLType.Currency:
                    return typeof(decimal);
                case DBDefs.eSQLType.Blob:
                    return typeof(byte[]);
                case DBDefs.eSQLType.DateTime:
                case DBDefs.eSQLType.Time:
                case DBDefs.eSQLType.Date:
                    return typeof(DateTime);
                case DBDefs.eSQLType.Guid:
                    return typeof(Guid);
                default:
                    throw new CMySQLException(CMySQLException.eError.SwitchCaseNotSpecified, nType);
            }
        }

        /// <summary>
        /// Gibt die Funktion zurück für das Erzeugen eines Strings für das entsprechende Feld.
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public string GetFieldTypeString(string FieldName)
        {
            return GetField(FieldName).GetFieldTypeString();
        }

        /// <summary>
        /// Gibt das Feld des letzten Selects zurück
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public CMyField GetField(string FieldName)
        {
            return GetField(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Gibt das Feld des letzten Selects zurück
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns></returns>
        public CMyField GetField(int FieldIndex)
        {
            if (!HasResult)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.HasResult", "CMyRec muss ein Resultat enthalten. Wurde Select() aufgerufen?");

            if (FieldIndex < 0 || FieldIndex >= FieldCount)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, FieldIndex, FieldCount, LastSQLCommand);

            // A new CMyField is created on every call, so changes to it do not affect the result.
            return new CMyField(m_result.FetchField(FieldIndex));
        }
        #endregion

        #region Get/SetField Set/GetMethods
        /// <summary>
        /// Setzt eine MySql-Funktion für das Feld
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="Function">zB: PASSWORD('tada') oder FALSE</param>
        public bool SetFieldOperation(string FieldName, string Function)
        {
            return SetFieldValue(FieldName, Function, DBDefs.eSQLType.Unknown);
        }

        /// <summary>
        /// Setzt ein Feldwert als bestimmten Typ
        /// </summary>
        public bool SetFieldValue(string FieldName, string Value)
        {
            // Uses the column type from the table description, so a numeric text for a numeric
            // column is written bare.
            return SetFieldValue(FieldName, Value, GetTableFieldType(FieldName));
        }

        /// <summary>
        /// Setzt ein Feldwert als STRING
        /// </summary>
        public bool SetFieldText(string FieldName, string Value)
        {
            GetTableFieldSize(FieldName);
            return SetFieldValue(FieldName, Value, DBDefs.eSQLType.String);
        }

        /// <summary>
        /// Setzt ein Feldwert als SHORT
        /// </summary>
        public bool SetFieldInt16(string FieldName, Int16 Value)
        {
            return SetFieldValue(FieldName, Value.ToString(), DBDefs.eSQLType.Int16);
        }

        /// <summary>
        /// Setzt ein Feldwert als INT
        /// </summary>
        public bool SetFieldInt32(string FieldName, Int32 Value)
        {
            return SetFieldValue(FieldName, Value.ToString(), DBDefs.eSQLType.Int32);
        }

        /// <summary>
        /// Setzt ein Feldwert als INT
        /// </summary>
        public bool SetFieldInt32(string fieldName, Int32? value)
        {
            if (value == null)
            {
                return SetFieldNull(fieldName);
            }

            return SetFieldValue(fieldName, value.ToString(), DBDefs.eSQLType.Int32);
        }
        /// <summary>
        /// Setzt ein Feldwert als INT64
        /// </summary>
        public bool SetFieldInt64(string FieldName, Int64 Value)
        {
            return SetFieldValue(FieldName, Value.ToString(), DBDefs.eSQLType.Int64);
        }

        /// <summary>
        /// Setzt ein Feldwert als DOUBLE
        /// </summary>
        public bool SetFieldDouble(string FieldName, double Value)
        {
            // Formats with at least 2 and at most 8 decimals in the invariant culture, e.g. 3.1 ->
            // "3.10", 0.123456789 -> "0.12345679".
            return SetFieldValue(FieldName, Value.ToString("0.00######", CultureInfo.InvariantCulture), DBDefs.eSQLType.Double);
        }

        /// <summary>
        /// Setzt ein Feldwert als DECIMAL
        /// </summary>
        public bool SetFieldDecimal(string FieldName, decimal Value)
        {
            // Formats with at least 2 and at most 10 decimals, e.g. 5m -> "5.00".
            return SetFieldValue(FieldName, Value.ToString("0.00########", CultureInfo.InvariantCulture), DBDefs.eSQLType.Currency);
        }

        /// <summary>
        /// Setzt ein Feldwert als UINT
        /// </summary>
        public bool SetFieldUInt32(string FieldName, UInt32 Value)
        {
            // Unchecked cast: values above int.MaxValue are stored negative, e.g. 3000000000
            // becomes -1294967296.
            return SetFieldInt32(FieldName, (Int32)Value);
        }

        /// <summary>
        /// Setzt ein Feldwert als USHORT
        /// </summary>
        public bool SetFieldUInt16(string FieldName, UInt16 Value)
        {
            // Unchecked cast: values above 32767 are stored negative, e.g. 40000 becomes -25536.
            return SetFieldInt16(FieldName, (Int16)Value);
        }

        /// <summary>
        /// Setzt ein Feldwert als BYTE
        /// </summary>
        public bool SetFieldByte(string FieldName, byte Value)
        {
            return SetFieldValue(FieldName, Value.ToString(), DBDefs.eSQLType.Byte);
        }

        /// <summary>
        /// Setzt ein Feldwert als BOOL
        /// </summary>
        public bool SetFieldBool(string FieldName, bool Value)
        {
            // Written as the numbers 1 or 0.
            return SetFieldValue(FieldName, Value ? "1" : "0", DBDefs.eSQLType.Byte);
        }

        /// <summary>
        /// Setzt ein Feldwert als BLOB
        /// </summary>
        public bool SetFieldBlob(string FieldName, byte[] arr)
        {
            return SetFieldBuffer(FieldName, arr);
        }

        /// <summary>
        /// Setzt ein Feldwert als CDateTime
        /// </summary>
        public bool SetFieldDate(string FieldName, CDateTime date)
        {
            // An invalid date is written as the bare number 0. A date-only value uses the date
            // format, otherwise the date-time format is used.
            string val = "0";
            if (date.Valid)
            {
                if (date.DateOnly)
                    val = date.ToString(eDateFormats.MYSQL_DATE);
                else
                    val = date.ToString(eDateFormats.MYSQL_DATETIME);
            }
            return SetFieldValue(FieldName, val, DBDefs.eSQLType.DateTime);
        }

        /// <summary>
        /// Setzt ein Feldwert als GUID
        /// </summary>
        public bool SetFieldGUID(string FieldName, Guid guid)
        {
            string val = MyDB.TextFromGUID(guid);
            return SetFieldValue(FieldName, val, DBDefs.eSQLType.String);
        }

        /// <summary>
        /// Setzt ein Feldwert als GUID
        /// </summary>
        public bool SetFieldGUID(string FieldName)
        {
            return SetFieldGUID(FieldName, Guid.NewGuid());
        }

        /// <summary>
        /// Setzt ein Feldwert als NULL, sofern NOT NULL im Feld gesetzt ist, wird ein leerer String gesetzt.
        /// </summary>
        public bool SetFieldNull(string FieldName)
        {
            if (!IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "CMyRec muss gültig sein");

            // Get table description
            CMyField field = GetTableField(FieldName);
            if (null != field && field.NotNull)
            {
                return SetFieldValue(FieldName, "", DBDefs.eSQLType.String);
            }

            return SetFieldValue(FieldName, null, DBDefs.eSQLType.String);
        }

        /// <summary>
        /// Entfernt im m_SETDataList den Feldeintrag
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool RemoveFieldInSetList(string FieldName)
        {
            if (m_SETDataList == null || m_SETDataList.Count <= 0)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.m_SETDataList", "Die Datenliste darf nicht leer sein. Es wurde keine SetField... Funktion vorgängig aufgerufen.");
            if (String.IsNullOrEmpty(FieldName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "FieldName", "Der Felder-Name darf nicht leer sein");

            foreach (FIELD_DATA entry in m_SETDataList)
            {
                if (string.Compare(entry.FieldName, FieldName, true) == 0)
                {
                    // Returning right after Remove ends the foreach before the changed list is
                    // enumerated again, which would otherwise throw.
                    m_SETDataList.Remove(entry);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prüft ob der Feldwert leer ist
        /// </summary>
        ///
        public bool IsFieldEmpty(int FieldIndex)
        {
            if (FieldIndex < 0 || FieldIndex >= FieldCount)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, FieldIndex, FieldCount, LastSQLCommand);

            if (IsFieldNull(FieldIndex))
                return false;

            return GetFieldText(FieldIndex).Length == 0;
        }

        /// <summary>
        /// Prüft ob der Feldwert leer ist
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool IsFieldEmpty(string FieldName)
        {
            return IsFieldEmpty(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Prüft ob der Feldwert NULL ist
        /// </summary>
        /// <param name="FieldIndex"></param>
        /// <returns></returns>
        public bool IsFieldNull(int FieldIndex)
        {
            return m_result.GetColData(FieldIndex) == null;
        }

        /// <summary>
        /// Prüft ob der Feldwert NULL ist
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool IsFieldNull(string FieldName)
        {
            return IsFieldNull(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt einen Feldwert
        /// </summary>
        ///
        public string GetFieldValue(int FieldIndex)
        {
            var data = m_result.GetColData(FieldIndex);
            if (data == null)
                return "";

            if (data.GetType() == typeof(string))
                return (string)data;

            return data.ToString();
        }

        /// <summary>
        /// Holt einen FeldWert
        /// </summary>
        ///
        public string GetFieldValue(string FieldName)
        {
            if (m_SETDataList != null && m_SETDataList.Count > 0)
            {
                foreach (FIELD_DATA entry in m_SETDataList)
                {
                    if (string.Compare(entry.FieldName, FieldName, true) == 0)
                    {
                        if (entry.OrigValue == null)
                            return null;
                        if (entry.FieldValue == "null")
                            return null;
                        return entry.FieldValue.Trim(new char[] { '\'' });
                    }
                }
            }

            return GetFieldValue(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein Feldobjekt vom MySQL
        /// </summary>
        ///
        public object GetFieldObject(int FieldIndex)
        {
            return m_result.GetColData(FieldIndex);
        }

        /// <summary>
        /// Holt ein Feldobjekt vom MySQL
        /// </summary>
        ///
        public object GetFieldObject(string FieldName)
        {
            if (m_SETDataList != null && m_SETDataList.Count > 0)
            {
                foreach (FIELD_DATA entry in m_SETDataList)
                {
                    if (string.Compare(entry.FieldName, FieldName, true) == 0)
                    {
                        return entry.OrigValue;
                    }
                }
            }

            return GetFieldObject(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein Text
        /// </summary>
        ///
        public string GetFieldText(int FieldIndex)
        {
            object obFieldValue = GetFieldObject(FieldIndex);
            if (obFieldValue == null)
                return "";
            return obFieldValue.ToString();
        }

        /// <summary>
        /// Holt ein Text
        /// </summary>
        ///
        public string GetFieldText(string FieldName)
        {
            // Goes through GetFieldValue(string), so pending values take priority, unlike
            // GetFieldText(int).
            return GetFieldValue(FieldName);
        }

        /// <summary>
        /// Holt ein Int32
        /// </summary>
        ///
        public Int32 GetFieldInt32(int FieldIndex)
        {
            // Unchecked cast from Int64: values outside the int range wrap.
            return (int)GetFieldInt64(FieldIndex);
        }

        /// <summary>
        /// Holt ein Int32
        /// </summary>
        ///
        public Int32 GetFieldInt32(string FieldName)
        {
            return GetFieldInt32(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein Int64
        /// </summary>
        ///
        public Int64 GetFieldInt64(int FieldIndex)
        {
            object obFieldValue = GetFieldObject(FieldIndex);
            // NULL reads as 0 in all numeric readers, so NULL and 0 look the same. IsFieldNull
            // tells them apart.
            if (obFieldValue == null)
                return 0;

            return Convert.ToInt64(obFieldValue);
        }

        /// <summary>
        /// Holt ein Int64
        /// </summary>
        ///
        public Int64 GetFieldInt64(string FieldName)
        {
            return GetFieldInt64(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein Int16
        /// </summary>
        ///
        public Int16 GetFieldInt16(int FieldIndex)
        {
            return (Int16)GetFieldInt32(FieldIndex);
        }

        /// <summary>
        /// Holt ein Int16
        /// </summary>
        ///
        public Int16 GetFieldInt16(string FieldName)
        {
            return GetFieldInt16(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein Double
        /// </summary>
        ///
        public double GetFieldDouble(int FieldIndex)
        {
            object obFieldValue = GetFieldObject(FieldIndex);
            if (obFieldValue == null)
                return 0d;
            return Convert.ToDouble(obFieldValue);
        }

        /// <summary>
        /// Holt ein Double
        /// </summary>
        ///
        public double GetFieldDouble(string FieldName)
        {
            return GetFieldDouble(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein Decimal
        /// </summary>
        public decimal GetFieldDecimal(int FieldIndex)
        {
            object obFieldValue = GetFieldObject(FieldIndex);
            if (obFieldValue == null)
                return 0;
            return Convert.ToDecimal(obFieldValue);
        }

        /// <summary>
        /// Holt ein Decimal
        /// </summary>
        ///
        public decimal GetFieldDecimal(string FieldName)
        {
            return GetFieldDecimal(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein UInt32
        /// </summary>
        ///
        public UInt32 GetFieldUInt32(int FieldIndex)
        {
            return (UInt32)GetFieldInt32(FieldIndex);
        }

        /// <summary>
        /// Holt ein UInt32
        /// </summary>
        ///
        public UInt32 GetFieldUInt32(string FieldName)
        {
            return GetFieldUInt32(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein UInt16
        /// </summary>
        ///
        public UInt16 GetFieldUInt16(int FieldIndex)
        {
            return (UInt16)GetFieldInt16(FieldIndex);
        }

        /// <summary>
        /// Holt ein UInt16
        /// </summary>
        ///
        public UInt16 GetFieldUInt16(string FieldName)
        {
            return GetFieldUInt16(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein Byte
        /// </summary>
        ///
        public byte GetFieldByte(int FieldIndex)
        {
            object obFieldValue = GetFieldObject(FieldIndex);
            if (obFieldValue == null)
                return 0;
            return Convert.ToByte(obFieldValue);
        }

        /// <summary>
        /// Holt ein Byte
        /// </summary>
        ///
        public byte GetFieldByte(string FieldName)
        {
            return GetFieldByte(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein Byte-Wert als Bool
        /// </summary>
        ///
        public bool GetFieldBool(int FieldIndex)
        {
            return GetFieldByte(FieldIndex) != 0;
        }

        /// <summary>
        /// Holt ein Byte-Wert als Bool
        /// </summary>
        ///
        public bool GetFieldBool(string FieldName)
        {
            return GetFieldBool(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt einen CDateTime
        /// </summary>
        ///
        public CDateTime GetFieldDate(int FieldIndex)
        {
            object obFieldValue = GetFieldObject(FieldIndex);
            if (obFieldValue == null)
                return new CDateTime();
            // Direct cast: throws InvalidCastException unless the stored object is a CDateTime.
            // NULL gives a default CDateTime.
            return (CDateTime)obFieldValue;
        }

        /// <summary>
        /// Holt einen CDateTime
        /// </summary>
        ///
        public CDateTime GetFieldDate(string FieldName)
        {
            return GetFieldDate(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt ein GUID
        /// </summary>
        ///
        public Guid GetFieldGUID(int FieldIndex)
        {
            if (FieldIndex < 0 || FieldIndex >= FieldCount)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, FieldIndex, FieldCount, LastSQLCommand);

            string guidText = GetFieldText(FieldIndex);
            // NULL or empty text gives Guid.Empty.
            if (String.IsNullOrEmpty(guidText))
                return Guid.Empty;

            return MyDB.GUIDFromText(guidText);
        }

        /// <summary>
        /// Holt ein GUID
        /// </summary>
        ///
        public Guid GetFieldGUID(string FieldName)
        {
            return GetFieldGUID(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt einen BLOB
        /// </summary>
        ///
        public byte[] GetFieldBlob(int FieldIndex)
        {
            object obData = m_result.GetColData(FieldIndex);
            if (obData == null)
                return null;
            // Binary data is returned as stored. Text data is converted, and any other type gives
            // null.
            if (obData.GetType() == typeof(byte[]))
                return (byte[])obData;
            if (obData.GetType() == typeof(string))
                return (byte[])mysql_result.StringToObject((string)obData, DBDefs.eSQLType.Blob);
            return null;
        }

        /// <summary>
        /// Holt einen BLOB
        /// </summary>
        ///
        public byte[] GetFieldBlob(string FieldName)
        {
            return GetFieldBlob(GetFieldNameIndex(FieldName));
        }

        /// <summary>
        /// Holt die Länge des Feldresultat
        /// </summary>
        ///
        public int GetFieldDataLen(int FieldIndex)
        {
            return m_result.GetColDataLength(FieldIndex);
        }

        /// <summary>
        /// Holt die Länge des Feldresultat
        /// </summary>
        ///
        public int GetFieldDataLen(string FieldName)
        {
            return GetFieldDataLen(GetFieldNameIndex(FieldName));
        }
        #endregion

        #region Common Functions
        /// <summary>
        /// Gibt den Text des Record aus.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return String.Format("CMyRec: {0}.{1}  (Rows: {2}, Fields: {3}", DatabaseName, TableName, RecordCount, FieldCount);
        }
        #endregion

        #region IList from System.Collections

        /// <summary>
        /// Gibt den Enumerator für das Rec zurück
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // The enumerator yields row indexes and moves this record's cursor as it goes.
            return new CMyRecEnum(this);
        }

        /// <summary>
        /// Property Count for IList
        /// </summary>
        [Browsable(false)]
        public int Count
        {
            // Unchecked cast: a count above int.MaxValue wraps.
            get { return (int)RecordCount; }
        }

        /// <summary>
        /// Return IsSynchronized for IList
        /// </summary>
        [Browsable(false)]
        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Return SyncRoot for IList
        /// </summary>
        [Browsable(false)]
        public object SyncRoot
        {
            get { return m_SyncRoot; }
        }

        /// <summary>
        /// Return IsFixedSize for IList
        /// </summary>
        [Browsable(false)]
        public bool IsFixedSize
        {
            get { return true; }
        }

        /// <summary>
        /// Return IsReadOnly for IList
        /// </summary>
        [Browsable(false)]
        public bool IsReadOnly
        {
            get { return true; }
        }


        /// <summary>
        /// CopyTo for ICollection    
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            if (index < 0 || index >= Count)
                throw new ArgumentOutOfRangeException("The index is out of range.");

            if (array.Length < this.Count - index + 1)
                throw new ArgumentException("Array cannot hold all values.");

            for (int i = 0, len = this.Count - index; i < len; i++)
            {
                array.SetValue(this[i + index], i);
            }
        }

        /// <summary>
        /// Implementation of get_Item/set_Item for IList
        /// </summary>
        public object this[int index]
        {
            // The indexer returns the index itself and not row data. Contains and IndexOf compare
            // against these boxed indexes.
            get { return index; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Add for IList
        /// </summary>
        public int Add(object value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Clear for IList
        /// </summary>
        public void Clear()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// IList.Contains
        /// </summary>
        public bool Contains(object value)
        {
            for (int i = 0, len = this.Count; i < len; i++)
            {
                if (this[i] == value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// IList.IndexOf
        /// </summary>
        public int IndexOf(object value)
        {
            for (int i = 0, len = Count; i < len; i++)
            {
                if (this[i] == value)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// IList.Insert
        /// </summary>
        public void Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// IList.Remove
        /// </summary>
        public void Remove(object value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// IList.RemoveAt
        /// </summary>
        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
