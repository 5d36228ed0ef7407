/*
 * Static helpers for the MySQL layer. They map MySQL column types to eSQLType with field flags,
 * escape text for SQL and LIKE patterns, and normalise database, table and field names. They also
 * convert between GUIDs and text and translate '*' search wildcards to '%'. They build and split
 * full database names of the form "iniPath::database", where an INI path without an ".ini" ending
 * gets "Server.ini" appended, so MakeFullDatabaseName and StripFullDatabaseName are inverses.
 * ParseFieldInfos turns the text columns of a column listing into a MYSQL_FIELD whose flags agree
 * with ChangeFieldType.
 */
using System;
using System.IO;
using System.Text;
using CALROREX.Standard.BasicFunc;

using CALROREX.Database.DBDefs;

namespace CALROREX.Database.MySQL
{
	/// <summary>
	/// Implementierung von MyDB
	/// </summary>

	public class MyDB
	{
		// Constants
		public const bool MYDB_OK = true;
		/// <summary>
		/// This and MYDB_NOT_FOUND share the value -1, so a result of -1 alone does not tell which
		/// case occurred.
		/// </summary>
		public const int MYDB_EXECUTE_QUERY_ERROR = -1;
		public const int MYDB_NOT_FOUND = -1;
		public const int MYDB_DEFAULT_PORT = 3306;
		public const int DEFAULT_DATABASE_VERSION = 0;
		/// <summary>
		/// Int32.MaxValue is reserved as a marker that no real version number can reach.
		/// </summary>
		public const int INVALID_DATABASE_VERSION = System.Int32.MaxValue;

		/// <summary>
		/// Int24 is widened to Int64, and Null and Geometry are read as strings. Any type not
		/// listed yields Unknown.
		/// </summary>
		internal static eSQLType ChangeFieldType(eMySQLTypes type, eFieldAttr attr)
		{
			switch (type)
			{
				case eMySQLTypes.Tiny:
					return eSQLType.Byte;
				case eMySQLTypes.Short:
				case eMySQLTypes.Year:
					return eSQLType.Int16;
				case eMySQLTypes.Long:
					return eSQLType.Int32;
				case eMySQLTypes.Longlong:
				case eMySQLTypes.Int24:
					return eSQLType.Int64;
				case eMySQLTypes.Decimal:
				case eMySQLTypes.Newdecimal:
					return eSQLType.Currency;
				case eMySQLTypes.Float:
				case eMySQLTypes.Double:
					return eSQLType.Double;
				case eMySQLTypes.Timestamp:
				case eMySQLTypes.Date:
				case eMySQLTypes.Time:
				case eMySQLTypes.Datetime:
				case eMySQLTypes.Newdate:
					return eSQLType.DateTime;
				case eMySQLTypes.Tiny_blob:
				case eMySQLTypes.Medium_blob:
				case eMySQLTypes.Long_blob:
				case eMySQLTypes.Blob:
					// A blob column counts as binary only when both BLOB_FLAG and BINARY_FLAG are
					// set; with BLOB_FLAG alone it is treated as text (Memo).
					if (((attr & eFieldAttr.BLOB_FLAG) != 0) && (attr & eFieldAttr.BINARY_FLAG) != 0)
						return eSQLType.Blob;
					else
						return eSQLType.Memo;
				case eMySQLTypes.Var_string:
				case eMySQLTypes.String:
				case eMySQLTypes.Enum:
				case eMySQLTypes.Set:
					return eSQLType.String;
				case eMySQLTypes.Null:
				case eMySQLTypes.Geometry:
					return eSQLType.String;
			}
			return eSQLType.Unknown;
		}
		internal static string GetComputerName()
		{
			return System.Environment.MachineName;
		}
		internal static string GetComputerUser()
		{
			// Example: with domain "CORP" and user "anna" the result is "CORP\anna"; without a
			// domain it is just "anna".
			if (string.IsNullOrEmpty(System.Environment.UserDomainName))
				return System.Environment.UserName;

			return System.Environment.UserDomainName + "\\" + System.Environment.UserName;
		}
		internal static string GetOSVersion()
		{
			return System.Environment.OSVersion.VersionString;
		}
		/// <summary>
		/// Returns the string escaped for a quoted SQL literal; in LIKE mode '_' and '%' are
		/// escaped as well so they match literally.
		/// </summary>
		public static string CheckMySQLString(string str, bool bUseInLIKE)
		{
			if (string.IsNullOrEmpty(str)) return "";

			string Specials;
			if (bUseInLIKE)
				Specials = "\\\'\"_%";
			else
				Specials = "\\\'\"";

			if (str.IndexOfAny(Specials.ToCharArray()) < 0)
				return str;

			// In LIKE mode each backslash is doubled before the loop, which doubles it again.
			// Example: a single backslash ends up as four, while outside LIKE it becomes two.
			if (bUseInLIKE && str.IndexOf('\\') >= 0)
				str = str.Replace("\\", "\\\\");

			// SFrom holds one character and STo holds a backslash plus that character, and both
			// are reused for each special. Backslash is first in Specials, so the backslashes
			// added for later characters are not escaped again.
			StringBuilder SFrom = new StringBuilder(" ");
			StringBuilder STo = new StringBuilder("\\ ");

			int i;
			for (i = 0; i < Specials.Length; i++)
			{
				SFrom[0] = Specials[i];
				STo[1] = Specials[i];
				str = str.Replace(SFrom.ToString(), STo.ToString());
			}
			return str;
		}

