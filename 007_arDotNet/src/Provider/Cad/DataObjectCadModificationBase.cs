/*
 * Holds the columns shared by modification rows: project, variant, an id, a CAD id string and a
 * modification type, each a typed data field from the collection's
 * DataProviderCadModificationBase. DataObjectCadModification derives from it and chains both its
 * constructor and IsEqualTo through here. Any column added here is therefore built and compared
 * for derived rows as well.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadModificationBase : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ProjectId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger VariantId;
		public readonly DbInterfaceDotNet.Provider.DataFieldIntegerId Id;

		public readonly DbInterfaceDotNet.Provider.DataFieldString CadId;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ModType;

		public DataObjectCadModificationBase(DataCollectionCadModificationBase dataCollectionCadModificationBase) : base(dataCollectionCadModificationBase)
		{			ProjectId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadModificationBase.DataProviderCadModificationBase.ProjectId) ;
			VariantId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadModificationBase.DataProviderCadModificationBase.VariantId) ;
			Id = new DbInterfaceDotNet.Provider.DataFieldIntegerId(this,dataCollectionCadModificationBase.DataProviderCadModificationBase.Id) ;

			CadId = new DbInterfaceDotNet.Provider.DataFieldString(this,dataCollectionCadModificationBase.DataProviderCadModificationBase.CadId) ;
			ModType = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadModificationBase.DataProviderCadModificationBase.ModType) ;
}

		/// <summary>
		/// Called on a base instance, this compares only the five columns above. It can therefore
		/// report a DataObjectCadModification as equal even when the payloads differ, while the
		/// same call made from the derived side fails its own cast.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadModificationBase compareObj = obj as DataObjectCadModificationBase;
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

			if (Id.Value != compareObj.Id.Value)
			{
				return false;
			}

			if (CadId.Value != compareObj.CadId.Value)
			{
				return false;
			}

			if (ModType.Value != compareObj.ModType.Value)
			{
				return false;
			}

			return true;
		}
	}
}
