/*
 * Maps the program's numeric unit codes to display symbols through GetString.
 */
namespace CutilDotNet.Types
{
  //! Unit codes of the native program and their symbols
  public static class SI_Units
  {
    /// <summary>
    /// The codes are sparse: any value between them, such as 4 or 17, has no symbol.
    /// </summary>
    public const ushort Area = 3;
    public const ushort Energy = 11;
    public const ushort Length = 16;
    public const ushort Mass = 21;
    public const ushort Angle = 22;
    public const ushort Time = 28;
    public const ushort Volume = 29;
    public const ushort Percent = 30;
    public const ushort ThermalTransmittance = 31;
    public const ushort VolumetricFlowRate = 32;

    //! Symbol of the unit; empty for codes without a unit
    public static string GetString(ushort unit)
    {
      // Unlisted codes, including 0, give an empty string rather than an error; for example
      // GetString(21) gives "kg" and GetString(4) gives "".
      switch (unit)
      {
        case Area: return "m²";
        case Energy: return "kWh";
        case Length: return "m";
        case Mass: return "kg";
        case Angle: return "°";
        case Time: return "h";
        case Volume: return "m³";
        case Percent: return "%";
        case ThermalTransmittance: return "W/(m²K)";
        case VolumetricFlowRate: return "m³/h";
        default: return string.Empty;
      }
    }
  }
}
