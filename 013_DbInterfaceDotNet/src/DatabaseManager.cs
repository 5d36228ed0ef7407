/*
 * Keeps the list of table providers and a single DatabaseConnection, and finds a provider by its
 * table name. Init must run before any query so that the connection is set up.
 */
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace DbInterfaceDotNet
{
    public class DatabaseManager
    {
        public List<DataProviderTable> Tables { get; private set; } = new List<DataProviderTable>();
        public DatabaseConnection DatabaseConnection { get; } = new DatabaseConnection();
        public bool Connected { get; private set; }
    
        public DatabaseManager()
        {
        }
        
        public void Init(DatabaseConnection.DatabaseType databaseType, string inDbConnectionString)
        {
            DatabaseConnection.Init(databaseType,inDbConnectionString);
            // This is set only after the connection's Init returns, so an Init that throws leaves
            // Connected false.
            Connected = true;
        }

        /// <summary>
        /// Returns the first table whose name matches under invariant, case-insensitive comparison;
        /// for example, "orders" finds "ORDERS". A null name, an empty name or no match returns
        /// null.
        /// </summary>
        public DataProviderTable GetTable(string inTableName)
        {
            if (!string.IsNullOrEmpty(inTableName))
            {
                foreach (DataProviderTable table in Tables)
                {
                    if (table.TableName.Equals(inTableName, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        return table;
                    }
                }
            }
            return null;
        }
    }
}
