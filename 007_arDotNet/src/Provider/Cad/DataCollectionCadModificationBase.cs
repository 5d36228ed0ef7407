/*
 * Loads CAD modification rows into this collection by building filters from the provider's column
 * names and passing them to the inherited Select, Query and SelectCount calls. Most selectors
 * combine project and variant with an optional CAD key, modification type or ID, joined with AND,
 * and sort by ascending ID. One overload writes the whole SELECT text itself so it can add a lower
 * ID bound, an optional type filter and a NOT IN exclusion list. The provider given to the
 * constructor supplies every table and column name used here.
 */
using System;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
	#region DataCollectionCadModificationBase
	public class DataCollectionCadModificationBase : DataCollectionTableCad
	{
        #region Membervariablen
        /// <summary>
        /// Held as the derived provider type so the selectors can reach columns such as ProjectId,
        /// VariantId, CadId and ModType.
        /// </summary>
        private DataProviderCadModificationBase mDataProviderCadModificationBase;
        #endregion

        #region Konstruktor
        public DataCollectionCadModificationBase(DataProviderCadModificationBase dataProviderCadModificationBase)
            :
            base(dataProviderCadModificationBase)
        {
            mDataProviderCadModificationBase = dataProviderCadModificationBase;
        }
        #endregion

        #region Properties
        public DataProviderCadModificationBase DataProviderCadModificationBase
        {
            get { return mDataProviderCadModificationBase; }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// The indexer below casts each item to DataObjectCadModificationBase, so this must create
        /// that same class.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadModificationBase(this);
        }

        public DataObjectCadModificationBase this[int index]
        {
            get { return (DataObjectCadModificationBase)base[index]; }
        }

        /// <summary>
        /// Matches project, variant and ID together; unlike the list selectors it passes no sort
        /// order.
        /// </summary>
        public void SelectModification(int projectId, int variantId, int id)
        {
            Select(DatabaseHelper.Condition(DataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                   DatabaseHelper.Condition(DataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId) + " AND " + DatabaseHelper.Condition(DataProviderCadModificationBase.Id.FullName, DatabaseHelper.Operator.Equal, id));
            
        }
        /// <summary>
        /// Sorted by ascending ID, so callers see modifications in ID order.
        /// </summary>
        public void SelectModifications(int projectId, int variantId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                  DatabaseHelper.Condition(DataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId), DataProviderCadModificationBase.Id.FullName + " ASC");
        }
        /// <summary>
        /// Adds the modification type to the project and variant filter and keeps the ascending ID
        /// order.
        /// </summary>
        public void SelectModifications(int projectId, int variantId, int modType)
        {
            Select(DatabaseHelper.Condition(DataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                  DatabaseHelper.Condition(DataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId) + " AND " +
                  DatabaseHelper.Condition(DataProviderCadModificationBase.ModType.FullName, DatabaseHelper.Operator.Equal, modType), DataProviderCadModificationBase.Id.FullName + " ASC");
        }

        /// <summary>
        /// The CAD key goes through DatabaseHelper.Condition like the integer filters, rather than
        /// being quoted by hand as in the six-argument overload.
        /// </summary>
        public void SelectModifications(int projectId, int variantId, string cadDbKey)
        {
            Select(DatabaseHelper.Condition(DataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                  DatabaseHelper.Condition(DataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId) + " AND " +
                  DatabaseHelper.Condition(DataProviderCadModificationBase.CadId.FullName, DatabaseHelper.Operator.Equal, cadDbKey), DataProviderCadModificationBase.Id.FullName + " ASC");
        }        

        /// <summary>
        /// Combines all four filters with AND, sorted by ascending ID.
        /// </summary>
        public void SelectModifications(int projectId, int variantId, string cadDbKey, int modType)
        {
            Select(DatabaseHelper.Condition(DataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                  DatabaseHelper.Condition(DataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId) + " AND " +
                  DatabaseHelper.Condition(DataProviderCadModificationBase.CadId.FullName, DatabaseHelper.Operator.Equal, cadDbKey) + " AND " +
                  DatabaseHelper.Condition(DataProviderCadModificationBase.ModType.FullName, DatabaseHelper.Operator.Equal, modType), DataProviderCadModificationBase.Id.FullName + " ASC");
        }

        /// <summary>
        /// Builds the SELECT text directly and runs it with Query. Example: key A'1, id 5,
        /// typeFilter 2 and list {7, 9} give WHERE &lt;CadId&gt; = 'A''1' AND &lt;Id&gt; &gt; 5 AND
        /// &lt;ModType&gt; = 2 AND &lt;Id&gt; NOT IN (7, 9).
        /// </summary>
        public void SelectModifications(int projectId, int variantId, string cadDbKey, int id, int typeFilter, System.Collections.Generic.List<int> ignoreDependentIdList)
        {
            // Doubling each single quote keeps a key that contains an apostrophe inside the quoted
            // literal; a null key stays null and is formatted as empty text.
            string escapedCadDbKey = cadDbKey == null ? null : cadDbKey.Replace("'", "''");
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            // Only rows whose ID is strictly greater than id are returned.
            query.AppendFormat("SELECT * FROM {0} WHERE {1} = '{2}' AND {3} > {4}", DataProviderCadModificationBase.TableName, DataProviderCadModificationBase.CadId.FullName, escapedCadDbKey, DataProviderCadModificationBase.Id.FullName, id);
            // Zero or a negative typeFilter adds no type restriction.
            if (typeFilter > 0)
            {
                query.AppendFormat(" AND {0} = {1}", DataProviderCadModificationBase.ModType.FullName, typeFilter);
            }
            // The list must not be null, since Count is read; an empty list adds no clause, so no
            // empty NOT IN () is written.
            if (ignoreDependentIdList.Count > 0)
            {
                // The first ID opens the parenthesis and each later one gets a leading comma, so
                // the closing parenthesis has to be appended after the loop.
                query.AppendFormat(" AND {0} NOT IN ({1}", DataProviderCadModificationBase.Id.FullName, ignoreDependentIdList[0]);
                for (int i = 1; i < ignoreDependentIdList.Count; i++)
                {
                    query.AppendFormat(", {0}", ignoreDependentIdList[i]);
                }
                query.Append(")");
            }
            Query(query.ToString());
        }

        /// <summary>
        /// Uses the same project and variant filter as SelectModifications(projectId, variantId)
        /// and returns the number SelectCount reports.
        /// </summary>
        public int CountModifications(int projectId, int variantId)
        {
			return SelectCount(DatabaseHelper.Condition(DataProviderCadModificationBase.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND " +
                 DatabaseHelper.Condition(DataProviderCadModificationBase.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }
        #endregion
    }
	#endregion
}
