/*
 * Extends the modification row with a binary payload and its stored size. The base constructor
 * builds the shared columns first, and the two new fields then bind to the collection's
 * DataProviderCadModification. IsEqualTo likewise runs the base comparison before the payload
 * checks.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadModification : DataObjectCadModificationBase
	{
		public readonly DbInterfaceDotNet.Provider.DataFieldBinaryStream ModData;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ModDataSize;

		public DataObjectCadModification(DataCollectionCadModification dataCollectionCadModification) : base(dataCollectionCadModification)
		{
			ModData = new DbInterfaceDotNet.Provider.DataFieldBinaryStream(this,dataCollectionCadModification.DataProviderCadModification.ModData) ;
			ModDataSize = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadModification.DataProviderCadModification.ModDataSize) ;
}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadModification compareObj = obj as DataObjectCadModification;
			if (compareObj == null)
			{
				return false;
			}

			if (ModDataSize.Value != compareObj.ModDataSize.Value)
			{
				return false;
			}

			if (ModData.Value.GetLength(0) != compareObj.ModData.Value.GetLength(0))
			{
				return false;
			}
			// Walks the arrays byte by byte: {1,2,3} against {1,2,4} returns false at index 2. The
			// lengths were found equal above, so the index never runs past the other array.
			for (int i_ModData = 0; i_ModData < ModData.Value.GetLength(0); ++i_ModData)
			{
				if (ModData.Value[i_ModData] != compareObj.ModData.Value[i_ModData])
				{
					return false;
				}
			}

			return true;
		}
	}
}
