using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace CutilDotNet.Helper
{
  /// <summary>
  /// Conversions between values and the text shown to the user. Numbers and dates use the
  /// current culture; numbers are read with a decimal point or a decimal comma. The invariant
  /// conversions are for files and XML.
  /// </summary>
  public static class StringHelper
  {
    public static string GetDecimalSeparator()
    {
      return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
    }

    public static string GetListSeparator()
    {
      return CultureInfo.CurrentCulture.TextInfo.ListSeparator;
    }

    //! @param width minimum length, filled with blanks on the left
    //! @param decimals number of decimal places; negative: as many as the value needs
    public static string DoubleToString(double value, int width, int decimals)
    {
      return value.ToString(decimals < 0 ? "0.###############" : "F" + decimals, CultureInfo.CurrentCulture).PadLeft(width);
    }

    public static string FloatToString(float value, int width, int decimals)
    {
      return value.ToString(decimals < 0 ? "0.#######" : "F" + decimals, CultureInfo.CurrentCulture).PadLeft(width);
    }

    public static string IntToString(long value)
    {
      return value.ToString(CultureInfo.CurrentCulture);
    }

    public static string DateToString(DateTime value)
    {
      return value.ToString("d", CultureInfo.CurrentCulture);
    }

    //! Date with a two-digit year
    public static string DateToShortString(DateTime value)
    {
      string pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Replace("yyyy", "yy");
      return value.ToString(pattern, CultureInfo.CurrentCulture);
    }

    public static string DateTimeToString(DateTime value)
    {
      return value.ToString("G", CultureInfo.CurrentCulture);
    }

    public static bool StringToInt(string text, out int value)
    {
      return int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);
    }

    public static bool StringToLong(string text, out long value)
    {
      return long.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);
    }

    public static bool StringToDouble(string text, out double value)
    {
      return double.TryParse(WithDecimalSeparator(text), NumberStyles.Float, CultureInfo.CurrentCulture, out value);
    }

    public static bool StringToFloat(string text, out float value)
    {
      return float.TryParse(WithDecimalSeparator(text), NumberStyles.Float, CultureInfo.CurrentCulture, out value);
    }

    //! Tolerant form: reads the number at the start of the text and ignores what follows (e.g. a unit); 0 if there is none
    public static bool StringToDoubleTol(string text, out double value)
    {
      Match match = Regex.Match((text ?? string.Empty).Trim(), @"^[+-]?(\d+([.,]\d*)?|[.,]\d+)([eE][+-]?\d+)?");
      if (match.Success && StringToDouble(match.Value, out value))
        return true;
      value = 0.0;
      return false;
    }

    public static bool StringToDateTime(string text, out DateTime value)
    {
      return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value);
    }

    //! Reads a date in the given culture (invariant when null), e.g. 2016-01-29
    public static bool StringToDateTimeWithCulture(string text, out DateTime value, CultureInfo culture = null)
    {
      return DateTime.TryParse(text, culture ?? CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
    }

    //! Hexadecimal text (two digits per byte, optional "0x") to bytes; null if the text is no such number
    public static byte[] StringToByteArray(string text)
    {
      string hex = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? text.Substring(2) : text;
      if (hex.Length % 2 != 0)
        return null;
      byte[] bytes = new byte[hex.Length / 2];
      for (int i = 0; i < bytes.Length; i++)
      {
        if (!byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
          return null;
      }
      return bytes;
    }

    public static bool ConvertToInvariantString(object value, out string text)
    {
      text = null;
      try
      {
        if (value is DateTime dateTime)
          text = dateTime.ToString("o", CultureInfo.InvariantCulture);
        else if (value is double || value is float)
          text = ((IFormattable)value).ToString("R", CultureInfo.InvariantCulture);
        else if (value != null)
          text = TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
      }
      catch (Exception)
      {
        text = null;
      }
      return text != null;
    }

    public static bool ConvertFromInvariantString(Type type, string text, out object value)
    {
      value = null;
      if (type == null || text == null)
        return false;
      try
      {
        value = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
      }
      catch (Exception)
      {
        value = null;
      }
      return value != null;
    }

    //! UTF-8 text compressed with gzip
    public static bool CompressString(string text, out byte[] compressed)
    {
      compressed = null;
      if (text == null)
        return false;
      byte[] bytes = Encoding.UTF8.GetBytes(text);
      using (MemoryStream memoryStream = new MemoryStream())
      {
        using (GZipStream zip = new GZipStream(memoryStream, CompressionMode.Compress))
          zip.Write(bytes, 0, bytes.Length);
        compressed = memoryStream.ToArray();
      }
      return true;
    }

    public static bool DecompressString(byte[] compressed, out string text)
    {
      text = null;
      if (compressed == null || compressed.Length == 0)
        return false;
      try
      {
        using (GZipStream zip = new GZipStream(new MemoryStream(compressed), CompressionMode.Decompress))
        using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
          text = reader.ReadToEnd();
      }
      catch (InvalidDataException)
      {
        text = null;
      }
      return text != null;
    }

    //! Point or comma become the decimal separator of the current culture
    private static string WithDecimalSeparator(string text)
    {
      if (text == null)
        return null;
      string separator = GetDecimalSeparator();
      return text.Replace(",", separator).Replace(".", separator);
    }
  }
}
