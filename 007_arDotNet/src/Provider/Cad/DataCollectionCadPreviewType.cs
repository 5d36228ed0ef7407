/*
 * Selects preview type rows by object kind and preview type name, by preview type ID and object
 * kind, by picture ID, or by a list of preview type IDs split on whether the picture column is
 * zero. The two list selectors build their IN query by hand, clear the collection first and skip
 * the query for an empty list. In these queries a picture ID of 0 is what separates "without
 * pictures" from "with pictures".
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    #region DataCollectionCadPreviewType
    public class DataCollectionCadPreviewType : DataCollectionTableCad
    {
        #region Membervariablen
        private DataProviderCadPreviewType mDataProviderCadPreviewType;
        #endregion

        #region Konstruktor
        public DataCollectionCadPreviewType(DataProviderCadPreviewType dataProviderCadPreviewType)
            :
            base(dataProviderCadPreviewType)
        {
            mDataProviderCadPreviewType = dataProviderCadPreviewType;
        }
        #endregion

        #region Properties
        public DataProviderCadPreviewType DataProviderCadPreviewType
        {
            get { return mDataProviderCadPreviewType; }
        }
        #endregion

        #region Methoden
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadPreviewType(this);
        }

        public new DataObjectCadPreviewType this[int index]
        {
            get { return (DataObjectCadPreviewType)base[index]; }
        }

		/// <summary>
		/// The two Select overloads differ by the second parameter's type and also by argument
		/// order: here object kind comes first, while in the int overload below it comes second.
		/// </summary>
		public void Select(int objectKindId, string previewType)
		{
            Select(DatabaseHelper.Condition(DataProviderCadPreviewType.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId) + " AND " + 
			       DatabaseHelper.Condition(DataProviderCadPreviewType.PreviewType.FullName, DatabaseHelper.Operator.Equal, previewType));
        }
		
		/// <summary>
		/// Preview type ID comes first and object kind second; passing them the other way round
		/// still compiles but matches different rows.
		/// </summary>
		public void Select(int previewTypeId, int objectKindId)
		{
            Select(DatabaseHelper.Condition(DataProviderCadPreviewType.PreviewTypeId.FullName, DatabaseHelper.Operator.Equal, previewTypeId) + " AND " + 
			       DatabaseHelper.Condition(DataProviderCadPreviewType.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId));
		}

		public void SelectByPictureId(int pictureId)
		{
			Select(DatabaseHelper.Condition(DataProviderCadPreviewType.PictureId.FullName, DatabaseHelper.Operator.Equal, pictureId));
        }
		
		/// <summary>
		/// Keeps rows whose picture column equals 0, in database order. Example: {2, 5} gives WHERE
		/// &lt;PictureId&gt; = 0 AND &lt;PreviewTypeId&gt; IN (2, 5).
		/// </summary>
		public void SelectPreviewTypesWithoutPictures(List<int> previewTypeList)
		{
			Clear();
			if (previewTypeList.Count > 0)
			{
				System.Text.StringBuilder query = new System.Text.StringBuilder();
				query.AppendFormat("SELECT * FROM {0} WHERE {1} = 0 AND {2} IN ({3}", DataProviderCadPreviewType.TableName, DataProviderCadPreviewType.PictureId.FullName, DataProviderCadPreviewType.PreviewTypeId.FullName, previewTypeList[0]);
				for(int i = 1; i < previewTypeList.Count; i++)
				{
					query.AppendFormat(", {0}", previewTypeList[i]);
				}
				query.Append(")");
				Query(query.ToString());
			}
		}

		/// <summary>
		/// The counterpart of the selector above with a nonzero picture column; rows are sorted by
		/// picture ID, so rows sharing a picture sit next to each other.
		/// </summary>
		public void SelectPreviewTypesWithPictures(List<int> previewTypeList)
		{
			Clear();
			if (previewTypeList.Count > 0)
			{
				System.Text.StringBuilder query = new System.Text.StringBuilder();
				query.AppendFormat("SELECT * FROM {0} WHERE {1} <> 0 AND {2} IN ({3}", DataProviderCadPreviewType.TableName, DataProviderCadPreviewType.PictureId.FullName, DataProviderCadPreviewType.PreviewTypeId.FullName, previewTypeList[0]);
				for(int i = 1; i < previewTypeList.Count; i++)
				{
					query.AppendFormat(", {0}", previewTypeList[i]);
				}
				query.AppendFormat(") ORDER BY {0}", DataProviderCadPreviewType.PictureId.FullName);
				Query(query.ToString());
			}
		}
        #endregion
    }
    #endregion
}
