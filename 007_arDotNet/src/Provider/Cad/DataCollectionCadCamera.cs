/*
 * Typed collection of camera rows over DataCollectionTableCad. It creates DataObjectCadCamera
 * items, returns them through a typed indexer and loads rows that match a project, a variant and a
 * name.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadCamera : DataCollectionTableCad
    {
        private DataProviderCadCamera dataProviderCadCamera;

        public DataCollectionCadCamera(DataProviderCadCamera dataProviderCadCamera)
                : base(dataProviderCadCamera)
        {
            this.dataProviderCadCamera = dataProviderCadCamera;
        }

        public DataProviderCadCamera DataProviderCadCamera
        {
            get { return dataProviderCadCamera; }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadCamera(this);
        }

        /// <summary>
        /// Hides the base indexer with a typed one; the cast throws if an item of another type is
        /// stored.
        /// </summary>
        public new DataObjectCadCamera this[int index]
        {
            get { return (DataObjectCadCamera)base[index]; }
        }

        /// <summary>
        /// Joins three equality conditions with AND, each built by DatabaseHelper.Condition, so
        /// only rows matching all of projectId, variantId and name are loaded.
        /// </summary>
        public void Select(int projectId, int variantId, string name)
        {
            Select(
                DatabaseHelper.Condition(DataProviderCadCamera.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                    + " AND " + DatabaseHelper.Condition(DataProviderCadCamera.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                    + " AND " + DatabaseHelper.Condition(DataProviderCadCamera.Name.FullName, DatabaseHelper.Operator.Equal, name)
            );
        }
    }
}
