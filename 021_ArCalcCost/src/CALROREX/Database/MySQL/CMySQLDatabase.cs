/*
 * Adds MySQL-specific opening rules to CMyDatabase. Open checks the structure version read from
 * the INF table against a target version, runs InitializeDatabase, then counts the login in the
 * LOGINS section of the INI table; Close reverses that count and disposes the cached INI tables
 * before closing the base connection. The INI tables are created lazily by GetIniTable and
 * GetUserIniTable and kept until CloseHelperTables. The public constructor leaves the INI and INF
 * names empty, so such an instance opens without a version check and cannot hand out INI tables.
 */
using System;
using CALROREX.Database.DBDefs;

namespace CALROREX.Database.MySQL
{
	public class CMySQLDatabase : CMyDatabase
	{
		/// <summary>
		/// Minimum structure version that Open requires; defaults to 1.
		/// </summary>
		private int				m_nTargetVersion = 1;

		/// <summary>
		/// Login counting stays off unless this is true; RegisterLogin and RegisterLogout then
		/// return false without writing.
		/// </summary>
		protected bool			m_bRegisterLogins = false;
		/// <summary>
		/// When nonzero, GetDatabaseVersion returns it without reading the table; Open resets it to
		/// 0 when switching databases.
		/// </summary>
		protected int			m_nCurrentVersion = 0;
		protected string		m_sINITableName = "";
		protected string		m_sINFTableName = "";
		protected string		m_sRegisterName = "";
		protected CMyINITable	m_UserIniTable = null;
		protected CMyINITable	m_GlobalIniTable = null;
		protected string		m_sDatabaseShortName = "";
		protected bool			m_bIsInitialized = false;
		protected eDatabaseTypes m_eDatabaseType;

		protected CMySQLDatabase(CMyServer Server, string DatabaseName,
			eDatabaseTypes Type, int TargetVersion,
			string INITableName, string INFTableName,
			string DatabaseShortName) : base(Server, DatabaseName)
		{
			// All three names must be non-empty; each missing one throws ParameterInvalid naming
			// that parameter.
			if (string.IsNullOrEmpty(INITableName))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "INITableName", "Der Name der INI-Tabelle darf nicht leer sein");

			if (string.IsNullOrEmpty(INFTableName))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "INFTableName", "Der Name der INF-Tabelle darf nicht leer sein");

