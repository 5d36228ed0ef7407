using System;
using CutilDotNet.Helper;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Double field with null tracking and a display scale taken from its definition.
    /// </summary>
    public class DataFieldDouble : DataFieldBase
    {
        private double doubleValue;
        private bool isNull;
        private int scale;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldDouble(DataObjectBase inDataObjectBase, DefinitionFieldDouble definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
            doubleValue = 0.0;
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
        public void Init(double value, bool isNull)
        {
            // Loads without raising a change, so loaded records stay unchanged.
            this.doubleValue = value;
            this.isNull = isNull;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// DisplayValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override string DisplayValue
        {
            get { return IsNull ? "" : StringHelper.DoubleToString(doubleValue, 0, scale); }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Value-Eigenschaft
        /// </summary>
        /// <value>Value</value>
        //-------------------------------------------------------------------------------------------
        public double Value
        {
            get
            {
                return this.doubleValue;
            }
            set
            {
                // Assigning to a null field always counts as a change.
                if ((doubleValue != value) || (isNull))
                {
                    isNull = false;
                    doubleValue = value;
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
            set { scale = value; }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="dataFieldBase"></param>
        //-------------------------------------------------------------------------------------------
        public override void CopyTo(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldDouble dataFieldDouble)
            {
                if (this.IsNull)
                {
                    dataFieldDouble.IsNull = true;
                }
                else
                {
                    dataFieldDouble.Value = Value;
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
            if (dataFieldBase is DataFieldDouble dataFieldDouble)
            {
                if (this.IsNull)
                {
                    return dataFieldDouble.IsNull;
                }
                if (dataFieldDouble.IsNull)
                {
                    return false;
                }
                return this.Value.Equals(dataFieldDouble.Value);
            }
            throw new ApplicationException("Copy invalid type");
        }
    }
}
