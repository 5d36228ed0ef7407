/*
 * Gives typed access to rows of the formula ground object table. The constructor passes the
 * provider to the base class and also keeps it in a typed field, so column names such as
 * ObjectId.FullName can be read without casts. SelectByObjectId loads rows from the database
 * through the inherited Select. Find only searches rows already loaded, so a Select call has to
 * come first.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectFormulaGroundObject : DataCollectionTableCad
    {
        private DataProviderCadObjectFormulaGroundObject dataProviderCadObjectFormulaGroundObject;
        public DataProviderCadObjectFormulaGroundObject DataProviderCadObjectFormulaGroundObject
        {
            get { return dataProviderCadObjectFormulaGroundObject; }
        }
        public DataCollectionCadObjectFormulaGroundObject(DataProviderCadObjectFormulaGroundObject dataProviderCadObjectFormulaGroundObject)
            : base(dataProviderCadObjectFormulaGroundObject)
        {
            this.dataProviderCadObjectFormulaGroundObject = dataProviderCadObjectFormulaGroundObject;
        }
        public override DataObjectBase GenerateObject()
        {
            // Factory override: each row object is constructed with this collection passed in.
            return new DataObjectCadObjectFormulaGroundObject(this);
        }
        public new DataObjectCadObjectFormulaGroundObject this[int index]
        {
            get { return (DataObjectCadObjectFormulaGroundObject)base[index]; }
        }
        public void SelectByObjectId(int objectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadObjectFormulaGroundObject.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId));
        }
        /// <summary>
        /// Scans the loaded rows in order and returns the first one whose five fields all equal the
        /// arguments, with CadId compared by ==. Returns null when nothing matches or the
        /// collection is empty.
        /// </summary>
        public DataObjectCadObjectFormulaGroundObject Find(int objectId, int objectValueId, int craftId, int id, string cadId)
        {
            foreach (DataObjectCadObjectFormulaGroundObject dataObjectCadObjectFormulaGroundObject in this)
            {
                if (dataObjectCadObjectFormulaGroundObject.ObjectId.Value == objectId &&
                    dataObjectCadObjectFormulaGroundObject.ObjectValueId.Value == objectValueId &&
                    dataObjectCadObjectFormulaGroundObject.CraftId.Value == craftId &&
                    dataObjectCadObjectFormulaGroundObject.Id.Value == id &&
                    dataObjectCadObjectFormulaGroundObject.CadId.Value == cadId)
                {
                    return dataObjectCadObjectFormulaGroundObject;
                }
            }
            return null;
        }
    }
}
