using System;

namespace CutilDotNet.Helper
{
  public static class SystemHelper
  {
    //! True for values that are written as one text: primitives, strings, enums, decimal and DateTime (also nullable)
    public static bool IsPrimitiveOrString(object obj)
    {
      return obj != null && IsPrimitiveOrString(obj.GetType());
    }

    public static bool IsPrimitiveOrString(Type type)
    {
      if (type == null)
        return false;
      type = Nullable.GetUnderlyingType(type) ?? type;
      return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
    }
  }
}
