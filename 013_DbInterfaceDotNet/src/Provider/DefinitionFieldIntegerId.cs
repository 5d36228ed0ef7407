/*
 * Subclass of DefinitionFieldInteger that adds no members; it differs from its base only by type.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldIntegerId : DefinitionFieldInteger
    {
        public DefinitionFieldIntegerId(DataProviderTable inDataProviderTable, string inFieldName)
            : base(inDataProviderTable, inFieldName)
        {
        }
    }
}
