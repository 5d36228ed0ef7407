/*
 * Connects AdoHelper to System.Data.Odbc: GetConnection returns a new OdbcConnection for the given
 * string, not yet open, and each FillDataset call gets its own OdbcDataAdapter.
 */
using System.Data;
using System.Data.Odbc;

namespace DbInterfaceDotNet.Layer.Ado
{
    /// <summary>
    /// AdoHelper for ODBC data sources.
    /// </summary>
    public class Odbc : AdoHelper
    {
        public override IDbConnection GetConnection(string connectionString)
        {
            return new OdbcConnection(connectionString);
        }

        protected override IDbDataAdapter GetDataAdapter()
        {
            return new OdbcDataAdapter();
        }
    }
}
