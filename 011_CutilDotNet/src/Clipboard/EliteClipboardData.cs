/*
 * Serializes and parses the "CF_ELITE_DND" clipboard payload. GetBuffer writes a start tag, the
 * process id, the type string and a parameter count, then one record per parameter (type tag,
 * name, value), then an end tag. Decode reads the same layout back when an instance is built from
 * an IDataObject. Strings are an Int32 length followed by one byte per char, and numbers use
 * BitConverter's byte order on the running machine. Every read is bounds-checked by
 * EnsureAvailable, whose InvalidDataException the constructor swallows, so a truncated payload
 * keeps the values read before the cut.
 */
namespace CutilDotNet.Clipboard
{
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    //  =======================================================
    //                       EliteClipboardData class
    //  =======================================================

    public class EliteClipboardData : ClipboardData
    {
        /// <summary>
        /// Decode finds these tags by comparing raw bytes against their chars cast to bytes.
        /// </summary>
        private const string ConstStartTag = "<<Elite_Clipboard_Data_Start>>";
        private const string ConstEndTag   = "<<Elite_Clipboard_Data_End>>";

        //  -------------------------------------------------------

        public abstract class Types
        {
            public const string Layer      = "Layer";
            public const string ArCalc     = "ArCalc";
            public const string Scene      = "Scene";
            public const string Assembly   = "Assembly";
            public const string Bib        = "Bib";
            public const string Block      = "Block";
            public const string Classify   = "Classify";
        }

        //  -------------------------------------------------------

        public EliteClipboardData(string typeInfo)
        {
            // Setting FormatName registers the format and stores its id in Format, which
            // Clipboard.SetClipboard passes to SetClipboardData.
            FormatName = "CF_ELITE_DND";
            TypeInfo = typeInfo;
            // Written as the first value after the start tag and restored as ProcessId by Decode.
            ProcessId = Process.GetCurrentProcess().Id;
        }

        /// <summary>
        /// Without CF_ELITE_DND data as a byte array, the object stays empty: ProcessId 0, TypeInfo
        /// null and no parameters. Format is not set by this constructor.
        /// </summary>
        public EliteClipboardData(IDataObject data)
        {
            if (data.GetDataPresent("CF_ELITE_DND"))
            {
                object d = data.GetData("CF_ELITE_DND");
                if (d is byte[])
                {
                    byte[] buffer = (byte[])d;
                    try
                    {
                        // Decode assigns fields and adds parameters as it reads, so when the third
                        // of five records is cut, the first two remain in ParamList.
                        Decode(buffer);
                    }
                    catch (InvalidDataException)
                    {
                        //  incomplete data: keep what could be read
                    }
                }
            }
        }

        public void AddParam(ClipboardDataParam param)
        {
            // Names are not checked for duplicates; GetParamByName returns the first one added.
            ParamList.Add(param);
        }

        public override byte[] GetBuffer()
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                AddString(memoryStream, ConstStartTag);
                AddInt32 (memoryStream, ProcessId);
                AddString(memoryStream, TypeInfo);

                // The count is written before the records. Because an unsupported type throws, no
                // buffer is ever returned whose record count differs from this number.
                byte[] buffer = System.BitConverter.GetBytes(ParamList.Count);
                memoryStream.Write(buffer, 0, buffer.Length);

                foreach (ClipboardDataParam param in ParamList)
                {
                    if (param is ClipboardDataParamString)
                    {
                        AppendParam(memoryStream, param.Name, ((ClipboardDataParamString)param).Value);
                    }
                    else if (param is ClipboardDataParamInt32)
                    {
                        AppendParam(memoryStream, param.Name, ((ClipboardDataParamInt32)param).Value);
                    }
                    else if (param is ClipboardDataParamDouble)
                    {
                        AppendParam(memoryStream, param.Name, ((ClipboardDataParamDouble)param).Value);
                    }
                    else if (param is ClipboardDataParamIntPtr)
                    {
                        AppendParam(memoryStream, param.Name, ((ClipboardDataParamIntPtr)param).Value);
                    }
                    else
                    {
                        // Reached for ClipboardDataParamBool and for any other subclass not listed
                        // above.
                        throw new System.ApplicationException("invalid type");
                    }
                }