			if (string.IsNullOrEmpty(DatabaseShortName))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "DatabaseShortName", "Das Kurzzeichen der Datenbank darf nicht leer sein");

			m_sINITableName = INITableName;
			m_sINFTableName = INFTableName;
			m_sDatabaseShortName = DatabaseShortName;
			m_nTargetVersion = TargetVersion;
			m_eDatabaseType = Type;
		}

		public CMySQLDatabase(CMyServer server, string databaseName)
			: base(server, databaseName)
		{
			// The database name doubles as the short name, so an empty name is rejected.
			m_sDatabaseShortName = DatabaseName;
			if (string.IsNullOrEmpty(m_sDatabaseShortName))
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "m_sDatabaseShortName", "Das Kurzzeichen der Datenbank darf nicht leer sein");
		}

		~CMySQLDatabase()
		{
			Dispose(false);
		}

		public string INITableName
		{
			get { return m_sINITableName; }
		}

		public string INFTableName
		{
			get { return m_sINFTableName; }
		}

		public bool IsInitialized
		{
			get { return m_bIsInitialized; }
		}

		public eDatabaseTypes DatabaseType
		{
			get { return m_eDatabaseType; }
		}

		public string DatabaseShortName
		{
			get { return m_sDatabaseShortName; }
		}

		public int GetTargetVersion()
		{
			return m_nTargetVersion;
		}

		protected int GetDatabaseVersion(string TableName)
		{
			if (string.IsNullOrEmpty(TableName))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "TableName", "Der Tabellen-Name darf nicht leer sein");
			if (m_nCurrentVersion != 0)
				return m_nCurrentVersion;
			if (!IsOpen)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsOpen", "Die Datenbank muss geöffnet sein");
			using (CMyRec rec = new CMyRec(this, TableName))
			{
				int nVersion = 0;
				CMyTable table = rec.GetTable();
				// No row in the version table gives version 0, which Open treats as too old for
				// any positive target.
				if (rec.IsValidTable() && rec.Select() < 1)
					return nVersion;
				// VERSION_STRUCT wins; PRGVERSION is read only when that column is missing or
				// gives 0, and a non-numeric PRGVERSION makes Convert.ToInt32 throw.
				if (table.GetFieldIndex("VERSION_STRUCT") != -1)
					nVersion = rec.GetFieldInt32("VERSION_STRUCT");
				if (nVersion == 0 && (table.GetFieldIndex("PRGVERSION") != -1))
				{
					string sVersion = rec.GetFieldValue("PRGVERSION");
					if (!string.IsNullOrEmpty(sVersion))
						nVersion = Convert.ToInt32(sVersion);
				}
				return nVersion;
			}
		}

		protected override bool Close(bool logout)
		{
			// Netzwerkabmeldung
			if (logout)
				RegisterLogout();

			// Logout runs first because it writes to the INI table and needs the database still
			// open.
			CloseHelperTables();

			return base.Close(logout);
		}

		public bool Open(string databaseName)
		{
			// Same name and a live connection return at once, skipping the version check and login
			// count.
			if (m_sDatabaseName == databaseName && Ping())
				return true;

			// Datenbankname setzen falls angegeben
			if (databaseName != null && m_sDatabaseName != databaseName)
			{
				// Falls eine aktive Verbindung besteht, Datenbank nicht im Speicher lassen!
				if (Connected || TransactionActive || IsOpen)
					return false;

				// Switching databases is refused while anything is connected or open; the init
				// flag and cached version belong to the old database and are reset.
				m_bIsInitialized = false;
				// Aktuelle Version anpassen
				m_nCurrentVersion = 0;

				// Neuen Namen übernehmen
				DatabaseName = databaseName;
			}

			// Datenbank schon offen?
			if (IsOpen && Ping())
				return true;

			// Without an INF table there is no version check and InitializeDatabase is skipped;
			// the database is marked initialized directly.
			if (string.IsNullOrEmpty(INFTableName))
			{
				if (!base.Open(null))
					return false;
				m_bIsInitialized = true;
				RegisterLogin();
				return IsOpen;
			}

			if (!base.Open(null))
			{
				Close();
				return false;
			}

			// Bei NULL kommt automatisch die Datenbank im Member des CMyServer Objektes

			// Testen ob die Datenbankversionen stimmen - Fehler: Datenbank nicht kompatibel
			if (GetCurrentVersion() < GetTargetVersion())
			{
				// E.g. target 1 with an INF table that has no row gives version 0, so Open closes
				// and returns false rather than throwing.
				Close();
				return false;
			}

			// Prüfen ob die Datenbank eine aktuelle Version der Programm INI_Tabelle hat
			if (!InitializeDatabase())
			{
				// Really BAD !!!!!!!!
				Close();
				// A failed initialization throws instead of returning false, unlike the version
				// mismatch above.
				throw new CMySQLException(CMySQLException.eError.ResultUnexpected, string.Format("Die Datenbank: {0} konnte nicht initialisiert werden!", DatabaseName));
			}

			RegisterLogin();

			return IsOpen;
		}

		public bool Open()
		{
			return Open(null);
		}

		protected bool RegisterLogin()
		{
			if (!m_bRegisterLogins || !IsOpen)
				return false;

			if (string.IsNullOrEmpty(INITableName))
				return false;

			if (string.IsNullOrEmpty(INITableName))
				return false;

			// Bug 2830 - Als Benutzerkennung den Namen aus der DB nehmen und den Host aus dem Register eintragen 23.06.2023
			string sUser = Server.User;
			if (string.IsNullOrEmpty(sUser))
				return false;

			// Merken, welcher Computer und Anwender an der Datenbank angemeldet ist
			string sComputer = MyDB.GetComputerName() + ", " + MyDB.GetUserNameOnly(sUser);

			if (string.IsNullOrEmpty(sComputer))
				return false;
			using (var INITable = new CMyINITable(this, INITableName))
			{
				Standard.CALROREXDateTime.CDateTime dt = Standard.CALROREXDateTime.CDateTime.Now;
				string sCurrOsVersion = MyDB.GetOSVersion();

				// The key joins the computer name and the user name taken from the server user,
				// stored under section LOGINS.
				string sLogin = INITable.ReadString("LOGINS", sComputer, "0");
				// Anzahl ermitteln
				int nCurrLogins = Standard.BasicFunc.CBasicFunc.StrToInt32(sLogin);
				// Inkrementieren
				nCurrLogins++;

				// Neuen Eintrag erzeugen
				sLogin = string.Format("{0}  {1} [{2}]", nCurrLogins, dt.ToString(Standard.CALROREXDateTime.eDateFormats.DD_MM_YYYY_HH_MM_SS), sCurrOsVersion);

				// A previous count of 2 is written as 3 followed by two spaces, the time and the
				// OS version in brackets; the key is kept so RegisterLogout finds the same entry.
				m_sRegisterName = sComputer;

				// Anzahl an Computer/User ablegen
				if (TransactionActive)
					INITable.WriteString("LOGINS", sComputer, sLogin);
				else
				{
					try
					{
						// Inside a running transaction the write joins it; otherwise it gets its
						// own transaction, rolled back on failure before the exception is rethrown
						// with its original stack.
						TransactionBegin(true);
						INITable.WriteString("LOGINS", sComputer, sLogin);
						TransactionCommit();
					}
					catch (Exception)
					{
						TransactionRollback();
						// neue Exception verhindert den Call-Stack
						throw;
					}
				}
			}
			return true;
		}

		protected bool RegisterLogout()
		{
			// Ist eine Registrierung aktiv?
			if (!m_bRegisterLogins || !IsOpen)
				return false;
			// Needs the key saved by RegisterLogin; without it nothing is decremented.
			if (string.IsNullOrEmpty(m_sRegisterName) || string.IsNullOrEmpty(INITableName))
				return false;
			// Wenn der Netzwerkserver nicht mehr antwortet dann bleibt die Verbindung offen.
			if (!Server.ExistDatabase(DatabaseName))
				return false;

			using (CMyINITable INITable = new CMyINITable(this, INITableName))
			{
				// The count is written back as a bare integer, replacing the timestamped text from
				// RegisterLogin.
				int nCurrLogins = Standard.BasicFunc.CBasicFunc.StrToInt32(INITable.ReadString("LOGINS", m_sRegisterName, "0"));
				// Dekrement
				nCurrLogins--;
				// Anzahl an Computer/User ablegen
				if (TransactionActive)
					INITable.WriteInt32("LOGINS", m_sRegisterName, nCurrLogins);
				else
				{
					try
					{
						TransactionBegin(true);
						INITable.WriteInt32("LOGINS", m_sRegisterName, nCurrLogins);
						TransactionCommit();
					}
					catch (Exception)
					{
						TransactionRollback();
						throw;
					}
				}
			}
			// Clearing the key makes a second logout return false instead of decrementing again.
			m_sRegisterName = "";
			return true;
		}

		protected void CloseHelperTables()
		{
			if (m_UserIniTable != null)
			{
				m_UserIniTable.Dispose();
				// Nulling the reference makes the next GetUserIniTable create and cache a fresh
				// table.
				m_UserIniTable = null;
			}
			if (m_GlobalIniTable != null)
			{
				m_GlobalIniTable.Dispose();
				m_GlobalIniTable = null;
			}
		}

		private bool CompareDatatype(eSQLType type1, int size1, eSQLType type2, int size2)
		{
			if (type1 == type2)
			{
				// Equal types match unless they are String columns of different length, e.g.
				// VARCHAR(20) against VARCHAR(30).
				return type1 != eSQLType.String || (size1 == size2);
			}
			if ((type1 == eSQLType.Boolean || type1 == eSQLType.Byte) ==
				(type2 == eSQLType.Boolean || type2 == eSQLType.Byte))
				return true;
			if ((type1 == eSQLType.TimeStamp || type1 == eSQLType.DateTime) ==
				(type2 == eSQLType.TimeStamp || type2 == eSQLType.DateTime))
				return true;
			return false;
		}

		public CMyINITable GetUserIniTable()
		{
			if (string.IsNullOrEmpty(INITableName))
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.INITableName", "Der INI-Tabellen-Name darf nicht leer sein");
			if (m_UserIniTable != null)
				return m_UserIniTable;

			// Open() reopens if needed; failure throws instead of returning null.
			if (!Open())
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "Open()", "Die Datenbank muss geöffnet sein");

			// Created once for Server.User and fully cached; later calls return this object until
			// CloseHelperTables disposes it.
			m_UserIniTable = new CMyINITable(this, INITableName, Server.User);
			m_UserIniTable.CacheAllData();

			return m_UserIniTable;
		}

		public CMyINITable GetIniTable()
		{
			if (string.IsNullOrEmpty(INITableName))
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.INITableName", "Der INI-Tabellen-Name darf nicht leer sein");

			// Schon vorhanden?
			if (m_GlobalIniTable != null)
				return m_GlobalIniTable;

			if (!Open())
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "Open()", "Die Datenbank muss geöffnet sein");

			// Same caching as the user table, but without a user name.
			m_GlobalIniTable = new CMyINITable(this, INITableName);
			m_GlobalIniTable.CacheAllData();

			return m_GlobalIniTable;
		}

		public string GetDatabaseTitle()
		{
			string sInfTable = INFTableName;
			if (string.IsNullOrEmpty(sInfTable))
				return DatabaseName;
			if (!IsOpen)
				throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsOpen", "Die Datenbank muss geöffnet sein");

			// eine Tabelle und ein Datensatz muss verfügbar sein
			using (CMyRec rec = new CMyRec(this, sInfTable))
			{
				CMyTable table = rec.GetTable();
				// Uses the MANDANT column of the INF table's selected row when present; otherwise
				// the plain database name.
				if (rec.IsValidTable() && rec.Select() >= 1)
				{
					if ((table.GetFieldIndex("MANDANT") != -1))
						return rec.GetFieldText("MANDANT");
				}
			}
			return DatabaseName;
		}

		public virtual bool InitializeDatabase()
		{
			if (m_bIsInitialized)
				return true;

			// The base version only sets the flag; Open throws if an override returns false.
			m_bIsInitialized = true;

			return true;
		}

		/// <summary>
		/// The version comes from the INF table, or from m_nCurrentVersion when that is nonzero.
		/// </summary>
		public virtual int GetCurrentVersion() => this.GetDatabaseVersion(INFTableName);

		public override string ToString()
		{
			// Placeholders are out of argument order, so the result reads host::port.database
			// (user), e.g. dbhost::3306.costs (admin).
			return string.Format("{0}::{1}.{3} ({2})", Server.Host, Server.Port, Server.User, DatabaseName);
		}
	}
}
