/*
 * Defines a named-parameter container passed to callbacks, plus one parameter class per value
 * type. Parameters are kept in insertion order and found by a linear search on Name. Each typed
 * getter looks up the name and returns the parameter only if it has the expected class, otherwise
 * null, so callers must check for null. Handled is a flag a callback can set to report back. Clear
 * resets that flag and empties the list, so one instance can be reused.
 */
using System;
using System.Collections.Generic;
using CutilDotNet.Types;

namespace CutilDotNet.Util
{
  public class DotNetCallbackArgs
  {
    bool handled;
    List<DotNetCallbackArgsParam> paramList;

    public override string ToString()
    {
      // Output is the full type name, then one line per parameter as that parameter's ToString
      // gives it.
      string result = this.GetType().FullName + "\n";
      foreach (DotNetCallbackArgsParam param in paramList)
        result += param.ToString() + "\n";
      return result;
    }

    public DotNetCallbackArgs()
    {
      handled = false;
      paramList = new List<DotNetCallbackArgsParam>();
    }

    public bool Handled
    {
      get { return handled; }
      set { handled = value; }
    }

    public void Clear()
    {
      handled = false;
      paramList.Clear();
    }

    public int ParamCount
    {
      get { return paramList.Count; }
    }

    public DotNetCallbackArgsParam GetParam(int index)
    {
      // index must be between 0 and ParamCount minus 1; otherwise the list throws
      // ArgumentOutOfRangeException.
      return paramList[index];
    }

    public DotNetCallbackArgsParam GetParamByName(string name)
    {
      // Names are compared with case-sensitive ordinal equality, and the first match wins.
      for (int i = 0; i < ParamCount; ++i)
      {
        if (GetParam(i).Name == name)
          return GetParam(i);
      }
      return null;
    }

    public DotNetCallbackArgsParamInt32 GetInt32ParamByName(string name)
    {
      DotNetCallbackArgsParam param = GetParamByName(name);
      // The is test rejects a same-named parameter of another type, returning null instead of
      // failing on the cast.
      if (param != null && param is DotNetCallbackArgsParamInt32)
        return (DotNetCallbackArgsParamInt32)param;
      return null;
    }
		
		public DotNetCallbackArgsParamErrType GetErrTypeParam()
    {
      // DotNetCallbackArgsParamErrType always names itself cERR_TPYE, so this lookup needs no name
      // argument.
      DotNetCallbackArgsParam param = GetParamByName(DotNetCallbackArgsParamErrType.cERR_TPYE);
      if (param != null && param is DotNetCallbackArgsParamErrType)
        return (DotNetCallbackArgsParamErrType)param;
      return null;
    }

    public DotNetCallbackArgsParamString GetStringParamByName(string name)
    {
      DotNetCallbackArgsParam param = GetParamByName(name);
      if (param != null && param is DotNetCallbackArgsParamString)
        return (DotNetCallbackArgsParamString)param;
      return null;
    }

    public DotNetCallbackArgsParamStringList GetStringListParamByName(string name)
    {
      DotNetCallbackArgsParam param = GetParamByName(name);
      if (param != null && param is DotNetCallbackArgsParamStringList)
        return (DotNetCallbackArgsParamStringList)param;
      return null;
    }

    public DotNetCallbackArgsParamStringDictionary GetStringMapParamByName(string name)
    {
      DotNetCallbackArgsParam param = GetParamByName(name);
      if (param != null && param is DotNetCallbackArgsParamStringDictionary)
        return (DotNetCallbackArgsParamStringDictionary)param;
      return null;
    }

    public DotNetCallbackArgsParamReal GetRealParamByName(string name)
    {
      DotNetCallbackArgsParam param = GetParamByName(name);
      if (param != null && param is DotNetCallbackArgsParamReal)
        return (DotNetCallbackArgsParamReal)param;
      return null;
    }

    public DotNetCallbackArgsParamRPT3 GetRPT3ParamByName(string name)
    {
      DotNetCallbackArgsParam param = GetParamByName(name);
      if (param != null && param is DotNetCallbackArgsParamRPT3)
        return (DotNetCallbackArgsParamRPT3)param;
      return null;
    }

    public DotNetCallbackArgsParamBool GetBoolParamByName(string name)
    {
      DotNetCallbackArgsParam param = GetParamByName(name);
      if (param != null && param is DotNetCallbackArgsParamBool)
        return (DotNetCallbackArgsParamBool)param;
      return null;
    }

    public void AddParam(DotNetCallbackArgsParam param)
    {
      // Duplicate names are accepted; by-name lookups return the earliest one.
      paramList.Add(param);
    }
  }

