/*
 * Maps the ECAD_MAT_PROD_MAPPING_TYPE table to three integer columns. The constructor creates them
 * against this provider and then hands TYPE_ID and SOURCE_ID to the base as key fields.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataProviderMatProdMappingType : DataProviderTableCad
    {
        public readonly DefinitionFieldInteger TypeId;
        public readonly DefinitionFieldInteger SourceId;
        public readonly DefinitionFieldInteger AttributeId;

        public DataProviderMatProdMappingType(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "ECAD_MAT_PROD_MAPPING_TYPE", "MatProdMappingType")
        {
            TypeId = new DefinitionFieldInteger(this, "TYPE_ID");
            SourceId = new DefinitionFieldInteger(this, "SOURCE_ID");
            AttributeId = new DefinitionFieldInteger(this, "ATTRIBUTE_ID");
            
            // ATTRIBUTE_ID is the one column never passed to KeyFields.
            KeyFields(new[] { TypeId });
            KeyFields(new[] { SourceId });
        }
    }
}
