/*
 * Provides the base for business objects that hold a list of typed data fields, plus a typed
 * collection and one shared event hub. A field built with an owner adds itself to that owner's
 * list. When such a field changes, it calls ValueChanged on the owner, which marks the object
 * changed and passes the change to BoManager.Instance so subscribers hear about both the field and
 * the object. Saving and deleting need an active BoTransaction. Verification adds field error
 * texts to the transaction, and the object then queues itself in the commit list, where the
 * transaction later calls SaveToDatabase and AfterSave.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using MySql.Data.MySqlClient;

namespace DbInterfaceDotNet.BusinessObjects
{
    public class BoBase
    {
        #region Variables
        /// <summary>
        /// Counts live instances. The constructor raises it and only the finalizer lowers it, so
        /// the count drops after garbage collection rather than when an object goes out of use.
        /// </summary>
        private static int objectCount;
        /// <summary>
        /// Filled by the BoDataFieldBase constructor in the order the fields are built.
        /// OnSaveVerify walks fields in this order and CopyFrom pairs fields by this position.
        /// </summary>
        private List<BoDataFieldBase> dataFieldList;
        private bool isVisibleDefaultValue;
        private string objectDescription;
        private bool verifyOnSave;
        private bool isDeleted;
        private bool isNew;
        private bool isLoaded;
        private bool isChanged;
        /// <summary>
        /// Set when a field has written through to its bound storage field. This is kept apart from
        /// isChanged, which follows business-level field changes.
        /// </summary>
        private bool dataObjectChanged;
        #endregion Variables

        #region events
        /// <summary>
        /// Called by a data field after an effective change. The flag is set first, then the
        /// manager's field event fires, then its object event.
        /// </summary>
        public virtual void ValueChanged(BoDataFieldBase dataFieldBase)
        {
            IsChanged = true;
            BoManager.Instance.OnValueChanged(dataFieldBase);
            BoManager.Instance.OnObjectChanged(this);
        }

        /// <summary>
        /// Reached from a field's WriteBind once the value has been pushed into the bound storage
        /// field.
        /// </summary>
        public virtual void BoundValueChanged()
        {
            DataObjectChanged = true;
        }
        #endregion events

        #region Properties
        public static int ObjectCount
        {
            get { return objectCount; }
        }


        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }
        public bool IsLoaded
        {
            get { return isLoaded; }
            set { isLoaded = value; }
        }
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }
        public bool DataObjectChanged
        {
          set { dataObjectChanged = value; }
          get { return dataObjectChanged;  }
        }
        public bool IsDeleted
        {
            get { return isDeleted; }
        }
        public bool VerifyOnSave
        {
            get { return verifyOnSave; }
            set { verifyOnSave = value; }
        }
        public bool IsVisibleDefaultValue
        {
            get { return isVisibleDefaultValue; }
            set { isVisibleDefaultValue = value; }
        }
        public string ObjectDescription
        {
            get { return objectDescription; }
        }
        #endregion Properties

        #region Constructors and Destructors
        /// <summary>
        /// A new object is neither new nor loaded, so Save throws until New or Load has been
        /// called.
        /// </summary>
        public BoBase(string objectDescription)
        {
            this.objectDescription = objectDescription;
            objectCount++;
            dataFieldList = new List<BoDataFieldBase>();
            IsVisibleDefaultValue = true;
            this.verifyOnSave = true;
            this.isDeleted = false;
            this.IsNew = false;
            this.isLoaded = false;
            this.isChanged = false;
            this.dataObjectChanged = false;
        }
        ~BoBase()
        {
            objectCount--;
        }
        #endregion Constructors and Destructors


        public List<BoDataFieldBase> DataFieldList
        {
            get { return dataFieldList; }
        }

        #region Database methods
        public virtual void New()
        {
            IsNew = true;
        }
        /// <summary>
        /// Collects every non-empty field error text, in list order, into the transaction. This
        /// does not stop the save itself; Commit refuses to write when any text was collected.
        /// </summary>
        protected virtual void OnSaveVerify(BoTransaction transaction)
        {
            for (int i = 0; i < DataFieldList.Count;  i++)
            {
                if (DataFieldList[i].GetErrorText() != "")
                {
                    transaction.ErrorText.Add(DataFieldList[i].GetErrorText());
                }
            }
        }
        /// <summary>
        /// Calling Save twice in one transaction queues the object twice, and Commit then calls
        /// SaveToDatabase once for each entry.
        /// </summary>
        protected virtual void OnSave(BoTransaction transaction)
        {
            transaction.CommitList.Add(this);
        }
        protected virtual void OnDeleteVerify(BoTransaction transaction)
        {
        }
        /// <summary>
        /// IsDeleted is already true when Commit later calls SaveToDatabase for this entry.
        /// </summary>
        protected virtual void OnDelete(BoTransaction transaction)
        {
            isDeleted = true;
            transaction.CommitList.Add(this);
        }

        /// <summary>
        /// Verification runs before queuing, and both happen only between the transaction's Start
        /// and Commit.
        /// </summary>
        public virtual void Delete(BoTransaction transaction)
        {
            if (transaction.Active)
            {
                OnDeleteVerify(transaction);
                OnDelete(transaction);
            }
            else
            {
                throw new ApplicationException("no transaction active");
            }
        }
        /// <summary>
        /// An object created neither through New nor through Load is rejected. The message carries
        /// its type, description and both flags.
        /// </summary>
        public virtual void Save(BoTransaction transaction)
        {
            if (transaction.Active)
            {
                if (IsNew || IsLoaded)
                {
                    OnSaveVerify(transaction);
                    OnSave(transaction);
                }
                else
                {
                    throw new ApplicationException("object is not new or loaded from db " + ToString() + " " + ObjectDescription + " IsNew=" + IsNew.ToString() + " this.IsLoaded=" + IsLoaded.ToString());
                }

                
            }
            else
            {
                throw new ApplicationException("no transaction active");
            }
        }
        /// <summary>
        /// BoTransaction.Commit calls this for each queued object inside one database transaction.
        /// Subclasses must override it: the base throws, and Commit then cancels everything.
        /// </summary>
        public virtual void SaveToDatabase(Transaction transaction)
        {
            throw new ApplicationException("Override this");
        }
        /// <summary>
        /// Runs after a successful commit to clear both change flags.
        /// </summary>
        public virtual void AfterSave()
        {
            isChanged = false;
            dataObjectChanged = false;
        }
        /// <summary>
        /// Marks the object as read from the database with no pending changes, which is one of the
        /// two states Save accepts.
        /// </summary>
        public virtual void Load()
        {
            isChanged = false;
            isLoaded = true;
            dataObjectChanged = false;
        }
        #endregion Database methods

        #region get and set BoDatafield by string
        /// <summary>
        /// get the datafield by property name
        /// </summary>
        /// <param name="name">name of the property, e.g. SystemFlag</param>
        /// <returns></returns>
        public BoDataFieldBase GetProperty(string name)
        {
            // Type.GetProperty looks up a public property by exact name on the runtime type and
            // yields null when there is none.
            PropertyInfo p = this.GetType().GetProperty(name);

            if (p != null)
            {
                // A property of another type, or one whose current value is null, gives null here
                // and ends in the "wrong type" exception.
                BoDataFieldBase b = p.GetValue(this, null) as BoDataFieldBase;
                if (b != null)
                {
                    return b;
                }
                else
                {
                    throw new ApplicationException("wrong type");
                }
            }
            else
            {
                throw new ApplicationException("propertyInfo not found " + name);
            }
        }
        /// <summary>
        /// get the datafield as integer by property name
        /// </summary>
        /// <param name="name">name of the property, e.g. SystemFlag</param>
        /// <returns></returns>
        public int GetPropertyAsInteger(string name)
        {
            // A BoDataFieldIntegerId also passes this cast because it derives from
            // BoDataFieldInteger. Reading Value throws when the field is null.
            BoDataFieldInteger datafield = GetProperty(name) as BoDataFieldInteger;
            if (datafield != null)
            {
                return datafield.Value;
            }
            else
            {
                throw new ApplicationException("wrong type");
            }
        }

        /// <summary>
        /// get the datafield as string by property name
        /// </summary>
        /// <param name="name">name of the property, e.g. SystemFlag</param>
        /// <returns></returns>
        public string GetPropertyAsString(string name)
        {
            BoDataFieldString datafield = GetProperty(name) as BoDataFieldString;
            if (datafield != null)
            {
                return datafield.Value;
            }
            else
            {
                throw new ApplicationException("wrong type");
            }
        }
        #endregion get and set BoDatafield by string

        #region copy props
        /// <summary>
        /// Copies display text position by position, skipping id fields so the target keeps its own
        /// key. boBase needs at least as many fields, laid out the same way. Each assignment goes
        /// through the target field's DisplayValue setter, so change events fire for each field
        /// that really changes.
        /// </summary>
        public void CopyFrom(BoBase boBase)
        {
            for (int i = 0; i < DataFieldList.Count;  i++)
            {
                if (!(DataFieldList[i] is BoDataFieldIntegerId))
                {
                    DataFieldList[i].DisplayValue = boBase.DataFieldList[i].DisplayValue;
                }
            }
        }
        #endregion copy props
    }


    /// <summary>
    /// Summary description for BoCollection.
    /// </summary>
    public class BoCollection : System.Collections.ArrayList
    {

        public BoCollection()
        {
        }

        /// <summary>
        /// Hides ArrayList's indexer to hand back BoBase. Reading an element of another type throws
        /// InvalidCastException.
        /// </summary>
        public new BoBase this[int index]
        {
            get
            {
                return (BoBase)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Single shared hub for field-changed, object-changed and object-saved notifications coming
    /// from business objects.
    /// </summary>
    public class BoManager
    {
        private static BoManager instance = new BoManager();

        public delegate void ValueChangedEventHandler(BoDataFieldBase dataFieldBase);
        public event ValueChangedEventHandler ValueChanged;
        /// <summary>
        /// Each On method raises its event only when at least one handler is attached.
        /// </summary>
        public void OnValueChanged(BoDataFieldBase dataFieldBase)
        {
            if (ValueChanged != null)
            {
                ValueChanged(dataFieldBase);
            }
        }


        public delegate void ObjectChangedEventHandler(BoBase boBase);
        public event ObjectChangedEventHandler ObjectChanged;
        public void OnObjectChanged(BoBase boBase)
        {
            if (ObjectChanged != null)
            {
                ObjectChanged(boBase);
            }
        }

        public delegate void ObjectSavedEventHandler(BoBase boBase);
        public event ObjectSavedEventHandler ObjectSaved;
        public void OnObjectSaved(BoBase boBase)
        {
            if (ObjectSaved != null)
            {
                ObjectSaved(boBase);
            }
        }

        public static BoManager Instance
        {
            get 
            { 
                lock (instance)
                {
                    return instance;
                }
            }
        }
    }
}
