/*
 * Holds the connection settings for one MySQL server and keeps the native client libraries loaded
 * while an instance lives. The constructor loads libMySQL.dll and LibMySQLEx.dll, and
 * Dispose(bool) frees both handles. The table cache is disposed only on an explicit Dispose.
 * LoadServerINI first clears all settings, then fills them from the [SQL-Server] section and
 * decodes a stored password. CopyForMultiThreading builds an independent instance with the same
 * settings, and ExistDatabase works on such a copy so that loading another INI leaves this object
 * untouched.
 */
using System;
using System.IO;
using System.Data;
using CALROREX.Standard.BasicFunc;
using CALROREX.Standard.DES;
using CALROREX.Database.DBDefs;

namespace CALROREX.Database.MySQL
{
	/// <summary>
	/// Implementierung von CMyServer
	/// </summary>
	public class CMyServer : IDisposable
	{


		/// <summary>
		/// disposing is true from Dispose() and false from the finalizer, so the managed cache is
		/// only touched on the explicit path, while both library handles are freed on either path.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				// free other state (managed objects).
				if (m_TABLE_CACHE != null)
				{
					m_TABLE_CACHE.Dispose();
					m_TABLE_CACHE = null;
				}
			}
			// free your own state (unmanaged objects).
			CWin32Ex.FreeLibrary(m_hLibMySQLDLL);
			CWin32Ex.FreeLibrary(m_hLibMySQLExDLL);
		}



		/// <summary>
		/// Zero means no port is set, and Valid then reports false. LoadServerINI defaults Port to
		/// 0, so an INI without a Port entry makes it return false.
		/// </summary>
		private int m_nPort = 0;
		int m_QUERY_COUNTER = 0;
		internal int QUERY_COUNTER { get { return m_QUERY_COUNTER; } set { m_QUERY_COUNTER = value; } }
		internal CTableCache TABLE_CACHE { get { return m_TABLE_CACHE; } }
		/// <summary>
		/// Registration counts as successful when the cache's Register returns a non-null entry.
		/// </summary>
		internal bool RegisterTableCache(CMyDatabase db, string TableName)
		{
			return TABLE_CACHE.Register(db, TableName) != null;
		}

		public void Dispose()
		{
			Dispose(true);
			// take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}


		// Statische Funktionen
		public static void ExitLibMySQL()
		{
			LibMySQL.mysql_server_end();
		}
		public static bool IsLibraryThreadSafe()
		{
			return LibMySQL.mysql_thread_safe() == 1;
		}
		public static long LibraryVersion()
		{
			return LibMySQL.mysql_get_client_version();
		}

		public void ClearTableCache()
		{
			TABLE_CACHE.RemoveAll();
		}
		public bool ClearTableCache(CMyDatabase db)
		{
			return TABLE_CACHE.RemoveTables(db);
		}
		public bool ClearTableCache(string TableName)
		{
			return TABLE_CACHE.Remove(TableName);
		}

		private bool m_nConnectAllowed = true;

		private string m_sHost = "";
		public string Host { get { return m_sHost; } }
		private string m_sUser = "calrorex_root";
		private string m_sPassword = "";
		private CTableCache m_TABLE_CACHE = new CTableCache();
		private IntPtr m_hLibMySQLDLL = IntPtr.Zero;
		private IntPtr m_hLibMySQLExDLL = IntPtr.Zero;

		public string User { get { return m_sUser; } set { m_sUser = value; } }
		public string Password { get { return m_sPassword; } }
		public int Port { get { return m_nPort; } }
		public bool ConnectAllowed { get { return m_nConnectAllowed; } private set { m_nConnectAllowed = value; } }
		/// <summary>
		/// The password may be empty; only the port, host and user decide validity.
		/// </summary>
		public bool Valid { get { if (Port == 0) return false; if (string.IsNullOrEmpty(Host)) return false; if(string.IsNullOrEmpty(User)) return false; return true; } }

		public CMyServer()
		{
			m_hLibMySQLDLL = CWin32Ex.LoadLibrary("libMySQL.dll");
			m_hLibMySQLExDLL = CWin32Ex.LoadLibrary("LibMySQLEx.dll");
		}
		/// <summary>
		/// A failed INI load does not stop construction, so callers check Valid or the result of
		/// LoadServerINI themselves.
		/// </summary>
		public CMyServer(string ServerIniFileName)
			: this()
		{
			LoadServerINI(ServerIniFileName);
		}
		~CMyServer()
		{
			Console.WriteLine("Server Finalizer " + this.GetHashCode().ToString());
			Dispose(false);
		}
		/// <summary>
		/// The copy gets its own library handles and an empty table cache. The password is copied
		/// as already decoded, so it is not decoded a second time.
		/// </summary>
		public CMyServer CopyForMultiThreading()
		{
			CMyServer res;

			res = new CMyServer();
			res.ConnectAllowed = this.ConnectAllowed;
			res.m_sHost = m_sHost;
			res.m_nPort = m_nPort;
			res.m_sUser = m_sUser;
			res.m_sPassword = m_sPassword;
			res.QUERY_COUNTER = QUERY_COUNTER;
			return res;
		}

		/// <summary>
		/// The host is compared case-insensitively and the port exactly; user and password are
		/// ignored.
		/// </summary>
		public virtual bool Equals(CMyServer obj)
		{
			if (string.Compare(Host, obj.Host, true) != 0) return false;
			if (Port != obj.Port) return false;
			return true;
		}

		public static bool Equals(CMyServer objA, CMyServer objB)
		{
			return objA.Equals(objB);
		}

		public override string ToString()
		{
			return string.Format("{0}::{1} ({2})", Host, Port, User);
		}

		/// <summary>
		/// Example: "C:\cfg\ " is trimmed to "C:\cfg" and becomes "C:\cfg\Server.ini". If the file
		/// is missing, the method returns false with host, user and password empty and the port at
		/// 0.
		/// </summary>
		public bool LoadServerINI(string ServerIniFileName)
		{
			if (string.IsNullOrEmpty(ServerIniFileName))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "ServerIniFileName", "ServerIniFileName darf nicht leer sein");

			m_nConnectAllowed = true;
			m_sHost = "";
			m_nPort = 0;
			m_sUser = "";
			m_sPassword = "";

			char cSlash = Path.DirectorySeparatorChar;
			string ini_name = ServerIniFileName.TrimEnd(new char[] { ' ', cSlash });
			if (string.IsNullOrEmpty(ini_name))
				throw new CMySQLException(CMySQLException.eError.ValueInvalid, "server_ini", "server_ini darf nicht leer sein");

			if (!ini_name.EndsWith(".ini", StringComparison.OrdinalIgnoreCase))
				ini_name += cSlash + "Server.ini";

			if (!File.Exists(ini_name))
				return false;

			CIniFile ini = new CIniFile(ini_name);

			m_sHost = ini.Read("SQL-Server", "Server", "localhost");
			m_nConnectAllowed = ini.ReadBool("SQL-Server", "CanConnect", true);
			m_nPort = ini.ReadInt32("SQL-Server", "Port", 0);
			m_sUser = ini.Read("SQL-Server", "User", "calrorex_root");
			m_sPassword = ini.Read("SQL-Server", "Password");
			// Only a non-empty stored password is passed to the decoder.
			if(!string.IsNullOrEmpty(m_sPassword))
			{
				CDES des = new CDES();
				m_sPassword = des.DecodeToString(m_sPassword);
			}

			return this.Valid;
		}


		/// <summary>
		/// DatabaseName may have the form "ini::db", as split by MyDB.StripFullDatabaseName. Rows
		/// from SHOW DATABASES LIKE are still compared case-insensitively against the plain name
		/// before returning true.
		/// </summary>
		public bool ExistDatabase(string DatabaseName)
		{
			if (string.IsNullOrEmpty(DatabaseName))
				throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "DatabaseName", "Der Datenbank-Name darf nicht leer sein");

			string ini_name	= MyDB.StripFullDatabaseName(DatabaseName, MyDB.eDBNamePart.ServerIni);
			string dbName	= MyDB.StripFullDatabaseName(DatabaseName, MyDB.eDBNamePart.Database);

			using (CMyServer ClientServer = this.CopyForMultiThreading())
			{
				if (!string.IsNullOrEmpty(ini_name) && !ClientServer.LoadServerINI(ini_name))
					return false;

				using (CMyDatabase DB =  new CMyDatabase(ClientServer))
				{
					using (CMyRec R = new CMyRec(DB))
					{
						string sel = string.Format("SHOW DATABASES LIKE '{0}'", MyDB.CheckMySQLString(dbName, true));
						bool bRet = R.Select(sel) > 0;
						while (bRet)
						{
							if (string.Compare(R.GetFieldText(0), dbName, true) == 0)
								return true;

							bRet = R.MoveNext();
						}
					}
				}
			}
			return false;
		}
	}
}
