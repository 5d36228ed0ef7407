/*
 * Loads cost rows for CAD objects, filtered by combinations of object id, craft id, cost id and
 * cost name. Single-value filters join DatabaseHelper.Condition strings with " AND " and go
 * through base.Select. The name-list lookup builds its own IN statement, clears the collection
 * first and escapes each name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DbInterfaceDotNet.Provider;
using System.Text;
using DbInterfaceDotNet.Layer;
namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectCost : DataCollectionTableCad
    {
        /// <summary>
        /// Typed reference to the provider passed to the base constructor, giving access to the
        /// table name and cost columns without a cast.
        /// </summary>
        private DataProviderCadObjectCost dataProviderCadObjectCost = null;
        public DataCollectionCadObjectCost(DataProviderCadObjectCost dataProviderCadObjectCost)
            : base(dataProviderCadObjectCost)
        {
            this.dataProviderCadObjectCost = dataProviderCadObjectCost;
        }
        public DataProviderCadObjectCost DataProviderCadObjectCost
        {
            get { return this.dataProviderCadObjectCost; }
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectCost(this);
        }
        /// <summary>
        /// Typed indexer; the cast throws InvalidCastException if the entry at that position is not
        /// a DataObjectCadObjectCost.
        /// </summary>
        public new DataObjectCadObjectCost this[int index]
        {
            get { return (DataObjectCadObjectCost)base[index]; }
        }
        /// <summary>
        /// Doubles single quotes for use inside quoted literals, e.g. a'b becomes a''b; null stays
        /// null.
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }
        public void SelectByObjectId(int objectId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObjectCost.ObjectId.FullName, DatabaseHelper.Operator.Equal,
                objectId));
        }
        public void SelectByObjectIdCraftId(int objectId, int craftId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObjectCost.ObjectId.FullName, DatabaseHelper.Operator.Equal,
                objectId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectCost.CraftId.FullName, DatabaseHelper.Operator.Equal,
                craftId));
        }
        /// <summary>
        /// Three-way AND match, in which the formatting of the cost name is left to
        /// DatabaseHelper.Condition.
        /// </summary>
        public void SelectByObjectIdCraftIdCostName(int objectId, int craftId, string costName)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObjectCost.ObjectId.FullName, DatabaseHelper.Operator.Equal,
                objectId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectCost.CraftId.FullName, DatabaseHelper.Operator.Equal,
                craftId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectCost.CostName.FullName, DatabaseHelper.Operator.Equal,
                costName));
        }
        public void SelectByCostId(int costId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObjectCost.CostId.FullName, DatabaseHelper.Operator.Equal,
                costId));
        }
        public void SelectByCostIdCraftId(int costId, int craftId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObjectCost.CostId.FullName, DatabaseHelper.Operator.Equal,
                costId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectCost.CraftId.FullName, DatabaseHelper.Operator.Equal,
                craftId));
        }
        public void SelectByCostName(string costName)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObjectCost.CostName.FullName, DatabaseHelper.Operator.Equal,
                costName));
        }
        /// <summary>
        /// Loads all costs whose name is in the list. An empty list runs no query and leaves the
        /// collection cleared. Example: names [a, b'c] give IN ('a', 'b''c').
        /// </summary>
        public void SelectByCostNameList(List<string> costNameList)
        {
            base.Clear();
            if (costNameList.Count > 0)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ('{2}'",
                    DataProviderCadObjectCost.TableName, DataProviderCadObjectCost.CostName.FullName, EscapeSqlText(costNameList[0]));
                for (int index = 1; index < costNameList.Count; ++index)
                {
                    builder.AppendFormat(", '{0}'", EscapeSqlText(costNameList[index]));
                }
                builder.Append(")");
                base.Query(builder.ToString());
            }
        }
    }
}
