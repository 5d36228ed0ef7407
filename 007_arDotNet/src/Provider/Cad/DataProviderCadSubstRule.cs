using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// This class provide access to the data table CALROREX_CAD_SUBST_RULE.
    /// <para>This data table saves all configuration informations about attribute value substitution rules. Value substitutions are mostly needed to convert values from database to a conforming standard. For example to convert a user defined value of a protection class to a standard represantation.</para>
    /// </summary>
    public class DataProviderCadSubstRule : DataProviderTableCad
    {
		/// <summary>
		/// Each row maps a value id to a substitute value id. Both columns are key fields, so one
		/// value may have several substitutes.
		/// </summary>
		public readonly DefinitionFieldIntegerId ValueId;
		public readonly DefinitionFieldIntegerId ValueSubstId;

		/// <summary>This constructor can be called only by the DatabaseManager.</summary>
		/// <param name="inDatabaseManager">The <see cref="DatabaseManager"/> object of the calling database manager.</param>
		public DataProviderCadSubstRule(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_SUBST_RULE", "CadSubstRule")
		{
			ValueId = new(this, "VALUE_ID");
			ValueSubstId = new(this, "VALUE_SUBST_ID");
			KeyFields(ValueId);
			KeyFields(ValueSubstId);
		}

		/// <summary>
		/// For each non-empty input, adds the value id and its substitute to the two lists at the
		/// same index. The lists are appended to and never cleared, and they stay parallel because
		/// a row is added only when both columns are non-NULL.
		/// </summary>
		public void GetRules(List<int> valueIds, ref List<int> valueIdList, ref List<int> valueSubstIdList)
        {
            if (valueIds.Count > 0)
            {
                bool isNULL;
                int iValueId = 0;
                int iValueSubstId = 0;

                StringBuilder myQuery = new();
                // The first id opens the IN list and the loop starts at 1, so for ids 5, 9 the
                // query ends "IN (5, 9)".
                myQuery.AppendFormat("SELECT {0}, {1} FROM {2} WHERE {3} IN ({4}", ValueId.FullName, ValueSubstId.FullName, TableName, ValueId.FullName, valueIds[0]);
                for (int i = 1; i < valueIds.Count; i++)
                {
                    myQuery.AppendFormat(", {0}", valueIds[i]);
                }
                myQuery.Append(")");
                DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(myQuery.ToString());
                while (databaseQuery.Read())
                {

                    iValueId = databaseQuery.FieldAsInteger(ValueId.FieldName, out isNULL);
                    if (!isNULL)
                    {
                        // The substitute is read only after the value id is known to be non-NULL,
                        // and a pair is added only if both are non-NULL.
                        iValueSubstId = databaseQuery.FieldAsInteger(ValueSubstId.FieldName, out isNULL);
                        if (!isNULL)
                        {
                            valueIdList.Add(iValueId);
                            valueSubstIdList.Add(iValueSubstId);
                        }
                    }
                }
            }
		}

        /// <summary>Checks if a value substitution is available and returns true if a substitution was found</summary>
        /// <param name="valueId">as unique key</param>
        /// <param name="valueSubstId">as unique key</param>
        /// <returns>True if the substitution rule already exists.</returns>
        public bool Exists(int valueId, int valueSubstId)
        {
            string query = string.Format("SELECT {0}, {1} FROM {2} WHERE {0} = {3} AND {1} = {4}", ValueId.FullName, ValueSubstId.FullName, TableName, valueId, valueSubstId);
            DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(query);
            // A single readable row is enough to report that the pair exists.
            return databaseQuery.Read();
        }
        
        /// <summary>
        /// Returns a new list of the value id from every row, without DISTINCT, so a value with
        /// several substitutes appears more than once.
        /// </summary>
        public void GetValueIdList(out List<int> valueIdList)
        {
            valueIdList = new();
            string query = string.Format("SELECT {0} FROM {1}", ValueId.FullName, TableName);
            DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(query);
            while (databaseQuery.Read())
            {
                int id = databaseQuery.FieldAsInteger(ValueId.FieldName, out bool isNULL);
                if (!isNULL)
                    valueIdList.Add(id);
            }
        }
    }
}
