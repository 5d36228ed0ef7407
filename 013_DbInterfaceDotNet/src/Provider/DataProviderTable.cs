using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Provider of one database table: its name, its key columns and the statements that write
    /// the records of its collections. It registers itself in the manager's table list.
    /// </summary>
    public class DataProviderTable : DataProviderBase
    {
        public string TableName { get; private set; }
        public string DisplayName { get; private set; }
        private List<DefinitionFieldBase> keyFieldList = new List<DefinitionFieldBase>();
        private Dictionary<string, int> lastKeys = new Dictionary<string, int>();

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataProviderTable(DatabaseManager databaseManager, string tableName, string displayName)
            : base(databaseManager)
        {
            this.TableName = tableName;
            this.DisplayName = displayName;
            databaseManager.Tables.Add(this);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Query selecting every column of the table; collections append WHERE and ORDER BY
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public virtual string SelectPart
        {
            get { return "SELECT * FROM " + TableName; }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Query counting the rows in the column COUNT_OF_ROWS
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public virtual string CountSelectPart
        {
            get { return "SELECT COUNT(*) AS COUNT_OF_ROWS FROM " + TableName; }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// KeyFields: adds columns to the key that update and delete find a row by
        /// </summary>
        /// <param name="definitionFieldsBase"></param>
        //-------------------------------------------------------------------------------------------
        public void KeyFields(params DefinitionFieldBase[] definitionFieldsBase)
        {
            keyFieldList.AddRange(definitionFieldsBase);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Delete: queues the deletion of every row matching the condition in the transaction
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="condition"></param>
        //-------------------------------------------------------------------------------------------
        public void Delete(Transaction transaction, string condition)
        {
            if (!transaction.Active)
            {
                throw new ApplicationException("transaction not active");
            }
            transaction.CommitList.Add("DELETE FROM " + TableName + " WHERE " + condition);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// NewKey: the next integer after the highest in the table and the keys handed out before
        /// </summary>
        /// <param name="dataFieldBase"></param>
        //-------------------------------------------------------------------------------------------
        public virtual void NewKey(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldInteger dataFieldInteger)
            {
                DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(
                    "SELECT MAX(" + dataFieldBase.FieldName + ") AS ID FROM " + TableName);
                int id = 0;
                if (databaseQuery.Read())
                {
                    id = databaseQuery.FieldAsInteger("ID", out bool isNull);
                }
                if (lastKeys.TryGetValue(dataFieldBase.FieldName, out int lastKey) && lastKey > id)
                {
                    id = lastKey;
                }
                lastKeys[dataFieldBase.FieldName] = ++id;
                dataFieldInteger.Value = id;
            }
            else
            {
                throw new ApplicationException("invalid fieldtype");
            }
        }

        #region Helper
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Insert: one INSERT per object over all its fields
        /// </summary>
        /// <param name="list"></param>
        //-------------------------------------------------------------------------------------------
        internal void Insert(List<DataObjectTable> list)
        {
            foreach (DataObjectTable dataObjectTable in list)
            {
                StringBuilder names = new StringBuilder();
                StringBuilder values = new StringBuilder();
                List<IDataParameter> parameters = new List<IDataParameter>();
                foreach (DataFieldBase dataFieldBase in dataObjectTable.DataFieldList)
                {
                    string separator = parameters.Count > 0 ? ", " : "";
                    names.Append(separator).Append(dataFieldBase.FieldName);
                    values.Append(separator).Append(AddParameter(parameters, dataFieldBase));
                }
                Execute(string.Format("INSERT INTO {0} ({1}) VALUES ({2})", TableName, names, values), parameters);
                dataObjectTable.IsNew = false;
                dataObjectTable.IsChanged = false;
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Update: one UPDATE per object, setting the fields outside the key, found by the key
        /// </summary>
        /// <param name="list"></param>
        //-------------------------------------------------------------------------------------------
        internal void Update(List<DataObjectTable> list)
        {
            foreach (DataObjectTable dataObjectTable in list)
            {
                StringBuilder set = new StringBuilder();
                List<IDataParameter> parameters = new List<IDataParameter>();
                foreach (DataFieldBase dataFieldBase in dataObjectTable.DataFieldList)
                {
                    if (!keyFieldList.Contains(dataFieldBase.DefinitionFieldBase))
                    {
                        set.Append(set.Length > 0 ? ", " : "").Append(dataFieldBase.FieldName)
                           .Append(" = ").Append(AddParameter(parameters, dataFieldBase));
                    }
                }
                string where = KeyCondition(dataObjectTable, parameters);
                Execute(string.Format("UPDATE {0} SET {1} WHERE {2}", TableName, set, where), parameters);
                dataObjectTable.IsChanged = false;
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Delete: one DELETE per object, found by the key; the object counts as new afterwards
        /// </summary>
        /// <param name="list"></param>
        //-------------------------------------------------------------------------------------------
        internal void Delete(List<DataObjectTable> list)
        {
            foreach (DataObjectTable dataObjectTable in list)
            {
                List<IDataParameter> parameters = new List<IDataParameter>();
                string where = KeyCondition(dataObjectTable, parameters);
                Execute(string.Format("DELETE FROM {0} WHERE {1}", TableName, where), parameters);
                dataObjectTable.IsNew = true;
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// KeyCondition: "K1 = ? AND K2 = ?" over the key fields of the object
        /// </summary>
        //-------------------------------------------------------------------------------------------
        private string KeyCondition(DataObjectTable dataObjectTable, List<IDataParameter> parameters)
        {
            StringBuilder where = new StringBuilder();
            foreach (DataFieldBase dataFieldBase in dataObjectTable.DataFieldList)
            {
                if (keyFieldList.Contains(dataFieldBase.DefinitionFieldBase))
                {
                    where.Append(where.Length > 0 ? " AND " : "").Append(dataFieldBase.FieldName)
                         .Append(" = ").Append(AddParameter(parameters, dataFieldBase));
                }
            }
            if (where.Length == 0)
            {
                throw new ApplicationException("no key fields " + TableName);
            }
            return where.ToString();
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// AddParameter: adds the field's value as parameter and returns its marker for the SQL text
        /// </summary>
        //-------------------------------------------------------------------------------------------
        private string AddParameter(List<IDataParameter> parameters, DataFieldBase dataFieldBase)
        {
            string name = DatabaseHelper.ParameterMarker("p" + parameters.Count);
            using (IDbCommand command = DatabaseManager.DatabaseConnection.Connection.CreateCommand())
            {
                IDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = name;
                parameter.Value = ParameterObject(dataFieldBase) ?? DBNull.Value;
                parameters.Add(parameter);
            }
            return name;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// ParameterObject: the field's value as its SqlValue writes it, null for NULL
        /// </summary>
        //-------------------------------------------------------------------------------------------
        private static object ParameterObject(DataFieldBase dataFieldBase)
        {
            switch (dataFieldBase)
            {
                case DataFieldInteger f: return f.IsNull ? null : (object)f.Value;
                case DataFieldLong f: return f.IsNull ? null : (object)f.Value;
                case DataFieldFloat f: return f.IsNull ? null : (object)f.Value;
                case DataFieldDouble f: return f.IsNull ? null : (object)f.Value;
                case DataFieldString f: return f.Value;
                // the null flag of a boolean is not written, as in its SqlValue
                case DataFieldBoolean f: return f.Value;
                case DataFieldDate f: return f.IsNull ? null : (object)f.Value.Date;
                case DataFieldDateTime f: return f.IsNull ? null : (object)f.Value;
                // byte arrays are kept as hex text, two digits per byte, as DatabaseQuery reads them
                case DataFieldByteArray f: return f.IsNull ? null : BitConverter.ToString(f.Value).Replace("-", "");
                default: return dataFieldBase.ParameterValue();
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Execute
        /// </summary>
        //-------------------------------------------------------------------------------------------
        private void Execute(string command, List<IDataParameter> parameters)
        {
            DatabaseManager.DatabaseConnection.ExecuteCommand(command, parameters.ToArray());
        }
        #endregion
    }
}
