/*
 * Collects work between Start and Commit and then replays it inside one database transaction.
 * CommitList holds table objects and collections, which their Save methods add, as well as raw SQL
 * given as a string or StringBuilder. Commit runs the entries in queue order and commits them. On
 * any failure it rolls back and rethrows. Start must come before Save and Commit, and the
 * transaction can be started again after Commit or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DbInterfaceDotNet.Provider;

namespace DbInterfaceDotNet
{
    public class Transaction
    {
        public bool Active { get; private set; }
        /// <summary>
        /// Commit skips entries of any other type without reporting them.
        /// </summary>
        public List<object> CommitList { get; } = new List<object>();
        private DatabaseManager databaseManager;

        public Transaction(DatabaseManager databaseManager)
        {
            this.databaseManager = databaseManager;
        }

        public void Start()
        {
            if (!Active)
            {
                // Start discards any entries left over from an earlier Cancel or a failed Commit.
                CommitList.Clear();
                Active = true;
            }
            else
            {
                throw new ApplicationException("transaction already active");
            }
        }

        public void Commit()
        {
            if (Active)
            {
                try
                {

                    // Nothing reaches the database before this point. From here on, the queued
                    // entries run strictly in the order they were added.
                    databaseManager.DatabaseConnection.BeginTransaction();
                    for (int i=0; i < CommitList.Count;i++)
                    {
                        DataObjectTable dataObjectTable = CommitList[i] as DataObjectTable;
                        if (dataObjectTable != null)
                        {
                            dataObjectTable.SaveToDatabase();
                        }
                        else
                        {
                            DataCollectionTable dataCollectionTable = CommitList[i] as DataCollectionTable;
                            if (dataCollectionTable != null)
                            {
                                // ein List kann eine Sammlung aus Objekten und Querys sein
                                dataCollectionTable.SaveToDatabase();
                            }
                            else
                            {
                                // A queued StringBuilder is read only at commit time, so text
                                // appended to it after it was queued is also executed.
                                string stringCommand = CommitList[i] as string;
                                if (stringCommand != null)
                                {
                                    databaseManager.DatabaseConnection.ExecuteCommand(stringCommand);
                                }
                                else
                                {
                                    StringBuilder stringBuilderCommand = CommitList[i] as StringBuilder;
                                    if (stringBuilderCommand != null)
                                    {
                                        databaseManager.DatabaseConnection.ExecuteCommand(stringBuilderCommand.ToString());
                                    }
                                }
                            }
                        }
                    }
                    databaseManager.DatabaseConnection.CommitTransaction();
                }
                catch (Exception)
                {
                    // Rollback runs only if the connection still has an open transaction, which is
                    // not the case when BeginTransaction itself failed, for example. The bare
                    // throw keeps the original exception and its stack trace.
                    if (databaseManager.DatabaseConnection.TransactionActive)
                    {
                        databaseManager.DatabaseConnection.RollbackTransaction();
                    }
                    throw;
                }
                finally
                {
                   // This runs after both success and failure, so a failed commit also needs a new
                   // Start before anything more can be saved.
                   Active = false;
                }
            }
            else
            {
                throw new ApplicationException("transaction not active");
            }
        }

        public virtual void Cancel()
        {
            if (!Active)
            {
                throw new ApplicationException("transaction not active");
            }

            // Queued entries stay in CommitList until the next Start clears them, and nothing is
            // sent to the database.
            Active = false;
        }
    }
}
