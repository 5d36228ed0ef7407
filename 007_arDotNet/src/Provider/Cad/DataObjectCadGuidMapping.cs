/*
 * Holds one row that ties a project and variant, plus a mask, to a GUID string, with each column
 * exposed as a typed data field. The constructor builds every field from this object and the
 * matching member of the collection's DataProviderCadGuidMapping. It reads that member
 * immediately, so the provider must already be set on the collection. IsEqualTo widens the
 * inherited comparison to these four columns.
 */
using System;
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadGuidMapping : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ProjectId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger VariantId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger Mask;

		public readonly DbInterfaceDotNet.Provider.DataFieldString Guid;

		public DataObjectCadGuidMapping(DataCollectionCadGuidMapping dataCollectionCadGuidMapping) : base(dataCollectionCadGuidMapping)
		{			ProjectId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadGuidMapping.DataProviderCadGuidMapping.ProjectId) ;
			VariantId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadGuidMapping.DataProviderCadGuidMapping.VariantId) ;
			Mask = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadGuidMapping.DataProviderCadGuidMapping.Mask) ;
 
			Guid = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadGuidMapping.DataProviderCadGuidMapping.Guid) ;
}

		/// <summary>
		/// Stops at the first mismatch: the inherited state is checked first, then the type, then
		/// ProjectId, VariantId, Mask and Guid in that order.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadGuidMapping compareObj = obj as DataObjectCadGuidMapping;
			if (compareObj == null)
			{
				return false;
			}

			if (ProjectId.Value != compareObj.ProjectId.Value)
			{
				return false;
			}

			if (VariantId.Value != compareObj.VariantId.Value)
			{
				return false;
			}

			if (Mask.Value != compareObj.Mask.Value)
			{
				return false;
			}

			if (Guid.Value != compareObj.Guid.Value)
			{
				return false;
			}

			return true;
		}
	}
}
