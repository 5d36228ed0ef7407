/*
 * Selects CAD option rows by option ID, by norm ID, by norm and craft, or by norm, craft, object
 * kind and value kind together, joining DatabaseHelper conditions with AND for the inherited
 * Select. A list selector has AcDatabaseUtility generate a query over value kind IDs with an
 * exclusion list. It clears the collection first and runs the query only when text came back.
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
	#region DataCollectionCadOption
	public class DataCollectionCadOption : DataCollectionTableCad
	{
        #region Membervariablen
        private DataProviderCadOption mDataProviderCadOption;
        #endregion

        #region Konstruktor
        public DataCollectionCadOption(DataProviderCadOption dataProviderCadOption)
            :
            base(dataProviderCadOption)
        {
            mDataProviderCadOption = dataProviderCadOption;
        }
        #endregion

        #region Properties
        public DataProviderCadOption DataProviderCadOption
        {
            get { return mDataProviderCadOption; }
        }
        #endregion

        #region Methoden
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadOption(this);
        }

        public new DataObjectCadOption this[int index]
        {
            get { return (DataObjectCadOption)base[index]; }
        }

		/// <summary>
		/// Overloads the inherited Select by parameter type; the inner call passes condition text,
		/// so it resolves to the text-based Select and not back to this overload.
		/// </summary>
		public void Select(int optionId)
		{
			Select(DatabaseHelper.Condition(DataProviderCadOption.OptionId.FullName, DatabaseHelper.Operator.Equal, optionId));
        }
        public void SelectOptionByNormId(int normId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadOption.NormId.FullName, DatabaseHelper.Operator.Equal, normId));
        }
        /// <summary>
        /// Filters on norm ID as well as craft ID.
        /// </summary>
        public void SelectOptionByCraftId(int normId, int craftId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadOption.NormId.FullName, DatabaseHelper.Operator.Equal, normId) + " AND " + 
                   DatabaseHelper.Condition(DataProviderCadOption.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId));
        }
        public void SelectOption(int normId, int craftId, int objectKindId, int valueKindId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadOption.NormId.FullName, DatabaseHelper.Operator.Equal, normId) + " AND " + 
                   DatabaseHelper.Condition(DataProviderCadOption.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId) + " AND " + 
                   DatabaseHelper.Condition(DataProviderCadOption.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId) + " AND " + 
                   DatabaseHelper.Condition(DataProviderCadOption.ValueKindId.FullName, DatabaseHelper.Operator.Equal, valueKindId));
        }
        
        /// <summary>
        /// Both lists go to the generator, and the second holds value kind IDs to leave out. If no
        /// text is generated, no query runs and the collection stays cleared.
        /// </summary>
        public void SelectByValueKindIdList(List<int> valueKindIdList, List<int> ignoreValueKindIdList)
        {
            string query = "";
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref query, DataProviderCadOption.TableName, DataProviderCadOption.ValueKindId.FullName, valueKindIdList, ignoreValueKindIdList);
            if (query.Length > 0)
                Query(query);
        }
        #endregion
    }
	#endregion
}
