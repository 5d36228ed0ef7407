/*
 * Gives typed access to the CAD object group table, loading rows by Id, by GroupId, or by Id,
 * GroupId and Type together. Each Select variant builds an equality condition from the provider's
 * column FullName and passes the text to the inherited Select. The provider is kept in a typed
 * field for that purpose.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectGroup : DataCollectionTableCad
    {
        private DataProviderCadObjectGroup dataProviderCadObjectGroup;
        public DataProviderCadObjectGroup DataProviderCadObjectGroup
        {
            get { return dataProviderCadObjectGroup; }
        }
        public DataCollectionCadObjectGroup(DataProviderCadObjectGroup dataProviderCadObjectGroup)
            : base(dataProviderCadObjectGroup)
        {
            this.dataProviderCadObjectGroup = dataProviderCadObjectGroup;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectGroup(this);
        }
        public new DataObjectCadObjectGroup this[int index]
        {
            get { return (DataObjectCadObjectGroup)base[index]; }
        }
        public void SelectById(int id)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadObjectGroup.Id.FullName, DatabaseHelper.Operator.Equal, id));
        }
        public void SelectByGroupId(int groupId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadObjectGroup.GroupId.FullName, DatabaseHelper.Operator.Equal, groupId));
        }
        /// <summary>
        /// Joins three equality conditions with AND, so a row loads only when Id, GroupId and Type
        /// all match. For example, (4, 2, 1) loads nothing if the row with Id 4 has Type 0.
        /// </summary>
        public void Select(int id, int groupId, int type)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadObjectGroup.Id.FullName, DatabaseHelper.Operator.Equal, id) + " AND " +
                   this.DatabaseHelper.Condition(this.DataProviderCadObjectGroup.GroupId.FullName, DatabaseHelper.Operator.Equal, groupId) + " AND " +
                   this.DatabaseHelper.Condition(this.DataProviderCadObjectGroup.Type.FullName, DatabaseHelper.Operator.Equal, type));
        }
    }
}
