/*
 * Subclass of DefinitionFieldDateTime that adds no members; it differs from its base only by type.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldDateTimeId : DefinitionFieldDateTime
    {
        public DefinitionFieldDateTimeId(DataProviderTable inDataProviderTable, string inFieldName)
            : base(inDataProviderTable, inFieldName)
        {
        }
    }
}
