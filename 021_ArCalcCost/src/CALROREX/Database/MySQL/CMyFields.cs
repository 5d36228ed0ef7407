using System;
using System.Text;
using System.Runtime.InteropServices;
using CALROREX.Database.DBDefs;
using CALROREX.Standard.CALROREXDateTime;

namespace CALROREX.Database.MySQL
{
    /// <summary>
    /// Enhält Informationen zu einem MySQL-Feld
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MYSQL_FIELD
    {
        /// <summary>
        /// Name des Feldes
        /// </summary>
        public string Name;
        /// <summary>
        /// Datentyp des Feldes (CHAR, BOOL, DOUBLE,...)
        /// </summary>
        public eSQLType Type;
        /// <summary>
        /// Attribute des Feldes
        /// </summary>
        public eFieldAttr Flags;
        /// <summary>
        /// Länge des Feldes (Anzahl Zeichen)
        /// </summary>
        public UInt32 Size;

        /// <summary>
        /// Interne Rückgabe für die Webservicse-Beschreibung.
        /// </summary>
        /// <returns>Description</returns>
        public override string ToString()
        {
            // A Size of zero drops the parenthesised length. For example, a field with Size 20
            // prints "Name : Type(20)  Flags", and one with Size 0 prints "Name : Type  Flags".
            if (Size != 0)
            {
                return string.Format("{0} : {1}({2})  {3}", Name, Type, Size, Flags);
            }
            else
            {
                return string.Format("{0} : {1}  {2}", Name, Type, Flags);
            }
        }
    } // struct MYSQL_FIELD

    /// <summary>
    /// Exception-Klasse für alle Exceptions in CMySQLDatabase
    /// </summary>
    public class CMySQLException : Exception
    {
        /// <summary>
        /// Fehlerbeschreibung für eineen Errortype
        /// </summary>
        /// <param name="error"></param>
        /// <param name="replaceArguments"></param>
        /// <returns>ErrorText</returns>
        public static string GetErrorMessage(eError error, object[] replaceArguments)
        {
            // Builds the German message text for an error type, with {n} placeholders filled from
            // replaceArguments.
            string sMsg = "";
            switch (error)
            {
                case eError.MemberNotInitialized:
                    sMsg = "Der Member {0} wurde nicht initialisiert.";
                    break;

                case eError.MemberNotValid:
                    sMsg = "Der Wert des Members {0} ist nicht korrekt! {1}";
                    break;

                case eError.NotImplementedYet:
                    sMsg = "Diese Funktion wurde noch nicht implementiert.";
                    break;

                case eError.ParameterInvalid:
                    sMsg = "Der Paramter {0} hat einen ungültigen Wert. {1}";
                    break;

                case eError.ValueInvalid:
                    sMsg = "Die Variable {0} hat einen ungültigen Wert. {1}";
                    break;

                case eError.SwitchCaseNotSpecified:
                    sMsg = "Der Switch-Fall {0} wurde nicht behandelt.";
                    break;

                case eError.FieldNameNotFound:
                    sMsg = "Das Feld {0} existiert nicht in diesem Resultat.\r\n\r\nQuery:\r\n    {1}";
                    break;

                case eError.FieldIndexOutOfRange:
                    sMsg = "Der Feld-Index {0} ist ausserhalb des Bereiches. Das Resultat hat {1} Felder.\r\n\r\nQuery:\r\n    {2}";
                    break;

                case eError.FieldWrongDataType:
                    sMsg = "Der Datentyp des Feldes {0} sollte {1} sein und nicht {2}.";
                    break;

                case eError.ExecuteQueryFailed:
                    sMsg = "Fehler beim Ausführen einer MySQL-Anweisung.\r\n\r\nErrorCode: {0} \r\n ErrorMsg: {1} \r\n SQL-Command:\r\n{2} \r\n";
                    break;
                case eError.ResultUnexpected:
                    sMsg = "Unerwartetes Resultat.\r\n\r\nErrorMsg: {0}\r\n";
                    break;

                case eError.RecordMoveToFailed:
                    sMsg = "Der Record-Index {0} ist ausserhalb des Bereiches. Das Resultat hat {1} Records.";
                    break;

                case eError.ModifyRecordFailed:
                    sMsg = "Fehler in ModifyStart() oder ModifyEnd(). {0}";
                    break;

                case eError.AppendRecordFailed:
                    sMsg = "Fehler in AppendEnd(). {0}";
                    break;

                case eError.TransactionFailed:
                    sMsg = "Fehler in Transaktion. {0}";
                    break;

                // An unlisted enum value throws with SwitchCaseNotSpecified. That case is handled
                // above, so this throw cannot recurse.
                default:
                    throw new CMySQLException(eError.SwitchCaseNotSpecified, error);
            }

            // Placeholders are filled only when arguments are given. With null or empty arguments
            // the template is returned with its {n} markers unchanged. If fewer arguments are
            // given than a template has placeholders, string.Format throws a FormatException. For
            // example, FieldIndexOutOfRange and ExecuteQueryFailed each need three.
            if (replaceArguments != null && replaceArguments.Length > 0)
            {
                sMsg = string.Format(sMsg, replaceArguments);
            }
            return sMsg;
        }                                  // GetErrorMessage

