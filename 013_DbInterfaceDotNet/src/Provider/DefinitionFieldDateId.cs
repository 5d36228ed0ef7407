/*
 * Subclass of DefinitionFieldDate that adds no members; it differs from its base only by type.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldDateId : DefinitionFieldDate
    {
        public DefinitionFieldDateId(DataProviderTable inDataProviderTable, string inFieldName)
            : base(inDataProviderTable, inFieldName)
        {
        }
    }
}
