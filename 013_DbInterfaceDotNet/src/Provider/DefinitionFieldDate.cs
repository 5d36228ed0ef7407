/*
 * Declares a date field of a DataProviderTable, giving the base constructor 0 as its third
 * argument.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldDate : DefinitionFieldBase
    {
        public DefinitionFieldDate(DataProviderTable inDataProviderTable, string inFieldName)
            : base(inDataProviderTable, inFieldName, 0)
        {
        }
    }
}
