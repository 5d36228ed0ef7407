/*
 * Holds a nullable date column value. The Value and IsNull setters raise ValueChanged when the
 * state changes. SetStringValue parses user text through StringHelper, and Init loads database
 * values without raising ValueChanged. DisplayValue, SqlValue and Condition use the date
 * formatting of StringHelper and DatabaseHelper, which is what distinguishes this type from
 * DataFieldDateTime.
 */
using System;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using CutilDotNet.Helper;

namespace DbInterfaceDotNet.Provider
{

    public class DataFieldDate : DataFieldBase
    {
        private DateTime dateTimeValue;
        private bool isNull;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldDate(DataObjectBase inDataObjectBase, DefinitionFieldDate definitionFieldBase)
            :base(inDataObjectBase,definitionFieldBase)
        {
            // This is a placeholder. While isNull is true, DisplayValue shows "" and SqlValue
            // passes the null flag along with it.
            dateTimeValue = DateTime.Now;
            isNull = true;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isNull"></param>
        //-------------------------------------------------------------------------------------------
        public void Init(DateTime value, bool isNull)
        {
            // FillObject uses this. Both parts are set directly without ValueChanged, so a loaded
            // object starts out unchanged.
            this.dateTimeValue = value;
            this.isNull = isNull;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SQL format
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public override string SqlValue()
        {
            // The null flag is passed along so that DatabaseHelper can produce its null form.
            return DatabaseHelper.DateToDbString(this.dateTimeValue, this.isNull);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Condition
        /// </summary>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public string Condition(DataFieldBase.Operator inOperator, DateTime inValue)
        {
            // The operator first goes through DatabaseOperator, and then DatabaseHelper.Condition
            // builds the comparison text for FieldName.
            return DatabaseHelper.Condition(this.FieldName, this.DatabaseOperator(inOperator), inValue);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Value-Eigenschaft
        /// </summary>
        /// <value>Value</value>
        //-------------------------------------------------------------------------------------------
        public DateTime Value
        { 
            get
            {
                return dateTimeValue;
            }
            set
            {
                // Assigning to a null field always counts as a change, even when the stored
                // placeholder already equals the new date. After the assignment the field is no
                // longer null.
                if ((dateTimeValue != value) || (isNull))
                {
                    dateTimeValue = value;
                    isNull = false;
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
                // Setting IsNull to false on its own makes the currently stored date the value,
                // for example the DateTime.Now taken at construction.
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
            // A null field shows as empty text; otherwise the date is formatted by
            // StringHelper.DateToString.
            get { return this.isNull ? "" : StringHelper.DateToString(this.dateTimeValue); }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SetValue
        /// </summary>
        /// <param name="value"></param>
        /// <param name="error"></param>
        //-------------------------------------------------------------------------------------------
        public bool SetStringValue(string value, List<string> error)
        {
            bool noProblem = false;
            // Only the exact empty string means null. That case succeeds and goes through the
            // IsNull setter, so the change is recorded.
            if (value == "")
            {
                IsNull = true;
                noProblem = true;
            }
            else
            {
                // StringHelper does the parsing. A successful result goes through Value, so the
                // owner is marked changed.
                if (StringHelper.StringToDateTime(value, out DateTime dateValue))
                {
                    Value = dateValue;
                    noProblem = true;
                }
                else
                {
                    // On failure the field stays as it was, a message is added if a list was
                    // passed, and false is returned.
                    error?.Add("Field: " + this.FieldName + ", invalid date (" + value + ")");
                }
            }
            return noProblem;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="dataFieldBase"></param>
        //-------------------------------------------------------------------------------------------
        public override void CopyTo(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldDate dataFieldDate)
            {
                // A null source makes the target null. Otherwise the target's Value setter copies
                // the date and marks its owner changed if the date differs.
                if (this.IsNull)
                {
                    dataFieldDate.IsNull = true;
                }
                else
                {
                    dataFieldDate.Value = Value;
                }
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
            if (dataFieldBase is DataFieldDate dataFieldDate)
            {
                // Equality takes nulls into account: two nulls are equal and one null is not. Two
                // set values are compared with DateTime.Equals, which compares ticks, so the time
                // of day counts as well.
                if (this.IsNull)
                {
                    return dataFieldDate.IsNull;
                }
                if (dataFieldDate.IsNull)
                {
                    return false;
                }
                return this.Value.Equals(dataFieldDate.Value);
            }
            throw new ApplicationException("Copy invalid type");
        }
    }
}
