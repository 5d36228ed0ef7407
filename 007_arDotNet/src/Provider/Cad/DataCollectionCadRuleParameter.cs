/*
 * Loads rule parameter rows into a typed collection, filtered by rule id, language, language
 * state, parameter number, name or value. Simple filters are built with DatabaseHelper.Condition,
 * joined with " AND " and handed to the inherited Select. List-based filters build a full SELECT
 * text by hand and pass it to Query. Rows are read back through the typed indexer as
 * DataObjectCadRuleParameter, the same type GenerateObject creates for this collection. The list
 * methods call Clear before their guards, so it runs even when no query is sent.
 */
using System;
using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadRuleParameter : DataCollectionTableCad
    {

        #region Member Variables

        /// <summary>
        /// This is the same provider passed to the base constructor, kept here with its concrete
        /// type so the select methods can read columns such as RuleId, ParamNo and LanguageId
        /// without casts.
        /// </summary>
        private DataProviderCadRuleParameter dataProviderCadRuleParameter;
        
        #endregion


        #region Constructor, Destructor

        public DataCollectionCadRuleParameter(DataProviderCadRuleParameter dataProviderCadRuleParameter) :
            base(dataProviderCadRuleParameter)
        {
            this.dataProviderCadRuleParameter = dataProviderCadRuleParameter;
        }
        
        #endregion


        #region Public Functions

        public DataProviderCadRuleParameter DataProviderCadRuleParameter
        {
            get
            {
                return this.dataProviderCadRuleParameter;
            }
        }

        public override DbInterfaceDotNet.Provider.DataObjectBase GenerateObject()
        {
            return new DataObjectCadRuleParameter(this);
        }

        /// <summary>
        /// Hides the base indexer with new and casts each element, so an element of any other type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public new DataObjectCadRuleParameter this[int index]
        {
            get
            {
                return (DataObjectCadRuleParameter)base[index];
            }
        }

        public void SelectByRuleId(int ruleId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadRuleParameter.RuleId.FullName, 
                DatabaseHelper.Operator.Equal, ruleId));
        }

        /// <summary>
        /// Both conditions must hold: the rule-id condition, then " AND ", then the language
        /// condition.
        /// </summary>
        public void SelectByRuleId(int ruleId, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadRuleParameter.RuleId.FullName,
                DatabaseHelper.Operator.Equal, ruleId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadRuleParameter.LanguageId.FullName,
                DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Fetches parameters for one language for a window of ruleIdList, from position index up
        /// to index + count or the list end. Results are ordered by rule id and then by parameter
        /// number.
        /// </summary>
        public void SelectRules(List<int> ruleIdList, int languageId, int index, int count)
        {
            this.Clear();
            // If count is zero or less, the list is empty, or index lies outside the list, the
            // collection stays cleared and no query is sent.
            if (count > 0 && ruleIdList.Count > 0 && index >= 0 && index < ruleIdList.Count)
            {
                StringBuilder stringBuilder = new StringBuilder();
                // Clamps the window to the list end. With 5 ids, index 3 and count 4, lastIndex is
                // 5, so the IN list holds only the ids at positions 3 and 4.
                int lastIndex = Math.Min(index + count, ruleIdList.Count);
                // The first id opens the IN list so the loop can prefix every later id with a
                // comma. The guard above makes sure ruleIdList[index] exists.
                stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}",
                    DataProviderCadRuleParameter.TableName,
                    DataProviderCadRuleParameter.RuleId.FullName,
                    ruleIdList[index]);
                for (int i = index + 1; i < lastIndex; i++)
                {
                    stringBuilder.AppendFormat(", {0}", ruleIdList[i]);
                }
                // Ordering by rule id and then by parameter number keeps each rule's parameters
                // together and in parameter order.
                stringBuilder.AppendFormat(") AND {0} = {1} ORDER BY {2} ASC, {3} ASC",
                    DataProviderCadRuleParameter.LanguageId.FullName,
                    languageId,
                    DataProviderCadRuleParameter.RuleId.FullName,
                    DataProviderCadRuleParameter.ParamNo.FullName);

                this.Query(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// Works like SelectRules, but over the whole list and with an extra language-state filter.
        /// An empty list sends no query.
        /// </summary>
        public void SelectByRuleIds_LanguageId_LanguageState(List<int> ruleIdList, int languageId, int languageState)
        {
            this.Clear();
            if (ruleIdList.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}",
                    DataProviderCadRuleParameter.TableName,
                    DataProviderCadRuleParameter.RuleId.FullName,
                    ruleIdList[0]);
                for (int i = 1; i < ruleIdList.Count; i++)
                {
                    stringBuilder.AppendFormat(", {0}", ruleIdList[i]);
                }
                stringBuilder.AppendFormat(") AND {0} = {1} AND {2} = {3} ORDER BY {4} ASC, {5} ASC",
                    DataProviderCadRuleParameter.LanguageId.FullName,
                    languageId,
                    DataProviderCadRuleParameter.LanguageState.FullName,
                    languageState,
                    DataProviderCadRuleParameter.RuleId.FullName,
                    DataProviderCadRuleParameter.ParamNo.FullName);

                this.Query(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// Matches one parameter exactly, by rule id, number, name and language, with all four
        /// conditions joined by AND.
        /// </summary>
        public void SelectByRuleId_ParamNo_ParamName(int ruleId, int paramNo, string paramName, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadRuleParameter.RuleId.FullName,
                DatabaseHelper.Operator.Equal, ruleId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadRuleParameter.ParamNo.FullName,
                DatabaseHelper.Operator.Equal, paramNo) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadRuleParameter.ParamName.FullName,
                DatabaseHelper.Operator.Equal, paramName) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadRuleParameter.LanguageId.FullName,
                DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Sorts by rule id ascending. The sort text goes to Select as its second argument rather
        /// than into the condition.
        /// </summary>
        public void SelectByLanguageId(int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadRuleParameter.LanguageId.FullName,
                DatabaseHelper.Operator.Equal, languageId),
                DataProviderCadRuleParameter.RuleId.FullName + " ASC");
        }

        public void SelectByLanguageId_LanguageState(int languageId, int languageState)
        {
            this.Select(DatabaseHelper.Condition(DataProviderCadRuleParameter.LanguageId.FullName,
                DatabaseHelper.Operator.Equal, languageId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadRuleParameter.LanguageState.FullName,
                DatabaseHelper.Operator.Equal, languageState),
                DataProviderCadRuleParameter.RuleId.FullName + " ASC");
        }

        public void SelectByRuleIdList(List<int> ruleIdList)
        {
            // Starts as an empty string because a ref argument must be definitely assigned. If the
            // helper leaves it empty, no query runs.
            string command = "";

            this.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref command,
                this.dataProviderCadRuleParameter.TableName,
                this.dataProviderCadRuleParameter.RuleId.FullName, ruleIdList);
            if (command.Length > 0)
            {
                this.Query(command);
            }
        }

        /// <summary>
        /// Has no rule-id or language filter, so rows from several rules and languages can match.
        /// </summary>
        public void SelectByParamNumberNameValue(int paramNo, string paramName, string paramValue)
        {
            Select(DatabaseHelper.Condition(DataProviderCadRuleParameter.ParamNo.FullName,
                DatabaseHelper.Operator.Equal, paramNo) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadRuleParameter.ParamName.FullName,
                DatabaseHelper.Operator.Equal, paramName) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadRuleParameter.ParamValue.FullName,
                DatabaseHelper.Operator.Equal, paramValue));
        }
        #endregion
    }
}
