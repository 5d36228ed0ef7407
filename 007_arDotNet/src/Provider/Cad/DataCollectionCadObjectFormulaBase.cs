/*
 * Fills the collection with CAD object formula rows filtered by object ID, optionally with a craft
 * ID. Single-ID selectors pass a built condition to the inherited Select, while list selectors use
 * a query text generated by AcDatabaseUtility. The list selectors clear the collection first and
 * run Query only when text came back, so an empty result leaves the collection empty rather than
 * holding rows from an earlier call. The derived formula collection builds on these selectors.
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
	#region DataCollectionCadObjectFormulaBase
	public class DataCollectionCadObjectFormulaBase : DataCollectionTableCad
	{
        #region Membervariablen
        private DataProviderCadObjectFormulaBase mDataProviderCadObjectFormulaBase;
        #endregion

        #region Konstruktor
        public DataCollectionCadObjectFormulaBase(DataProviderCadObjectFormulaBase dataProviderCadObjectFormulaBase)
            :
            base(dataProviderCadObjectFormulaBase)
        {
            mDataProviderCadObjectFormulaBase = dataProviderCadObjectFormulaBase;
        }
        #endregion

        #region Properties
        public DataProviderCadObjectFormulaBase DataProviderCadObjectFormulaBase
        {
            get { return mDataProviderCadObjectFormulaBase; }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Derived collections override this again so their own row type is created; the indexer
        /// cast depends on it.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectFormulaBase(this);
        }

        public new DataObjectCadObjectFormulaBase this[int index]
        {
            get { return (DataObjectCadObjectFormulaBase)base[index]; }
        }

		public void SelectByObjectId(int objectId)
		{
			Select(DatabaseHelper.Condition(DataProviderCadObjectFormulaBase.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId));
        }

		public void SelectByObjectIdCraftId(int objectId, int craftId)
        {
        	Select(DatabaseHelper.Condition(DataProviderCadObjectFormulaBase.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId) + " AND " +
        		   DatabaseHelper.Condition(DataProviderCadObjectFormulaBase.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId));
        }
        
        /// <summary>
        /// The query starts empty and is filled through the ref parameter; if the generator leaves
        /// it empty, nothing runs.
        /// </summary>
        public void SelectByObjectIdList(List<int> objectIdList)
        {
        	string query = string.Empty;
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref query, mDataProviderCadObjectFormulaBase.TableName, mDataProviderCadObjectFormulaBase.ObjectId.FullName, objectIdList);
            if (!string.IsNullOrEmpty(query))
                Query(query);
        }
        
        /// <summary>
        /// The craft condition is appended to the generated text with AND, so it narrows that same
        /// list query; when no text is generated the craft filter is dropped too and the collection
        /// stays empty.
        /// </summary>
        public void SelectByObjectIdListCraftId(List<int> objectIdList, int craftId)
        {
        	string query = string.Empty;
            Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref query, mDataProviderCadObjectFormulaBase.TableName, mDataProviderCadObjectFormulaBase.ObjectId.FullName, objectIdList);
            if (!string.IsNullOrEmpty(query))
            {
            	query += " AND " + DatabaseHelper.Condition(DataProviderCadObjectFormulaBase.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId);
            	Query(query);
            }
        }
        #endregion
    }
	#endregion
}
