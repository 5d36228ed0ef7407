/*
 * Loads CAD picture rows for one picture ID or for a list of picture IDs; the list case uses a
 * hand-built IN query sorted by picture ID. The provider supplies the table and column names and,
 * through its DatabaseManagerCad, the object provider.
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
	#region DataCollectionCadPicture
    public class DataCollectionCadPicture : DataCollectionTableCad
	{
        #region Membervariablen
        private DataProviderCadPicture mDataProviderCadPicture;
        #endregion

        #region Konstruktor
        public DataCollectionCadPicture(DataProviderCadPicture dataProviderCadPicture)
            :
            base(dataProviderCadPicture)
        {
            mDataProviderCadPicture = dataProviderCadPicture;
        }
        #endregion

        #region Properties
        public DataProviderCadPicture DataProviderCadPicture
        {
            get { return mDataProviderCadPicture; }
        }
        private DataProviderCadObject DataProviderCadObject
        {
            get { return DataProviderCadPicture.DatabaseManagerCad.DataProviderCadObject; }
        }
        #endregion

        #region Methoden
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadPicture(this);
        }

        public new DataObjectCadPicture this[int index]
        {
            get { return (DataObjectCadPicture)base[index]; }
        }
        
		public void SelectByPictureId(int pictureId)
		{
			Select(DatabaseHelper.Condition(DataProviderCadPicture.PictureId.FullName, DatabaseHelper.Operator.Equal, pictureId));
        }

		/// <summary>
		/// Clears first, runs nothing for an empty list, and returns rows sorted by picture ID.
		/// Example: {9, 4} gives WHERE &lt;PictureId&gt; IN (9, 4) ORDER BY &lt;PictureId&gt;, so 4
		/// comes back before 9. The list must not be null.
		/// </summary>
		public void SelectByPictureIds(List<int> pictureIdList)
		{
			Clear();
			if (pictureIdList.Count > 0)
			{
				System.Text.StringBuilder query = new System.Text.StringBuilder();
				query.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", DataProviderCadPicture.TableName, DataProviderCadPicture.PictureId.FullName, pictureIdList[0]);
				for(int i = 1; i < pictureIdList.Count; i++)
				{
					query.AppendFormat(", {0}", pictureIdList[i]);
				}
				query.AppendFormat(") ORDER BY {0}", DataProviderCadPicture.PictureId.FullName);
				Query(query.ToString());
			}
		}
        #endregion
    }
	#endregion
}
