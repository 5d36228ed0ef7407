/*
 * Appends timestamped lines to a size-capped log file and can echo each line to a subscribed
 * ShowLog handler. Every public entry point ends in Log_Internal. Log_Internal first trims the
 * file through CheckMaxSize and opens it for append. It writes a header on the first call and
 * whenever the main window title has changed, then writes the message and closes the file again.
 * Log adds the LogToFile check from DebugUtil, so warnings, info and rc messages depend on the
 * logging level, while errors, exceptions and traces do not. Log_Internal and Log swallow every
 * exception, so a failed write is silent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using CutilDotNet.Types;
using CutilDotNet.Helper;
using CutilDotNet.Util;

namespace CutilDotNet.Util
{
  public class AppLogging
  {
    /// <summary>
    /// Code page 1252 is used both for appending and for the truncation rewrite in CheckMaxSize, so
    /// the file is read back with the encoding it was written in.
    /// </summary>
    private static Encoding enc = Encoding.GetEncoding(1252);
    /// <summary>
    /// True until the first Log_Internal call in this process, which then writes the block with the
    /// file name, version and window title.
    /// </summary>
    private static bool firstLog = true;
    /// <summary>
    /// Title last written to the log; a different title triggers a new title header.
    /// </summary>
    private static string currentTitleStr = "";
    /// <summary>
    /// Cleared while LogDllInfo and LogMemoryUsage run, so their lines go only to the file and not
    /// to ShowLog.
    /// </summary>
    private static bool showLog = true;
    public delegate void ShowLogEventHandler(String msg);
    public static event ShowLogEventHandler ShowLog;
    public static bool StopOnError {set { stopOnError = value; }}
    private static bool stopOnError = false;
    /// <summary>
    /// 2 MiB (2,097,152 bytes); CheckMaxSize trims the file once it is larger than this.
    /// </summary>
    private const long ConstMaxSize = 2 * 1024 * 1024;

    private static String GetWindowText()
    {
      StringBuilder sb = new StringBuilder(500);
      // Reads at most 500 characters of the process main window title. The title includes any
      // suffix DebugUtil adds, so a changed memory readout also counts as a new title in
      // Log_Internal.
      API.GetWindowText(Process.GetCurrentProcess().MainWindowHandle, sb, 500);
      return sb.ToString();
    }


    private static String DateTimeStr
    {
      get
      {
        DateTime now = DateTime.Now;
        // Prefix for every log line: local short date, long time and milliseconds, then a colon
        // and a space, all formatted in the current culture.
        return now.ToShortDateString() + " " + now.ToLongTimeString() + now.ToString(".fff") + ": ";
      }
    }


    private static void LogLine(StreamWriter w, String msg)
    {
      w.WriteLine(msg);
      // Lines are forwarded only in form mode (CalrorexLogging at least 2 and the show time reached)
      // and only when a handler is subscribed.
      if (showLog && DebugUtil.LogToForm && ShowLog != null)
        ShowLog(msg);
    }

    public static void Log_Internal(String msg)
    {
      try
      {
        // Trimming runs before the writer is opened because CheckMaxSize rewrites this same file.
        CheckMaxSize();
        String dstr = DateTimeStr;

        // The file is opened in append mode and closed again on every call, so each message
        // reaches the disk before the method returns.
        using (StreamWriter w = new StreamWriter(Cutil.EliteLogFileName, true, enc))
        {
          String tStr = GetWindowText();

          if (firstLog)
          {
            firstLog = false;
            LogLine(w, "");
            LogLine(w, dstr + "Logdatei: " + Cutil.EliteLogFileName);
            LogLine(w, dstr + "Version: " + Cutil.ProgramVersionInfo);
            LogLine(w, dstr + tStr);
            LogLine(w, "");
          }
          else if (currentTitleStr != tStr)
          {
            LogLine(w, "");
            LogLine(w, dstr + tStr);
          }
          currentTitleStr = tStr;
          LogLine(w, dstr + msg);
          w.Flush(); 
          w.Close();
        }
      }
      catch {;}
    }

    /// <summary>
    /// This path writes only when LogToFile is set (CalrorexLogging at least 1). Log_Internal and the
    /// error, exception and trace paths skip this check and always write.
    /// </summary>
    public static void Log(String msg)
    {
      try
      {
        if (DebugUtil.LogToFile)
          Log_Internal(msg);
      }
      catch {;}
    }

    private static int LogRC_Intern(int rc, String msg)
    {
      // A zero rc counts as success and logs nothing. rc is returned unchanged either way, so the
      // call can wrap a return value.
      if (rc != 0)
        AppLogging.Log("ERROR: (rc=" + rc.ToString() + ") " + msg);
      return rc;
    }

    public static int LogRC(int rc, String msg)
    {
      // Appends the stack trace as it is at the time of this call.
      return LogRC_Intern(rc, msg + "\n" + Environment.StackTrace.ToString());
    }

    public static int LogRC(ErrorType rc, String msg)
    {
      // ErrorType is converted to its integer value, so the same zero-means-success rule applies.
      return LogRC_Intern(Convert.ToInt32(rc), msg + "\n" + Environment.StackTrace.ToString());
    }

    public static void LogWarning_Intern(String msg)
    {
      // Warnings go through Log and therefore need LogToFile, unlike errors.
      AppLogging.Log("WARNING: " + msg);
    }

    public static void LogWarning(String msg)
    {
      LogWarning_Intern(msg + "\n" + Environment.StackTrace.ToString());
    }

    public static void LogWarningMessage(String msg)
    {
      LogWarning_Intern(msg);
    }


    public static void LogError_Intern(String msg)
    {
      // Errors go straight to Log_Internal and are written whatever the logging level.
      Log_Internal("ERROR: " + msg);
    }

    public static void LogError(String msg)
    {
      LogError_Intern(msg + "\n" + Environment.StackTrace.ToString());
    }

    public static void LogErrorMessage(String msg)
    {
      LogError_Intern(msg);
    }

    public static void LogException_Intern(Exception ex, bool inner)
    {
      // Ends the recursion at the end of the inner exception chain.
      if (ex == null) return;
      String msg = ex.Message + "\n" + ex.StackTrace;
      if (inner)
        Log_Internal("INNER EXCEPTION: " + msg);
      else
        Log_Internal("EXCEPTION: " + msg);
      // Each inner exception is logged as its own entry, from the outermost inward.
      LogException_Intern(ex.InnerException, true);
    }

    public static void LogException(Exception ex)
    {
      LogException_Intern(ex, false);
    }

    public static void LogTrace_Intern(String msg)
    {
      Log_Internal("TRACE: " + msg);
    }

    public static void LogTrace(String msg)
    {
      LogTrace_Intern(msg + "\n" + Environment.StackTrace.ToString());
    }


    public static void LogInfo_Intern(String msg)
    {
      AppLogging.Log(msg);
    }

    public static void LogInfo(String msg)
    {
      // WriteLine adds its own line break, so the extra \n leaves a blank line after each info
      // message.
      LogInfo_Intern(msg + "\n");
    }

    private static String FillString(String str, int len)
    {
      // Pads with spaces up to len. Longer strings are returned unchanged, so the 41-column
      // alignment only holds for shorter names.
      while (str.Length < len)
        str += " ";
      return str;
    }

    public static void LogDllInfo()
    {
      try
      {
        showLog = false;
        // Lists the files of the cad_dll folder under HD_USR and CadVersion. A missing folder
        // still logs the start and end markers.
        String dirName = Cutil.HD_USR + "\\" + Cutil.CadVersion + "\\cad_dll";

        AppLogging.Log("DLL-Info START --------------------------------------------- [");
        if (Directory.Exists(dirName))
        {
          foreach (String name in Directory.GetFiles(dirName))
          {
            FileInfo fi = new FileInfo(name);
            // Each entry is the file name padded to 41 characters, followed by its last write
            // time.
            AppLogging.Log(FillString(fi.Name, 41) + fi.LastWriteTime.ToString());
          }
        }
        AppLogging.Log("DLL-Info END ---------------------------------------------- ]");
        showLog = true;
      }
      catch { showLog = true; }
    }

    private static String MemSizeString(long size)
    {
      // Exactly 1,048,576 bytes is not above the MB threshold, so it takes the KB branch as 1024
      // before formatting. Sizes of 1024 bytes or less print as a raw count.
      if (size > 1048576)
        return StringHelper.FloatToString(((float)size) / 1048576f, 0, 1) + "MB";
      if (size > 1024)
        return StringHelper.FloatToString(((float)size) / 1024f, 0, 0) + "KB";
      return StringHelper.IntToString(size) + "Bytes";
    }

    public static void LogMemoryUsage()
    {
      try
      {
        showLog = false;
        Process p;
        p = Process.GetCurrentProcess();
        AppLogging.Log("");
        AppLogging.Log("Memory-Info START ----------------------------------------- [");
        AppLogging.Log("  Memory: " + MemSizeString(p.PrivateMemorySize64));
        AppLogging.Log("  .NET: " + MemSizeString(System.GC.GetTotalMemory(false)));
        AppLogging.Log("  Gdi Objekte: " + API.GetGuiResources(p.Handle, 0).ToString());
        AppLogging.Log("Memory-Info END ------------------------------------------- ]");
        showLog = true;
      }
      catch { showLog = true; }
    }

    private static void CheckMaxSize()
    {
      String line;
      String tmpPath;
      long size = 0;
      bool logTrunctated = true;

      if (File.Exists(Cutil.EliteLogFileName))
      {
        FileInfo fileInfoLog = new FileInfo(Cutil.EliteLogFileName);
        // Only a file above 2 MiB is rewritten. Roughly the first 1 MiB is dropped, and the file
        // can then grow again before the next rewrite.
        if (fileInfoLog.Length > ConstMaxSize)
        {
          tmpPath = System.IO.Path.GetTempFileName();
          using (StreamReader fileReaderLog = new StreamReader(Cutil.EliteLogFileName, enc))
          {
            using (StreamWriter fileWriterTmp = new StreamWriter(tmpPath, false, enc))
            {
              // size holds the characters of all lines read before the current one. Lines are
              // skipped until that running total passes 1,048,576, and every later line is kept.
              while (fileReaderLog.Peek() >= 0)
              {
                line = fileReaderLog.ReadLine();
                // Drop the first 1Mb of the log-file.
                if (size > 1024L * 1024L)
                {
                  // The banner is written once, directly above the first kept line.
                  if (logTrunctated)
                  {
                    logTrunctated = false;
                    fileWriterTmp.WriteLine("***************************************************************************");
                    fileWriterTmp.WriteLine(DateTimeStr + "Logfile truncated, " + (fileInfoLog.Length - size).ToString() + " Bytes deleted");
                    fileWriterTmp.WriteLine("***************************************************************************");
                    fileWriterTmp.WriteLine("");
                  }
                  fileWriterTmp.WriteLine(line);
                }
                size += line.Length;
              }
            }
          }
          // copy data back into logfile
          using (StreamReader fileReaderTmp = new StreamReader(tmpPath, enc))
          {
            using (StreamWriter fileWriterLog = new StreamWriter(Cutil.EliteLogFileName, false, enc))
            {
              while (fileReaderTmp.Peek() >= 0)
              {
                fileWriterLog.WriteLine(fileReaderTmp.ReadLine());
              }
            }
          }
          // The temp file is removed only after the copy back finishes. An exception on the way
          // propagates to Log_Internal, which swallows it.
          File.Delete(tmpPath);
        }
      }
    }
  }
}
