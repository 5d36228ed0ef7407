/*
 * Business-object fields for string, double and binary values, each holding its value locally or,
 * after Bind, reading from and writing to a provider data field. The string and double getters run
 * BeginGetValue, ReadBind, OnBeforeRead and EndGetValue. Their setters, between BeginSetValue and
 * EndSetValue, compare against the freshly read value and only on a difference store it, call
 * WriteBind and raise OnValueChanged. WriteBind raises OnBoundValueChanged only when bound.
 * DisplayValue converts between text and the typed value. The binary field skips these hooks and
 * routes Value and WriteTo straight to the bound field or a local MemoryStream.
 */
using System;
using System.IO;
using CutilDotNet.Helper;
using System.Windows.Forms;




namespace DbInterfaceDotNet.BusinessObjects
{
  public class BoDataFieldString : BoDataFieldBase
  {

    DbInterfaceDotNet.Provider.DataFieldString dataFieldString;

    string strValue;

    /// <summary>
    /// Copies the bound value into strValue; when unbound, strValue keeps whatever was last set.
    /// </summary>
    void ReadBind()
    {
      if (dataFieldString != null)
      {
        strValue = dataFieldString.Value;
      }
    }


    void WriteBind()
    {
      if (dataFieldString != null)
      {
        dataFieldString.Value = strValue;

        OnBoundValueChanged();
      }
    }

    public string Value
    {
      get
      {
        BeginGetValue();

        ReadBind();

        OnBeforeRead();

        EndGetValue();

        return strValue;
      }
      set
      {
        BeginSetValue();

        // The Value getter re-reads the bound field, so the comparison is against the provider's
        // current text; assigning an equal string raises no events.
        if (Value != value)
        {
          strValue = value;

          WriteBind();

          OnValueChanged();
        }

        EndSetValue();
      }
    }

    public string ValueToUpper
    {
      get
      {
        return Value.ToUpper();
      }

    }

    public override string DisplayValue
    {
      get
      {
        return Value;
      }
      set
      {
        // Input longer than the limit is cut rather than rejected: with a field length of 10, a
        // 12-character string keeps its first 10 characters. Assigning through Value keeps the
        // change events.
        int maxLength;
        if (dataFieldString != null)
        {
          maxLength =
            dataFieldString.DefinitionFieldBase.FieldLength;
        }
        else
        {
          // Limit used when no provider field is bound.
          maxLength = 65000;
        };

        if (value.Length <= maxLength)
        {
          Value = value;
        }
        else
        {
          Value = value.Substring(0, maxLength);
        }
      }
    }

    public override string GetErrorText()
    {
      if (dataFieldString != null)
      {

        return dataFieldString.ErrorText;
      }

      // An unbound field never reports an error.
      return "";
    }

    public BoDataFieldString(BoBase boBase) : base(boBase)
    {
      strValue = "";
      dataFieldString = null;
    }

    public void Bind(DbInterfaceDotNet.Provider.DataFieldString dataFieldString)
    {
      this.dataFieldString = dataFieldString;
    }



  }
  public class BoDataFieldDouble : BoDataFieldBase
  {


    DbInterfaceDotNet.Provider.DataFieldDouble dataFieldDouble;

    double doubleValue;

    bool isNull;
    int scale;


    void ReadBind()
    {
      if (dataFieldDouble != null)
      {

        // On a null provider value only the flag changes; doubleValue keeps its previous number.
        if (dataFieldDouble.IsNull == true)
        {
          isNull = true;
        }
        else
        {
          doubleValue = dataFieldDouble.Value;
          isNull = false;

        }


        // Scale is refreshed from the bound field on every read, replacing any value assigned
        // through Scale.
        scale = dataFieldDouble.Scale;

      }
    }

    void WriteBind()
    {
      if (dataFieldDouble != null)
      {
        // Null is written as a flag alone; the provider's numeric value is left untouched.
        if (isNull)
        {
          dataFieldDouble.IsNull = true;
        }
        else
        {
          dataFieldDouble.Value = doubleValue;
        }
        OnBoundValueChanged();
      }
    }

    public double Value
    {
      get
      {
        BeginGetValue();

        ReadBind();

        OnBeforeRead();

        EndGetValue();

        // Callers must check IsNull first, since reading a null value throws.
        if (isNull == false)
        {
          return doubleValue;
        }
        throw new ApplicationException(
            "BoDataFieldDouble,GetValue is Null," + this.ToString());
      }
      set
      {
        BeginSetValue();
        // IsNull is tested first so that short-circuiting avoids calling the Value getter, which
        // would throw on a null field.
        if (IsNull || Value != value)
        {
          isNull = false;
          doubleValue = value;

          WriteBind();

          OnValueChanged();
        }

        EndSetValue();
      }
    }


