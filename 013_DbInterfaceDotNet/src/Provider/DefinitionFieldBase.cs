namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Column definition of a table provider: the column name, its maximum length (0 where the
    /// type has none) and the table it belongs to.
    /// </summary>
    public class DefinitionFieldBase
    {
        public DataProviderTable DataProviderTable { get; private set; }
        public string FieldName { get; private set; }
        public int FieldLength { get; private set; }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Qualified name "TABLE.FIELD", as used in SQL conditions
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public string FullName
        {
            get { return DataProviderTable.TableName + "." + FieldName; }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DefinitionFieldBase(DataProviderTable inDataProviderTable, string inFieldName, int inLength)
        {
            this.DataProviderTable = inDataProviderTable;
            this.FieldName = inFieldName;
            this.FieldLength = inLength;
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
