/*
 * Named values that travel in a ClipboardData parameter list, with one subclass per value type:
 * string, Int32, double, bool and IntPtr. The subclass decides which tagged record
 * EliteClipboardData writes for the value. The typed getters on ClipboardData pick a parameter by
 * checking its subclass. Names and values are fixed at construction, except that the IntPtr
 * variant has a public setter.
 */
namespace CutilDotNet.Clipboard
{
    //  =======================================================
    //                       ClipboardDataParam classes
    //  =======================================================
    public class ClipboardDataParam
    {
        /// <summary>
        /// Lookups by name are exact and case-sensitive.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The name is compared with ==, so a null name matches only a lookup for null.
        /// </summary>
        public ClipboardDataParam(string name)
        {
            Name = name;
        }
    }

    //  -------------------------------------------------------
    public class ClipboardDataParamString : ClipboardDataParam
    {
        private string value;
        
        public string Value
        {
            get { return value; }
        }

        public ClipboardDataParamString(string name, string value)
            : base (name)
        {
            this.value = value;
        }
    }

    //  -------------------------------------------------------
    public class ClipboardDataParamInt32 : ClipboardDataParam
    {
        private int value;
        
        public int Value
        {
            get { return value; }
        }

        public ClipboardDataParamInt32(string name, int value)
            : base (name)
        {
            this.value = value;
        }
    }

    //  -------------------------------------------------------
    public class ClipboardDataParamDouble : ClipboardDataParam
    {
        private double value;
        
        public double Value
        {
            get { return value; }
        }

        public ClipboardDataParamDouble(string name, double value)
            : base (name)
        {
            this.value = value;
        }
    }

    //  -------------------------------------------------------
    public class ClipboardDataParamBool : ClipboardDataParam
    {
        /// <summary>
        /// EliteClipboardData.GetBuffer has no branch for this subclass and throws
        /// ApplicationException when the list holds one.
        /// </summary>
        private bool value;
        
        public bool Value
        {
            get { return value; }
        }

        public ClipboardDataParamBool(string name, bool value)
            : base (name)
        {
            this.value = value;
        }
    }

    //  -------------------------------------------------------
    public class ClipboardDataParamIntPtr : ClipboardDataParam
    {
        /// <summary>
        /// This is the only settable value among the subclasses. It is serialized as 64 bits, so a
        /// value from a 32-bit process fits the same 8-byte record.
        /// </summary>
        public System.IntPtr Value { get; set; }

        public ClipboardDataParamIntPtr(string name, System.IntPtr ptr)
            : base (name)
        {
            Value = ptr;
        }
    }
}
