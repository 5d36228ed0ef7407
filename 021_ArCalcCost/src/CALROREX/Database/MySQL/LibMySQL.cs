using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CALROREX.Database.MySQL
{
	/// <summary>
	/// The MySQL C API (libMySQL.dll) and the two functions of the extension library
	/// (LibMySQLEx.dll) that mysql_result reads whole results with.
	/// Texts go to the server as UTF-8, the character set the results are read back in; the
	/// lengths the callers pass count characters, so the text functions convert and pass the byte
	/// count. Parameters of type unsigned long are nuint.
	/// </summary>
	internal static class LibMySQL
	{
		private const string DLL = "libMySQL.dll";

		public enum eMysqlOptions
		{
			MYSQL_OPT_RECONNECT = 20
		}

		[DllImport(DLL)] public static extern IntPtr mysql_init(IntPtr mysql);
		[DllImport(DLL)] public static extern int mysql_options(IntPtr mysql, eMysqlOptions option, string arg);
		[DllImport(DLL)] public static extern byte mysql_change_user(IntPtr mysql, string user, string passwd, string db);
		[DllImport(DLL)] public static extern void mysql_close(IntPtr mysql);
		[DllImport(DLL)] public static extern void mysql_server_end();
		[DllImport(DLL)] public static extern uint mysql_thread_safe();
		[DllImport(DLL)] public static extern uint mysql_get_client_version();
		[DllImport(DLL)] public static extern int mysql_thread_id(IntPtr mysql);
		[DllImport(DLL)] public static extern int mysql_ping(IntPtr mysql);
		[DllImport(DLL)] public static extern int mysql_errno(IntPtr mysql);
		[DllImport(DLL)] public static extern IntPtr mysql_error(IntPtr mysql);
		[DllImport(DLL)] public static extern IntPtr mysql_get_server_info(IntPtr mysql);
		[DllImport(DLL)] public static extern IntPtr mysql_get_client_info();
		[DllImport(DLL)] public static extern IntPtr mysql_get_host_info(IntPtr mysql);
		[DllImport(DLL)] public static extern IntPtr mysql_info(IntPtr mysql);
		[DllImport(DLL)] public static extern IntPtr mysql_stat(IntPtr mysql);
		[DllImport(DLL)] public static extern long mysql_affected_rows(IntPtr mysql);
		[DllImport(DLL)] public static extern long mysql_insert_id(IntPtr mysql);
		[DllImport(DLL)] public static extern IntPtr mysql_store_result(IntPtr mysql);
		[DllImport(DLL)] public static extern IntPtr mysql_use_result(IntPtr mysql);
		[DllImport(DLL)] public static extern void mysql_free_result(IntPtr result);
		[DllImport(DLL)] public static extern long mysql_num_rows(IntPtr result);
		[DllImport(DLL)] public static extern int mysql_num_fields(IntPtr result);
		[DllImport(DLL)] public static extern IntPtr mysql_fetch_fields(IntPtr result);
		[DllImport(DLL)] public static extern IntPtr mysql_fetch_row(IntPtr result);
		[DllImport(DLL)] public static extern IntPtr mysql_fetch_lengths(IntPtr result);

		[DllImport(DLL, EntryPoint = "mysql_real_connect")]
		private static extern IntPtr real_connect(IntPtr mysql, string host, string user, string passwd, string db, int port, string unix_socket, int client_flag);
		[DllImport(DLL, EntryPoint = "mysql_real_query")]
		private static extern int real_query(IntPtr mysql, byte[] query, nuint length);
		[DllImport(DLL, EntryPoint = "mysql_escape_string")]
		private static extern nuint escape_string(byte[] to, byte[] from, nuint length);
		[DllImport(DLL, EntryPoint = "mysql_real_escape_string")]
		private static extern nuint real_escape_string(IntPtr mysql, byte[] to, byte[] from, nuint length);

		/// <summary>
		/// An empty socket name would be taken as the socket's path for "localhost"; it goes as
		/// none, so the library's own socket is used.
		/// </summary>
		public static IntPtr mysql_real_connect(IntPtr mysql, string host, string user, string passwd, string db, int port, string unix_socket, int client_flag)
		{
			return real_connect(mysql, host, user, passwd, db, port, string.IsNullOrEmpty(unix_socket) ? null : unix_socket, client_flag);
		}

		public static int mysql_real_query(IntPtr mysql, string query, int length)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(query.Substring(0, length));
			return real_query(mysql, bytes, (nuint)bytes.Length);
		}

		public static void mysql_escape_string(StringBuilder to, string from, int length)
		{
			Escape(IntPtr.Zero, to, Encoding.UTF8.GetBytes(from.Substring(0, length)));
		}

		public static void mysql_escape_string(StringBuilder to, StringBuilder from, int length)
		{
			mysql_escape_string(to, from.ToString(), length);
		}

		public static void mysql_escape_string(StringBuilder to, byte[] from, int length)
		{
			Escape(IntPtr.Zero, to, Slice(from, length));
		}

		public static void mysql_real_escape_string(IntPtr mysql, StringBuilder to, string from, int length)
		{
			Escape(mysql, to, Encoding.UTF8.GetBytes(from.Substring(0, length)));
		}

		public static void mysql_real_escape_string(IntPtr mysql, StringBuilder to, byte[] from, int length)
		{
			Escape(mysql, to, Slice(from, length));
		}

		private static byte[] Slice(byte[] from, int length)
		{
			byte[] bytes = new byte[length];
			Array.Copy(from, bytes, length);
			return bytes;
		}

		/// <summary>
		/// Escapes the bytes (up to two bytes out per byte in, plus the closing zero) and puts the
		/// result into the builder, as the text the query will carry. That text goes as UTF-8, so
		/// of binary data only bytes below 0x80 arrive as given.
		/// </summary>
		private static void Escape(IntPtr mysql, StringBuilder to, byte[] from)
		{
			byte[] buffer = new byte[2 * from.Length + 1];
			nuint length = mysql == IntPtr.Zero
				? escape_string(buffer, from, (nuint)from.Length)
				: real_escape_string(mysql, buffer, from, (nuint)from.Length);
			to.Length = 0;
			to.Append(Encoding.UTF8.GetString(buffer, 0, (int)length));
		}

		public static int mysql_loaddata(IntPtr result, ref IntPtr data)
		{
			return LibMySQLEx.MySqlEx.mysql_loaddata(result, ref data);
		}

		public static void mysql_freedata(IntPtr data)
		{
			LibMySQLEx.MySqlEx.mysql_freedata(data);
		}
	}
}
