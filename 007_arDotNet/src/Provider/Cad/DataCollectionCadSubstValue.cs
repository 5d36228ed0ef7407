/*
 * Loads substitution values by id, id range, id list, language, language state, attribute or exact
 * text. It then answers lookups over the rows already loaded. Condition-only filters go to the
 * inherited Select, while list-based filters build a full SELECT string and pass it to Query.
 * GetLanguageStateQueryPart supplies the shared language-state IN clause, and both SelectValues
 * overloads stop right after Clear when it returns nothing. GetValueList and Find only walk the
 * loaded collection, so a select method must fill it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadSubstValue: DataCollectionTableCad
    {

        #region Member Variables

        /// <summary>
        /// This is the same provider given to the base constructor, kept with its concrete type for
        /// access to column and table names.
        /// </summary>
        private DataProviderCadSubstValue dataProviderCadSubstValue;
        
        #endregion


        #region Constructor, Destructor

        public DataCollectionCadSubstValue(DataProviderCadSubstValue dataProviderCadSubstValue) :
            base(dataProviderCadSubstValue)
        {
            this.dataProviderCadSubstValue = dataProviderCadSubstValue;
        }
        
        #endregion


        #region Public Functions

        public DataProviderCadSubstValue DataProviderCadSubstValue
        {
            get
            {
                return this.dataProviderCadSubstValue;
            }
        }

        public override DbInterfaceDotNet.Provider.DataObjectBase GenerateObject()
        {
            return new DataObjectCadSubstValue(this);
        }

        public new DataObjectCadSubstValue this[int index]
        {
            get
            {
                return (DataObjectCadSubstValue)base[index];
            }
        }

        public void SelectByValueId(int valueId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadSubstValue.ValueId.FullName,
                DatabaseHelper.Operator.Equal, valueId));
        }

        public void SelectByValueId(int valueId, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadSubstValue.ValueId.FullName, DatabaseHelper.Operator.Equal, valueId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstValue.LanguageId.FullName,
                DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Builds the IN clause over the language-state column, or returns null for a null or empty
        /// list so callers can skip the query. For example, states 0 and 2 give the column's full
        /// name followed by IN (0,2), with no space after the comma.
        /// </summary>
        private string GetLanguageStateQueryPart(List<int> languageStateList)
        {
            if (languageStateList == null)
            {
                return null;
            }
            if (languageStateList.Count == 0)
            {
                return null;
            }
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("{0} IN ({1}",
                DataProviderCadSubstValue.LanguageState.FullName,
                languageStateList[0]);
            for (int i = 1; i < languageStateList.Count; i++)
            {
                stringBuilder.AppendFormat(",{0}", languageStateList[i]);
            }
            stringBuilder.Append(")");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Loads one language's values whose state is in languageStateList, sorted by value id in
        /// the chosen direction.
        /// </summary>
        public void SelectValues(int languageId, List<int> languageStateList, bool orderAscending)
        {
            this.Clear();
            string languageStateQueryPart = GetLanguageStateQueryPart(languageStateList);
            // A null or empty state list ends the method after Clear, with no query sent.
            if (string.IsNullOrEmpty(languageStateQueryPart))
            {
                return;
            }
            // The ORDER BY is appended to the condition text itself instead of being passed as
            // Select's separate sort argument.
            Select(
                DatabaseHelper.Condition(DataProviderCadSubstValue.LanguageId.FullName,
                DatabaseHelper.Operator.Equal, languageId) +
                " AND " +
                languageStateQueryPart +
                " ORDER BY " +
                DataProviderCadSubstValue.ValueId.FullName +
                (orderAscending ? " ASC" : " DESC"));
        }

        public void SelectByValue(string value, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadSubstValue.Value.FullName, DatabaseHelper.Operator.Equal, value) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstValue.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Both bounds are inclusive. startId 10 and lastId 12 match ids 10, 11 and 12, while a
        /// startId above lastId matches nothing.
        /// </summary>
        public void SelectByIdRange(int startId, int lastId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadSubstValue.ValueId.FullName, DatabaseHelper.Operator.GreaterEqual, startId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstValue.ValueId.FullName, DatabaseHelper.Operator.SmallerEqual, lastId));
        }

        public void SelectByValueIdList(List<int> valueIds)
        {
            this.Clear();
            if (valueIds.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}",
                    DataProviderCadSubstValue.TableName,
                    DataProviderCadSubstValue.ValueId.FullName,
                    valueIds[0]);
                for (int i = 1; i < valueIds.Count; i++)
                {
                    stringBuilder.AppendFormat(", {0}", valueIds[i]);
                }
                stringBuilder.Append(")");
                this.Query(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// Loads one attribute's values in one language and in the given states, leaving out any id
        /// in ignoreValueIdList, sorted by value id.
        /// </summary>
        public void SelectValues(int attributeId, int languageId, List<int> languageStateList, List<int> ignoreValueIdList, bool orderAscending)
        {
            this.Clear();
            string languageStateQueryPart = GetLanguageStateQueryPart(languageStateList);
            if (string.IsNullOrEmpty(languageStateQueryPart))
            {
                return;
            }
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND {3} AND {4} = {5}",
                DataProviderCadSubstValue.TableName,
                DataProviderCadSubstValue.AttributeId.FullName,
                attributeId,
                languageStateQueryPart,
                DataProviderCadSubstValue.LanguageId.FullName,
                languageId);
            // When the ignore list is empty, no NOT IN clause is written, so no empty parentheses
            // reach the query.
            if (ignoreValueIdList.Count > 0)
            {
                stringBuilder.AppendFormat(" AND {0} NOT IN ({1}",
                    DataProviderCadSubstValue.ValueId.FullName, ignoreValueIdList[0]);
                for (int i = 1; i < ignoreValueIdList.Count; i++)
                {
                    stringBuilder.AppendFormat(", {0}", ignoreValueIdList[i]);
                }
                stringBuilder.Append(")");
            }
            if (orderAscending)
            {
                stringBuilder.AppendFormat(" ORDER BY {0} ASC", DataProviderCadSubstValue.ValueId.FullName);
            }
            else
            {
                stringBuilder.AppendFormat(" ORDER BY {0} DESC", DataProviderCadSubstValue.ValueId.FullName);
            }
            this.Query(stringBuilder.ToString());
        }

        /// <summary>
        /// Loads one attribute's values in any of the listed languages, ordered by value id. An
        /// empty language list sends no query.
        /// </summary>
        public void SelectByLanguageIdList(int attributeId, List<int> languageIdList)
        {
            this.Clear();
            if (languageIdList.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2}",
                    DataProviderCadSubstValue.TableName,
                    DataProviderCadSubstValue.AttributeId.FullName,
                    attributeId);
                stringBuilder.AppendFormat(" AND {0} IN ({1}",
                    DataProviderCadSubstValue.LanguageId.FullName, languageIdList[0]);
                for (int i = 1; i < languageIdList.Count; i++)
                {
                    stringBuilder.AppendFormat(", {0}", languageIdList[i]);
                }
                stringBuilder.AppendFormat(") ORDER BY {0} ASC", DataProviderCadSubstValue.ValueId.FullName);
                this.Query(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// Splits the loaded rows of one language into live values and deleted ids, and returns the
        /// number of live values. Rows whose id is in ignoreValueIdList or already in
        /// deletedValueIdList are skipped. A row with LanguageState 1 has its id added to the
        /// caller's deletedValueIdList, and because that list grows during the loop, later rows
        /// with the same id are skipped too. Example: rows (5, state 1), (6, state 0) and (5, state
        /// 0) give deleted [5], valueIdList [6] and a result of 1.
        /// </summary>
        public int GetValueList(int languageId, List<int> ignoreValueIdList, ref List<int> deletedValueIdList, out List<int> valueIdList, out List<string> valueList)
        {
            // Both output lists are new on every call, and their entries stay paired by position:
            // valueList[i] is the text for valueIdList[i].
            valueIdList = new List<int>();
            valueList = new List<string>();
            foreach (DataObjectCadSubstValue substValue in this)
            {
                if (substValue.LanguageId.Value == languageId &&
                    !ignoreValueIdList.Contains(substValue.ValueId.Value) &&
                    !deletedValueIdList.Contains(substValue.ValueId.Value))
                {
                    if (substValue.LanguageState.Value == 1)
                    {
                        deletedValueIdList.Add(substValue.ValueId.Value);
                    }
                    else
                    {
                        valueIdList.Add(substValue.ValueId.Value);
                        valueList.Add(substValue.Value.Value);
                    }
                }
            }
            return valueIdList.Count;
        }

        /// <summary>
        /// Returns the first loaded row that matches both value id and language. When none matches,
        /// substValue is null and the result is false.
        /// </summary>
        public bool Find(int valueId, int languageId, out DataObjectCadSubstValue substValue)
        {
            substValue = null;
            foreach (DataObjectCadSubstValue dataObject in this)
            {
                if (dataObject.ValueId.Value == valueId &&
                    dataObject.LanguageId.Value == languageId)
                {
                    substValue = dataObject;
                    break;
                }
            }
            return substValue != null;
        }

        #endregion
    }
}
