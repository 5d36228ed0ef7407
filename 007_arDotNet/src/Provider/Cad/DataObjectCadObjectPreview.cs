/*
 * Holds one row pairing an object id with a preview type id, both integer fields bound to the
 * collection's DataProviderCadObjectPreview. IsEqualTo adds both ids to the inherited comparison,
 * checking the object id first.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadObjectPreview : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ObjectId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger PreviewTypeId;

		public DataObjectCadObjectPreview(DataCollectionCadObjectPreview dataCollectionCadObjectPreview) : base(dataCollectionCadObjectPreview)
		{			ObjectId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectPreview.DataProviderCadObjectPreview.ObjectId) ;
			PreviewTypeId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectPreview.DataProviderCadObjectPreview.PreviewTypeId) ;
 
}

		/// <summary>
		/// Returns true only when the inherited check, the type and both ids all agree.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadObjectPreview compareObj = obj as DataObjectCadObjectPreview;
			if (compareObj == null)
			{
				return false;
			}

			if (ObjectId.Value != compareObj.ObjectId.Value)
			{
				return false;
			}

			if (PreviewTypeId.Value != compareObj.PreviewTypeId.Value)
			{
				return false;
			}

			return true;
		}
	}
}
