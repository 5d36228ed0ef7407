/*
 * Keeps a text value and raises ValueChanged only when an assignment really changes it, while Init
 * sets the text without notice. CopyTo and CompareTo accept only another DataFieldString and throw
 * ApplicationException for any other type. There is no separate null flag as the number fields
 * have, so a null string passed to Init or Value is stored as it is.
 */
using System;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Text field; a new field holds an empty string, a NULL column loads as one.
    /// </summary>
    public class DataFieldString : DataFieldBase
    {
        /// <summary>
        /// The constructor sets this to "", and only Init or the Value setter can put null here.
        /// </summary>
        private string stringValue;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldString(DataObjectBase inDataObjectBase, DefinitionFieldString definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
            // Starting at "" means DisplayValue and CompareTo see an empty string on a new field.
            stringValue = "";
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="value"></param>
        //-------------------------------------------------------------------------------------------
        public void Init(string value)
        {
            // Does not call ValueChanged, so loading a value does not mark the field as changed.
            this.stringValue = value;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// DisplayValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override string DisplayValue
        {
            // Returns the raw value, so a null stored through Init or Value comes out as null
            // rather than "".
            get { return stringValue; }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Value-Eigenschaft
        /// </summary>
        /// <value>Value</value>
        //-------------------------------------------------------------------------------------------
        public string Value
        {
            get
            {
                return this.stringValue;
            }
            set
            {
                // The string != operator compares content by ordinal, so equal text from another
                // instance is not a change, while "" and null count as different.
                if (stringValue != value)
                {
                    stringValue = value;
                    ValueChanged();
                }
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="dataFieldBase"></param>
        //-------------------------------------------------------------------------------------------
        public override void CopyTo(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldString dataFieldString)
            {
                // Goes through the target's setter, so the target raises ValueChanged only if its
                // text differs.
                dataFieldString.Value = Value;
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
            if (dataFieldBase is DataFieldString dataFieldString)
            {
                // An ordinal, case-sensitive comparison in which two nulls are equal.
                return this.Value == dataFieldString.Value;
            }
            // A field of any other type throws instead of comparing as unequal.
            throw new ApplicationException("Copy invalid type");
        }
    }
}
