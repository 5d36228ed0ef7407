using System;
using System.Diagnostics;
using System.IO;
using CutilDotNet.Util;

namespace CutilDotNet.Helper
{
  public static class FileHelper
  {
    //! Opens a file, folder or link with the program the system assigns to it
    public static bool StartProcess(string path)
    {
      try
      {
        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        return true;
      }
      catch (Exception ex)
      {
        AppLogging.LogException(ex);
        return false;
      }
    }

    //! Reads all lines of a text file joined by the separator
    public static bool Read(string path, string separator, out string text)
    {
      text = string.Empty;
      try
      {
        if (!File.Exists(path))
          return false;
        text = string.Join(separator, File.ReadAllLines(path));
        return true;
      }
      catch (Exception ex)
      {
        AppLogging.LogException(ex);
        return false;
      }
    }

    //! True if the file can be opened for writing, i.e. no other program holds it
    public static bool CanFileBeOpened(FileInfo file, out string errorMsg)
    {
      errorMsg = string.Empty;
      try
      {
        using (file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
          return true;
      }
      catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
      {
        errorMsg = ex.Message;
        return false;
      }
    }
  }
}
