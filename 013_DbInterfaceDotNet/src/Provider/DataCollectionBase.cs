/*
 * Keeps an in-memory, enumerable list of data objects that belong to one provider, and offers
 * count helpers, positional access and conversion into a System.Data.DataTable. Derived
 * collections fill the list. GenerateObject is the hook they override to create their item type,
 * and the base version returns null. Delete passes the call on to each held object. The
 * DatabaseHelper property reaches the helper through the provider given to the constructor.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    public class DataCollectionBase : IEnumerable
    {
        public DataProviderBase DataProviderBase { get; private set; }

        public delegate void DataChangedEventHandler(List<DataObjectBase> dataObjectBaseList);
        public delegate void NewObjectEventHandler(DataObjectBase dataObjectBase);
        public delegate void DeleteObjectEventHandler(DataObjectBase dataObjectBase);

        public event DataChangedEventHandler DataChanged;
        public event NewObjectEventHandler NewObject;
        public event DeleteObjectEventHandler DeleteObject;        

        /// <summary>
        /// This forwards to the provider's helper, so the collection must have been constructed
        /// with a non-null provider.
        /// </summary>
        protected internal DatabaseHelper DatabaseHelper
        {
            get { return this.DataProviderBase.DatabaseHelper; }
        }

        /// <summary>
        /// This is the single backing store. Enumeration, Count, the indexer, Add and Clear all
        /// work on it.
        /// </summary>
        private List<DataObjectBase> ObjectList { get; set; } = new List<DataObjectBase>();

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// <see cref="object.ToString"/>
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public override string ToString()
        {
            // Gives, for example, the runtime type name followed by " 3". Because base.ToString
            // reports the runtime type, a subclass shows its own name.
            return string.Format("{0} {1}", base.ToString(), this.Count);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// ImplIEnumerable
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public System.Collections.IEnumerator GetEnumerator()
        {
            // This returns the list's own enumerator, so adding items or clearing the list during
            // a foreach makes List throw InvalidOperationException.
            return this.ObjectList.GetEnumerator();
        }        

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataProviderBase"></param>
        //-------------------------------------------------------------------------------------------
        public DataCollectionBase(DataProviderBase dataProviderBase)
        {
            this.DataProviderBase = dataProviderBase;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Destruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        ~DataCollectionBase()
        {
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Delete
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void Delete()
        {
            // Each object handles its own deletion; this loop only passes the call on.
            foreach (DataObjectBase dataObjectBase in this)
            {
                dataObjectBase.Delete();
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// GenerateObject
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public virtual DataObjectBase GenerateObject()
        {
            // The base version returns null. A derived collection overrides this to create items
            // of its type, because DataCollectionTable.Query rejects a null result with "invalid
            // object type".
            return null;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// query for Count properties
        /// </summary>
        /// <value>count</value>
        //-------------------------------------------------------------------------------------------
        public int Count
        {
            get
            {
                return this.ObjectList.Count;
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Query IsAny properties
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public bool IsAny
        {
            get
            {
                return this.Count > 0;
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Query IsEmpty
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public bool IsEmpty
        {
            get
            {
                return !this.IsAny;
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Add
        /// </summary>
        /// <param name="dataObjectBase"></param>
        //-------------------------------------------------------------------------------------------
        public void Add(DataObjectBase dataObjectBase)
        {
            // The object is appended as given. Adding the same object twice makes it appear twice
            // and count twice.
            this.ObjectList.Add(dataObjectBase);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Clear
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void Clear()
        {
            this.ObjectList.Clear();
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// this properties
        /// </summary>
        /// <value>DataObjectBase</value>
        //-------------------------------------------------------------------------------------------
        public DataObjectBase this[int index]
        {
            get
            {
                // An index outside 0..Count-1 makes List throw ArgumentOutOfRangeException.
                return this.ObjectList[index];
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// generate IndexedDataTable
        /// </summary>
        /// <param name="definitionFieldsBase"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public DataTable DataTable(params DefinitionFieldBase[] definitionFieldsBase)
        {
            // Creates one column per definition field, named after its FieldName, and then one row
            // per held object. Column j of a row is filled from the object's data field whose name
            // equals definition j.
            DataTable dataTable = new DataTable();
            int definitionFieldsBaseCount = definitionFieldsBase.Length;
            object[] valueArray = new object[definitionFieldsBaseCount];
            // Spaltendefinition erzeugen
            for (int idx = 0; idx < definitionFieldsBaseCount; idx++)
            {
                // Columns.Add with only a name creates a string-typed column, which fits the
                // DisplayValue text placed in it.
                dataTable.Columns.Add(definitionFieldsBase[idx].FieldName);
            }
            // Zeilen erzeugen
            for (int idxCollection = 0; idxCollection < this.Count; idxCollection++)
            {
                // fieldCount counts the name matches for this object. For example, definitions A
                // and B against fields A, B and C give 2, which equals the definition count. An
                // object with only field A gives 1 and raises "field not found".
                int fieldCount = 0;
                DataObjectBase dataObjectBase = this[idxCollection];
                for (int idx = 0; idx < dataObjectBase.DataFieldList.Count; idx++)
                {
                    DataFieldBase dataFieldBase = dataObjectBase.DataFieldList[idx];
                    for (int j = 0; j < definitionFieldsBase.Length; j++)
                    {
                        if (dataFieldBase.FieldName ==  definitionFieldsBase[j].FieldName)
                        {
                            // The cell receives the field's display text rather than its raw
                            // value, so each field type decides the formatting.
                            valueArray[j] = dataFieldBase.DisplayValue;
                            fieldCount++;
                        }
                    }
                }
                // The row is added before the count is checked, so a mismatch throws after that
                // row is already in the table.
                dataTable.Rows.Add(valueArray);
                if (fieldCount != definitionFieldsBaseCount)
                {
                    throw new System.ApplicationException("IndexedDataTable, field not found");
                }
            }
            return dataTable;
        }
    }
}
