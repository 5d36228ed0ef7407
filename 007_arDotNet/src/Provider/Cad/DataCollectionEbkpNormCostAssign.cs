/*
 * Gives typed access to the eBKP norm cost assignment table, which pairs NormId with AssignId.
 * Rows load by NormId, by AssignId, or by both, through condition text passed to the inherited
 * Select. Find then looks up a loaded row by NormId without touching the database.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionEbkpNormCostAssign : DataCollectionTableCad
    {
        private DataProviderEbkpNormCostAssign dataProviderEbkpNormCostAssign;
        public DataProviderEbkpNormCostAssign DataProviderEbkpNormCostAssign
        {
            get { return dataProviderEbkpNormCostAssign; }
        }
        public DataCollectionEbkpNormCostAssign(DataProviderEbkpNormCostAssign dataProviderEbkpNormCostAssign)
            : base(dataProviderEbkpNormCostAssign)
        {
            this.dataProviderEbkpNormCostAssign = dataProviderEbkpNormCostAssign;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectEbkpNormCostAssign(this);
        }
        public new DataObjectEbkpNormCostAssign this[int index]
        {
            get { return (DataObjectEbkpNormCostAssign)base[index]; }
        }
        public void SelectByNormId(int normId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderEbkpNormCostAssign.NormId.FullName, DatabaseHelper.Operator.Equal, normId));
        }
        public void SelectByAssignId(int assignId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderEbkpNormCostAssign.AssignId.FullName, DatabaseHelper.Operator.Equal, assignId));
        }
        /// <summary>
        /// Joins the NormId and AssignId conditions with AND, so only rows matching both load.
        /// </summary>
        public void Select(int normId, int assignId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderEbkpNormCostAssign.NormId.FullName, DatabaseHelper.Operator.Equal, normId) + " AND " +
                   this.DatabaseHelper.Condition(this.DataProviderEbkpNormCostAssign.AssignId.FullName, DatabaseHelper.Operator.Equal, assignId));
        }
        /// <summary>
        /// Keeps the first row whose NormId matches and breaks out of the loop, so later rows with
        /// the same NormId are never returned. The initial null is the result when nothing matches
        /// or the collection is empty.
        /// </summary>
        public DataObjectEbkpNormCostAssign Find(int normId)
        {
            DataObjectEbkpNormCostAssign ebkpNormCostAssign = null;

            foreach (DataObjectEbkpNormCostAssign dataObjectEbkpNormCostAssign in this)
            {
                if (dataObjectEbkpNormCostAssign.NormId.Value == normId)
                {
                    ebkpNormCostAssign = dataObjectEbkpNormCostAssign;
                    break;
                }
            }
            return ebkpNormCostAssign;
        }
    }
}
