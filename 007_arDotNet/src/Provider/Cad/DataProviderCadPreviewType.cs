/*
 * Gives access to the CALROREX_CAD_PREVIEW_TYPE table, where each preview type, keyed by
 * PREVIEW_TYPE_ID, belongs to an object kind and may refer to a picture through PICTURE_ID.
 * GetPictureIdList reads the picture ids referenced by a set of preview types straight through the
 * database connection. DeleteByPreviewTypeIdList removes preview types by id within a transaction.
 */
using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataProviderCadPreviewType : DataProviderTableCad
    {
		public readonly DefinitionFieldIntegerId PreviewTypeId;
		public readonly DefinitionFieldInteger ObjectKindId;
		public readonly DefinitionFieldString PreviewType;
		public readonly DefinitionFieldInteger PictureId;

        public DataProviderCadPreviewType(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_PREVIEW_TYPE", "CadPreviewType")
		{
			PreviewTypeId = new(this, "PREVIEW_TYPE_ID");
			ObjectKindId = new(this, "OBJECT_KIND_ID");
            PreviewType = new(this, "PREVIEW_TYPE", 4095);
			PictureId = new(this, "PICTURE_ID");
			KeyFields(PreviewTypeId);
		}

		/// <summary>
		/// Appends to the caller's list instead of replacing it, so ids added by earlier calls
		/// stay. An empty previewTypeIdList leaves the list untouched. For ids 3 and 7, the query
		/// ends in IN (3, 7).
		/// </summary>
		public void GetPictureIdList(List<int> previewTypeIdList, ref List<int> pictureIdList)
        {
			if (previewTypeIdList.Count > 0)
            {
				StringBuilder query = new();
				query.AppendFormat("SELECT {0} FROM {1} WHERE {2} IN ({3}", PictureId.FullName, TableName, PreviewTypeId.FullName, previewTypeIdList[0]);
				for (int i = 1; i < previewTypeIdList.Count; i++)
				{
					query.AppendFormat(", {0}", previewTypeIdList[i]);
				}
				query.Append(")");
                DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(query.ToString());
				while (databaseQuery.Read())
				{
                    // Rows whose PICTURE_ID is NULL, meaning preview types without a picture, add
                    // nothing to the list.
                    int id = databaseQuery.FieldAsInteger(PictureId.FieldName, out bool isNULL);
                    if (!isNULL)
						pictureIdList.Add(id);
				}
			}
		}

        public void DeleteByPreviewTypeIdList(Transaction transaction, List<int> previewTypeIdList)
        {
            // An empty list deletes nothing and sends no statement.
            if (previewTypeIdList.Count > 0)
            {
                StringBuilder whereCondition = new();
                whereCondition.AppendFormat("({0} IN ({1}", PreviewTypeId.FullName, previewTypeIdList[0]);
                for (int i = 0; i < previewTypeIdList.Count; i++)
                {
                    whereCondition.AppendFormat(", {0}", previewTypeIdList[i]);
                }
                whereCondition.Append("))");
                Delete(transaction, whereCondition.ToString());
            }
        }
	}
}
