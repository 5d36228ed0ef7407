/*
 * Extends the cad modification table provider with the MOD_DATA binary stream column and the
 * MOD_DATA_SIZE integer column, registered after the base columns.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataProviderCadModification : DataProviderCadModificationBase
    {
		public readonly DefinitionFieldBinaryStream ModData;
		public readonly DefinitionFieldInteger ModDataSize;
        public DataProviderCadModification(DbInterfaceDotNet.DatabaseManager inDatabaseManager) : base(inDatabaseManager)
		{
			ModData = new(this, "MOD_DATA");
			ModDataSize = new(this, "MOD_DATA_SIZE");
		}
	}
}