                AddString(memoryStream, ConstEndTag);
                // With TypeInfo "Layer" and no parameters, the output is 4+30 (start tag) + 4
                // (process id) + 4+5 (type) + 4 (count) + 4+28 (end tag) = 83 bytes.
                return memoryStream.ToArray();
            }
        }

        private void AddString(MemoryStream memoryStream, string str)
        {
            // The length counts chars, and each char is cast to its low byte. A null string, such
            // as an unset TypeInfo, throws here.
            AddInt32(memoryStream, str.Length);
            for (int i = 0; i < str.Length; i++)
            {
                memoryStream.WriteByte((byte)str[i]);
            }
        }

        private void AddInt32(MemoryStream memoryStream, int val)
        {
            byte[] buffer = System.BitConverter.GetBytes(val);
            memoryStream.Write(buffer, 0, buffer.Length);
        }

        private void AddIntPtr(MemoryStream memoryStream, System.IntPtr val)
        {
            // Always 8 bytes through ToInt64, matching the 8 bytes ReadIntPtr consumes.
            byte[] buffer = System.BitConverter.GetBytes(val.ToInt64());
            memoryStream.Write(buffer, 0, buffer.Length);
        }

        private void AddReal(MemoryStream memoryStream, int val)
        {
            // Writes the 4-byte integer form, the same bytes as AddInt32.
            byte[] buffer = System.BitConverter.GetBytes(val);
            memoryStream.Write(buffer, 0, buffer.Length);
        }

        private void AddReal(MemoryStream memoryStream, double val)
        {
            byte[] buffer = System.BitConverter.GetBytes(val);
            memoryStream.Write(buffer, 0, buffer.Length);

        }

        private void AppendParam(MemoryStream memoryStream, string name, string value)
        {
            // These type tags must match the strings compared in Decode; a record is tag, name,
            // then value.
            AddString(memoryStream, "(STRING)");
            AddString(memoryStream, name);
            AddString(memoryStream, value);
        }

        private void AppendParam(MemoryStream memoryStream, string name, int value)
        {
            AddString(memoryStream, "(INT32)");
            AddString(memoryStream, name);
            AddInt32(memoryStream, value);
        }

        private void AppendParam(MemoryStream memoryStream, string name, double value)
        {
            AddString(memoryStream, "(REAL)");
            AddString(memoryStream, name);
            AddReal(memoryStream, value);
        }

        private void AppendParam(MemoryStream memoryStream, string name, System.IntPtr value)
        {
            AddString(memoryStream, "(INTPTR)");
            AddString(memoryStream, name);
            AddIntPtr(memoryStream, value);
        }

        private int IndexOf(byte[] buffer, string str)
        {
            bool compare;
            // Checks every offset where str still fits and returns the first match. It returns -1
            // when the buffer is shorter than str.
            for (int i = 0; i <= buffer.Length - str.Length; i++)
            {
                compare = true;
                for (int j = 0; j < str.Length; j++)
                {
                    if (buffer[i + j] != (byte)str[j])
                    {
                        compare = false;
                    }
                }

                if (compare)
                {
                    return i;
                }
            }
            return -1;
        }

        private void Decode(byte[] buffer)
        {
	        int pos, count, index, end;
	        string type, name;

	        //  find start and end tags
            index = IndexOf(buffer, ConstStartTag);
            // Both searches start at offset 0 and return the first occurrence of their tag.
            end = IndexOf(buffer, ConstEndTag);
    	        	        
	        // Both tags must be present, with the end tag after the start tag; otherwise nothing
	        // is read and no exception is thrown. The start tag is stored after its own length
	        // prefix, so skipping the tag text lands on the process id. The end position only
	        // gates decoding and does not bound the reads.
	        if (index >= 0 && end > index)
	        {
                //  set position
                pos = index + ConstStartTag.Length;

                //  read general info
                ProcessId = ReadInt32(buffer, ref pos);
                // This is the string AddString wrote from TypeInfo, read back char by char.
                TypeInfo  = ReadString(buffer, ref pos);
    	        	        
                //  read parameter
                count = ReadInt32(buffer, ref pos);
                // The count comes from the payload. A negative count reads nothing, and a count
                // larger than the data runs until EnsureAvailable throws.
                for (int i = 0; i < count; i++)
                {
                    type = ReadString(buffer, ref pos);
                    name = ReadString(buffer, ref pos);

                    if (type == "(STRING)")
                    {
                        AddParam(new ClipboardDataParamString(name, ReadString(buffer, ref pos)));
                    }
                    else if (type == "(INT32)")
                    {
                        AddParam(new ClipboardDataParamInt32(name, ReadInt32(buffer, ref pos)));
                    }
                    else if (type == "(REAL)")
                    {
                        AddParam(new ClipboardDataParamDouble(name, ReadReal(buffer, ref pos)));
                    }
                    else if (type == "(INTPTR)")
                    {
                        // A type tag matching none of these adds nothing and reads no value, so
                        // the next record is read from where that value's bytes begin.
                        AddParam(new ClipboardDataParamIntPtr(name, ReadIntPtr(buffer, ref pos)));
                    }   
                }
	        }
        }

        private string ReadString(byte[] buffer, ref int pos)
        {
            int len;
            string str = "";

            // A negative length, or one reaching past the buffer end, throws before any character
            // is read.
            len = ReadInt32(buffer, ref pos);
            EnsureAvailable(buffer, pos, len);
            for (int i = 0; i < len; i++)
            {
                // Each byte becomes a char from 0 to 255, the reverse of AddString's cast.
                str += ((char)buffer[pos]).ToString();
                pos++;
            }
            return str;
        }

        private static void EnsureAvailable(byte[] buffer, int pos, int size)
        {
            // The test is written as size > Length - pos so that pos + size cannot overflow; with
            // Length 10, pos 8 and size 4, 4 > 2 throws.
            if (pos < 0 || size < 0 || size > buffer.Length - pos)
            {
                throw new InvalidDataException("clipboard data is truncated");
            }
        }

        private int ReadInt32(byte[] buffer, ref int pos)
        {
            EnsureAvailable(buffer, pos, 4);
            // Uses the same machine byte order that AddInt32 wrote.
            int val = System.BitConverter.ToInt32(buffer, pos);
            pos += 4;
            return val;
        }

        private System.IntPtr ReadIntPtr(byte[] buffer, ref int pos)
        {
            EnsureAvailable(buffer, pos, 8);
            var val = System.BitConverter.ToInt64(buffer, pos);
            pos += 8;
            return (System.IntPtr)(val);
        }

        private double ReadReal(byte[] buffer, ref int pos)
        {
            EnsureAvailable(buffer, pos, 8);
            double val = System.BitConverter.ToDouble(buffer, pos);
            pos += 8;
            return val;
        }
    }
}
