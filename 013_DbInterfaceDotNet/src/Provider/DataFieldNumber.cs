/*
 * Holds a nullable number as a plain value plus a separate null flag, because T must be a
 * non-nullable struct. The Value and IsNull setters call ValueChanged only when the state really
 * changes, while Init loads both without any notice. CopyTo and CompareTo work only between fields
 * of the same DataFieldNumber<T>. They treat two nulls as equal and ignore the stored number while
 * a field is null.
 */
using System;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Number field with null tracking; the base of the Integer, Long and Double fields.
    /// </summary>
    public abstract class DataFieldNumber<T> : DataFieldBase where T : struct, IEquatable<T>
    {
        /// <summary>
        /// Keeps the last assigned number (default(T) at first) even while isNull is true, so
        /// readers must check IsNull before trusting it.
        /// </summary>
        private T numberValue;
        private bool isNull;

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        protected DataFieldNumber(DataObjectBase inDataObjectBase, DefinitionFieldBase definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
            // A new field starts as null with numberValue at 0, so its DisplayValue is the empty
            // string.
            isNull = true;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isNull"></param>
        //-------------------------------------------------------------------------------------------
        public void Init(T value, bool isNull)
        {
            // Writes both fields directly without calling ValueChanged, so loading does not count
            // as an edit. Passing isNull as true stores the value but hides it.
            this.numberValue = value;
            this.isNull = isNull;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// DisplayValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override string DisplayValue
        {
            // Formats with T's own ToString; DataFieldDouble overrides this with a scaled format.
            get { return IsNull ? "" : numberValue.ToString(); }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Value-Eigenschaft
        /// </summary>
        /// <value>Value</value>
        //-------------------------------------------------------------------------------------------
        public T Value
        {
            get
            {
                // Returns the stored number even when IsNull is true, for example 0 on a new
                // field.
                return this.numberValue;
            }
            // Example: a new field holds 0 and is null. Setting Value = 0 still clears the null
            // flag and raises ValueChanged, while a second Value = 0 does nothing.
            set
            {
                // Assigning to a null field always counts as a change.
                if (!numberValue.Equals(value) || (isNull))
                {
                    isNull = false;
                    numberValue = value;
                    // Called after both fields are updated, so handlers see the new value with
                    // IsNull already false.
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
                // Setting IsNull to true keeps numberValue, so setting it back to false brings the
                // old number back.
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
            // The pattern needs the same T: a DataFieldNumber<long> target for an int source does
            // not match.
            if (dataFieldBase is DataFieldNumber<T> dataFieldNumber)
            {
                if (this.IsNull)
                {
                    // Only the null flag is set, and the target keeps its old number hidden behind
                    // it.
                    dataFieldNumber.IsNull = true;
                }
                else
                {
                    // Goes through the target's Value setter, which clears its null flag and
                    // raises ValueChanged only if the number differs or the target was null.
                    dataFieldNumber.Value = Value;
                }
            }
            else
            {
                // Any other field type is rejected, including a number field with a different T.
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
            if (dataFieldBase is DataFieldNumber<T> dataFieldNumber)
            {
                if (this.IsNull)
                {
                    // Two nulls compare as equal whatever numbers they store.
                    return dataFieldNumber.IsNull;
                }
                if (dataFieldNumber.IsNull)
                {
                    return false;
                }
                // Uses IEquatable<T>.Equals, so for double a NaN compares equal to NaN here.
                return this.Value.Equals(dataFieldNumber.Value);
            }
            // A field of a different type throws instead of returning false.
            throw new ApplicationException("Copy invalid type");
        }
    }
}
