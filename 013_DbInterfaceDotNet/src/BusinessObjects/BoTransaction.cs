/*
 * Collects business objects queued by Save and Delete during a started session and writes them to
 * the database in one Transaction on Commit. Start clears the queue and error texts and opens the
 * session. Commit closes it: when verification left error texts, it cancels and throws them joined
 * by newlines; otherwise it writes every queued object in queue order. After a successful write,
 * each object is marked loaded and unchanged and the manager announces it as saved.
 */
using System;
using System.Collections.Generic;

namespace DbInterfaceDotNet.BusinessObjects
{
    public class BoTransaction
    {
        /// <summary>
        /// Filled by BoBase.OnSave and OnDelete through CommitList, and cleared only by Start.
        /// </summary>
        private List<object> commitList;
        private DatabaseManager databaseManager;
        private List<string> errorText = new List<string>();
        private bool active;

        public List<string> ErrorText
        {
            get { return errorText; }
        }
        /// <summary>
        /// Each text is followed by a newline; errors a and b give a, newline, b, newline.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                string text = "";
                for (int i = 0; i < ErrorText.Count; i++)
                {
                    text += errorText[i] + "\n";
                }
                return text;
            }
        }
        public bool Connected
        {
            get { return databaseManager != null; }
        }

        public bool Active
        {
            get { return active; }
        }

        public List<object> CommitList  
        {
            get { return commitList; }
        }

        public BoTransaction(DatabaseManager databaseManager)
        {
            commitList = new List<object>();
            this.databaseManager = databaseManager;
            active = false;
        }

        public void Start()
        {
            active = true;
            commitList.Clear();
            errorText.Clear();
        }

        public void Commit()
        {
            List<object> list = new List<object>();
            Transaction transaction = new Transaction(databaseManager);
            
            // Cleared before anything else, so no further Save or Delete can join while
            // committing, even when the commit fails.
            active = false;
            if (ErrorText.Count == 0)
            {
                // get all objects to be commited
                for (int i = 0; i < CommitList.Count;  i++)
                {
                    list.Add(CommitList[i]);
                }

                // all ok lets commit
                transaction.Start();
                // A failure in any SaveToDatabase cancels the database transaction and rethrows,
                // leaving every object's flags as they were.
                try
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        BoBase boBase = list[i] as BoBase;
                        if (boBase != null)
                        {
                            boBase.SaveToDatabase(transaction);
                        }
                    }
                    transaction.Commit();
                }
                catch
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }
                    throw;
                }
                // Flags and field change marks are reset only after the database commit succeeded.
                for (int i = 0; i < list.Count; i++)
                {
                    BoBase boBase = list[i] as BoBase;
                    if (boBase != null)
                    {
                        boBase.IsNew = false;
                        boBase.IsChanged = false;
                        boBase.IsLoaded = true;
                        boBase.AfterSave();
                        BoManager.Instance.OnObjectSaved(boBase);
                        for (int j = 0; j < boBase.DataFieldList.Count;  j++)
                        {
                            boBase.DataFieldList[j].ResetValueChanged();
                        }
                    }
                }
            }
            else
            {
                if (transaction.Active)
                {
                    transaction.Cancel(); 
                }
                throw new ApplicationException(ErrorMessage);
            }
        }

        // safe version that ignores exceptions and shows them via messagebox
        public bool CommitMsg()
        {
            // Returns true when Commit completed, and false after showing the exception message in
            // a message box.
            try
            {
                Commit();
                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }

    }

}
