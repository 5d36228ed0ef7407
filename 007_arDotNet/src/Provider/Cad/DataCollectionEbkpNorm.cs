/*
 * Gives typed access to the eBKP norm table, loading rows either by NormId or by Name. Each Select
 * method passes one equality condition, built from the provider's column FullName, to the
 * inherited Select.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionEbkpNorm : DataCollectionTableCad
    {
        private DataProviderEbkpNorm dataProviderEbkpNorm;
        public DataProviderEbkpNorm DataProviderEbkpNorm
        {
            get { return dataProviderEbkpNorm; }
        }
        public DataCollectionEbkpNorm(DataProviderEbkpNorm dataProviderEbkpNorm)
            : base(dataProviderEbkpNorm)
        {
            this.dataProviderEbkpNorm = dataProviderEbkpNorm;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectEbkpNorm(this);
        }
        public new DataObjectEbkpNorm this[int index]
        {
            get { return (DataObjectEbkpNorm)base[index]; }
        }
        public void SelectByNormId(int normId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderEbkpNorm.NormId.FullName, DatabaseHelper.Operator.Equal, normId));
        }
        /// <summary>
        /// The string name goes to DatabaseHelper.Condition just like the integer ids; this method
        /// adds no quoting of its own.
        /// </summary>
        public void SelectByName(string name)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderEbkpNorm.Name.FullName, DatabaseHelper.Operator.Equal, name));
        }
    }
}
