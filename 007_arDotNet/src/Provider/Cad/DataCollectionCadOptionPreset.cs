/*
 * Gives typed access to the CAD option preset table, loading rows for one preset id or for a list
 * of them. The single-id overload hands an equality condition to the inherited Select. The list
 * overload has AcDatabaseUtility build a whole query text and runs it with Query.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadOptionPreset : DataCollectionTableCad
    {
        private DataProviderCadOptionPreset dataProviderCadOptionPreset;
        public DataProviderCadOptionPreset DataProviderCadOptionPreset
        {
            get { return dataProviderCadOptionPreset; }
        }
        public DataCollectionCadOptionPreset(DataProviderCadOptionPreset dataProviderCadOptionPreset)
            : base(dataProviderCadOptionPreset)
        {
            this.dataProviderCadOptionPreset = dataProviderCadOptionPreset;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadOptionPreset(this);
        }
        public new DataObjectCadOptionPreset this[int index]
        {
            get { return (DataObjectCadOptionPreset)base[index]; }
        }
        public void Select(int presetId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionPreset.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId));
        }
        public void Select(List<int> presetIdList)
        {
            string selectQuery = string.Empty;
            // Clear runs before the query text is produced, so it happens whether or not a query
            // is issued afterwards.
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectQuery,
                                                        this.DataProviderCadOptionPreset.TableName,
                                                        this.DataProviderCadOptionPreset.PresetId.FullName,
                                                        presetIdList);
            // An empty result from the query builder skips Query entirely, so no database call is
            // made in that case.
            if (!string.IsNullOrEmpty(selectQuery))
            {
                Query(selectQuery);
            }
        }
    }
}
