/*
 * Gives typed access to the CAD project override table, loading rows for one project id or for a
 * list of them. The single-id Select passes an equality condition to the inherited Select. The
 * list overload calls Clear, asks AcDatabaseUtility for a query over the ProjectId column, and
 * runs it with Query.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadProjectOverride : DataCollectionTableCad
    {
        private DataProviderCadProjectOverride dataProviderCadProjectOverride;
        public DataProviderCadProjectOverride DataProviderCadProjectOverride
        {
            get { return dataProviderCadProjectOverride; }
        }
        public DataCollectionCadProjectOverride(DataProviderCadProjectOverride dataProviderCadProjectOverride)
            : base(dataProviderCadProjectOverride)
        {
            this.dataProviderCadProjectOverride = dataProviderCadProjectOverride;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadProjectOverride(this);
        }
        public new DataObjectCadProjectOverride this[int index]
        {
            get { return (DataObjectCadProjectOverride)base[index]; }
        }
        public void Select(int projectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadProjectOverride.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
        }
        public void Select(List<int> projectIdList)
        {
            string selectQuery = string.Empty;
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectQuery,
                                                        dataProviderCadProjectOverride.TableName,
                                                        dataProviderCadProjectOverride.ProjectId.FullName,
                                                        projectIdList);
            // When the builder yields no query text, Query is not called, and the collection is
            // left as Clear left it.
            if (!string.IsNullOrEmpty(selectQuery))
            {
                Query(selectQuery);
            }
        }
    }
}
