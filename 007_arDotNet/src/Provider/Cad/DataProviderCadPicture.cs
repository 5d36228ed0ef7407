/*
 * Gives access to the CALROREX_CAD_PICTURE table, which stores a picture as a binary stream
 * together with its size, keyed by PICTURE_ID. Besides the column definitions, it offers a bulk
 * delete that removes pictures matching a list of ids inside the caller's transaction.
 */
using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataProviderCadPicture : DataProviderTableCad
    {
		public readonly DefinitionFieldIntegerId PictureId;
		public readonly DefinitionFieldBinaryStream Picture;
		public readonly DefinitionFieldInteger PictureSize;

        public DataProviderCadPicture(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_PICTURE", "CadPicture")
		{
            PictureId = new(this, "PICTURE_ID");
			Picture = new(this, "PICTURE");
			PictureSize = new(this, "PICTURE_SIZE");
			KeyFields(PictureId);
		}

        public void DeleteByPictureIdList(Transaction transaction, List<int> pictureIdList)
        {
            // An empty list returns at once without calling Delete, so a condition with an empty
            // IN list is never built.
            if (pictureIdList.Count > 0)
            {
                StringBuilder whereCondition = new();
                whereCondition.AppendFormat("({0} IN ({1}", PictureId.FullName, pictureIdList[0]);
                for (int i = 0; i < pictureIdList.Count; i++)
                {
                    whereCondition.AppendFormat(", {0}", pictureIdList[i]);
                }
                whereCondition.Append("))");
                Delete(transaction, whereCondition.ToString());
            }
        }
	}
}