        /// <summary>
        /// Error-Typen
        /// </summary>
        public enum eError
        {
            /// <summary>
            /// Codes are grouped by thousands: 1xxx for general, 2xxx for field and 3xxx for query
            /// and record errors. ErrorNumber exposes them as int, so keep existing values stable.
            /// </summary>
            MemberNotInitialized = 1001,
            MemberNotValid = 1002,
            NotImplementedYet = 1003,
            ParameterInvalid = 1004,
            ValueInvalid = 1005,
            SwitchCaseNotSpecified = 1006,

            FieldNameNotFound = 2001,
            FieldIndexOutOfRange = 2002,
            FieldWrongDataType = 2003,

            ExecuteQueryFailed = 3001,
            ResultUnexpected = 3002,
            RecordMoveToFailed = 3003,
            ModifyRecordFailed = 3004,
            AppendRecordFailed = 3005,
            TransactionFailed = 3006
        }


        /// <summary>
        /// Letztes ErrorTyp
        /// </summary>
        protected eError m_eErrorType = eError.MemberNotInitialized;

        /// <summary>
        /// Initialisierung
        /// </summary>
        /// <param name="error"></param>
        internal CMySQLException(eError error)
            : base(GetErrorMessage(error, null))
        {
            m_eErrorType = error;
        }
        /// <summary>
        /// Initialisierung
        /// </summary>
        /// <param name="error"></param>
        /// <param name="arg1"></param>
        internal CMySQLException(eError error, object arg1)
            : base(GetErrorMessage(error, new object[] { arg1 }))
        {
            m_eErrorType = error;
        }

        internal CMySQLException(eError error, object arg1, object arg2)
            : base(GetErrorMessage(error, new object[] { arg1, arg2 }))
        {
            m_eErrorType = error;
        }

        internal CMySQLException(eError error, object arg1, object arg2, object arg3)
            : base(GetErrorMessage(error, new object[] { arg1, arg2, arg3 }))
        {
            m_eErrorType = error;
        }
        internal CMySQLException(eError error, object[] replaceArguments)
            : base(GetErrorMessage(error, replaceArguments))
        {
            m_eErrorType = error;
        }
        /// <summary>
        /// Uses ErrorMessage verbatim instead of a template. The bool parameter only distinguishes
        /// this overload from the (error, arg1, arg2) constructor.
        /// </summary>
        internal CMySQLException(eError error, string ErrorMessage, bool bDummy)
            : base(ErrorMessage)
        {
            m_eErrorType = error;
        }

        /// <summary>
        /// The numeric value of the stored eError.
        /// </summary>
        public virtual int ErrorNumber
        {
            get
            {
                return (int)m_eErrorType;
            }
        }

        public virtual eError Type
        {
            get
            {
                return m_eErrorType;
            }
        }

    } // class CMySQLException


    /// <summary>
    /// Allgemeine Funktionen auf MySQL Verbindung 
    /// </summary>
    internal class mysql_connection : IDisposable
    {
        /// <summary>
        /// Initialisierung
        /// </summary>
        public mysql_connection()
        {
            // Allocates the native handle at construction. If mysql_init fails, m_mysql stays zero
            // and later calls report no connection.
            Init();
        }

        #region freeing

        /// <summary>
        /// Freigabe der Ressourcen
        /// </summary>
        public void Dispose()
        {
            // Shared with the finalizer path. SuppressFinalize avoids a second close once Dispose
            // has run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destruktor, da dieses kein .NET Datatype ist, muss der Destructor selbst angegeben
        /// werden
        /// </summary>
        ~mysql_connection()
        {
            // Runs only when Dispose was never called, so the line marks a connection that was not
            // disposed explicitly.
            Console.WriteLine("mysql_connection Finalizer " + GetHashCode().ToString());
            Dispose(false);
        }

        /// <summary>
        /// Freigabe der Ressourcen
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
           
            // The zero check makes Dispose idempotent. Resetting the handle after mysql_close
            // keeps a repeated Dispose or the finalizer from closing it twice.
            if (m_mysql == IntPtr.Zero)
            { // already disposed
                return;
            }
            LibMySQL.mysql_close(m_mysql); 
            m_mysql = IntPtr.Zero;

        } //Dispose

