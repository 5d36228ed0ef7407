using CutilDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// data collection class cad costs
    /// </summary>
    public class DataCollectionCost : DataCollectionTableCad
    {
        /// <summary>
        /// Typed copy of the provider passed to the base, used for column names in the select
        /// methods.
        /// </summary>
        private DataProviderCost dataProviderCost;

        /// <summary>
        /// constructor of collection class
        /// </summary>
        /// <param name="dataProviderCost">data provider cad cost</param>
        public DataCollectionCost(DataProviderCost dataProviderCost) : base(dataProviderCost)
        {
            this.dataProviderCost = dataProviderCost;
        }

        /// <summary>
        /// returns database specific data provider
        /// </summary>
        public DataProviderCost DataProviderCost
        {
            get
            {
                return dataProviderCost;
            }
        }

        /// <summary>
        /// generate appropriate data object
        /// </summary>
        public override DataObjectBase
            GenerateObject()
        {
            // Each row the base loads becomes a DataObjectCost, which the typed indexer relies on.
            return new DataObjectCost(this);
        }

        /// <summary>
        /// access to current element
        /// </summary>
        /// <param name="index">index of item</param>
        /// <returns>item</returns>
        public new DataObjectCost this[int index]
        {
            get { return (DataObjectCost)base[index]; }
        }

        /// <summary>
        /// select by cost id
        /// </summary>
        /// <param name="costId">cost id value</param>
        public void SelectById(int costId)
        {
            // At most one row is expected when the cost id is the key; an unknown id leaves the
            // collection empty.
            Select(DatabaseHelper.Condition(DataProviderCost.CostId.FullName, DatabaseHelper.Operator.Equal, costId));
        }

        /// <summary>
        /// select by variant id
        /// </summary>
        /// <param name="variantId">variant id value</param>
        public void SelectByVariantId(int variantId)
        {
            // Loads every cost of the variant; order is whatever the base Select gives, since no
            // sort is passed.
            Select(DatabaseHelper.Condition(DataProviderCost.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }

    }
}
