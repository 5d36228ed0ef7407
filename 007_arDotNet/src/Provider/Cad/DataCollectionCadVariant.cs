using CutilDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// data collection class cad variants
    /// </summary>
    public class DataCollectionCadVariant : DataCollectionTableCad
    {
        /// <summary>
        /// Kept alongside the base class copy so the typed provider columns can be reached without
        /// a cast.
        /// </summary>
        private DataProviderCadVariant dataProviderCadVariant;

        /// <summary>
        /// constructor of collection class
        /// </summary>
        /// <param name="dataProviderCadVariant">data provider cad variant</param>
        public DataCollectionCadVariant(DataProviderCadVariant dataProviderCadVariant) : base(dataProviderCadVariant)
        {
            this.dataProviderCadVariant = dataProviderCadVariant;
        }

        /// <summary>
        /// returns database specific data provider
        /// </summary>
        public DataProviderCadVariant DataProviderCadVariant
        {
            get
            {
                return dataProviderCadVariant;
            }
        }

        /// <summary>
        /// generate appropriate data object
        /// </summary>
        public override DataObjectBase
            GenerateObject()
        {
            // Called by the base collection for each loaded row, so every element is a
            // DataObjectCadVariant and the typed indexer cast holds.
            return new DataObjectCadVariant(this);
        }

        /// <summary>
        /// access to current element
        /// </summary>
        /// <param name="index">index of item</param>
        /// <returns>item</returns>
        public new DataObjectCadVariant this[int index]
        {
            // Hides the base indexer; the cast throws InvalidCastException if an element of
            // another type was ever added.
            get { return (DataObjectCadVariant)base[index]; }
        }

        /// <summary>
        /// select by variant id
        /// </summary>
        /// <param name="variantId">variant id value</param>
        public void SelectByVariantId(int variantId)
        {
            // Filter is built by DatabaseHelper.Condition, so quoting of the value is left to that
            // helper.
            Select(DatabaseHelper.Condition(DataProviderCadVariant.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }

        /// <summary>
        /// select by project id
        /// </summary>
        /// <param name="projectId">project id value</param>
        public void SelectByProjectId(int projectId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadVariant.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
        }

        /// <summary>
        /// select by project id name
        /// </summary>
        /// <param name="projectId">project id value</param>
        /// <param name="name">name value</param>
        public void SelectByProjectIdName(int projectId, string name)
        {
            // Both conditions must match; an empty result means the project has no variant of that
            // name, not that the project is missing.
            Select(DatabaseHelper.Condition(DataProviderCadVariant.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadVariant.Name.FullName, DatabaseHelper.Operator.Equal, name)
            );
        }

        /// <summary>
        /// select variants by both project id and variant id
        /// </summary>
        /// <param name="projectId">project id value</param>
        /// <param name="variantId">variant id value</param>
        public void SelectVariant(int projectId, int variantId)
        {
            // Checking the project id as well keeps a variant id from another project from being
            // loaded.
            Select(DatabaseHelper.Condition(DataProviderCadVariant.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadVariant.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
            );
        }
    }
}
