/*
 * Holds one row linking a project and variant to a CAD id string and a GUID string, each column
 * kept as a typed data field. The constructor creates every field from this object and the
 * corresponding member of the collection's DataProviderCadIfcMapping, which it reads during
 * construction. IsEqualTo adds these four columns to the inherited comparison.
 */
using System;
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadIfcMapping : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ProjectId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger VariantId;

		public readonly DbInterfaceDotNet.Provider.DataFieldString CadId;
		public readonly DbInterfaceDotNet.Provider.DataFieldString Guid;

		public DataObjectCadIfcMapping(DataCollectionCadIfcMapping dataCollectionCadIfcMapping) : base(dataCollectionCadIfcMapping)
		{			ProjectId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadIfcMapping.DataProviderCadIfcMapping.ProjectId) ;
			VariantId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadIfcMapping.DataProviderCadIfcMapping.VariantId) ;

			CadId = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadIfcMapping.DataProviderCadIfcMapping.CadId) ;
			Guid = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadIfcMapping.DataProviderCadIfcMapping.Guid) ;
}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			// The as-cast yields null for any other row type, so a mapping never equals a row of a
			// different class, even if the inherited check passed.
			DataObjectCadIfcMapping compareObj = obj as DataObjectCadIfcMapping;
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

			if (CadId.Value != compareObj.CadId.Value)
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
