/*
 * Provides the CALROREX_CAD_OBJECT_PREVIEW table on top of the shared object data provider, adding
 * only the PREVIEW_TYPE_ID integer column.
 */
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataProviderCadObjectPreview : DataProviderCadObjectData
    {
		public readonly DefinitionFieldInteger PreviewTypeId;
		public DataProviderCadObjectPreview(DbInterfaceDotNet.DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_OBJECT_PREVIEW", "CadObjectPreview")
		{
			PreviewTypeId = new(this, "PREVIEW_TYPE_ID");
		}
	}
}
