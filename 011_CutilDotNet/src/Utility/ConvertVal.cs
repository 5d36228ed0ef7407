namespace CutilDotNet.Utility
{
  //! Conversion between the native BOOL (int) and bool
  public static class ConvertVal
  {
    public static bool BOOL2Boolean(int value)
    {
      return value != 0;
    }

    public static int Boolean2BOOL(bool value)
    {
      return value ? 1 : 0;
    }
  }
}