		internal static string MakeDatabaseName(string DatabaseName)
		{
			if (DatabaseName == null)
				return "";

			// Database and table names are compared in lower case with surrounding spaces and
			// backticks removed; field names are normalised to upper case instead.
			return DatabaseName.Trim(new char[] { ' ', '`' }).ToLower();
		}
		internal static string MakeTableName(string TableName)
		{
			if (TableName == null)
				return "";

			return TableName.Trim(new char[] { ' ', '`' }).ToLower();
		}
		internal static string MakeFieldName(string FieldName)
		{
			if (FieldName == null)
				return "";

			return FieldName.Trim(new char[] { ' ', '`' }).ToUpper();
		}

		/// <summary>
		/// The output buffer is sized 2*(n+1) because escaping can double every byte and the C
		/// function writes a terminating zero.
		/// </summary>
		internal static string MakeEscapeString(byte[] Buffer)
		{
			if (Buffer == null || Buffer.Length == 0)
				return "";

			StringBuilder SText = new StringBuilder(2 * (Buffer.Length + 1));
			LibMySQL.mysql_escape_string(SText, Buffer, Buffer.Length);
			return SText.ToString();
		}
		internal static string MakeEscapeString(char ch)
		{
			return MakeEscapeString(new byte[] { (byte)ch });
		}
		internal static string MakeEscapeString(string Text)
		{
			if (string.IsNullOrEmpty(Text))
				return "";

			StringBuilder SText = new StringBuilder(2 * (Text.Length + 1));
			LibMySQL.mysql_escape_string(SText, Text, Text.Length);
			return SText.ToString();
		}
		/// <summary>
		/// When the capacity of to is too small a new builder is used, so callers must use the
		/// returned builder rather than the one they passed in. On empty input to is cleared and
		/// returned.
		/// </summary>
		internal static StringBuilder MakeEscapeString(StringBuilder from, StringBuilder to)
		{
			to.Length = 0;

			if (from == null || from.Length <= 0)
				return to;

			int size = 2 * (from.Length + 1);
			if (to.Capacity < size)
				to = new StringBuilder(2 * (from.Length + 1));

			LibMySQL.mysql_escape_string(to, from, from.Length);
			return to;
		}

		/// <summary>
		/// Only the first and last characters are checked, so a '*' or '%' in the middle does not
		/// count.
		/// </summary>
		public static bool HasSearchJoker(string SearchText)
		{
			if (string.IsNullOrEmpty(SearchText))
				return false;

			char ch = SearchText[0];
			if (ch == '*' || ch == '%')
				return true;

			ch = SearchText[SearchText.Length - 1];
			if (ch == '*' || ch == '%')
				return true;

			return false;
		}

