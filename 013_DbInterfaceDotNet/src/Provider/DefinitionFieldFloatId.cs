/*
 * Subclass of DefinitionFieldFloat that adds no members; it passes scale through and differs from
 * its base only by type.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldFloatId : DefinitionFieldFloat
    {
        public DefinitionFieldFloatId(DataProviderTable inDataProviderTable, string inFieldName, int scale)
            : base(inDataProviderTable, inFieldName, scale)
        {
        }
    }
}
