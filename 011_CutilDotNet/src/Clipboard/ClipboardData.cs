/*
 * Base holder for one clipboard payload: a numeric clipboard format kept in step with its
 * registered name, the id of the producing process, a type string and a list of named, typed
 * parameters. Setting Format looks the name up from Windows, and setting FormatName registers the
 * name and stores the returned id, so whichever is set last defines both. Derived classes supply
 * the serialized bytes through GetBuffer, which Clipboard.SetClipboard reads. The typed getters
 * search the parameter list by name and return null for a missing name or a wrong type.
 */
namespace CutilDotNet.Clipboard
{
    using System.Collections.Generic;
    using System.Text;

    //  =======================================================
    //                      ClipboardData class
    //  =======================================================
    public class ClipboardData
    {
        private int processId;          
        private uint format;            
        private string formatName;
        private string typeInfo;        
        /// <summary>
        /// Created in both constructors and exposed only through a getter, so subclasses add to
        /// this list rather than replace it.
        /// </summary>
        private List<ClipboardDataParam> paramList;
        
        //  -------------------------------------------------------
            
        public int ProcessId
        {
            get { return processId; }
            set { processId = value; }
        }

        public uint Format
        {
            get { return format; }
            set
            {
                format = value;
                // "0" stands as the name when no registered name is found; ids up to 14 are never
                // looked up and always keep it.
                formatName = "0";
                if (format > 14)
                {
                    StringBuilder builder = new StringBuilder(100);
                    // The builder's capacity of 100 is also passed as the maximum name length; a
                    // return of 0 means no name was found, and formatName stays "0".
                    if (Win32ClipboardAPI.GetClipboardFormatName(format, builder, 100) > 0)
                    {
                        formatName = builder.ToString();
                    }
                }
            }
        }

        public string FormatName
        {
            get { return formatName; }
            set
            {
                formatName = value;
                // Registering a name that is already registered returns the same id, so every
                // process using "CF_ELITE_DND" gets the same format.
                format = Win32ClipboardAPI.RegisterClipboardFormat(formatName + "\0");
                // Registered formats come back in the 0xC000–0xFFFF range, and failure gives 0;
                // any result not above 0xC000 is stored as 0.
                if (format <= 0xC000)
                {
                    format = 0;
                }
            }
        }

        public string TypeInfo
        {
            get { return typeInfo; }
            set { typeInfo = value; }
        }

        public List<ClipboardDataParam> ParamList
        {
            get { return paramList; }
        }
    
        
        //  -------------------------------------------------------
    
        public ClipboardData()
        {
            paramList = new List<ClipboardDataParam>();
        }

        /// <summary>
        /// The buffer argument is not stored; only the format is set, and the Format setter fills
        /// formatName from it.
        /// </summary>
        public ClipboardData(uint format, byte[] buffer)
        {
            Format = format;
            paramList = new List<ClipboardDataParam>();
        }

        /// <summary>
        /// The base version returns null; EliteClipboardData overrides it with its tagged
        /// serialization.
        /// </summary>
        public virtual byte[] GetBuffer()
        {
            //  should already be overridden!
            return null;
        }

        public ClipboardDataParam GetParamByName(string name)
        {
            // A linear search where the first match wins, so when names are duplicated, later
            // entries are never returned.
            foreach (ClipboardDataParam param in paramList)
            {
                if (param.Name == name)
                {
                    return param;
                }
            }
            return null;
        }

        public ClipboardDataParamInt32 GetInt32ParamByName(string name)
        {
            ClipboardDataParam param = GetParamByName(name);
            // A parameter with the right name but another subclass yields null, the same as a
            // missing name.
            if (param != null && param is ClipboardDataParamInt32)
            {
                return (ClipboardDataParamInt32) param;
            }
            return null;
        }

        public ClipboardDataParamIntPtr GetIntPtrParamByName(string name)
        {
            ClipboardDataParam param = GetParamByName(name);
            if (param != null && param is ClipboardDataParamIntPtr)
            {
                return (ClipboardDataParamIntPtr)param;
            }
            return null;
        }

        public ClipboardDataParamString GetStringParamByName(string name)
        {
            ClipboardDataParam param = GetParamByName(name);
            if (param != null && param is ClipboardDataParamString)
            {
                return (ClipboardDataParamString) param;
            }
            return null;
        }

        public ClipboardDataParamDouble GetDoubleParamByName(string name)
        {
            ClipboardDataParam param = GetParamByName(name);
            if (param != null && param is ClipboardDataParamDouble)
            {
                return (ClipboardDataParamDouble)param;
            }
            return null;
        }

        public ClipboardDataParamBool GetBoolParamByName(string name)
        {
            ClipboardDataParam param = GetParamByName(name);
            if (param != null && param is ClipboardDataParamBool)
            {
                return (ClipboardDataParamBool)param;
            }
            return null;
        }
    }
}
