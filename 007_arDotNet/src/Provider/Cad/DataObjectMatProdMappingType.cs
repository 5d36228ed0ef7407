/*
 * Holds one mapping type row that ties a TypeId to a SourceId and an AttributeId, all integer
 * columns of DataProviderMatProdMappingType reached through the collection.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataObjectMatProdMappingType : DataObjectTableCad
	{
		public readonly DataFieldInteger TypeId;

		public readonly DataFieldInteger SourceId;

		public readonly DataFieldInteger AttributeId;

		/// <summary>
		/// The fields are bound after the base constructor has run with the same collection.
		/// </summary>
		public DataObjectMatProdMappingType(DataCollectionMatProdMappingType dataCollectionMatProdMappingType) : base(dataCollectionMatProdMappingType)
		{
			this.TypeId = new DataFieldInteger(this, dataCollectionMatProdMappingType.DataProviderMatProdMappingType.TypeId);
			this.SourceId = new DataFieldInteger(this, dataCollectionMatProdMappingType.DataProviderMatProdMappingType.SourceId);
			this.AttributeId = new DataFieldInteger(this, dataCollectionMatProdMappingType.DataProviderMatProdMappingType.AttributeId);
		}

		/// <summary>
		/// Runs the base comparison, requires obj to be a mapping type row, then compares TypeId,
		/// SourceId and AttributeId in turn. It returns false at the first difference or for a null
		/// obj.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}
			DataObjectMatProdMappingType dataObjectMatProdMappingType = obj as DataObjectMatProdMappingType;
			if (dataObjectMatProdMappingType == null)
			{
				return false;
			}
			if (this.TypeId.Value != dataObjectMatProdMappingType.TypeId.Value)
			{
				return false;
			}
			if (this.SourceId.Value != dataObjectMatProdMappingType.SourceId.Value)
			{
				return false;
			}
			if (this.AttributeId.Value != dataObjectMatProdMappingType.AttributeId.Value)
			{
				return false;
			}
			return true;
		}
	}
}
