/*
 * Declares a date-time field of a DataProviderTable, giving the base constructor 0 as its third
 * argument.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldDateTime : DefinitionFieldBase
    {
        public DefinitionFieldDateTime(DataProviderTable inDataProviderTable, string inFieldName)
            : base(inDataProviderTable, inFieldName, 0)
        {
        }
    }
}
