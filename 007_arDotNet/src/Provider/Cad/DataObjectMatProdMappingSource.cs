/*
 * Holds one mapping source row made of four integer columns: SourceId, AttributeId,
 * AttributeValueId and Priority. Each is bound to DataProviderMatProdMappingSource through the
 * owning collection, and IsEqualTo adds the four columns to the shared DataObjectTableCad
 * comparison.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataObjectMatProdMappingSource : DataObjectTableCad
	{
		public readonly DataFieldInteger SourceId;

		public readonly DataFieldInteger AttributeId;

		public readonly DataFieldInteger AttributeValueId;

		public readonly DataFieldInteger Priority;

		/// <summary>
		/// The base constructor runs first with the same collection. Each field is then created
		/// with this object as its owner and its column definition from the collection's provider.
		/// </summary>
		public DataObjectMatProdMappingSource(DataCollectionMatProdMappingSource dataCollectionMatProdMappingSource) : base(dataCollectionMatProdMappingSource)
		{
			this.SourceId = new DataFieldInteger(this, dataCollectionMatProdMappingSource.DataProviderMatProdMappingSource.SourceId);
			this.AttributeId = new DataFieldInteger(this, dataCollectionMatProdMappingSource.DataProviderMatProdMappingSource.AttributeId);
			this.AttributeValueId = new DataFieldInteger(this, dataCollectionMatProdMappingSource.DataProviderMatProdMappingSource.AttributeValueId);
			this.Priority = new DataFieldInteger(this, dataCollectionMatProdMappingSource.DataProviderMatProdMappingSource.Priority);
		}

		/// <summary>
		/// Priority takes part, so two source rows that differ only in priority are unequal. A null
		/// obj, another row type or any other differing column also returns false.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}
			DataObjectMatProdMappingSource dataObjectMatProdMappingSource = obj as DataObjectMatProdMappingSource;
			if (dataObjectMatProdMappingSource == null)
			{
				return false;
			}
			if (this.SourceId.Value != dataObjectMatProdMappingSource.SourceId.Value)
			{
				return false;
			}
			if (this.AttributeId.Value != dataObjectMatProdMappingSource.AttributeId.Value)
			{
				return false;
			}
			if (this.AttributeValueId.Value != dataObjectMatProdMappingSource.AttributeValueId.Value)
			{
				return false;
			}
			if (this.Priority.Value != dataObjectMatProdMappingSource.Priority.Value)
			{
				return false;
			}
			return true;
		}
	}
}
