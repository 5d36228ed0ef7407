namespace arDotNet.Provider.Cad
{
	using System.Collections.Generic;
	using System.Text;
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DatabaseQuery = DbInterfaceDotNet.Layer.DatabaseQuery;
	using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;
	using DefinitionFieldIntegerId = DbInterfaceDotNet.Provider.DefinitionFieldIntegerId;
	using DefinitionFieldString = DbInterfaceDotNet.Provider.DefinitionFieldString;

	/// <summary>
	/// Settings table of section and name entries, with one row per entry and language.
	/// </summary>
	public class DataProviderCadIni : DataProviderTableCad
	{
		/// <summary>
		/// Gets the ID of the INI Entry
		/// </summary>
		public readonly DefinitionFieldIntegerId IniId;
		/// <summary>
		/// The Section of the INI Entry
		/// </summary>
		public readonly DefinitionFieldString Section;
		/// <summary>
		/// The Name of the INI Entry
		/// </summary>
		public readonly DefinitionFieldString Name;
		/// <summary>
		/// Gets the Display information of the Section of this INI Entry
		/// </summary>
		public readonly DefinitionFieldString DispSection;
		/// <summary>
		/// Gets the Display information of the Name of this INI Entry
		/// </summary>
		public readonly DefinitionFieldString DispName;
		/// <summary>
		/// Gets the Value of this INI Entry
		/// </summary>
		public readonly DefinitionFieldString Value;
		/// <summary>
		/// The ID of the language the session is running in
		/// </summary>
		public readonly DefinitionFieldInteger LanguageId;
		/// <summary>
		/// Values define if the record in default language is existing (undefined = missing, any other value = existing)
		/// </summary>
		public readonly DefinitionFieldInteger LanguageState;

		/// <summary>
		/// Instances a new DataProviderCadIni
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		public DataProviderCadIni(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "CALROREX_CAD_INI", "CadIni")
		{
			this.IniId = new DefinitionFieldIntegerId(this, "INI_ID");
			this.Section = new DefinitionFieldString(this, "SECTION", 255);
			this.Name = new DefinitionFieldString(this, "NAME", 255);
			this.DispSection = new DefinitionFieldString(this, "DISPLAY_SECTION", 255);
			this.DispName = new DefinitionFieldString(this, "DISPLAY_NAME", 255);
			this.Value = new DefinitionFieldString(this, "VALUE", 255);
			this.LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
			this.LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");
			// The key is the entry id plus the language id, so translations share the entry id.
			this.KeyFields(this.IniId);
			this.KeyFields(this.LanguageId); // multilanguage stuff
		}

		/// <summary>
		/// Gets all sections and names together with the count how often the entry is used
		/// </summary>
		/// <param name="groupedIniValueList">The output list</param>
		/// <returns>Gets the number of entries found</returns>
		public int GetGroupedIniValueList(out List<GroupedIniValue> groupedIniValueList)
		{
			groupedIniValueList = new List<GroupedIniValue>();
			StringBuilder select = new StringBuilder();
			// Only master-language rows are counted, so each translation does not add to the
			// count. The result is one row per section and name pair, with the number of ids that
			// use it. Example: two master rows with the same section and name give a count of 2.
			select.AppendFormat("SELECT {0}, {1}, COUNT({2}) AS COUNTVAL FROM {3} WHERE {4} = {5} GROUP BY {0}, {1}", this.Section.FullName, this.Name.FullName, this.IniId.FullName, this.TableName, this.LanguageId.FullName, Languages.MasterLanguageId);
			DatabaseQuery query = this.DatabaseManager.DatabaseConnection.OpenQuery(select.ToString());
			// If the query cannot be opened, an empty list and 0 are returned.
			if (query != null)
			{
				bool missing = false;
				while (query.Read())
				{
					GroupedIniValue iniValue = new GroupedIniValue();
					iniValue.section = query.FieldAsString(this.Section.FieldName);
					iniValue.name = query.FieldAsString(this.Name.FieldName);
					// Rows with no count are skipped; the missing flag is set again on every row.
					iniValue.count = query.FieldAsInteger("COUNTVAL", out missing);
					if (!missing)
					{
						groupedIniValueList.Add(iniValue);
					}
				}
			}

			// The return value always equals the number of entries in the output list.
			return groupedIniValueList.Count;
		}

		/// <summary>
		/// Represents a entry of the ini table with grouped count
		/// </summary>
		public class GroupedIniValue
		{
			/// <summary>
			/// The section of the ini entry
			/// </summary>
			public string section;
			/// <summary>
			/// The name of the ini entry
			/// </summary>
			public string name;
			/// <summary>
			/// The number of times the entry is used
			/// </summary>
			public int count;
		}
	}
}