		/// <summary>
		/// funtion replaces * with % wildcard symbol
		/// </summary>
		public static string ReplaceSearchJoker(string SearchText)
		{
			// Only one leading '*' is replaced, but all trailing '*' collapse into a single '%'.
			// Example: "**abc**" becomes "%*abc%".
			if (string.IsNullOrEmpty(SearchText))
				return "";

			if (SearchText[0] == '*')
			{
				SearchText = SearchText.Remove(0, 1);
				SearchText = SearchText.Insert(0, "%");
			}
			if (SearchText[ SearchText.Length-1 ] == '*')
			{
				SearchText = SearchText.TrimEnd(new char[] { '*' });
				SearchText += "%";
			}

			return SearchText;
		}

		/// <summary>
		/// Removes the literal prefixes "guid" and "uuid" (case-sensitive), dashes, braces and
		/// spaces, then expects exactly 32 hex digits. Wrong length or invalid hex yields
		/// Guid.Empty instead of an exception.
		/// </summary>
		public static System.Guid GUIDFromText(string Value)
		{
			if (string.IsNullOrEmpty(Value))
				return System.Guid.Empty;

			// check
			Value = Value.Replace("guid", "");
			Value = Value.Replace("uuid", "");
			Value = Value.Replace("-", "");
			Value = Value.Replace("{", "");
			Value = Value.Replace("}", "");
			Value = Value.Replace(" ", "");

			if (Value.Length != 32)
				return System.Guid.Empty;

			try
			{
				return new System.Guid(Value);
			}
			catch (System.Exception)
			{
			}

			return System.Guid.Empty;
		}
		public static System.Guid NewGUID()
		{
			return System.Guid.NewGuid();
		}
		/// <summary>
		/// Produces braced text, for example "{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}", which
		/// GUIDFromText reads back.
		/// </summary>
		public static string TextFromGUID(System.Guid guid)
		{
			return "{" + guid.ToString() + "}";
		}
		public static string TextFromGUID()
		{
			return TextFromGUID(System.Guid.NewGuid());
		}

		public enum eDBNamePart { Database, ServerIni };
		public static string StripFullDatabaseName(string DatabaseFullName)
		{
			return StripFullDatabaseName(DatabaseFullName, eDBNamePart.Database);
		}
		/// <summary>
		/// Splits at the first "::". Example: " cfg\::kunden " gives database "kunden" and INI
		/// "cfg\Server.ini". Without "::" the INI part is empty and the whole trimmed text is the
		/// database name.
		/// </summary>
		public static string StripFullDatabaseName(string DatabaseFullName,eDBNamePart part)
		{
			if (string.IsNullOrEmpty(DatabaseFullName))
				return "";

			string dbName = DatabaseFullName.Trim();
			if (dbName.Length == 0)
				return "";


			string ini_name = "";
			char cSlash = System.IO.Path.DirectorySeparatorChar;
			if (dbName.IndexOf("::") >= 0)
			{
				ini_name = dbName.Substring(0, dbName.IndexOf("::"));
				dbName = dbName.Remove(0, ini_name.Length + 2);
			}
			ini_name = ini_name.TrimEnd(new char[] { ' ', cSlash });
			if (ini_name.Length > 0 && !ini_name.EndsWith(".ini", StringComparison.OrdinalIgnoreCase))
				ini_name += cSlash + "Server.ini";

			if (part == eDBNamePart.ServerIni)
				return ini_name;
			else if (part == eDBNamePart.Database)
				return dbName;

			return "";
		}
		public static string MakeFullDatabaseName(string DatabaseName)
		{
			return MakeFullDatabaseName(DatabaseName, null);
		}
		/// <summary>
		/// Builds the "ini::database" form that StripFullDatabaseName splits. An empty or
		/// slash-only INI name returns the trimmed database name alone.
		/// </summary>
		public static string MakeFullDatabaseName(string DatabaseName, string ServerIniFileName)
		{
			if (string.IsNullOrEmpty(DatabaseName))
				return "";

			DatabaseName = DatabaseName.Trim();
			if (string.IsNullOrEmpty(ServerIniFileName))
				return DatabaseName;

			char cSlash = System.IO.Path.DirectorySeparatorChar;
			ServerIniFileName = ServerIniFileName.TrimEnd(new char[] { ' ', cSlash });
			if (ServerIniFileName.Length == 0)
				return DatabaseName;

			if (!ServerIniFileName.EndsWith(".ini", StringComparison.OrdinalIgnoreCase))
				ServerIniFileName += cSlash + "Server.ini";

			return string.Format("{0}::{1}", ServerIniFileName, DatabaseName);
		}

