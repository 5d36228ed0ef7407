/*
 * Holds a nullable date-and-time column value. The Value and IsNull setters raise ValueChanged
 * when the state changes. SetStringValue parses user text with the same StringToDateTime as
 * DataFieldDate, and Init loads database values without raising ValueChanged. DisplayValue uses
 * StringHelper.DateTimeToString and SqlValue uses DatabaseHelper.DateTimeToDbString, so the time
 * part is formatted as well.
 */
using System;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using CutilDotNet.Helper;

namespace DbInterfaceDotNet.Provider
{

    public class DataFieldDateTime : DataFieldBase
    {
        private DateTime dateTimeValue;
        private bool isNull;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldDateTime(DataObjectBase inDataObjectBase, DefinitionFieldDateTime definitionFieldBase)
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
            // FillObject uses this. The value and the null flag are stored directly without
            // ValueChanged, so a loaded object is not marked changed.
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
            // The null flag is passed so that DatabaseHelper can produce its null form instead of
            // the placeholder time.
            return DatabaseHelper.DateTimeToDbString(this.dateTimeValue, this.isNull);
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
            // The operator goes through DatabaseOperator first, and then DatabaseHelper.Condition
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
                // Assigning to a null field always counts as a change, even when the placeholder
                // already equals the new value. After the assignment the field is no longer null.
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
                // Setting IsNull to false on its own makes the currently stored time the value,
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
            // A null field shows as empty text; otherwise StringHelper formats the date together
            // with its time.
            get { return this.isNull ? "" : StringHelper.DateTimeToString(this.dateTimeValue); }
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
            // IsNull setter, so the owner is marked changed if the flag flips.
            if (value == "")
            {
                IsNull = true;
                noProblem = true;
            }
            else
            {
                // A successful parse goes through Value, so the change is recorded.
                if (StringHelper.StringToDateTime(value, out DateTime dateValue))
                {
                    Value = dateValue;
                    noProblem = true;
                }
                else
                {
                    // On failure the field keeps its state, a message is added if a list was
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
            if (dataFieldBase is DataFieldDateTime dataFieldDateTime)
            {
                // A null source makes the target null. Otherwise the target's Value setter copies
                // the value and marks its owner changed when the value differs.
                if (this.IsNull)
                {
                    dataFieldDateTime.IsNull = true;
                }
                else
                {
                    dataFieldDateTime.Value = Value;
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
            if (dataFieldBase is DataFieldDateTime dataFieldDateTime)
            {
                // Two nulls are equal and one null is not. Two set values are compared with
                // DateTime.Equals, which compares ticks, so values that differ by even one tick
                // are unequal.
                if (this.IsNull)
                {
                    return dataFieldDateTime.IsNull;
                }
                if (dataFieldDateTime.IsNull)
                {
                    return false;
                }
                return this.Value.Equals(dataFieldDateTime.Value);
            }
            throw new ApplicationException("Copy invalid type");
        }
    }
}
