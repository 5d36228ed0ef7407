/*
 * Adds the GEOMETRY binary stream and GEOMETRY_SIZE integer columns to the object formula table
 * provider, whose base constructor registers the table, keys and other columns first.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataProviderCadObjectFormula : DataProviderCadObjectFormulaBase
    {
		public readonly DefinitionFieldBinaryStream Geometry;
		public readonly DefinitionFieldInteger GeometrySize;
    	public DataProviderCadObjectFormula(DbInterfaceDotNet.DatabaseManager inDatabaseManager) : base(inDatabaseManager)
		{
			Geometry = new(this, "GEOMETRY");
			GeometrySize = new(this, "GEOMETRY_SIZE");
		}
	}
}