		// Bin eine Zahl aus einem 0-terminierten char-String
		internal static uint GetNum(string str,int start)
		{
			string num = "";
			int i;
			for (i = start; i < str.Length; i++)
			{
				char ch = str[i]; 
				if (!System.Char.IsDigit(ch))
					break;
				num += ch;
			}
			if (num.Length == 0)
				return 0;
			return System.Convert.ToUInt32(num);
		}

		/// <summary>
		/// Converts MySQL Field Infos to MYSQL_FIELD
		/// </summary>
		public static MYSQL_FIELD ParseFieldInfos(string col_Field, string col_Type, string col_Null, string col_Key, string col_Extra)
		{
			// Inputs are lower-cased first, so the switch and the key and extra checks are
			// case-insensitive. An empty type or field name returns a default field.
			MYSQL_FIELD field = new MYSQL_FIELD();

			// Type: Type(L,P) z.B: int(11) oder varchar(100)
			col_Type	= col_Type.ToLower();
			col_Null	= col_Null.ToLower();
			col_Key		= col_Key.ToLower();
			col_Extra	= col_Extra.ToLower();

			if (string.IsNullOrEmpty(col_Type))
				return field;

			if (string.IsNullOrEmpty(col_Field))
				return field;

			int lpos = col_Type.IndexOf('(');
			int rpos = col_Type.IndexOf(')');
			int bpos = col_Type.IndexOf(' ');

			field.Name = col_Field;
			// Text after the first space is cut before the length is read. Example: "int(11)
			// unsigned" becomes "int(11)", then Size 11 and type "int".
			if (bpos >= 0)
				col_Type = col_Type.Substring(0, bpos);

			if (lpos >= 0 && rpos >= 0 && rpos > lpos)
			{
				field.Size = GetNum(col_Type, lpos + 1);
				col_Type = col_Type.Substring(0, lpos);
			}

			// A size read from the parentheses is kept, and the default for the type applies only
			// when it is 0. Unknown type names leave Type at its default value.
			switch (col_Type)
			{
				case "tinyint":
					field.Size = (field.Size == 0 ? 4U : field.Size);
					field.Type = eSQLType.Byte;
					break;
				case "smallint":
					field.Size = (field.Size == 0 ? 6U : field.Size);
					field.Type = eSQLType.Int16;
					break;
				case "integer":
				case "mediumint":
				case "int":
					field.Size = (field.Size == 0 ? 11U : field.Size);
					field.Type = eSQLType.Int32;
					break;
				case "bigint":
					field.Size = (field.Size == 0 ? 20U : field.Size);
					field.Type = eSQLType.Int64;
					break;
				case "float":
					field.Size = (field.Size == 0 ? 22U : field.Size);
					field.Type = eSQLType.Double;
					break;
				case "double":
					field.Size = (field.Size == 0 ? 22U : field.Size);
					field.Type = eSQLType.Double;
					break;
				case "decimal":
					field.Size = (field.Size == 0 ? 35U : field.Size);
					field.Type = eSQLType.Currency;
					break;
				case "date":
					field.Size = (field.Size == 0 ? 10U : field.Size);
					field.Type = eSQLType.Date;
					break;
				case "datetime":
					field.Size = (field.Size == 0 ? 19U : field.Size);
					field.Type = eSQLType.DateTime;
					break;
				case "time":
					field.Size = (field.Size == 0 ? 8U : field.Size);
					field.Type = eSQLType.Time;
					break;
				case "timestamp":
					field.Size = (field.Size == 0 ? 19U : field.Size);
					field.Type = eSQLType.DateTime;
					break;
				case "year":
					field.Size = (field.Size == 0 ? 4U : field.Size);
					field.Type = eSQLType.Int16;
					break;
				case "char":
					field.Size = (field.Size == 0 ? 1U : field.Size);
					field.Type = eSQLType.String;
					break;
				case "varchar":
					field.Size = (field.Size == 0 ? 255U : field.Size);
					field.Type = eSQLType.String;
					break;
				case "binary":
					field.Size = (field.Size == 0 ? 255U : field.Size);
					field.Type = eSQLType.String;
					break;
				case "varbinary":
					field.Size = (field.Size == 0 ? 255U : field.Size);
					field.Type = eSQLType.String;
					break;
				case "tinyblob":
					field.Size = (field.Size == 0 ? 255U : field.Size);
					field.Type = eSQLType.Blob;
					break;
				case "tinytext":
					field.Size = (field.Size == 0 ? 255U : field.Size);
					field.Type = eSQLType.Memo;
					break;
				case "blob":
					field.Size = (field.Size == 0 ? 65535U : field.Size);
					field.Type = eSQLType.Blob;
					break;
				case "text":
					field.Size = (field.Size == 0 ? 65535U : field.Size);
					field.Type = eSQLType.Memo;
					break;
				case "mediumblob":
					field.Size = (field.Size == 0 ? 16777215U : field.Size);
					field.Type = eSQLType.Blob;
					break;
				case "mediumtext":
					field.Size = (field.Size == 0 ? 16777215U : field.Size);
					field.Type = eSQLType.Memo;
					break;
				case "longblob":
					field.Size = (field.Size == 0 ? 4294967295U : field.Size);
					field.Type = eSQLType.Blob;
					break;
				case "longtext":
					field.Size = (field.Size == 0 ? 4294967295U : field.Size);
					field.Type = eSQLType.Memo;
					break;
				case "enum":
					field.Size = (field.Size == 0 ? 2U : field.Size);
					field.Type = eSQLType.String;
					break;
				case "set":
					field.Size = (field.Size == 0 ? 8U : field.Size);
					field.Type = eSQLType.String;
					break;
			}


			// Any Null column value other than "yes" marks the field NOT NULL. Each key kind also
			// sets PART_KEY_FLAG.
			eFieldAttr attr = 0;
			if (col_Null != "yes") attr |= eFieldAttr.NOT_NULL_FLAG;
			if (col_Key.IndexOf("pri") >= 0)
				attr |= eFieldAttr.PRI_KEY_FLAG | eFieldAttr.PART_KEY_FLAG;
			if (col_Key.IndexOf("mul") >= 0)
				attr |= eFieldAttr.MULTIPLE_KEY_FLAG | eFieldAttr.PART_KEY_FLAG;
			if (col_Key.IndexOf("uni") >= 0)
				attr |= eFieldAttr.UNIQUE_KEY_FLAG | eFieldAttr.PART_KEY_FLAG;

			if (col_Extra.IndexOf("auto_increment") >= 0)
				attr |= eFieldAttr.AUTO_INCREMENT_FLAG | eFieldAttr.NUM_FLAG;


			// Blob gets both BLOB_FLAG and BINARY_FLAG and Memo gets only BLOB_FLAG, so
			// ChangeFieldType maps these flags back to the same types.
			switch (field.Type)
			{
				case eSQLType.Boolean:
				case eSQLType.Byte:
				case eSQLType.Int16:
				case eSQLType.Int32:
				case eSQLType.Int64:
				case eSQLType.Double:
				case eSQLType.Currency:
					attr |= eFieldAttr.NUM_FLAG;
					break;
				case eSQLType.Blob:
					attr |= eFieldAttr.BLOB_FLAG | eFieldAttr.BINARY_FLAG;
					break;
				case eSQLType.Memo:
					attr |= eFieldAttr.BLOB_FLAG;
					break;
				case eSQLType.Date:
				case eSQLType.Time:
				case eSQLType.DateTime:
					attr |= eFieldAttr.BINARY_FLAG;
					break;
			}


			field.Flags = attr;

			return field;
		}



		internal static string GetUserNameOnly(string UserAndProgram)
		{
			// e.g. "DOMAIN\user" or "DOMAIN\user_Program" or "CLIENT:NAME"
			int index;
			if ((index = UserAndProgram.LastIndexOf('_')) >= 0
				|| (index = UserAndProgram.LastIndexOf(':')) >= 0)
				UserAndProgram = UserAndProgram.Remove(index, UserAndProgram.Length - index);
			return UserAndProgram;
		}
	}
}
