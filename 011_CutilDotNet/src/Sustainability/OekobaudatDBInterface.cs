/*
 * Stores EPD records in the ecad_epd_oekobaudat table, keyed by uuid together with datastock, and
 * reads them back over ODBC. Every read goes through GetData, which opens the connection, switches
 * database, fills a DataTable and closes it again. StoreToDB uses the same open/close pattern
 * around a key lookup followed by an insert or an update. The Load methods rebuild EPDs by parsing
 * the stored JSON, while the Init methods build lighter EPDs from plain columns only. Failures are
 * logged and turned into null, false or an unchanged dictionary instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Text;

using CutilDotNet.Util;


namespace CutilDotNet.Sustainability
{
	internal class OekobaudatDBInterface
	{
		#region members
		/// <summary>
		/// Cutil-Datenbank
		/// </summary>
		public const string database_epd = "ecad_epd";

		public const string database_oekobaudat = "ecad_epd_oekobaudat";

		public const string field_uuid = "uuid";
		public const string field_username = "username";
		public const string field_de_name = "de_name";
		public const string field_de_class = "de_class";
		public const string field_en_name = "en_name";
		public const string field_en_class = "en_class";
		public const string field_version = "dataset_version";
		public const string field_addinfo = "add_info";
		public const string field_modify = "modify_datetime";
		public const string field_json = "epd_data";
		public const string field_datastock = "datastock";
		#endregion

		#region properties
		/// <summary>
		/// A single connection per instance, built from the DSN in Cutil.DataSourceName; each
		/// operation opens it and closes it rather than keeping it open.
		/// </summary>
		private OdbcConnection Connection { get; set; } 
			= new OdbcConnection("DSN=" + Cutil.DataSourceName);
		#endregion

		#region public methods
		public OekobaudatDBInterface()
		{
		}
		#endregion

		#region private methods

		/// <summary>
		/// Open has to run before ChangeDatabase. All query texts name the table without a database
		/// prefix, so they depend on ecad_epd being the current database.
		/// </summary>
		private void Connect()
		{
			Connection.Open();
			Connection.ChangeDatabase(database_epd);
		}

		private void Close()
		{
			Connection.Close();
		}

		/// <summary>
		/// Backslashes are doubled and single quotes are doubled, so a value a\'b becomes a\\''b
		/// inside the quoted SQL literal.
		/// </summary>
		internal static string EscapeSql(object value)
		{
			string text = Convert.ToString(value);
			if (text == null)
				return null;
			return text.Replace("\\", "\\\\").Replace("'", "''");
		}
		#endregion

		#region selects
		private string SelectByUuid(string uuid, string datastock) 
		{
			return "SELECT * FROM ecad_epd_oekobaudat WHERE "
					+ "`uuid` = '" + EscapeSql(uuid)	+ "' AND "
					+ "`datastock` = '" + EscapeSql(datastock) + "';";
		}

		private string SelectByUuidNoJson(string uuid, string datastock) 
		{
			return "SELECT " + NoJsonFields()+" FROM ecad_epd_oekobaudat WHERE "
					+ "`uuid` = '" + EscapeSql(uuid) + "' AND "
					+ "`datastock` = '" + EscapeSql(datastock) + "';";
		}

		private string SelectAll(string datastock)
		{
			return "SELECT * FROM ecad_epd_oekobaudat WHERE "
					+ "`datastock` = '" + EscapeSql(datastock) + "';";
		}
		private string SelectAllNoJson(string datastock)
		{
			return "SELECT " + NoJsonFields() + " FROM ecad_epd_oekobaudat WHERE "
					+ "`datastock` = '" + EscapeSql(datastock) + "';";
		}

		/// <summary>
		/// Shared by both NoJson selects. It leaves out add_info, modify_datetime and epd_data, so
		/// FillByTable may read only columns listed here. The line break and indentation are just
		/// whitespace inside the SQL.
		/// </summary>
		private string NoJsonFields() 
		{
			return @"`uuid`,`datastock`,`username`,`de_name`,`de_class`,
				        `en_name`,`en_class`,`dataset_version`";
		}
		#endregion

		#region inserts
		/// <summary>
		/// The values must follow the column header order: username is always 'admin', Category
		/// fills both class columns, and ReferenceYear goes into add_info. The names and the JSON
		/// are placed between quotes exactly as the EPD's ForDB methods return them.
		/// </summary>
		public string GetInsertStatement(EPD info)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("INSERT into ");
			sb.Append("`ecad_epd_oekobaudat` ( ");
			sb.Append("`uuid`,`datastock`,`username`,`de_name`,`de_class`,");
			sb.Append("`en_name`,`en_class`,`dataset_version`,`add_info`,");
			sb.Append("`modify_datetime`,`epd_data`");
			sb.Append(" ) VALUES ( ");

			sb.Append("'" + EscapeSql(info.UUID) + "','" + EscapeSql(info.DataStock) + "','admin',"
					+ "'" + info.GetNameDEForDB() + "','" + EscapeSql(info.Category) + "',");

			sb.Append(string.Format("'{0}','{1}','{2}','{3}',",
				info.GetNameENForDB(), EscapeSql(info.Category), EscapeSql(info.Version),
				EscapeSql(info.ReferenceYear)));

			// Stores the current UTC time with millisecond precision in modify_datetime.
			sb.Append(string.Format("'{0:yyyy-MM-dd HH:mm:ss.fff}','",
				DateTime.UtcNow));

			sb.Append(info.GetFullJsonForDB());

			sb.Append("');");

			return sb.ToString();
		}
		#endregion

		#region updates
		/// <summary>
		/// Writes the same columns as the insert except uuid and datastock, which are used only in
		/// the WHERE clause to pick the row.
		/// </summary>
		private string GetUpdateStatement(EPD info)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("UPDATE ");
			sb.Append("`ecad_epd_oekobaudat` SET ");
			sb.Append("`username`='admin',");
			sb.Append("`de_name`='" + info.GetNameDEForDB() + "',");
			sb.Append("`de_class`='" + EscapeSql(info.Category) + "',");
			sb.Append("`en_name`='" + info.GetNameENForDB() + "',");
			sb.Append("`en_class`='" + EscapeSql(info.Category) + "',");
			sb.Append("`dataset_version`='" + EscapeSql(info.Version) + "',");
			sb.Append(string.Format("`{0}`='{1}',", field_addinfo,
				EscapeSql(info.ReferenceYear)));
			sb.Append(string.Format("`{0}`='{1:yyyy-MM-dd HH:mm:ss.fff}',", field_modify,
				DateTime.UtcNow));
			sb.Append("`epd_data`='");
			sb.Append(info.GetFullJsonForDB());
			sb.Append("'");
			sb.Append(" WHERE ( ");
			sb.Append("`uuid` = '" + EscapeSql(info.UUID) + "'");
			sb.Append(" AND `datastock`='" + EscapeSql(info.DataStock) + "'");
			sb.Append(");");
			return sb.ToString();
		}
		#endregion

		#region gets
		private DataTable GetDataByUUID(string uuid, string datastock)
		{
			return GetData(SelectByUuid(uuid, datastock));
		}
		private DataTable GetDataByUUIDNoJson(string uuid, string datastock)
		{
			return GetData(SelectByUuidNoJson(uuid, datastock));
		}
		private DataTable GetAllData(string datastock)
		{
			return GetData(SelectAll(datastock));
		}
		private DataTable GetAllDataNoJson(string datastock)
		{
			return GetData(SelectAllNoJson(datastock));
		}
		/// <summary>
		/// Returns null on any failure, which callers keep apart from an empty table meaning no
		/// rows matched. Close runs in finally, even when Connect itself threw.
		/// </summary>
		private DataTable GetData(string select)
		{
			DataTable table = new DataTable();
			try
			{
				Connect();
				OdbcDataAdapter adapter = new OdbcDataAdapter(select, Connection);
				adapter.Fill(table);
			}
			catch (Exception ex)
			{
				AppLogging.LogInfo(ex.ToString());
				table = null;
			}
			finally
			{
				Close();
			}
			return table;
		}
		#endregion

		#region stores
		/// <summary>
		/// Works as an upsert on one open connection: the key lookup decides between insert and
		/// update, and the write then runs as a separate statement. True means only that
		/// ExecuteNonQuery did not throw; the number of affected rows is not checked.
		/// </summary>
		public bool StoreToDB(EPD info)
		{
			bool result = false;
			try
			{
				Connect();
				OdbcDataAdapter adapter = new OdbcDataAdapter(
													SelectByUuid(
														info.UUID,
														info.DataStock),
													Connection);
				DataTable table = new DataTable();
				adapter.Fill(table);

				string exec = (table.Rows.Count == 0)
									? GetInsertStatement(info)
									: GetUpdateStatement(info);

				OdbcCommand cmd = new OdbcCommand(exec, Connection);
				cmd.ExecuteNonQuery();
				result = true;
			}
			catch (Exception ex)
			{
				AppLogging.LogInfo(ex.ToString());
			}
			finally
			{
				Close();
			}
			return result;
		}
		#endregion

		#region loads
		/// <summary>
		/// Needs exactly one matching row, so zero rows or duplicate rows give null. A DBNull in
		/// epd_data reaches the parser as null through the as cast.
		/// </summary>
		public EPD LoadFromDB(string uuid, string datastock)
		{
			DataTable table = GetDataByUUID(uuid, datastock);
			if (table == null || table.Rows.Count != 1)
				return null;

			return OekobaudatJsonParser.ParseEpd(
				table.Rows[0][field_json] as string, datastock);
		}

		public EPD InitFromDB(string uuid, string datastock)
		{
			DataTable table = GetDataByUUIDNoJson(uuid, datastock);
			return FillByTable(table, 0, datastock);
		}

		/// <summary>
		/// Bounds-checks inx against the row count; InitFromDB always passes 0. Category is taken
		/// from de_class. A missing column throws, and that is logged and turned into null.
		/// </summary>
		private EPD FillByTable(DataTable table, int inx, string datastock)
		{
			if (table == null || table.Rows.Count <= inx)
				return null;

			try
			{
				return new EPD(EPDDataSourceDotNet.Oekobaudat, datastock)
				{
					UUID = table.Rows[inx][field_uuid] as string,
					NameDE = table.Rows[inx][field_de_name] as string,
					NameEN = table.Rows[inx][field_en_name] as string,
					Category = table.Rows[inx][field_de_class] as string,
					Version = table.Rows[inx][field_version] as string
				};
			}
			catch (Exception ex)
			{
				AppLogging.LogInfo(ex.ToString());
				return null;
			}
		}

		/// <summary>
		/// Rows whose JSON parses to null are skipped. Entries are keyed by the parsed UUID: with
		/// reloadAll false, existing keys are kept, and with true they are overwritten. An
		/// exception stops the loop, but entries already written stay in dest.
		/// </summary>
		public void LoadAll(ref Dictionary<string, EPD> dest, bool reloadAll,
							string datastock)
		{
			DataTable table = GetAllData(datastock);
			if (table == null || table.Rows.Count == 0)
				return;

			try
			{
				for (int inx = 0; inx < table.Rows.Count; inx++)
				{
					EPD epd = OekobaudatJsonParser.ParseEpd(
								table.Rows[inx][field_json] as string,
								datastock);
					if (epd == null) continue;

					if (reloadAll || !dest.ContainsKey(epd.UUID))
					{
						dest[epd.UUID] = epd;
					}
				}
			}
			catch (Exception ex)
			{
				AppLogging.LogInfo(ex.ToString());
			}
		}
		/// <summary>
		/// Merges into dest by the same rules as LoadAll. Each EPD here carries only UUID, names,
		/// category and version, read from the column subset without any JSON.
		/// </summary>
		public void InitAll(ref Dictionary<string, EPD> dest, bool reloadAll,
							string datastock)
		{
			DataTable table = GetAllDataNoJson(datastock);
			if (table == null || table.Rows.Count == 0)
				return;

			try
			{
				for (int inx = 0; inx < table.Rows.Count; inx++)
				{
					EPD epd = FillByTable(table, inx, datastock);
					if (epd == null) continue;

					if (reloadAll || !dest.ContainsKey(epd.UUID))
					{
						dest[epd.UUID] = epd;
					}
				}
			}
			catch (Exception ex)
			{
				AppLogging.LogInfo(ex.ToString());
			}
		}
		#endregion
	}
}
