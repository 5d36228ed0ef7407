/*
 * Holds one picture row: an id, the image bytes and a stored size, each bound to the collection's
 * DataProviderCadPicture. IsEqualTo checks the inherited state, the type, the id and the size
 * column before comparing array lengths and walking the bytes. The costly loop therefore runs only
 * when every cheaper column already matches.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadPicture : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldIntegerId PictureId;

		public readonly DbInterfaceDotNet.Provider.DataFieldBinaryStream Picture;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger PictureSize;

		public DataObjectCadPicture(DataCollectionCadPicture dataCollectionCadPicture) : base(dataCollectionCadPicture)
		{			PictureId = new DbInterfaceDotNet.Provider.DataFieldIntegerId(this,dataCollectionCadPicture.DataProviderCadPicture.PictureId) ;

			Picture = new DbInterfaceDotNet.Provider.DataFieldBinaryStream(this,dataCollectionCadPicture.DataProviderCadPicture.Picture) ;
			PictureSize = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadPicture.DataProviderCadPicture.PictureSize) ;
}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadPicture compareObj = obj as DataObjectCadPicture;
			if (compareObj == null)
			{
				return false;
			}

			if (PictureId.Value != compareObj.PictureId.Value)
			{
				return false;
			}

			if (PictureSize.Value != compareObj.PictureSize.Value)
			{
				return false;
			}

			if (Picture.Value.GetLength(0) != compareObj.Picture.Value.GetLength(0))
			{
				return false;
			}
			// The lengths are known to be equal here, so indexing the other array stays in range.
			// The first unequal byte ends the comparison.
			for (int i_Picture = 0; i_Picture < Picture.Value.GetLength(0); ++i_Picture)
			{
				if (Picture.Value[i_Picture] != compareObj.Picture.Value[i_Picture])
				{
					return false;
				}
			}

			return true;
		}
	}
}
