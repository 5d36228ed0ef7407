/*
 * Holds a nullable byte-array column value. The field keeps a reference to the array it receives.
 * Value throws while the field is null, so callers should check IsNull first. SqlValue and
 * DisplayValue both come from DatabaseHelper.ByteArrayToDbString together with the null flag. Init
 * loads values from a query without marking the object changed.
 */
using System;
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{

    public class DataFieldByteArray : DataFieldBase
    {
        /// <summary>
        /// Holds a reference to the caller's array; the array is stored, not copied.
        /// </summary>
        private byte[] byteValue;
        /// <summary>
        /// Starts as true, so reading Value on a new field throws until a value is set.
        /// </summary>
        private bool isNull;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldByteArray(DataObjectBase inDataObjectBase, DefinitionFieldByteArray definitionFieldBase)
            :base(inDataObjectBase,definitionFieldBase)
        {
            isNull = true;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Value Eigenschaft
        /// </summary>
        /// <value>byte[]</value>
        //-------------------------------------------------------------------------------------------
        public byte[] Value
        {
            get
            {
                // Reading a null value throws with the definition's FullName in the message, so
                // the definition must be non-null at that point.
                if (!this.IsNull)
                {
                    return byteValue;
                }
                throw new ApplicationException("DataFieldByteArray,GetValue is Null," + this.DefinitionFieldBase.FullName);
            }
            set {
                // The != operator on arrays compares references. A new array with identical bytes
                // still counts as a change, while changing the stored array in place and setting
                // it again does not.
                if ((isNull) || (byteValue != value))
                {
                    byteValue = value;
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

            set {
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
            // The display text is the same as the SQL text.
            get { return SqlValue(); }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SQL format
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public override string SqlValue()
        {
            return DatabaseHelper.ByteArrayToDbString(this.byteValue, this.isNull);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="dataFieldBase"></param>
        //-------------------------------------------------------------------------------------------
        public override void CopyTo(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldByteArray dataFieldByteArray)
            {
                // A null source makes the target null instead of reading Value, which would throw.
                if (this.IsNull)
                {
                    dataFieldByteArray.IsNull = true;
                }
                else
                {
                    // After this the target holds the same array instance as this field.
                    dataFieldByteArray.Value = this.Value;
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
            if (dataFieldBase is DataFieldByteArray dataFieldByteArray)
            {
                // Two null fields compare equal, and one null with one set compares unequal.
                // Otherwise the lengths and every byte must match; for example, {1,2} and {1,3}
                // differ at index 1.
                if (this.IsNull)
                {
                    return dataFieldByteArray.IsNull;
                }
                if (dataFieldByteArray.IsNull)
                {
                    return false;
                }
                if (this.Value.Length != dataFieldByteArray.Value.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.Value.Length; i++)
                {
                    if (this.Value[i] != dataFieldByteArray.Value[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            throw new ApplicationException("Copy invalid type");
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Init
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isNull"></param>
        //-------------------------------------------------------------------------------------------
        public void Init(byte[] value, bool isNull)
        {
            // The value is stored directly, without a ValueChanged call.
            this.byteValue = value;
            this.isNull = isNull;
        }
    }
}