  /// <summary>
  /// Base of every parameter class; it holds only the name, which is set once and is also what
  /// ToString returns.
  /// </summary>
  public class DotNetCallbackArgsParam
  {
    string name;

    public override string ToString()
    {
      return name;
    }

    public string Name
    {
      get { return name; }
    }

    public DotNetCallbackArgsParam(string name)
    {
      this.name = name;
    }
  }

  public class DotNetCallbackArgsParamInt32 : DotNetCallbackArgsParam
  {
    Int32 value;

    public override string ToString()
    {
      // Produces name=value; for example, a parameter named Count holding 5 gives Count=5.
      return base.ToString() + "=" + value.ToString();
    }
    
    public Int32 Value
    {
      get { return value; }
    }

    public DotNetCallbackArgsParamInt32(string name, Int32 value) : base(name)
    {
      this.value = value;
    }
  }

	
  public class DotNetCallbackArgsParamErrType : DotNetCallbackArgsParam
  {
		/// <summary>
		/// Name under which the error code parameter is stored and under which GetErrTypeParam
		/// looks it up.
		/// </summary>
		public const string cERR_TPYE = "RC";
		Int32 value;

    public override string ToString()
    {
      return base.ToString() + "=" + value.ToString();
    }
    
    public Int32 Value
    {
      get { return value; }
    }

    public DotNetCallbackArgsParamErrType(Int32 value) : base(cERR_TPYE)
    {
      this.value = value;
    }
  }
	
  public class DotNetCallbackArgsParamString : DotNetCallbackArgsParam
  {
    public const UInt16 UT_ET_ELITE_OS_DEFAULT = 256;	// Type Encoding Not Specified
    public const UInt16 UT_ET_UTF16LE          = 1200;	// Type Encoding UTF-16LE
    String value;

    /// <summary>
    /// The encoding code is only stored; nothing in this class converts the string by it.
    /// </summary>
    public UInt16 Encoding
    { get; set; } = UT_ET_ELITE_OS_DEFAULT;

    public override string ToString()
    {
      return base.ToString() + "=" + value.ToString();
    }

    public String Value
    {
      get { return value; }
    }

    /// <summary>
    /// Without an encoding argument, the parameter is marked UT_ET_ELITE_OS_DEFAULT.
    /// </summary>
    public DotNetCallbackArgsParamString(string name, string value, UInt16 encoding = UT_ET_ELITE_OS_DEFAULT) : base(name)
    {
      this.value = value;
      Encoding   = encoding;
    }
  }

  public class DotNetCallbackArgsParamStringList : DotNetCallbackArgsParam
  {
    List<string> value;

    public override string ToString()
    {
      // List<string> does not override ToString, so this prints the list's type name rather than
      // its entries.
      return base.ToString() + "=" + value.ToString();
    }

    public List<string> Value
    {
      // Returns the list that was passed to the constructor, not a copy, so changes made by the
      // caller or the callback show through this parameter.
      get { return value; }
    }

    public DotNetCallbackArgsParamStringList(string name, List<string> value) : base(name)
    {
      this.value = value;
    }
  }

  public class DotNetCallbackArgsParamStringDictionary : DotNetCallbackArgsParam
  {
    Dictionary<string, string> value;

    public override string ToString()
    {
      // Dictionary does not override ToString either, so only its type name appears here.
      return base.ToString() + "=" + value.ToString();
    }

    public Dictionary<string, string> Value
    {
      get { return value; }
    }

    public DotNetCallbackArgsParamStringDictionary(string name, Dictionary<string, string> value)
      : base(name)
    {
      this.value = value;
    }
  }

  public class DotNetCallbackArgsParamReal : DotNetCallbackArgsParam
  {
    Double value;

    public override string ToString()
    {
      return base.ToString() + "=" + value.ToString();
    }

    public Double Value
    {
      get { return value; }
    }

    public DotNetCallbackArgsParamReal(string name, Double value) : base(name)
    {
      this.value = value;
    }
  }

  public class DotNetCallbackArgsParamRPT3 : DotNetCallbackArgsParam
  {
    Point3DF value;

    public override string ToString()
    {
      return base.ToString() + "=" + value.ToString();
    }

    public Point3DF Value
    {
      get { return value; }
    }

    public DotNetCallbackArgsParamRPT3(string name, Point3DF value)
      : base(name)
    {
      this.value = value;
    }
  }

  public class DotNetCallbackArgsParamBool : DotNetCallbackArgsParam
  {
    bool value;

    public override string ToString()
    {
      // bool.ToString gives True or False.
      return base.ToString() + "=" + value.ToString();
    }

    public bool Value
    {
      get { return value; }
    }

    public DotNetCallbackArgsParamBool(string name, bool value)
      : base(name)
    {
      this.value = value;
    }
  }

}
