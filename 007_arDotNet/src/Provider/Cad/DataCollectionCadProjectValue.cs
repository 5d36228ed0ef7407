/*
 * Gives typed access to the CAD project value table, keyed by ProjectId and ValueKindId. Select
 * overloads load one project, one project and value kind, or a list of projects; the list form
 * builds its query through AcDatabaseUtility and runs it with Query. Find searches the rows
 * already loaded. The one-argument form ignores the project, and the two-argument form requires
 * both keys.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadProjectValue : DataCollectionTableCad
    {
        private DataProviderCadProjectValue dataProviderCadProjectValue;
        public DataProviderCadProjectValue DataProviderCadProjectValue
        {
            get { return dataProviderCadProjectValue; }
        }
        public DataCollectionCadProjectValue(DataProviderCadProjectValue dataProviderCadProjectValue)
            : base(dataProviderCadProjectValue)
        {
            this.dataProviderCadProjectValue = dataProviderCadProjectValue;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadProjectValue(this);
        }
        public new DataObjectCadProjectValue this[int index]
        {
            get { return (DataObjectCadProjectValue)base[index]; }
        }
        public void Select(int projectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadProjectValue.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
        }
        public void Select(int projectId, int valueKindId)
        {
            // Both conditions are joined with AND, so only rows of that project with that value
            // kind load.
            Select(this.DatabaseHelper.Condition(this.DataProviderCadProjectValue.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                   this.DatabaseHelper.Condition(this.DataProviderCadProjectValue.ValueKindId.FullName, DatabaseHelper.Operator.Equal, valueKindId));
        }
        public void Select(List<int> projectIdList)
        {
            string selectQuery = string.Empty;
            // Clear is called whether or not a query is run afterwards.
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectQuery,
                                                        dataProviderCadProjectValue.TableName,
                                                        dataProviderCadProjectValue.ProjectId.FullName,
                                                        projectIdList);
            if (!string.IsNullOrEmpty(selectQuery))
            {
                Query(selectQuery);
            }
        }
        /// <summary>
        /// Returns the first loaded row with this ValueKindId, or null. With several projects
        /// loaded, the result depends on row order.
        /// </summary>
        public DataObjectCadProjectValue Find(int valueKindId)
        {
            foreach (DataObjectCadProjectValue dataObjectCadProjectValue in this)
            {
                if (dataObjectCadProjectValue.ValueKindId.Value == valueKindId)
                {
                    return dataObjectCadProjectValue;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first loaded row matching both ProjectId and ValueKindId, or null. For
        /// example, with rows (3, 10) and (4, 10) loaded, Find(4, 10) returns the second row.
        /// </summary>
        public DataObjectCadProjectValue Find(int projectId, int valueKindId)
        {
            foreach (DataObjectCadProjectValue dataObjectCadProjectValue in this)
            {
                if (dataObjectCadProjectValue.ProjectId.Value == projectId &&
                    dataObjectCadProjectValue.ValueKindId.Value == valueKindId)
                {
                    return dataObjectCadProjectValue;
                }
            }
            return null;
        }
    }
}