        #endregion
        

        /// <summary>
        /// MySQL Verbindung
        /// </summary>
        internal IntPtr m_mysql = IntPtr.Zero; // MYSQL

        /// <summary>
        /// TreadID ermitteln
        /// </summary>
        /// <returns>ID</returns>
        public int GetThreadID()
        {
            return LibMySQL.mysql_thread_id(m_mysql);
        }

        /// <summary>
        /// Letzte Fehlermeldung
        /// </summary>
        /// <returns>Errormessage</returns>
        public string GetErrorMessage()
        {
            // With no native handle this message is returned without calling into the library.
            string
           Msg = "Keine Verbindung zum Server!";
            if (m_mysql == IntPtr.Zero)
            {
                return Msg;
            }
            // GetErrorCode is called twice. Both calls read the same stored error because nothing
            // runs in between.
            if (GetErrorCode() != 0)
            {
                Msg = String.Format("{0}: {1}", GetErrorCode(), GetErrorText());
            }
            else
            {
                Msg = "Kein Fehler!";
            }
            return Msg;
        }

        /// <summary>
        /// Fehlercode
        /// </summary>
        /// <returns>Fehlercode</returns>
        public int GetErrorCode()
        {
            return LibMySQL.mysql_errno(m_mysql);
        }

        /// <summary>
        /// Fehlermeldung
        /// </summary>
        /// <returns>Fehlermeldung</returns>
        public string GetErrorText()
        {
            // A zero pointer or a null conversion both yield "", so callers never receive null.
            // The same pattern is used by the info getters below.
            IntPtr ptrTemp = LibMySQL.mysql_error(m_mysql);
            if (ptrTemp == IntPtr.Zero)
            {
                return "";
            }
            return Marshal.PtrToStringAnsi(ptrTemp) ?? "";
        }

        /// <summary>
        /// ServerVersion
        /// </summary>
        /// <returns>ServerVersion</returns>
        public string GetServerInfo()
        {
            IntPtr ptrTemp = LibMySQL.mysql_get_server_info(m_mysql);
            if (ptrTemp == IntPtr.Zero)
            {
                return "";
            }
            return Marshal.PtrToStringAnsi(ptrTemp) ?? "";
        }

        /// <summary>
        /// ClientInfo ermitteln
        /// </summary>
        /// <returns>ClientInfo</returns>
        public string GetClientInfo()
        {
            IntPtr ptrTemp = LibMySQL.mysql_get_client_info();
            if (ptrTemp == IntPtr.Zero)
            {
                return "";
            }
            return Marshal.PtrToStringAnsi(ptrTemp) ?? "";
        }

        /// <summary>
        /// HostInfo ermitteln
        /// </summary>
        /// <returns>host info</returns>
        public string GetHostInfo()
        {
            IntPtr ptrTemp = LibMySQL.mysql_get_host_info(m_mysql);
            if (ptrTemp == IntPtr.Zero)
            {
                return "";
            }
            return Marshal.PtrToStringAnsi(ptrTemp) ?? "";
        }

        /// <summary>
        /// MySQLServerInfos ermitteln
        /// </summary>
        /// <returns>MysqlServerinfo</returns>
        public string GetInfo()
        {
            IntPtr ptrTemp = LibMySQL.mysql_info(m_mysql);
            if (ptrTemp == IntPtr.Zero)
            {
                return "";
            }
            return Marshal.PtrToStringAnsi(ptrTemp) ?? "";
        }

        /// <summary>
        /// MySQLServerStatus ermitteln
        /// </summary>
        /// <returns>MysqlServerStatus</returns>
        public string GetServerStatus()
        {
            IntPtr ptrTemp = LibMySQL.mysql_stat(m_mysql);
            if (ptrTemp == IntPtr.Zero)
            {
                return "";
            }
            return Marshal.PtrToStringAnsi(ptrTemp) ?? "";
        }

        /// <summary>
        /// Letzte Anzahl TableRows von Query ermitteln
        /// </summary>
        /// <returns>RowsCount</returns>
        public Int64 GetAffectedRows()
        {
            return LibMySQL.mysql_affected_rows(m_mysql);
        }

        /// <summary>
        /// Letzte eingefügte ID ermitteln
        /// </summary>
        /// <returns>ID</returns>
        public Int64 GetLastInsertedID64()
        {
            return LibMySQL.mysql_insert_id(m_mysql);
        }

