/*
 * Holds a boolean column value together with a separate null flag. The Value and IsNull setters
 * call ValueChanged only when the stored state changes, and that marks the owning object changed.
 * Init is the loading path used by FillObject and does not call ValueChanged. DisplayValue uses
 * bool text, while SqlValue and Condition build their text through the connection's
 * DatabaseHelper.
 */
using System;
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    public class DataFieldBoolean : DataFieldBase
    {
        /// <summary>
        /// Holds the value, which starts as false.
        /// </summary>
        private bool boolValue;
        /// <summary>
        /// Starts as true, so a new field is null until Value or IsNull is set.
        /// </summary>
        private bool isNull;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldBoolean(DataObjectBase inDataObjectBase, DefinitionFieldBoolean definitionFieldBase)
            : base(inDataObjectBase,definitionFieldBase)
        {
            boolValue = false;
            isNull = true;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Value Eigenschaft
        /// </summary>
        /// <value>boolValue</value>
        //-------------------------------------------------------------------------------------------
        public bool Value
        {
            get
            {
                return boolValue;
            }
            set
            {
                isNull = false;
                // Assigning the bool that is already stored does not raise ValueChanged.
                if (boolValue != value)
                {
                    boolValue = value;
                    ValueChanged();
                }
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// IsNull Eigenschaft
        /// </summary>
        /// <value>IsNull</value>
        //-------------------------------------------------------------------------------------------
        public bool IsNull
        {
            get
            {
                return isNull;
            }
            set
            {
                // Switching the flag in either direction raises ValueChanged. Setting it to its
                // current state does nothing.
                if (isNull != value)
                {
                    isNull = value;
                    ValueChanged();
                }
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// DisplayValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override string DisplayValue
        {
            // Uses bool.ToString, which gives "True" or "False".
            get {return this.boolValue.ToString();}
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SQL format
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public override string SqlValue()
        {
            // DatabaseHelper.BooleanToDbString produces the text, so it follows the helper of the
            // connected database.
            return DatabaseHelper.BooleanToDbString(this.boolValue);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Condition
        /// </summary>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public string Condition(DataFieldBase.Operator inOperator, bool inValue)
        {
            // DatabaseHelper.Condition builds the comparison text for FieldName, using the
            // operator that DatabaseOperator returns.
            return DatabaseHelper.Condition(this.FieldName, this.DatabaseOperator(inOperator), inValue);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="dataFieldBase"></param>
        //-------------------------------------------------------------------------------------------
        public override void CopyTo(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldBoolean dataFieldBoolean)
            {
                // The value is assigned through the target's Value setter, so the target's owner
                // is marked changed when the value differs.
                dataFieldBoolean.Value = Value;
            }
            else
            {
                throw new ApplicationException("Copy invalid type");
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// CompareTo
        /// </summary>
        /// <param name="dataFieldBase"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public override bool CompareTo(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldBoolean dataFieldBoolean)
            {
                // Only boolean fields can be compared. Any other field type throws.
                return dataFieldBoolean.Value == this.Value;
            }
            throw new ApplicationException("Copy invalid type");
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Init
        /// </summary>
        /// <param name="value"></param>
        //-------------------------------------------------------------------------------------------
        public void Init(bool value)
        {
            // The loaded value is stored directly, without ValueChanged, so loading does not mark
            // the object changed.
            this.boolValue = value;
        }
    }
}
