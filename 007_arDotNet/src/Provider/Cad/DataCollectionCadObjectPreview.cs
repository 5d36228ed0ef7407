/*
 * Loads preview rows for CAD objects, either for one object ID through the inherited Select or for
 * a list of object IDs through a hand-built IN query run with Query. The provider given to the
 * constructor supplies the table and column names, and its DatabaseManagerCad also leads to the
 * object provider.
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
	#region DataCollectionCadObjectPreview
    public class DataCollectionCadObjectPreview : DataCollectionTableCad
	{
        #region Membervariablen
        private DataProviderCadObjectPreview mDataProviderCadObjectPreview;
        #endregion

        #region Konstruktor
        public DataCollectionCadObjectPreview(DataProviderCadObjectPreview dataProviderCadObjectPreview)
            :
            base(dataProviderCadObjectPreview)
        {
            mDataProviderCadObjectPreview = dataProviderCadObjectPreview;
        }
        #endregion

        #region Properties
        public DataProviderCadObjectPreview DataProviderCadObjectPreview
        {
            get { return mDataProviderCadObjectPreview; }
        }
        /// <summary>
        /// Reaches the object provider through the preview provider's DatabaseManagerCad.
        /// </summary>
        private DataProviderCadObject DataProviderCadObject
        {
            get { return DataProviderCadObjectPreview.DatabaseManagerCad.DataProviderCadObject; }
        }
        #endregion

        #region Methoden
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectPreview(this);
        }

        public new DataObjectCadObjectPreview this[int index]
        {
            get { return (DataObjectCadObjectPreview)base[index]; }
        }
        
		public void SelectByObjectId(int objectId)
		{
			Select(DatabaseHelper.Condition(DataProviderCadObjectPreview.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId));
        }
		
		/// <summary>
		/// Clears first, so an empty list leaves no earlier rows behind and runs no query, since an
		/// IN with no values cannot be written. Example: {3, 8, 12} gives WHERE &lt;ObjectId&gt; IN
		/// (3, 8, 12). The list must not be null.
		/// </summary>
		public void SelectByObjectIds(List<int> objectIdList)
		{
			Clear();
			if (objectIdList.Count > 0)
			{
				System.Text.StringBuilder query = new System.Text.StringBuilder();
				// The first ID is written with the opening parenthesis and later ones with a
				// leading comma.
				query.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", DataProviderCadObjectPreview.TableName, DataProviderCadObjectPreview.ObjectId.FullName, objectIdList[0]);
				for(int i = 1; i < objectIdList.Count; i++)
				{
					query.AppendFormat(", {0}", objectIdList[i]);
				}
				query.Append(")");
				Query(query.ToString());
			}
		}
        #endregion
    }
	#endregion
}
