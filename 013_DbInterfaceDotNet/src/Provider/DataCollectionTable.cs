/*
 * Loads table rows into data objects and queues them for a save inside a transaction. Select,
 * SelectAll and SelectCount build SQL from the provider's SelectPart or CountSelectPart, add
 * optional WHERE and ORDER BY text, and run it through the manager's connection. Query turns each
 * result row into an object from GenerateObject, and FillObject fills that object field by field.
 * Save only registers the collection with an active Transaction. On Commit the transaction calls
 * SaveToDatabase, which sorts the objects by their new, deleted and changed flags and passes each
 * group to the provider's Insert, Delete or Update.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    public class DataCollectionTable : DataCollectionBase
    {
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Query DataProviderTable properties
        /// </summary>
        /// <value>DataProviderTable</value>
        //-------------------------------------------------------------------------------------------
        public DataProviderTable DataProviderTable
        {
            get
            {
                // The as-cast returns null when the provider is not a DataProviderTable. Members
                // that use this property then throw NullReferenceException.
                return this.DataProviderBase as DataProviderTable;
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProviderTable"></param>
        //-------------------------------------------------------------------------------------------
        public DataCollectionTable(DataProviderTable dataProviderTable) 
            : base(dataProviderTable)
        {
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Save
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public virtual bool Save(Transaction transaction)
        {
            // Nothing is written to the database here; the collection is only recorded so that
            // Commit can process it later. Without an active transaction the call throws.
            if (transaction.Active)
            {
                // The collection is registered at most once per transaction. A second Save returns
                // false and leaves CommitList unchanged.
                if (transaction.CommitList.IndexOf(this) == -1)
                {
                    transaction.CommitList.Add(this);
                    return true;
                }
                return false;
            }
            throw new ApplicationException("transaction not active");
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Löschen der Datensätze in der Datenbank in einer Transaction
        /// <see cref="DataCollectionBase.Delete()"/>
        /// </summary>
        /// <param name="transaction"></param>
        //-------------------------------------------------------------------------------------------
        public void Delete(Transaction transaction)
        {
            // Each object's Delete runs first, and then the collection is registered so that
            // Commit's SaveToDatabase can pass the deleted objects to the provider. The return
            // value of Save is not used.
            base.Delete();
            Save(transaction);
        }

        #region Helper
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SaveToDatabase
        /// </summary>
        //-------------------------------------------------------------------------------------------
        internal void SaveToDatabase()
        {
            // A single pass sorts the objects into three lists. An object that is neither new,
            // deleted nor changed goes into none of them and is not sent to the provider.
            List<DataObjectTable> newList = new List<DataObjectTable>();
            List<DataObjectTable> deleteList = new List<DataObjectTable>();
            List<DataObjectTable> changedList = new List<DataObjectTable>();
            // pruefe Status der Daten
            foreach (DataObjectTable dataObjectTable in this)
            {
                // The foreach casts each item to DataObjectTable, so any other item type throws
                // InvalidCastException. An object that is both new and deleted is skipped and
                // nothing is sent for it. A loaded object has IsNew set to false by Query, so it
                // can only be deleted or updated.
                if (dataObjectTable.IsNew)
                {
                    if (!dataObjectTable.IsDeleted)
                    {
                        newList.Add(dataObjectTable);
                    }
                }
                else
                {
                    if (dataObjectTable.IsDeleted)
                    {
                        deleteList.Add(dataObjectTable);
                    }
                    else
                    {
                        if (dataObjectTable.IsChanged)
                        {
                            changedList.Add(dataObjectTable);
                        }
                    }
                }
            }
            // The provider calls run in a fixed order: inserts first, then deletes, then updates.
            // Each call receives its list even when that list is empty.
            this.DataProviderTable.Insert(newList);
            this.DataProviderTable.Delete(deleteList);
            this.DataProviderTable.Update(changedList);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// InternalSelect
        /// </summary>
        /// <param name="inCondition"></param>
        /// <param name="inOrderStatement"></param>
        //-------------------------------------------------------------------------------------------
        protected virtual void InternalSelect(string inCondition, string inOrderStatement)
        {
            // The builder stays null when neither clause is needed, and then the plain SelectPart
            // is used. For example, condition "ID = 5" with order "NAME" gives SelectPart + "
            // WHERE ID = 5 ORDER BY NAME". Order "NAME" alone gives SelectPart + " ORDER BY NAME".
            // Both texts are inserted exactly as passed.
            StringBuilder stringBuilder = null;
            if (!string.IsNullOrEmpty(inCondition))
            {
                stringBuilder = new StringBuilder(this.DataProviderTable.SelectPart);
                stringBuilder.AppendFormat(" WHERE {0}", inCondition);
            }
            if (!string.IsNullOrEmpty(inOrderStatement))
            {
                if (stringBuilder == null)
                {
                    stringBuilder = new StringBuilder(this.DataProviderTable.SelectPart);
                }
                stringBuilder.AppendFormat(" ORDER BY {0}", inOrderStatement);
            }
            string query = stringBuilder != null ? stringBuilder.ToString() : this.DataProviderTable.SelectPart;
            Query(query);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// InternalSelectCount
        /// </summary>
        /// <param name="inCondition"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        protected int InternalSelectCount(string inCondition)
        {
            // Uses the same WHERE rule as InternalSelect, but applies it to CountSelectPart and
            // never adds ORDER BY.
            string queryString = null;
            if (string.IsNullOrEmpty(inCondition))
            {
                queryString = this.DataProviderTable.CountSelectPart;
            }
            else
            {
                StringBuilder stringBuilder = new StringBuilder(this.DataProviderTable.CountSelectPart);
                stringBuilder.AppendFormat(" WHERE {0}", inCondition);
                queryString = stringBuilder.ToString();
            }
            try
            {
                DatabaseQuery databaseQuery = this.DataProviderTable.DatabaseManager.DatabaseConnection.OpenQuery(queryString);
                // Only the first row is read, and the count comes from the COUNT_OF_ROWS column,
                // so CountSelectPart must name its count that way. The null flag from the read is
                // ignored.
                if (databaseQuery.Read())
                {
                    bool isNull;
                    return databaseQuery.FieldAsInteger("COUNT_OF_ROWS", out isNull);
                }
            }
            catch (Exception exception)
            {
                // Any failure, including one while opening the query, is rethrown with the SQL
                // text in the message and the original exception as the inner exception.
                throw new ApplicationException("Query=" + queryString, exception);
            }
            // This is reached when the query returns no row.
            return 0;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Select
        /// </summary>
        /// <param name="inCondition"></param>
        /// <param name="inOrderStatement"></param>
        //-------------------------------------------------------------------------------------------
        protected void Select(string inCondition, string inOrderStatement)
        {
            // The collection is cleared first, so a new select replaces the previous result
            // instead of adding to it.
            Clear();
            InternalSelect(inCondition, inOrderStatement);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Select
        /// </summary>
        /// <param name="inCondition"></param>
        //-------------------------------------------------------------------------------------------
        protected void Select(string inCondition)
        {
            // An empty order string means that no ORDER BY clause is added.
            Select(inCondition, "");
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// this properties
        /// </summary>
        /// <value>DataObjectTable</value>
        //-------------------------------------------------------------------------------------------
        public new DataObjectTable this[int index]
        {
            get
            {
                // Hides the base indexer so that it returns the table type. An item of any other
                // type throws instead of giving null.
                if (base[index] is DataObjectTable dataObjectTable)
                {
                    return dataObjectTable;
                }
                throw new ApplicationException("invalid object type");
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SelectAll
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void SelectAll()
        {
            // An empty condition and an empty order leave the bare SelectPart, which selects every
            // row it covers.
            Clear();
            InternalSelect("", "");
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SelectCount
        /// </summary>
        /// <param name="inCondition"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public int SelectCount(string inCondition)
        {
            // Counts rows in the database without loading any objects; for example,
            // SelectCount("") runs CountSelectPart unchanged.
            return InternalSelectCount(inCondition);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// FillObject
        /// </summary>
        /// <param name="databaseQuery"></param>
        /// <param name="dataObjectBase"></param>
        //-------------------------------------------------------------------------------------------
        private void FillObject(DatabaseQuery databaseQuery, DataObjectBase dataObjectBase)
        {
            // Each field reads its own column by FieldName. Every branch ends in continue, so a
            // field is handled by the first type test it passes. DataFieldDateId and
            // DataFieldFloatId derive from DataFieldDate and DataFieldFloat, so they fall into
            // those branches, where the nested Id test then applies. The Date, DateTime, Float,
            // Boolean and ByteArray Init methods and the BinaryStream Value setter store values
            // without calling ValueChanged.
            foreach (DataFieldBase dataFieldBase in dataObjectBase.DataFieldList)
            {
                // Integer
                if (dataFieldBase is DataFieldInteger dataFieldInteger)
                {
                    dataFieldInteger.Init(databaseQuery.FieldAsInteger(dataFieldBase.FieldName, out bool isNull), isNull);
                    // A null key column stops the whole load with "Id is Null".
                    if (isNull && dataFieldBase is DataFieldIntegerId)
                    {
                        throw new ApplicationException("Id is Null");
                    }
                    continue;
                }
                // Long
                if (dataFieldBase is DataFieldLong dataFieldLong)
                {
                    dataFieldLong.Init(databaseQuery.FieldAsLong(dataFieldBase.FieldName, out bool isNull), isNull);
                    continue;
                }
                // Float
                if (dataFieldBase is DataFieldFloat dataFieldFloat)
                {
                    dataFieldFloat.Init(databaseQuery.FieldAsFloat(dataFieldBase.FieldName, out bool isNull), isNull);
                    if (isNull && dataFieldBase is DataFieldFloatId)
                    {
                        throw new ApplicationException("Id is Null");
                    }
                    continue;
                }
                // Double
                if (dataFieldBase is DataFieldDouble dataFieldDouble)
                {
                    dataFieldDouble.Init(databaseQuery.FieldAsDouble(dataFieldBase.FieldName, out bool isNull), isNull);
                    continue;
                }
                // String
                if (dataFieldBase is DataFieldString dataFieldString)
                {
                    // The stored escaped line-break sequence is replaced with a real newline
                    // before Init. Strings and booleans are loaded without a null flag.
                    dataFieldString.Init(databaseQuery.FieldAsString(dataFieldBase.FieldName).Replace("\\\\r\\\\n","\n"));
                    continue;
                }
                // Boolean
                if (dataFieldBase is DataFieldBoolean dataFieldBoolean)
                {
                    dataFieldBoolean.Init(databaseQuery.FieldAsBoolean(dataFieldBase.FieldName));
                    continue;
                }
                // Date
                if (dataFieldBase is DataFieldDate dataFieldDate)
                {
                    dataFieldDate.Init(databaseQuery.FieldAsDateTime(dataFieldBase.FieldName, out bool isNull), isNull);
                    if (isNull && dataFieldBase is DataFieldDateId)
                    {
                        throw new ApplicationException("Id is Null");
                    }
                    continue;
                }
                // DateTime
                if (dataFieldBase is DataFieldDateTime dataFieldDateTime)
                {
                    dataFieldDateTime.Init(databaseQuery.FieldAsDateTime(dataFieldBase.FieldName, out bool isNull), isNull);
                    if (isNull && dataFieldBase is DataFieldDateTimeId)
                    {
                        throw new ApplicationException("Id is Null");
                    }
                    continue;
                }
                // ByteArray
                if (dataFieldBase is DataFieldByteArray dataFieldByteArray)
                {
                    dataFieldByteArray.Init(databaseQuery.FieldAsByteArray(dataFieldBase.FieldName, out bool isNull), isNull);
                    continue;
                }
                // DataFieldBinaryStream
                if (dataFieldBase is DataFieldBinaryStream dataFieldBinaryStream)
                {
                    // Binary streams have no null flag. The returned bytes are written into the
                    // field's own memory stream.
                    dataFieldBinaryStream.Value = databaseQuery.FieldAsBinaryStream(dataFieldBase.FieldName);
                }
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Query
        /// </summary>
        /// <param name="sql"></param>
        //-------------------------------------------------------------------------------------------
        protected void Query(string sql)
        {
            // prevent multi query
            lock (this)
            {
                // Locking on the collection makes concurrent Query calls on the same instance run
                // one after another.
                try
                {
                    DatabaseQuery databaseQuery = this.DataProviderBase.DatabaseManager.DatabaseConnection.OpenQuery(sql);
                    while (databaseQuery.Read())
                    {
                        // Each result row needs a new object from GenerateObject. The base version
                        // returns null, which leads to "invalid object type" here.
                        if (GenerateObject() is DataObjectTable dataObjectTable)
                        {
                            // The object is marked as not new before it is filled, so
                            // SaveToDatabase treats loaded objects as existing rows that can be
                            // updated or deleted but never inserted.
                            dataObjectTable.IsNew = false;
                            FillObject(databaseQuery, dataObjectTable);
                        }
                        else
                        {
                            throw new ApplicationException("invalid object type");
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions thrown inside the loop, such as "invalid object type" and "Id is
                    // Null", are also wrapped here and arrive as inner exceptions under a message
                    // that names the SQL.
                    throw new ApplicationException("Query=" + sql, exception);
                }
            }
        }
        #endregion
    }
}
