/*
 * Connects AdoHelper to System.Data.SqlClient: GetConnection returns a new SqlConnection for the
 * given string, not yet open, and each FillDataset call gets its own SqlDataAdapter.
 */
using System.Data;
using System.Data.SqlClient;

namespace DbInterfaceDotNet.Layer.Ado
{
    /// <summary>
    /// AdoHelper for Microsoft SQL Server.
    /// </summary>
    public class SqlServer : AdoHelper
    {
        public override IDbConnection GetConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }

        protected override IDbDataAdapter GetDataAdapter()
        {
            return new SqlDataAdapter();
        }
    }
}