        /// <summary>
        /// Initialisiert die MySQL-Verbindung
        /// </summary>
        protected void Init()
        {
            // Init may run only on a fresh instance. A nonzero handle means a connection already
            // exists and would otherwise leak.
            if (m_mysql != System.IntPtr.Zero)
            {
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "mysql_connection.m_mysql", "m_mysql muss 0 sein");
            }
            m_mysql = LibMySQL.mysql_init(System.IntPtr.Zero);
            if (m_mysql != IntPtr.Zero)
            {
                // Options are set only when allocation succeeded, since mysql_options needs a
                // valid handle.
                LibMySQL.mysql_options(m_mysql, LibMySQL.eMysqlOptions.MYSQL_OPT_RECONNECT, "");
            }

        } // Init

        /// <summary>
        /// Maskiert Sonderzeichen für die Verwendung in einer MySQL-Anweisung
        /// </summary>
        /// <param name="from">Zu maskierender Text</param>
        /// <returns>EscapeString</returns>
        public static string EscapeString(string from)
        {
            // An empty string is returned as is. A null argument throws on the Length access.
            if (from.Length == 0)
            {
                return from;
            }
            // Each character can at most double when escaped, plus a terminator. For example, a
            // length of 3 gives a capacity of 8.
            StringBuilder builder = new StringBuilder(2 * (from.Length + 1));
            LibMySQL.mysql_escape_string(builder, from, from.Length);
            return builder.ToString();
        }

        /// <summary>
        /// Ping erfolgreich ausgeführt
        /// </summary>
        /// <returns>Erfolgreich</returns>
        public bool Ping()
        {
            // With no handle this reports failure instead of calling the library.
            if (m_mysql == IntPtr.Zero)
            {
                return false;
            }
            return LibMySQL.mysql_ping(m_mysql) == 0;
        }

        /// <summary>
        /// Real connect
        /// </summary>
        /// <param name="host">Host-IP</param>
        /// <param name="username">User-Name</param>
        /// <param name="password">Passwort</param>
        /// <param name="database">Datenbank-name</param>
        /// <param name="port">Port</param>
        /// <returns>Erfolgreich</returns>
        public bool RealConnect(string host, string username, string password, string database, int port)
        {
            // Keeps the last error code so it can be reported after the retries are exhausted.
            int MySQLError = 0;

            // Über die Schleife können mehrere Versuche zum MySQL-Server hergestellt werden.
            // Dieses scheint z.Zt. bei Login-Versuchen notwendig ist. Irgendwelche
            // (versteckte?) Sperren können hierdurch überwunden werden.
            for (int nLoopCount = 0; nLoopCount < 5; nLoopCount++)
            {
                // Passes "" as the socket and 0 as the client flags. Success requires both error
                // code 0 and the returned handle being the same as m_mysql.
                IntPtr erg = LibMySQL.mysql_real_connect(m_mysql, host, username, password, database, port, "", 0);
                MySQLError = GetErrorCode();
                if (MySQLError == 0)
                {
                    return erg == m_mysql;
                } // if
                else
                {
                    switch (MySQLError)
                    {
                        // These three codes are treated as transient. The loop waits 100 ms and
                        // tries again, for at most 5 attempts.
                        case 2013: // 2013: Lost connection to MySQL server during query
                        case 2006: // 2006: MySQL server has gone away
                        case 2001: // 2001: Bind on TCP/IP port failed Error: Address already in use
                            System.Threading.Thread.Sleep(100);
                            break;
                        // Any other error returns false at once without retrying.
                        default: // Sonstiger Fehler: Schleife abbrechen und Ergebnis liefern.
                            return erg == m_mysql;
                    } // switch
                } // else
            } // for

            // Reached only when all 5 attempts ended in one of the retryable errors.
            throw new CMySQLException(CMySQLException.eError.ResultUnexpected, MySQLError, GetErrorMessage(), "");
        } // RealConnect

        /// <summary>
        /// Wechselt Database und UserName
        /// </summary>
        /// <param name="username">Benutzername</param>
        /// <param name="password">Passwort</param>
        /// <param name="database">Datenbank-Name</param>
        /// <returns>Erfolgreich</returns>
        public bool ChangeUser(string username, string password, string database)
        {
            // mysql_change_user returns 0 on success, so any nonzero result maps to false.
            return LibMySQL.mysql_change_user(m_mysql, username, password, database) == 0;
        }

        /// <summary>
        /// Führt eine MySQL-Anweisung aus
        /// </summary>
        /// <param name="query">MySQL-Command</param>
        /// <returns>Erfolgreich</returns>
        public int RealQuery(string query)
        {
            // Returns the raw library result, where 0 means success. The length passed is the
            // string's character count.
            return LibMySQL.mysql_real_query(m_mysql, query, query.Length);
        }




    } // mysqlConnection
}
