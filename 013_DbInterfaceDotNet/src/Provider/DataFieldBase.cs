/*
 * Holds one column value inside a data object. The constructor ties the field to its owning
 * object, adding it to that object's DataFieldList, and to its definition, from which it takes
 * FieldName. Subclass setters call ValueChanged, which marks the owner changed and raises
 * FieldChanged. Subclasses provide display text, SQL text, copy and compare. Id subclasses obtain
 * new keys through NewKey.
 */
using System;
using DbInterfaceDotNet.Layer;



namespace DbInterfaceDotNet.Provider
{
    public abstract class DataFieldBase
    {
        public delegate void FieldChangedEventHandler();
        public enum Operator
        {
            Equal, UnEqual, GreaterEqual, SmallerEqual
        }
    
        public event FieldChangedEventHandler FieldChanged; 
        public abstract string DisplayValue { get;}
        public abstract void CopyTo(DataFieldBase dataFieldBase);
        public abstract bool CompareTo(DataFieldBase dataFieldBase);
        public string FieldName { get; private set; }
        public string ErrorText { get; set; }
        public DataObjectBase DataObjectBase { get; private set; }
        public DefinitionFieldBase DefinitionFieldBase { get; private set; }

        protected void OnFieldChanged()
        {
            if (FieldChanged != null)
            {
                FieldChanged();
            }
        }

        protected DatabaseHelper DatabaseHelper
        {
            get
            {
                // The path runs from the definition through the provider table, the manager and
                // the connection. A field created with a null definition therefore throws when
                // this property is read.
                return this.DefinitionFieldBase.DataProviderTable.DatabaseManager.DatabaseConnection.DatabaseHelper;
            }
        }
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldBase(DataObjectBase dataObjectBase, DefinitionFieldBase definitionFieldBase)
        {
            this.DataObjectBase = dataObjectBase;
            this.DefinitionFieldBase = definitionFieldBase;
            // FieldName stays null when no definition is given.
            if (this.DefinitionFieldBase != null)
            {
                this.FieldName = definitionFieldBase.FieldName;
            }
            // Because each field adds itself here, the order of the owner's DataFieldList follows
            // construction order. DataTable and FillObject iterate fields in that order.
            this.DataObjectBase.DataFieldList.Add(this);
            ErrorText = "";
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Wert wird geandert
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void ValueChanged()
        {
            // Setting IsChanged is what lets SaveToDatabase choose an existing object for Update.
            this.DataObjectBase.IsChanged = true;
            OnFieldChanged();
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SqlValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public virtual string SqlValue()
        {
            // The base version returns null; subclasses override it with their SQL text.
            return null;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// ParameterValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public virtual byte[] ParameterValue()
        {
            // Among the types shown, only DataFieldBinaryStream overrides this, pairing the bytes
            // with the "?name" placeholder from its SqlValue.
            return null;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// DatabaseOperator
        /// </summary>
        /// <param name="inOperator"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public DatabaseHelper.Operator DatabaseOperator(Operator inOperator)
        {
            return DatabaseHelper.Operator.Equal;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Query ob Id-Field
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public virtual bool IsIdField()
        {
            // The Id subclasses shown (Date, DateTime and Float) override this to return true.
            return false;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// neue Id wird erzeugt, wenn Id-Field
        /// </summary>
        //-------------------------------------------------------------------------------------------
        protected void NewKey()
        {
            // Key creation is handed to the owner's table provider. An owner with any other
            // provider type throws "invalid object type".
            if (this.DataObjectBase.DataProviderBase is DataProviderTable dataProviderTable)
            {
                dataProviderTable.NewKey(this);
            }
            else
            {
                throw new ApplicationException("invalid object type");
            }
        }
    }
}
