/*
 * Holds one row recording a last-used integer id together with a table name and a range id, each a
 * typed data field built from the collection's DataProviderCadLastId. IsEqualTo requires the
 * inherited check, the type and all three columns to match.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadLastId : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldInteger LastId;
		public readonly DbInterfaceDotNet.Provider.DataFieldString TableName;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger RangeId;

		public DataObjectCadLastId(DataCollectionCadLastId dataCollectionCadLastId) : base(dataCollectionCadLastId)
		{			LastId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadLastId.DataProviderCadLastId.LastId) ;
			// TableName is bound to the provider's Name member, not to a member called TableName.
			TableName = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadLastId.DataProviderCadLastId.Name) ;
			RangeId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadLastId.DataProviderCadLastId.RangeId) ;
 
}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadLastId compareObj = obj as DataObjectCadLastId;
			if (compareObj == null)
			{
				return false;
			}

			if (LastId.Value != compareObj.LastId.Value)
			{
				return false;
			}

			if (TableName.Value != compareObj.TableName.Value)
			{
				return false;
			}

			if (RangeId.Value != compareObj.RangeId.Value)
			{
				return false;
			}

			return true;
		}
	}
}