    public bool IsNull
    {
      get
      {
        BeginGetValue();

        ReadBind();

        OnBeforeRead();

        EndGetValue();
        return isNull;
      }
      set
      {
        BeginSetValue();

        // Clearing the flag on a null field writes back whatever doubleValue still holds,
        // initially 0.
        if (IsNull != value)
        {
          isNull = value;
          WriteBind();
          OnValueChanged();
        }

        EndSetValue();
      }


    }

    public int Scale
    {
      get
      {
        return scale;
      }
      set
      {
        scale = value;
      }
    }


    public BoDataFieldDouble(BoBase boBase) : base(boBase)
    {
      doubleValue = 0;
      isNull = true;
      // Two decimals are used for display until a bound field supplies its own scale.
      scale = 2;
      dataFieldDouble = null;
    }

    public void Bind(DbInterfaceDotNet.Provider.DataFieldDouble dataFieldDouble)
    {
      this.dataFieldDouble = dataFieldDouble;
      // Bind reads Scale from the argument, so a null field cannot be passed here.
      scale = dataFieldDouble.Scale;
    }

    public override string DisplayValue
    {
      get
      {
        if (IsNull)
        {
          return "";
        }
        return StringHelper.DoubleToString(Value, 0, Scale);
      }
      set
      {
        // Empty text means null rather than zero.
        if (value == "")
        {
          IsNull = true;
          return;
        }
        // Text that does not parse also sets null instead of throwing.
        if (StringHelper.StringToDouble(value, out double d))
        {
          Value = d;
        }
        else
        {
          IsNull = true;
        }

      }
    }
  }
  public class BoDataFieldBinaryStream : BoDataFieldBase
  {

    DbInterfaceDotNet.Provider.DataFieldBinaryStream dataFieldBinaryStream;

    MemoryStream streamValue;

    void ReadBind()
    {
      if (dataFieldBinaryStream != null)
      {
        // Copies the bound content into the local stream.
        dataFieldBinaryStream.WriteTo(streamValue);
      }
    }


    void WriteBind()
    {
      if (dataFieldBinaryStream != null)
      {
        dataFieldBinaryStream.Value = streamValue.ToArray();

        OnBoundValueChanged();
      }
    }


    public byte[] Value
    {
      get
      {
        if (dataFieldBinaryStream != null)
        {
          // In both modes empty content yields null, never an empty array.
          if (dataFieldBinaryStream.Length > 0)
          {
            return dataFieldBinaryStream.Value;
          }
        }
        else
        {
          if (streamValue != null)
          {
            if (streamValue.Length > 0)
            {
              return streamValue.ToArray();
            }
          }
        };

        return null;


      }
      set
      {
        if (dataFieldBinaryStream != null)
        {
          dataFieldBinaryStream.Value = value;
        }
        else
        {
          // The length is reset before rewinding, so a shorter or null value truncates older,
          // longer contents.
          streamValue.SetLength(value == null ? 0 : value.Length);
          streamValue.Position = 0;
          if ((value != null) && (value.Length > 0))
          {
            streamValue.Write(value, 0, value.Length);
          }
        }
      }
    }

    public void WriteTo(Stream destStream)
    {
      if (dataFieldBinaryStream != null)
      {
        dataFieldBinaryStream.WriteTo(destStream);
      }
      else
      {
        if (streamValue != null)
        {
          // The destination is sized to the source and rewound before copying, so it must support
          // SetLength. MemoryStream.WriteTo copies the whole buffer whatever its Position.
          destStream.SetLength(streamValue.Length);
          destStream.Position = 0;
          if (streamValue.Length > 0)
          {
            streamValue.WriteTo(destStream);
          }
        }
        else
        {
          destStream.SetLength(0);
        }
      };
    }

    public override string DisplayValue
    {
      get
      {
        if (dataFieldBinaryStream != null)
        {
          return dataFieldBinaryStream.DisplayValue;
        }
        else
        {
          if (streamValue != null)
          {
            if (streamValue.Length > 0)
            {
              return streamValue.ToString();
            }
          }
        }

        // Null when unbound and empty.
        return null;

      }

    }


    public BoDataFieldBinaryStream(BoBase boBase) : base(boBase)
    {
      dataFieldBinaryStream = null;
      // The local stream exists from construction on, so unbound reads and writes have a stream to
      // use.
      streamValue = new MemoryStream();
    }

    public void Bind(DbInterfaceDotNet.Provider.DataFieldBinaryStream
      dataFieldBinaryStream)
    {
      this.dataFieldBinaryStream = dataFieldBinaryStream;
    }
  }
}
