using CutilDotNet;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// data collection class cad objects values
    /// </summary>
    public class DataCollectionObjectValueSel : DataCollectionTableCad
    {
        /// <summary>
        /// Typed copy of the provider used for table and column names below.
        /// </summary>
        private DataProviderObjectValueSel dataProviderObjectValueSel;

        /// <summary>
        /// constructor of collection class
        /// </summary>
        /// <param name="dataProviderObjectValueSel">data provider cad objects</param>
        public DataCollectionObjectValueSel(DataProviderObjectValueSel dataProviderObjectValueSel) : base(dataProviderObjectValueSel)
        {
            this.dataProviderObjectValueSel = dataProviderObjectValueSel;
        }

        /// <summary>
        /// returns database specific data provider
        /// </summary>
        public DataProviderObjectValueSel DataProviderObjectValueSel
        {
            get
            {
                return dataProviderObjectValueSel;
            }
        }

        /// <summary>
        /// generate appropriate data object
        /// </summary>
        public override DataObjectBase
            GenerateObject()
        {
            // Each loaded row becomes a DataObjectObjectValueSel, matching the typed indexer.
            return new DataObjectObjectValueSel(this);
        }

        /// <summary>
        /// access to current element
        /// </summary>
        /// <param name="index">index of item</param>
        /// <returns>item</returns>
        public new DataObjectObjectValueSel this[int index]
        {
            get { return (DataObjectObjectValueSel)base[index]; }
        }

        /// <summary>
        /// select by object kind id
        /// </summary>
        /// <param name="objectKindId">object kind id value</param>
        public void SelectByObjectKindId(int objectKindId)
        {
            // Returns all value selections for one object kind.
            Select(DatabaseHelper.Condition(DataProviderObjectValueSel.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId));
        }

        /// <summary>
        /// select by both object kind id and value kind id
        /// </summary>
        /// <param name="objectKindId">object kind id value</param>
        /// <param name="valueKindId">value kind id value</param>
        public void SelectByObjectValueId(int objectKindId, int valueKindId)
        {
            // Both ids must match to return the selection for that pair.
            Select(DatabaseHelper.Condition(DataProviderObjectValueSel.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderObjectValueSel.ValueKindId.FullName, DatabaseHelper.Operator.Equal, valueKindId)
            );
        }

        /// <summary>
        /// select by value kind id list, consider ignore list too
        /// </summary>
        /// <param name="valueKindIdList">value kind id list</param>
        /// <param name="ignoreValueKindIdList">value kind ignore id list</param>
        public void SelectByValueKindIdList(List<int> valueKindIdList, List<int> ignoreValueKindIdList)
        {
            // Starts empty; the helper fills it through ref, and it stays empty when no query is
            // built.
            string selectQuery = "";

            // Cleared before building, so if no query is run the collection is left empty.
            Clear();

            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectQuery, this.DataProviderObjectValueSel.TableName,
                this.DataProviderObjectValueSel.ValueKindId.FullName, valueKindIdList, ignoreValueKindIdList);

            // No query is sent when the helper produced no text, keeping an empty collection
            // instead of failing.
            if (selectQuery.Length > 0)
            {
                Query(selectQuery);
            }
        }
    }
}
