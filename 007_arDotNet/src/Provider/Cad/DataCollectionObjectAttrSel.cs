using CutilDotNet;
using System.Text;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// data collection class cad objects
    /// </summary>
    public class DataCollectionObjectAttrSel : DataCollectionTableCad
    {
        /// <summary>
        /// Typed copy of the provider used for table and column names below.
        /// </summary>
        private DataProviderObjectAttrSel dataProviderObjectAttrSel;

        /// <summary>
        /// constructor of collection class
        /// </summary>
        /// <param name="dataProviderObjectAttrSel">data provider cad objects</param>
        public DataCollectionObjectAttrSel(DataProviderObjectAttrSel dataProviderObjectAttrSel) : base(dataProviderObjectAttrSel)
        {
            this.dataProviderObjectAttrSel = dataProviderObjectAttrSel;
        }

        /// <summary>
        /// returns database specific data provider
        /// </summary>
        public DataProviderObjectAttrSel DataProviderObjectAttrSel
        {
            get
            {
                return dataProviderObjectAttrSel;
            }
        }

        /// <summary>
        /// generate appropriate data object
        /// </summary>
        public override DataObjectBase
            GenerateObject()
        {
            // Each loaded row becomes a DataObjectObjectAttrSel, matching the typed indexer.
            return new DataObjectObjectAttrSel(this);
        }

        /// <summary>
        /// access to current element
        /// </summary>
        /// <param name="index">index of item</param>
        /// <returns>item</returns>
        public new DataObjectObjectAttrSel this[int index]
        {
            get { return (DataObjectObjectAttrSel)base[index]; }
        }

        /// <summary>
        /// select by object kind id
        /// </summary>
        /// <param name="objectKindId">object kind id value</param>
        public void SelectByObjectKindId(int objectKindId)
        {
            // Returns all attribute selections for one object kind.
            Select(DatabaseHelper.Condition(DataProviderObjectAttrSel.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId));
        }

        /// <summary>
        /// select by both object kind id and attribute id
        /// </summary>
        /// <param name="objectKindId">object kind id value</param>
        /// <param name="attributeId">attribute id value</param>
        public void SelectByObjAttrId(int objectKindId, int attributeId)
        {
            // Both ids must match; usually gives the single selection for that pair.
            Select(DatabaseHelper.Condition(DataProviderObjectAttrSel.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderObjectAttrSel.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId)
            );
        }

        /// <summary>
        /// select attribute for object
        /// </summary>
        /// <param name="attributeIdList">attribute id list for query</param>
        public void SelectByObjAttrIdList(List<int> attributeIdList)
        {
            // Cleared first so an earlier result never stays after this query.
            Clear();

            StringBuilder select = new StringBuilder();
            // The list is seeded with 0 so the IN clause is valid even for an empty id list; rows
            // with attribute id 0 therefore always match. Uses the bare field name, not the full
            // name.
            select.AppendFormat("SELECT * FROM {0} WHERE {1} IN (0", dataProviderObjectAttrSel.TableName, dataProviderObjectAttrSel.AttributeId.FieldName);
            for (int i = 0; i < attributeIdList.Count; i++)
            {
                // Every id gets a leading comma because 0 is already first; e.g. ids 4, 9 give IN
                // (0, 4, 9).
                select.AppendFormat(", {0}", attributeIdList[i]);
            }
            select.Append(")");

            Query(select.ToString());
        }
    }
}
