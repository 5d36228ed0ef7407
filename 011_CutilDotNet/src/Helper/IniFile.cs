using System;
using System.Collections.Generic;
using System.IO;

namespace CutilDotNet.Helper
{
  //! Reads and writes key=value entries in the [sections] of an ini file
  public class IniFile
  {
    private readonly string path;

    public IniFile(string path)
    {
      this.path = path;
    }

    //! Value of the key, or an empty string if the file, the section or the key is missing
    public string IniReadValue(string section, string key)
    {
      if (!File.Exists(path))
        return string.Empty;
      List<string> lines = new List<string>(File.ReadAllLines(path));
      int index = FindKey(lines, section, key, out _);
      return index < 0 ? string.Empty : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
    }

    //! Sets the key, adding the section and the key if they are missing
    public void IniWriteValue(string section, string key, string value)
    {
      List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
      int index = FindKey(lines, section, key, out int sectionEnd);
      if (index >= 0)
        lines[index] = key + "=" + value;
      else if (sectionEnd >= 0)
        lines.Insert(sectionEnd, key + "=" + value);
      else
      {
        lines.Add("[" + section + "]");
        lines.Add(key + "=" + value);
      }
      File.WriteAllLines(path, lines);
    }

    //! Line of the key in the section or -1; sectionEnd: line after the section's last entry, -1 without the section
    private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
    {
      sectionEnd = -1;
      bool inSection = false;
      for (int i = 0; i < lines.Count; i++)
      {
        string line = lines[i].Trim();
        if (line.StartsWith("[") && line.EndsWith("]"))
        {
          inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
          if (inSection)
            sectionEnd = i + 1;
          continue;
        }
        if (!inSection || line.Length == 0)
          continue;
        sectionEnd = i + 1;
        int eq = line.IndexOf('=');
        if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
          return i;
      }
      return -1;
    }
  }
}
