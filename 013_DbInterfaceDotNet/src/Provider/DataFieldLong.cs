using System;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Long field with null tracking.
    /// </summary>
    public class DataFieldLong : DataFieldBase
    {
        private long longValue;
        private bool isNull;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldLong(DataObjectBase inDataObjectBase, DefinitionFieldLong definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
            longValue = 0;
            isNull = true;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isNull"></param>
        //-------------------------------------------------------------------------------------------
        public void Init(long value, bool isNull)
        {
            // Loads without raising a change, so loaded records stay unchanged.
            this.longValue = value;
            this.isNull = isNull;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// DisplayValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override string DisplayValue
        {
            get { return IsNull ? "" : longValue.ToString(); }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Value-Eigenschaft
        /// </summary>
        /// <value>Value</value>
        //-------------------------------------------------------------------------------------------
        public long Value
        {
            get
            {
                return this.longValue;
            }
            set
            {
                // Assigning to a null field always counts as a change.
                if ((longValue != value) || (isNull))
                {
                    isNull = false;
                    longValue = value;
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
            if (dataFieldBase is DataFieldLong dataFieldLong)
            {
                if (this.IsNull)
                {
                    dataFieldLong.IsNull = true;
                }
                else
                {
                    dataFieldLong.Value = Value;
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
            if (dataFieldBase is DataFieldLong dataFieldLong)
            {
                if (this.IsNull)
                {
                    return dataFieldLong.IsNull;
                }
                if (dataFieldLong.IsNull)
                {
                    return false;
                }
                return this.Value == dataFieldLong.Value;
            }
            throw new ApplicationException("Copy invalid type");
        }
    }
}
