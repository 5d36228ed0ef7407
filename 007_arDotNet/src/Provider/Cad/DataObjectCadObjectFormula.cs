/*
 * Extends the formula row with a binary geometry block and its stored size. The base constructor
 * first creates the key and formula columns, and the two new fields then bind to the collection's
 * DataProviderCadObjectFormula. IsEqualTo likewise runs the base comparison first.
 */
using System.Xml.Serialization;

namespace arDotNet.Provider.Cad
{
	public class DataObjectCadObjectFormula : DataObjectCadObjectFormulaBase
	{
		public readonly DbInterfaceDotNet.Provider.DataFieldBinaryStream Geometry;
		public readonly DbInterfaceDotNet.Provider.DataFieldInteger GeometrySize;

		public DataObjectCadObjectFormula(DataCollectionCadObjectFormula dataCollectionCadObjectFormula) : base(dataCollectionCadObjectFormula)
		{
			Geometry = new DbInterfaceDotNet.Provider.DataFieldBinaryStream(this,dataCollectionCadObjectFormula.DataProviderCadObjectFormula.Geometry) ;
			GeometrySize = new DbInterfaceDotNet.Provider.DataFieldInteger(this,dataCollectionCadObjectFormula.DataProviderCadObjectFormula.GeometrySize) ;
}

		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			DataObjectCadObjectFormula compareObj = obj as DataObjectCadObjectFormula;
			if (compareObj == null)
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
			// Geometry arrays of equal length are compared element by element. The first differing
			// element returns false, and two empty arrays count as equal.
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
