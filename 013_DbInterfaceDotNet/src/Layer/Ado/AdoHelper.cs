using System;
using System.Data;

namespace DbInterfaceDotNet.Layer.Ado
{
    /// <summary>
    /// Provider-neutral ADO.NET access: each database type supplies its connection and data
    /// adapter, commands run on the connection of the given transaction.
    /// </summary>
    public abstract class AdoHelper
    {
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// GetConnection: a new, not yet opened connection
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public abstract IDbConnection GetConnection(string connectionString);

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// GetDataAdapter
        /// </summary>
        //-------------------------------------------------------------------------------------------
        protected abstract IDbDataAdapter GetDataAdapter();

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// ExecuteNonQuery without parameters
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public int ExecuteNonQuery(IDbTransaction transaction, CommandType commandType, string commandText)
        {
            return ExecuteNonQuery(transaction, commandType, commandText, null);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// ExecuteNonQuery: runs the command in the transaction, returns the number of rows
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public int ExecuteNonQuery(IDbTransaction transaction, CommandType commandType, string commandText, IDataParameter[] commandParameters)
        {
            using (IDbCommand command = PrepareCommand(TransactionConnection(transaction), transaction, commandType, commandText, commandParameters))
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                finally
                {
                    // detached, so that the parameters can be given to another command
                    command.Parameters.Clear();
                }
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// FillDataset: query in the transaction, result sets named by tableNames in order
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void FillDataset(IDbTransaction transaction, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames)
        {
            FillDataset(TransactionConnection(transaction), transaction, commandType, commandText, dataSet, tableNames);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// FillDataset: query on the connection, result sets named by tableNames in order
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void FillDataset(IDbConnection connection, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames)
        {
            FillDataset(connection, null, commandType, commandText, dataSet, tableNames);
        }

        private void FillDataset(IDbConnection connection, IDbTransaction transaction, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames)
        {
            using (IDbCommand command = PrepareCommand(connection, transaction, commandType, commandText, null))
            {
                IDbDataAdapter dataAdapter = GetDataAdapter();
                dataAdapter.SelectCommand = command;
                // the adapter names its result sets Table, Table1, ...
                for (int i = 0; i < tableNames.Length; i++)
                {
                    dataAdapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
                }
                dataAdapter.Fill(dataSet);
                (dataAdapter as IDisposable)?.Dispose();
            }
        }

        private static IDbConnection TransactionConnection(IDbTransaction transaction)
        {
            if (transaction == null || transaction.Connection == null)
            {
                throw new ArgumentException("transaction is ended or null");
            }
            return transaction.Connection;
        }

        private static IDbCommand PrepareCommand(IDbConnection connection, IDbTransaction transaction, CommandType commandType, string commandText, IDataParameter[] commandParameters)
        {
            IDbCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandType = commandType;
            command.CommandText = commandText;
            if (commandParameters != null)
            {
                foreach (IDataParameter parameter in commandParameters)
                {
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }
    }
}
