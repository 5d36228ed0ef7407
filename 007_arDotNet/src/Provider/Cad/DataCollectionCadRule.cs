/*
 * Selects CAD rule rows by rule ID, rule ID and language, rule kind and language, language alone,
 * rule kind with language and language state, an inclusive rule ID range, or a list of rule IDs.
 * The single-filter selectors pass a condition string to the inherited Select, and several also
 * pass an ascending rule ID order. The list selector clears the collection and runs a query from
 * AcDatabaseUtility only when one was generated.
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
	#region DataCollectionCadRule
	public class DataCollectionCadRule : DataCollectionTableCad
	{
        #region Membervariablen
        private DataProviderCadRule mDataProviderCadRule;
        #endregion

        #region Konstruktor
        public DataCollectionCadRule(DataProviderCadRule dataProviderCadRule)
            :
            base(dataProviderCadRule)
        {
            mDataProviderCadRule = dataProviderCadRule;
        }
        #endregion

        #region Properties
        public DataProviderCadRule DataProviderCadRule
        {
            get { return mDataProviderCadRule; }
        }
        #endregion

        #region Methoden
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadRule(this);
        }

        public new DataObjectCadRule this[int index]
        {
            get { return (DataObjectCadRule)base[index]; }
        }

		public void SelectByRuleId(int ruleId)
		{
			Select(DatabaseHelper.Condition(DataProviderCadRule.RuleId.FullName, DatabaseHelper.Operator.Equal, ruleId));
		}

		/// <summary>
		/// Adds a language filter to the rule ID match; no sort order is given.
		/// </summary>
		public void SelectByRuleId(int ruleId, int languageId)
		{
			Select(DatabaseHelper.Condition(DataProviderCadRule.RuleId.FullName, DatabaseHelper.Operator.Equal, ruleId) + " AND " + DatabaseHelper.Condition(DataProviderCadRule.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
            }

        /// <summary>
        /// Sorted by ascending rule ID.
        /// </summary>
        public void SelectByRuleKind(int ruleKind, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadRule.RuleKind.FullName, DatabaseHelper.Operator.Equal, ruleKind) + " AND " + DatabaseHelper.Condition(DataProviderCadRule.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId), DataProviderCadRule.RuleId.FullName + " ASC");
        }
        
        public void SelectByLanguageId(int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadRule.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId), DataProviderCadRule.RuleId.FullName + " ASC");
        }

        /// <summary>
        /// Like SelectByRuleKind with an extra language state filter, and also sorted by rule ID.
        /// </summary>
        public void SelectByRuleKind_LanguageId_LanguageState(int ruleKind, int languageId, int languageState)
        {
            Select(DatabaseHelper.Condition(DataProviderCadRule.RuleKind.FullName, DatabaseHelper.Operator.Equal, ruleKind) + " AND " + DatabaseHelper.Condition(DataProviderCadRule.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId) + " AND " + DatabaseHelper.Condition(DataProviderCadRule.LanguageState.FullName, DatabaseHelper.Operator.Equal, languageState), DataProviderCadRule.RuleId.FullName + " ASC");
        }
        
        /// <summary>
        /// Both bounds are inclusive: 10 and 20 select rule IDs 10 through 20, eleven values, while
        /// a startId above lastId matches nothing. No sort order is passed.
        /// </summary>
        public void SelectByIdRange(int startId, int lastId)
        {
			Select(DatabaseHelper.Condition(DataProviderCadRule.RuleId.FullName, DatabaseHelper.Operator.GreaterEqual, startId) + " AND " + DatabaseHelper.Condition(DataProviderCadRule.RuleId.FullName, DatabaseHelper.Operator.SmallerEqual, lastId));
        }
        
        /// <summary>
        /// Clears first; if no text is generated, no query runs and the collection stays empty.
        /// </summary>
        public void SelectByRuleIdList(List<int> ruleIdList)
		{
			string query = "";
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref query, mDataProviderCadRule.TableName, mDataProviderCadRule.RuleId.FullName, ruleIdList);
            if (query.Length > 0)
                Query(query);
		}
        #endregion
    }
	#endregion
}
