/*
 * Loads value kind rows, filtered by value kind id, norm id, language and name through four Select
 * overloads, or by a list of ids through a shared query helper. Each overload joins
 * DatabaseHelper.Condition parts with " AND " for the inherited Select. Rows come back as
 * DataObjectCadValueKind through the typed indexer.
 */
using System.Collections.Generic;

using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadValueKind : DataCollectionTableCad
    {

        #region Member Variables

        private DataProviderCadValueKind dataProviderCadValueKind;
        
        #endregion


        #region Constructor, Destructor

        public DataCollectionCadValueKind(DataProviderCadValueKind dataProviderCadValueKind) :
            base(dataProviderCadValueKind)
        {
            this.dataProviderCadValueKind = dataProviderCadValueKind;
        }
        
        #endregion


        #region Public Functions

        public DataProviderCadValueKind DataProviderCadValueKind
        {
            get
            {
                return this.dataProviderCadValueKind;
            }
        }

        public override DbInterfaceDotNet.Provider.DataObjectBase GenerateObject()
        {
            return new DataObjectCadValueKind(this);
        }

        public new DataObjectCadValueKind this[int index]
        {
            get
            {
                return (DataObjectCadValueKind)base[index];
            }
        }

        /// <summary>
        /// Matches the id across every norm and language, so several rows can come back.
        /// </summary>
        public void Select(int valueKindId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadValueKind.ValueKindId.FullName,
                DatabaseHelper.Operator.Equal, valueKindId));
        }

        /// <summary>
        /// This two-int overload reads its arguments as norm id and language id, not as value kind
        /// id. A call meant for one kind in one language will resolve here.
        /// </summary>
        public void Select(int normId, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadValueKind.NormId.FullName,
                DatabaseHelper.Operator.Equal, normId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadValueKind.LanguageId.FullName,
                DatabaseHelper.Operator.Equal, languageId));
        }

        public void Select(int valueKindId, int normId, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadValueKind.ValueKindId.FullName,
                DatabaseHelper.Operator.Equal, valueKindId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadValueKind.NormId.FullName,
                DatabaseHelper.Operator.Equal, normId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadValueKind.LanguageId.FullName,
                DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Looks up a kind by exact name within one norm and language. The string first argument
        /// makes overload resolution pick this one over the three-int form.
        /// </summary>
        public void Select(string name, int normId, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadValueKind.Name.FullName,
                DatabaseHelper.Operator.Equal, name) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadValueKind.NormId.FullName,
                DatabaseHelper.Operator.Equal, normId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadValueKind.LanguageId.FullName,
                DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Builds the id-list query through AcDatabaseUtility.GenerateSimpleSelectQuery, with a
        /// second list of ids passed alongside. The query runs only when the helper has written a
        /// non-empty command.
        /// </summary>
        public void SelectByValueKindIdList(List<int> valueKindIdList, List<int> ignoreValueKindIdList)
        {
            // Initialised because a ref argument must be definitely assigned before the call.
            string command = "";

            this.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref command,
                this.DataProviderCadValueKind.TableName,
                this.DataProviderCadValueKind.ValueKindId.FullName, valueKindIdList, ignoreValueKindIdList);
            if (command.Length > 0)
            {
                this.Query(command);
            }
        }
        #endregion
    }
}
