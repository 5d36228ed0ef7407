/*
 * Holds one preview type row: its own id, an object kind, a type name string and the id of a
 * picture, each bound to the collection's DataProviderCadPreviewType. IsEqualTo compares the
 * inherited state, the type and then the four columns in declaration order.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadPreviewType : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldIntegerId PreviewTypeId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ObjectKindId;

		public readonly DbInterfaceDotNet.Provider.DataFieldString PreviewType;
		/// <summary>
		/// PictureId is a plain DataFieldInteger, while this row's own PreviewTypeId uses
		/// DataFieldIntegerId.
		/// </summary>
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger PictureId;

		public DataObjectCadPreviewType(DataCollectionCadPreviewType dataCollectionCadPreviewType) : base(dataCollectionCadPreviewType)
		{			PreviewTypeId = new DbInterfaceDotNet.Provider.DataFieldIntegerId(this,dataCollectionCadPreviewType.DataProviderCadPreviewType.PreviewTypeId) ;
			ObjectKindId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadPreviewType.DataProviderCadPreviewType.ObjectKindId) ;

			PreviewType = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadPreviewType.DataProviderCadPreviewType.PreviewType) ;
			PictureId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadPreviewType.DataProviderCadPreviewType.PictureId) ;
}

		/// <summary>
		/// Any single differing column, including the PreviewType text, makes the rows unequal.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadPreviewType compareObj = obj as DataObjectCadPreviewType;
			if (compareObj == null)
			{
				return false;
			}

			if (PreviewTypeId.Value != compareObj.PreviewTypeId.Value)
			{
				return false;
			}

			if (ObjectKindId.Value != compareObj.ObjectKindId.Value)
			{
				return false;
			}

			if (PreviewType.Value != compareObj.PreviewType.Value)
			{
				return false;
			}

			if (PictureId.Value != compareObj.PictureId.Value)
			{
				return false;
			}

			return true;
		}
	}
}
