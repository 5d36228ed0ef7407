using CutilDotNet;
using System.Text;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// data collection class cad building
    /// </summary>
    public class DataCollectionCadBuilding : DataCollectionTableCad
    {
        /// <summary>
        /// Typed copy of the provider used for column names in the select methods.
        /// </summary>
        private DataProviderCadBuilding dataProviderCadBuilding;

        /// <summary>
        /// constructor of collection class
        /// </summary>
        /// <param name="dataProviderCadBuilding">data provider cad building</param>
        public DataCollectionCadBuilding(DataProviderCadBuilding dataProviderCadBuilding) : base(dataProviderCadBuilding)
        {
            this.dataProviderCadBuilding = dataProviderCadBuilding;
        }

        /// <summary>
        /// returns database specific data provider
        /// </summary>
        public DataProviderCadBuilding DataProviderCadBuilding
        {
            get
            {
                return dataProviderCadBuilding;
            }
        }

        /// <summary>
        /// generate appropriate data object
        /// </summary>
        public override DataObjectBase
            GenerateObject()
        {
            // Each loaded row becomes a DataObjectCadBuilding, which Find iterates as such.
            return new DataObjectCadBuilding(this);
        }

        /// <summary>
        /// access to current element
        /// </summary>
        /// <param name="index">index of item</param>
        /// <returns>item</returns>
        public new DataObjectCadBuilding this[int index]
        {
            get { return (DataObjectCadBuilding)base[index]; }
        }

        /// <summary>
        /// select by project id, variant id and name
        /// </summary>
        /// <param name="projectId">project id value</param>
        /// <param name="variantId">variant id value</param>
        /// <param name="name">name value</param>
        public void SelectByProjectIdVariantIdName(int projectId, int variantId, string name)
        {
            // The second argument is the sort order; ascending building id keeps the result order
            // stable.
            Select(DatabaseHelper.Condition(DataProviderCadBuilding.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadBuilding.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadBuilding.Name.FullName, DatabaseHelper.Operator.Equal, name),
                DataProviderCadBuilding.BuildingId.FullName + " ASC"
            );
        }

        /// <summary>
        /// select by project id and variant id
        /// </summary>
        /// <param name="projectId">project id value</param>
        /// <param name="variantId">variant id value</param>
        public void SelectByProjectIdVariantId(int projectId, int variantId)
        {
            // Sorted by building id like the other building selects, so indices line up between
            // them.
            Select(DatabaseHelper.Condition(DataProviderCadBuilding.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadBuilding.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId),
                DataProviderCadBuilding.BuildingId.FullName + " ASC"
            );
        }

        /// <summary>
        /// select by building id
        /// </summary>
        /// <param name="buildingId">building id value</param>
        public void SelectByBuildingId(int buildingId)
        {
            // Sorted for the same order as the other selects, though usually one row matches.
            Select(DatabaseHelper.Condition(DataProviderCadBuilding.BuildingId.FullName, DatabaseHelper.Operator.Equal, buildingId),
                DataProviderCadBuilding.BuildingId.FullName + " ASC"
            );
        }

        /// <summary>
        /// select building by building id list
        /// </summary>
        /// <param name="buildingIdList">building id list</param>
        public void SelectByBuildingIdList(List<int> buildingIdList)
        {
            // Cleared before the count check, so an empty id list gives an empty collection.
            Clear();

            // An IN list cannot be empty, so no query is sent when there are no ids.
            if (buildingIdList.Count > 0)
            {
                StringBuilder select = new StringBuilder();
                // The first id is written without a comma; e.g. ids 5, 2 give IN (5, 2) ORDER BY
                // building id.
                select.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}",
                    DataProviderCadBuilding.TableName,
                    DataProviderCadBuilding.BuildingId.FullName,
                    buildingIdList[0]
                );

                for (int i = 1; i < buildingIdList.Count; i++)
                {
                    select.AppendFormat(", {0}", buildingIdList[i]);
                }
                select.AppendFormat(") ORDER BY {0} ASC", DataProviderCadBuilding.BuildingId.FullName);

                Query(select.ToString());
            }
        }

        /// <summary>
        /// find building
        /// </summary>
        /// <param name="buildingId">building id value</param>
        /// <returns>building object</returns>
        public DataObjectCadBuilding Find(int buildingId)
        {
            // Searches only the rows already loaded; it does not query the database.
            foreach (DataObjectCadBuilding objectCadBuiling in this)
            {
                if (objectCadBuiling.BuildingId.Value == buildingId)
                {
                    return objectCadBuiling;
                }
            }
            // Null means the building is not in the loaded rows, not that it is absent from the
            // database.
            return null;
        }
    }
}
