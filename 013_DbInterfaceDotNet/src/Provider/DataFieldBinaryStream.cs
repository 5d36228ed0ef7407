/*
 * Stores a binary column value in a private MemoryStream and exposes it as a byte array, as a copy
 * into another stream, or as a parameter. SqlValue returns a named placeholder and ParameterValue
 * returns the bytes, so the value is sent as a command parameter rather than as SQL text. Values
 * arrive through the Value setter, used by FillObject, or from text through SetStringValue. An
 * empty value and a missing value both become a zero-length stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DbInterfaceDotNet.Layer;


using CutilDotNet.Helper;


namespace DbInterfaceDotNet.Provider
{

    public class DataFieldBinaryStream : DataFieldBase
    {
        /// <summary>
        /// The stream is created once per field and reused. Each write rewinds and resizes it
        /// instead of creating a new one.
        /// </summary>
        MemoryStream memStream = new MemoryStream();

        public byte[] Value
        {
            get 
            {
                // ToArray returns a new copy of the whole contents on each call, whatever the
                // stream position.
                return memStream.ToArray();
            }
            set
            {
                // Null or empty input truncates the stored value to zero bytes.
                if ((value == null) || (value.Length == 0))
                {
                    memStream.SetLength(0);
                    return;
                }
                // The stream is rewound and resized before writing so that the old content is
                // replaced exactly. For example, 10 stored bytes followed by a 4-byte value leave
                // exactly those 4 bytes.
                memStream.Seek(0, SeekOrigin.Begin);
                memStream.SetLength(value.Length);
                memStream.Write(value, 0, value.Length);                
            }
        }

        public override string DisplayValue
        {
            get { return memStream.ToString(); }
        }
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldBinaryStream(DataObjectBase inDataObjectBase, DefinitionFieldBinaryStream definitionFieldBase)
            :base(inDataObjectBase, definitionFieldBase)
        {
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// SqlValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override string SqlValue()
        {
            // For example, FieldName "DATA" gives "?DATA". The bytes bound to that placeholder
            // come from ParameterValue.
            return "?" + this.FieldName;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// ParameterValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override byte[] ParameterValue()
        {
            return memStream.ToArray();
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
            // Null or empty text clears the stream and counts as success.
            if (string.IsNullOrEmpty(value))
            {
                memStream.SetLength(0);
            }
            else
            {
                // StringHelper converts the text. A null result rejects the text, adds a message
                // if an error list was passed, and leaves the existing bytes unchanged.
                byte[] toSave = StringHelper.StringToByteArray(value);
                if (toSave == null)
                {
                    error?.Add("Field:" + FieldName + ",invalid value (" + value + ")");

                    return false;
                }
                // Rewinds and resizes before writing so the new bytes replace any content already
                // there.
                memStream.Seek(0, SeekOrigin.Begin);
                memStream.SetLength(toSave.Length);
                memStream.Write(toSave,0,toSave.Length);
            }
            return true;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="dataFieldBase"></param>
        //-------------------------------------------------------------------------------------------
        public override void CopyTo(DataFieldBase dataFieldBase)
        {
            if (dataFieldBase is DataFieldBinaryStream dataFieldBinaryStream)
            {
                // Copying goes through the Value getter and setter, so the target gets its own
                // copy of the bytes.
                dataFieldBinaryStream.Value = this.Value;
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
            if (dataFieldBase is DataFieldBinaryStream dataFieldBinaryStream)
            {
                // Two values are equal when they have the same length and the same bytes in order,
                // so two empty streams compare equal. An argument that is not a binary stream
                // throws.
                if (this.Value.Length != dataFieldBinaryStream.Value.Length)
                {
                    return false;
                }
                for (int i = 0; i < this.Value.Length; i++)
                {
                    if (this.Value[i] != dataFieldBinaryStream.Value[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            throw new ApplicationException("CompareTo invalid type");
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// WriteTo
        /// </summary>
        /// <param name="destStream"></param>
        //-------------------------------------------------------------------------------------------
        public void WriteTo(Stream destStream)
        {
            // An empty source empties the target.
            if ((memStream == null) || (memStream.Length == 0))
            {
                destStream.SetLength(0);
                return;
            }
            // Sets the target length first, then writes from the target's start.
            destStream.SetLength(memStream.Length);
            destStream.Position = 0;
            // MemoryStream.WriteTo writes the whole buffer from its start, whatever memStream's
            // position is. For example, a 100-byte target and 30 stored bytes end as a 30-byte
            // target holding those bytes. The target must support SetLength and seeking.
            memStream.WriteTo(destStream);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Länge
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public long Length
        {
            get
            {
                // Gives the byte count directly from the stream, without the copy that reading
                // Value makes.
                return memStream.Length;
            }
        }
    }
}
