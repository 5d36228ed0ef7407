using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	/// <summary>
	/// This class provide access to the data table CALROREX_CAD_SUBST_VALUE.
	/// <para>This data table saves all configuration informations about attribute value substitution rules. Value substitutions are mostly needed to convert values from database to a conforming standard. For example to convert a user defined value of a protection class to a standard represantation.</para>
	/// </summary>
	public class DataProviderCadSubstValue : DataProviderTableCad
    {
        /// <summary>
        /// Substitution values per attribute and language. Only non-NULL ids are returned by the
        /// lookups below.
        /// </summary>
        public readonly DefinitionFieldIntegerId ValueId;
        public readonly DefinitionFieldInteger AttributeId;
        public readonly DefinitionFieldString Value;
        public readonly DefinitionFieldString Description;
        public readonly DefinitionFieldInteger LanguageId;
        public readonly DefinitionFieldInteger LanguageState;

		/// <summary>This constructor can be called only by the DatabaseManager.</summary>
		/// <param name="inDatabaseManager">The <see cref="DatabaseManager"/> object of the calling database manager.</param>
        public DataProviderCadSubstValue(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_SUBST_VALUE", "CadSubstValue")
		{
            ValueId = new(this, "VALUE_ID");
            AttributeId = new(this, "ATTRIBUTE_ID");
            Value = new(this, "VALUE", 255);
            Description = new(this, "DESCRIPTION", 255);
            LanguageId = new(this, "LANGUAGE_ID");
            LanguageState = new(this, "LANGUAGE_STATE");
			KeyFields(ValueId);
			KeyFields(AttributeId);
			KeyFields(LanguageId);
		}

        /// <summary>
        /// Looks up ids of the given texts for one attribute and language. Does nothing for an
        /// empty list. Ids and found texts are appended at the same index, and texts with no match
        /// are simply missing from foundValueList.
        /// </summary>
        public void GetValueIdList(int attributeId, List<string> valueList, int languageId, ref List<int> valueIdList, ref List<string> foundValueList)
        {
            bool isNULL;
			if (valueList.Count > 0)
			{
                StringBuilder query = new();
                // Each text is converted with StringToDbString before it goes into the IN list,
                // while the numeric ids are inserted directly.
                query.AppendFormat("SELECT DISTINCT {0}, {1} FROM {2} WHERE {3} = {4} AND {5} = {6} AND {7} IN ({8}", ValueId.FullName, Value.FullName, TableName, AttributeId.FullName, attributeId, LanguageId.FullName, languageId, Value.FullName, DatabaseHelper.StringToDbString(valueList[0]));
                // The first text opens the IN list and the loop adds the others, so two texts give
                // "IN (a, b)" with both converted.
                for (int i = 1; i < valueList.Count; i++)
                {
                    query.AppendFormat(", {0}", DatabaseHelper.StringToDbString(valueList[i]));
                }
                query.Append(")");
                DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
                while (databaseQuery.Read())
                {
                    int id = databaseQuery.FieldAsInteger(ValueId.FieldName, out isNULL);
                    if (!isNULL)
                    {
                        valueIdList.Add(id);
                        foundValueList.Add(databaseQuery.FieldAsString(Value.FieldName));
                    }
                }
			}
        }

        /// <summary>This method returns the distinct ids of all attributes that have substitution values.</summary>
        /// <param name="attributeIdList">A generic list with all attribute ids.</param>
        public void GetAttributeIdList(out List<int> attributeIdList)
        {
			// The output list is always new, so earlier contents of the caller's variable are
			// dropped.
			attributeIdList = new();
            string query = string.Format("SELECT DISTINCT {0} FROM {1}", AttributeId.FullName, TableName);
            DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(query);
            while (databaseQuery.Read())
            {
                int id = databaseQuery.FieldAsInteger(AttributeId.FieldName, out bool isNULL);
                if (!isNULL)
                    attributeIdList.Add(id);
            }
        }
    }
}
