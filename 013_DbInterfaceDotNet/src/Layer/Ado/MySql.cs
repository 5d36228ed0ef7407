/*
 * Connects AdoHelper to the MySql.Data library: GetConnection builds a new MySqlConnection that is
 * not yet open, and each FillDataset call gets its own MySqlDataAdapter.
 */
using System.Data;
using global::MySql.Data.MySqlClient;

namespace DbInterfaceDotNet.Layer.Ado
{
    /// <summary>
    /// AdoHelper for MySQL and MariaDB (MySql.Data).
    /// </summary>
    public class MySql : AdoHelper
    {
        public override IDbConnection GetConnection(string connectionString)
        {
            return new MySqlConnection(connectionString);
        }

        protected override IDbDataAdapter GetDataAdapter()
        {
            return new MySqlDataAdapter();
        }
    }
}
