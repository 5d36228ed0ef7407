/*
 * Holds one row of binary geometry for an object value id, with the stored size kept beside the
 * bytes. Each field binds to this object and the collection's DataProviderCadObjectGeometry.
 * IsEqualTo moves from cheap checks to costly ones: inherited state, type, ObjectValueId, the size
 * column, the array length and finally each byte.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadObjectGeometry : DataObjectTableCad
	{		public readonly DbInterfaceDotNet.Provider.DataFieldInteger ObjectValueId;

		public readonly DbInterfaceDotNet.Provider.DataFieldBinaryStream Geometry;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger GeometrySize;

		public DataObjectCadObjectGeometry(DataCollectionCadObjectGeometry dataCollectionCadObjectGeometry) : base(dataCollectionCadObjectGeometry)
		{			ObjectValueId = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectGeometry.DataProviderCadObjectGeometry.ObjectValueId) ;

			Geometry = new DbInterfaceDotNet.Provider.DataFieldBinaryStream(this,dataCollectionCadObjectGeometry.DataProviderCadObjectGeometry.Geometry) ;
			GeometrySize = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectGeometry.DataProviderCadObjectGeometry.GeometrySize) ;
}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadObjectGeometry compareObj = obj as DataObjectCadObjectGeometry;
			if (compareObj == null)
			{
				return false;
			}

			if (ObjectValueId.Value != compareObj.ObjectValueId.Value)
			{
				return false;
			}

			if (GeometrySize.Value != compareObj.GeometrySize.Value)
			{
				return false;
			}

			if (Geometry.Value.GetLength(0) != compareObj.Geometry.Value.GetLength(0))
			{
				return false;
			}
			// For example, two 4-byte blocks that differ only in the last byte pass every earlier
			// check and fail at index 3. If every byte matches, the rows are equal.
			for (int i_Geometry = 0; i_Geometry < Geometry.Value.GetLength(0); ++i_Geometry)
			{
				if (Geometry.Value[i_Geometry] != compareObj.Geometry.Value[i_Geometry])
				{
					return false;
				}
			}

			return true;
		}
	}
}
