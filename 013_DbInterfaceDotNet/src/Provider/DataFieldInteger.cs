using System;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Integer field with null tracking.
    /// </summary>
    public class DataFieldInteger : DataFieldBase
    {
        private int intValue;
        private bool isNull;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldInteger(DataObjectBase inDataObjectBase, DefinitionFieldInteger definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
            intValue = 0;
            isNull = true;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isNull"></param>
        //-------------------------------------------------------------------------------------------
        public void Init(int value, bool isNull)
        {
            // Loads without raising a change, so loaded records stay unchanged.
            this.intValue = value;
            this.isNull = isNull;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// DisplayValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override string DisplayValue
        {
            get { return IsNull ? "" : intValue.ToString(); }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Value-Eigenschaft
        /// </summary>
        /// <value>Value</value>
        //-------------------------------------------------------------------------------------------
        public int Value
        {
            get
            {
                return this.intValue;
            }
            set
            {
                // Assigning to a null field always counts as a change.
                if ((intValue != value) || (isNull))
                {
                    isNull = false;
                    intValue = value;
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
        /// CopyTo
        /// </summary>
        /// <param name="dataFieldBase"></param>
        //-------------------------------------------------------------------------------------------
        public override void CopyTo(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldInteger dataFieldInteger)
            {
                if (this.IsNull)
                {
                    dataFieldInteger.IsNull = true;
                }
                else
                {
                    dataFieldInteger.Value = Value;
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
            if (dataFieldBase is DataFieldInteger dataFieldInteger)
            {
                if (this.IsNull)
                {
                    return dataFieldInteger.IsNull;
                }
                if (dataFieldInteger.IsNull)
                {
                    return false;
                }
                return this.Value == dataFieldInteger.Value;
            }
            throw new ApplicationException("Copy invalid type");
        }
    }
}
