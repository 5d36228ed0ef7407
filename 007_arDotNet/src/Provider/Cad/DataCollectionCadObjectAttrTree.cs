/*
 * Typed collection of object-attribute tree rows over DataCollectionTableCad. It creates typed
 * items and loads rows by object, by parent, or by both. Find then searches only the rows already
 * loaded by one of those Select calls.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectAttrTree : DataCollectionTableCad
    {
        private DataProviderCadObjectAttrTree dataProviderCadObjectAttrTree;

        public DataCollectionCadObjectAttrTree(DataProviderCadObjectAttrTree dataProviderCadObjectAttrTree)
                : base(dataProviderCadObjectAttrTree)
        {
            this.dataProviderCadObjectAttrTree = dataProviderCadObjectAttrTree;
        }

        public DataProviderCadObjectAttrTree DataProviderCadObjectAttrTree
        {
            get { return dataProviderCadObjectAttrTree; }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectAttrTree(this);
        }

        public new DataObjectCadObjectAttrTree this[int index]
        {
            get { return (DataObjectCadObjectAttrTree)base[index]; }
        }

        /// <summary>
        /// Linear scan that returns the first loaded row matching all four values, or null if none
        /// match; the string comparisons are ordinal and case-sensitive.
        /// </summary>
        public DataObjectCadObjectAttrTree Find(int objectId, int parentId, string type, string name)
        {
            foreach (DataObjectCadObjectAttrTree dataObject in this)
            {
                if (dataObject.ObjectId.Value == objectId
                        && dataObject.ParentId.Value == parentId
                        && dataObject.Type.Value == type
                        && dataObject.Name.Value == name)
                {
                    return dataObject;
                }
            }
            
            return null;
        }

        /// <summary>
        /// This is the only select with an ORDER BY, so only rows loaded here arrive in ascending
        /// Id order.
        /// </summary>
        public void SelectByObjectId(int objectId)
        {
            Select(
                DatabaseHelper.Condition(DataProviderCadObjectAttrTree.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId)
                    + " ORDER BY " + DataProviderCadObjectAttrTree.Id.FullName + " ASC"
            );
        }

        /// <summary>
        /// Loads every row under one parent, whatever its object.
        /// </summary>
        public void SelectByParentId(int parentId)
        {
            Select(
                DatabaseHelper.Condition(DataProviderCadObjectAttrTree.ParentId.FullName, DatabaseHelper.Operator.Equal, parentId)
            );
        }

        /// <summary>
        /// Example: Select(7, 3) loads only rows with object id 7 and parent id 3.
        /// </summary>
        public void Select(int objectId, int parentId)
        {
            Select(
                DatabaseHelper.Condition(DataProviderCadObjectAttrTree.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId)
                    + " AND " + DatabaseHelper.Condition(DataProviderCadObjectAttrTree.ParentId.FullName, DatabaseHelper.Operator.Equal, parentId)
            );
        }
    }
}
