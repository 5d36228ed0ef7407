/*
 * Gives typed access to the CAD option project preset table. Rows load by project, by preset, by
 * both, or as all rows whose ProjectId is not 0. Every method builds equality or inequality
 * condition text from the provider's column FullName values and hands it to the inherited Select.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadOptionProjectPreset : DataCollectionTableCad
    {
        private DataProviderCadOptionProjectPreset dataProviderCadOptionProjectPreset;
        public DataProviderCadOptionProjectPreset DataProviderCadOptionProjectPreset
        {
            get { return dataProviderCadOptionProjectPreset; }
        }
        public DataCollectionCadOptionProjectPreset(DataProviderCadOptionProjectPreset dataProviderCadOptionProjectPreset)
            : base(dataProviderCadOptionProjectPreset)
        {
            this.dataProviderCadOptionProjectPreset = dataProviderCadOptionProjectPreset;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadOptionProjectPreset(this);
        }
        public new DataObjectCadOptionProjectPreset this[int index]
        {
            get { return (DataObjectCadOptionProjectPreset)base[index]; }
        }
        /// <summary>
        /// Uses the same single ProjectId equality condition as Select(int) and SelectByProjectId.
        /// It appends no ORDER BY clause, so row order is whatever the inherited Select gives.
        /// </summary>
        public void SelectOrdered(int projectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProjectPreset.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
        }
        public void Select(int projectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProjectPreset.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
        }
        /// <summary>
        /// Joins the ProjectId and PresetId conditions with AND, so only rows of that one pairing
        /// are loaded.
        /// </summary>
        public void Select(int projectId, int presetId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProjectPreset.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                   this.DatabaseHelper.Condition(this.DataProviderCadOptionProjectPreset.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId));
        }
        public void SelectByPresetId(int presetId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProjectPreset.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId));
        }
        public void SelectByProjectId(int projectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProjectPreset.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
        }
        /// <summary>
        /// Uses the UnEqual operator against 0, so only rows bound to a non-zero project id load
        /// and the ProjectId 0 rows are skipped.
        /// </summary>
        public void SelectProjectMappings()
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProjectPreset.ProjectId.FullName, DatabaseHelper.Operator.UnEqual, 0));
        }
    }
}
