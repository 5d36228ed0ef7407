/*
 * Gives typed access to the CAD option project table. Rows with ProjectId 0 can be loaded
 * alongside a project's own rows as a fallback. Each Select method builds SQL condition text from
 * the provider's column names and passes it to the inherited Select. The SelectOrdered variants
 * load both sets and sort by ProjectId descending, so a project's own rows come before the
 * ProjectId 0 rows. Find and FindAll then search only the loaded rows, so Find after SelectOrdered
 * returns a project-specific row ahead of a ProjectId 0 row.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadOptionProject : DataCollectionTableCad
    {
        private DataProviderCadOptionProject dataProviderCadOptionProject;
        public DataProviderCadOptionProject DataProviderCadOptionProject
        {
            get { return dataProviderCadOptionProject; }
        }
        public DataCollectionCadOptionProject(DataProviderCadOptionProject dataProviderCadOptionProject)
            : base(dataProviderCadOptionProject)
        {
            this.dataProviderCadOptionProject = dataProviderCadOptionProject;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadOptionProject(this);
        }
        public new DataObjectCadOptionProject this[int index]
        {
            get { return (DataObjectCadOptionProject)base[index]; }
        }
        public void Select(int optionId, int projectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProject.OptionId.FullName, DatabaseHelper.Operator.Equal, optionId) + " AND " +
                   this.DatabaseHelper.Condition(this.DataProviderCadOptionProject.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
        }
        /// <summary>
        /// Loads rows for projectId and for ProjectId 0, sorted by ProjectId descending. For
        /// example, projectId 5 gives the rows of 5 first, then those of 0. A negative projectId
        /// would put the 0 rows first.
        /// </summary>
        public void SelectOrdered(int projectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProject.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " OR " +
                   this.DatabaseHelper.Condition(this.DataProviderCadOptionProject.ProjectId.FullName, DatabaseHelper.Operator.Equal, 0) + " ORDER BY " +
                   this.DataProviderCadOptionProject.ProjectId.FullName + " DESC");
        }
        public void SelectOrdered(int projectId, int optionId)
        {
            // The parentheses keep the OR inside the option filter. Without them AND binds first,
            // and ProjectId 0 rows for every option would load.
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProject.OptionId.FullName, DatabaseHelper.Operator.Equal, optionId) + " AND (" +
                   this.DatabaseHelper.Condition(this.DataProviderCadOptionProject.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " OR " +
                   this.DatabaseHelper.Condition(this.DataProviderCadOptionProject.ProjectId.FullName, DatabaseHelper.Operator.Equal, 0) + ") ORDER BY " +
                   this.DataProviderCadOptionProject.ProjectId.FullName + " DESC");
        }
        public void SelectByProjectId(int projectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProject.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
        }
        /// <summary>
        /// Loads every row tied to a non-zero project id and leaves out the ProjectId 0 rows.
        /// </summary>
        public void SelectProjectMappings()
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionProject.ProjectId.FullName, DatabaseHelper.Operator.UnEqual, 0));
        }
        public DataObjectCadOptionProject Find(int optionId)
        {
            foreach (DataObjectCadOptionProject dataObjectCadOptionProject in this)
            {
                if (dataObjectCadOptionProject.OptionId.Value == optionId)
                {
                    return dataObjectCadOptionProject;
                }
            }
            return null;
        }
        /// <summary>
        /// The out list is always a new instance, empty when nothing matches, and the return value
        /// is its count. Callers can therefore test the result without a null check.
        /// </summary>
        public int FindAll(int optionId, out List<DataObjectCadOptionProject> optProjectList)
        {
            optProjectList = new List<DataObjectCadOptionProject>();

            foreach (DataObjectCadOptionProject dataObjectCadOptionProject in this)
            {
                if (dataObjectCadOptionProject.OptionId.Value == optionId)
                {
                    optProjectList.Add(dataObjectCadOptionProject);
                }
            }
            return optProjectList.Count;
        }
    }
}
