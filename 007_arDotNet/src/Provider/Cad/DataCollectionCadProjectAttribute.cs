/*
 * Gives typed access to the CAD project attribute table. Rows can be loaded for one project, for
 * one project and attribute, or for a list of projects. The list form uses a query text built by
 * AcDatabaseUtility and runs it with Query. The two Find overloads then search the loaded rows in
 * memory; when several projects are loaded, only the two-argument Find tells their attributes
 * apart.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadProjectAttribute : DataCollectionTableCad
    {
        private DataProviderCadProjectAttribute dataProviderCadProjectAttribute;
        public DataProviderCadProjectAttribute DataProviderCadProjectAttribute
        {
            get { return dataProviderCadProjectAttribute; }
        }
        public DataCollectionCadProjectAttribute(DataProviderCadProjectAttribute dataProviderCadProjectAttribute)
            : base(dataProviderCadProjectAttribute)
        {
            this.dataProviderCadProjectAttribute = dataProviderCadProjectAttribute;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadProjectAttribute(this);
        }
        public new DataObjectCadProjectAttribute this[int index]
        {
            get { return (DataObjectCadProjectAttribute)base[index]; }
        }
        public void Select(int projectId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadProjectAttribute.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
        }
        public void Select(int projectId, int attributeId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadProjectAttribute.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                   this.DatabaseHelper.Condition(this.DataProviderCadProjectAttribute.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId));
        }
        public void Select(List<int> projectIdList)
        {
            string selectQuery = string.Empty;
            // Clear comes before the query is built, so it is called even when the builder returns
            // an empty string and Query is skipped.
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectQuery,
                                                        dataProviderCadProjectAttribute.TableName,
                                                        dataProviderCadProjectAttribute.ProjectId.FullName,
                                                        projectIdList);
            if (!string.IsNullOrEmpty(selectQuery))
            {
                Query(selectQuery);
            }
        }
        /// <summary>
        /// Matches on AttributeId alone and returns the first hit, so it suits a collection loaded
        /// with Select(projectId). After Select(List&lt;int&gt;) it returns whichever project's row
        /// comes first.
        /// </summary>
        public DataObjectCadProjectAttribute Find(int attributeId)
        {
            foreach (DataObjectCadProjectAttribute dataObjectCadProjectAttribute in this)
            {
                if (dataObjectCadProjectAttribute.AttributeId.Value == attributeId)
                {
                    return dataObjectCadProjectAttribute;
                }
            }
            return null;
        }
        /// <summary>
        /// Requires both ProjectId and AttributeId to match. For example, with rows (1, 8) and (2,
        /// 8) loaded, Find(2, 8) returns the second row while Find(8) returns the first.
        /// </summary>
        public DataObjectCadProjectAttribute Find(int projectId, int attributeId)
        {
            foreach (DataObjectCadProjectAttribute dataObjectCadProjectAttribute in this)
            {
                if (dataObjectCadProjectAttribute.ProjectId.Value == projectId &&
                    dataObjectCadProjectAttribute.AttributeId.Value == attributeId)
                {
                    return dataObjectCadProjectAttribute;
                }
            }
            return null;
        }
    }
}
