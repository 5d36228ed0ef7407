using System;

using System.Xml.Linq;

namespace ArCpi
{
    /// <summary>
    /// A named property read from XML, with every field kept as raw text.
    /// </summary>
    class ObjectProperty
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objproperty"></param>
        public ObjectProperty(XElement objproperty)
        {
            try
            {
                // Value is the concatenated text of the element, including any nested element
                // text.
                mValue = objproperty.Value;
                // Attributes other than name, datatype and unit are ignored; a missing one leaves
                // its field null.
                foreach (XAttribute a in objproperty.Attributes())
                {
                    //get name
                    if (a.Name == "name")
                    {
                        // If an attribute repeats, the last occurrence wins.
                        mName = a.Value;
                    }
                    //get datatype
                    else if (a.Name == "datatype")
                    {
                        mDatatype = a.Value;
                    }
                    //get unit
                    else if (a.Name == "unit")
                    {
                        mUnit = a.Value;
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrows wrapped so the caller can tell which constructor failed.
                throw new Exception("ObjectProperty(): ",e);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="datatype"></param>
        /// <param name="value"></param>
        /// <param name="unit"></param>
        public ObjectProperty(String name, String datatype, String value, String unit)
        {
            mName = name;
            mDatatype = datatype;
            mUnit = unit;
            mValue = value;
        }

        /// <summary>
        /// name of the property
        /// </summary>
        public String Name
        {
            get
            {
                return mName;
            }
        }

        /// <summary>
        /// datatype of the property
        /// </summary>
        public string Datatype
        {
            get
            {
                return mDatatype;
            }
        }

        public string Unit
        {
            get
            {
                return mUnit;
            }
        }

        /// <summary>
        /// the value
        /// </summary>
        public string Value
        {
            get
            {
                return mValue;
            }
        }

        /// <summary>
        /// attributes
        /// </summary>
        String mName;
        String mDatatype;
        String mUnit;

        /// <summary>
        /// value of the property
        /// </summary>
        String mValue;
    }
}
