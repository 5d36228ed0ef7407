/*
 * Holds a nullable single-precision column value with a display scale. The scale is read from the
 * definition at construction and affects only DisplayValue. SqlValue writes the literal NULL for a
 * null value and otherwise uses DatabaseHelper's float text. The setters raise ValueChanged on a
 * real change, SetStringValue parses with StringHelper, and Init loads values from FillObject
 * without raising ValueChanged.
 */
using System;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;

using CutilDotNet.Helper;

namespace DbInterfaceDotNet.Provider
{

    public class DataFieldFloat : DataFieldBase
    {
        private float floatValue;
        private bool isNull;
        /// <summary>
        /// This is a copy of the definition's Scale taken once at construction. Afterwards only the
        /// Scale property changes it.
        /// </summary>
        private int scale;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldFloat(DataObjectBase inDataObjectBase, DefinitionFieldFloat definitionFieldBase)
            :base(inDataObjectBase,definitionFieldBase)
        {
            floatValue = 0.0f;
            // The definition is dereferenced here, so a null definition throws
            // NullReferenceException in the constructor.
            scale = definitionFieldBase.Scale;
            isNull = true;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isNull"></param>
        //-------------------------------------------------------------------------------------------
        public void Init(float value, bool isNull)
        {
            // The value is stored directly without ValueChanged, so a value loaded by FillObject
            // does not mark the object changed.
            this.floatValue = value;
            this.isNull = isNull;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// DisplayValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override string DisplayValue
        {
            // A null field shows as empty text. Otherwise the stored scale is passed to
            // StringHelper.FloatToString, which does the formatting.
            get { return IsNull ? "" : StringHelper.FloatToString(floatValue, 0, scale); }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SQL format
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public override string SqlValue()
        {
            // A null field returns "NULL" before DatabaseHelper is called.
            return isNull ? "NULL" : DatabaseHelper.FloatToDbString(this.floatValue, this.isNull);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Condition
        /// </summary>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public string Condition(DataFieldBase.Operator inOperator, float inValue)
        {
            // The operator passes through DatabaseOperator, and then DatabaseHelper.Condition
            // builds the comparison text for FieldName.
            return DatabaseHelper.Condition(FieldName, DatabaseOperator(inOperator), inValue);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Value-Eigenschaft
        /// </summary>
        /// <value>Value</value>
        //-------------------------------------------------------------------------------------------
        public float Value
        {
            get
            {
                return this.floatValue;
            }
            set
            {
                // Assigning to a null field always counts as a change. Because NaN != NaN is true
                // in C#, assigning NaN also always raises ValueChanged.
                if ((floatValue != value) || (isNull))
                {
                    isNull = false;
                    floatValue = value;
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
                if (isNull != value)
                {
                    isNull = value;
                    ValueChanged();
                }
            }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Scale
        /// </summary>
        /// <value>Scale</value>
        //-------------------------------------------------------------------------------------------
        public int Scale
        {
            get { return scale; }
            // Changing Scale affects only the display, not the stored value, and raises no
            // ValueChanged.
            set { scale = value; }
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
            // Only the exact empty string means null, and that case counts as success.
            if (value == "")
            {
                IsNull = true;
                noProblem = true;
            }
            else
            {
                // The out variable floatValue hides the field of the same name, so the field is
                // updated only through the Value setter.
                if (StringHelper.StringToFloat(value, out float floatValue))
                {
                    Value = floatValue;
                    noProblem = true;
                }
                else
                {
                    // On failure the field stays as it was, a message is added if a list was
                    // passed, and false is returned.
                    error?.Add("Field: " + FieldName + ", invalid value (" + value + ")");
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
            if (dataFieldBase is DataFieldFloat dataFieldFloat)
            {
                // A null source makes the target null. Otherwise the value is copied through the
                // target's Value setter.
                if (this.IsNull)
                {
                    dataFieldFloat.IsNull = true;
                }
                else
                {
                    dataFieldFloat.Value = Value;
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
            if (dataFieldBase is DataFieldFloat dataFieldFloat)
            {
                if (this.IsNull)
                {
                    return dataFieldFloat.IsNull;
                }
                if (dataFieldFloat.IsNull)
                {
                    return false;
                }
                // float.Equals treats NaN as equal to NaN, unlike ==, so two NaN fields compare
                // equal here while 0.1f and 0.1000001f do not.
                return this.Value.Equals(dataFieldFloat.Value);
            }
            throw new ApplicationException("Copy invalid type");
        }
    }
}
