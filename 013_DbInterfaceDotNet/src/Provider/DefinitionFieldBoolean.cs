/*
 * Declares a boolean field of a DataProviderTable, giving the base constructor 0 as its third
 * argument.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldBoolean : DefinitionFieldBase
    {
        public DefinitionFieldBoolean(DataProviderTable inDataProviderTable, string inFieldName)
            : base(inDataProviderTable, inFieldName, 0)
        {
        }
    }
}
