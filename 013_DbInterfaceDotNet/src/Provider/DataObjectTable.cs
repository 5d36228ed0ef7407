using System;
using System.Collections.Generic;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Record of a table provider, saved on its own through a Transaction.
    /// </summary>
    public class DataObjectTable : DataObjectBase
    {
        public DataProviderTable DataProviderTable
        {
            get { return this.DataProviderBase as DataProviderTable; }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataObjectTable(DataCollectionTable dataCollectionTable)
            : base(dataCollectionTable)
        {
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Save: queues the object once in the active transaction; it is written on Commit
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public virtual bool Save(Transaction transaction)
        {
            if (transaction.Active)
            {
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
        /// Delete: marks the object deleted and queues it in the transaction
        /// </summary>
        /// <param name="transaction"></param>
        //-------------------------------------------------------------------------------------------
        public void Delete(Transaction transaction)
        {
            Delete();
            Save(transaction);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SaveToDatabase: new objects are inserted, loaded deleted ones removed, loaded changed
        /// ones updated
        /// </summary>
        //-------------------------------------------------------------------------------------------
        internal void SaveToDatabase()
        {
            List<DataObjectTable> list = new List<DataObjectTable> { this };
            if (IsNew)
            {
                if (!IsDeleted)
                {
                    this.DataProviderTable.Insert(list);
                }
            }
            else if (IsDeleted)
            {
                this.DataProviderTable.Delete(list);
            }
            else if (IsChanged)
            {
                this.DataProviderTable.Update(list);
            }
        }
    }
}
