/*
 * Holds process-wide debug settings: the CalrorexLogging level that AppLogging reads, a memory
 * display switch, and a show time kept in an INI file. Turning on logging or the memory display
 * subscribes IdleHandler_Idle to IdleHandler.Idle once. That handler then periodically rewrites
 * the main window title with a status suffix. Init sets the INI and manager log paths under the
 * temp folder, so it has to run before either path is used.
 */
using System;
using System.Diagnostics;
using System.IO;
using CutilDotNet.Helper;

namespace CutilDotNet.Util
{
	public abstract class DebugUtil
	{
		static bool showMemoryUsage = false;
		/// <summary>
		/// Level 0 disables logging, 1 or more enables file logging, and 2 or more also allows form
		/// output.
		/// </summary>
		static ushort calrorexLogging    = 0;
		static String managerLogPath = "";
    /// <summary>
    /// Countdown of idle calls until the next title update; 0 means the next call updates.
    /// </summary>
    static int idleCount = 0;
    /// <summary>
    /// Set once the idle handler is subscribed; nothing here unsubscribes it.
    /// </summary>
    static bool idleEventActive = false;
	
		public static String ManagerLogPath
		{
			get { return managerLogPath; }
			set { managerLogPath = value; }
		}
				
    public static UInt16 CalrorexLogging
		{ 
			get{ return calrorexLogging; }
		  set
      {
				calrorexLogging = value;
        // Resetting idleCount makes the next idle tick refresh the title right away.
        if (calrorexLogging > 0)
        {
          CheckIdleEvent();
          idleCount = 0;
        }
      }
    }
		
		public static bool IsLoggingActive
		{
			get { return calrorexLogging > 0; }
		}
		
		public static bool LogToFile
		{
			get { return CalrorexLogging >= 1;	}
		}
		
		public static bool LogToForm
		{
			get
      { 
				bool active = false;
				active = CalrorexLogging >= 2;
				if (active)
				{
   				DateTime dateTime;
					GetShowLoggingTime(out dateTime);
					// Form output starts only once the stored show time is no longer in the
					// future.
					active = dateTime <= DateTime.Now;
        }
        else
          active = false;
        return active;
      }
	  }
		
		public static void ShowMemoryUsage(bool show)
    {
      showMemoryUsage = show;
      if (showMemoryUsage)
      {
        CheckIdleEvent();
        idleCount = 0;
      }
    }

    static string showLoggingInfoFile = "";
    static bool showLoggingTimeLoaded = false;
    static DateTime showLoggingTime;
		public static void SetShowLoggingTime(DateTime dateTime)
		{
      IniFile iniFile = new IniFile(showLoggingInfoFile);
      iniFile.IniWriteValue("ShowLogging", "Year",   dateTime.Year.ToString());
      iniFile.IniWriteValue("ShowLogging", "Month",  dateTime.Month.ToString());
      iniFile.IniWriteValue("ShowLogging", "Day",    dateTime.Day.ToString());
      iniFile.IniWriteValue("ShowLogging", "Hour",   dateTime.Hour.ToString());
      iniFile.IniWriteValue("ShowLogging", "Minute", dateTime.Minute.ToString());
      iniFile.IniWriteValue("ShowLogging", "Second", dateTime.Second.ToString());
      // Only clears the cache; the next GetShowLoggingTime call rereads the file.
      showLoggingTimeLoaded = false;
    }

    private static int GetValueAsInt32(IniFile iniFile, string section, string key, int defaultValue)
    {
      int value;
      // A missing or non-numeric key yields defaultValue.
      if (Int32.TryParse(iniFile.IniReadValue(section, key), out value))
        return value;
      return defaultValue;
    }

		public static void GetShowLoggingTime(out DateTime dateTime)
		{
      if (!showLoggingTimeLoaded)
			{
        DateTime now = DateTime.Now;
        IniFile iniFile = new IniFile(showLoggingInfoFile);
        // Each missing part falls back to the matching part of now. With no INI entries, the show
        // time is therefore the current second, and form output is active at once. The result is
        // cached until SetShowLoggingTime runs.
        int year   = GetValueAsInt32(iniFile, "ShowLogging", "Year",   now.Year);
        int month  = GetValueAsInt32(iniFile, "ShowLogging", "Month",  now.Month);
        int day    = GetValueAsInt32(iniFile, "ShowLogging", "Day",    now.Day);
        int hour   = GetValueAsInt32(iniFile, "ShowLogging", "Hour",   now.Hour);
        int minute = GetValueAsInt32(iniFile, "ShowLogging", "Minute", now.Minute);
        int second = GetValueAsInt32(iniFile, "ShowLogging", "Second", now.Second);
        // An invalid combination such as month 13 makes this constructor throw
        // ArgumentOutOfRangeException.
        dateTime = new DateTime(year, month, day, hour, minute, second);
        showLoggingTimeLoaded = true;
        showLoggingTime = dateTime;
      } else
        dateTime = showLoggingTime;
    }

    public static void Init()
    {
      managerLogPath      = System.IO.Path.GetTempPath() + "EliteCAD_MgrLog.txt";
      showLoggingInfoFile = System.IO.Path.GetTempPath() + "EliteCAD_Debug.Ini";
    }

    private static void CheckIdleEvent()
    {
      if (!idleEventActive)
      {
        idleEventActive = true;
        IdleHandler.Idle += new IdleHandler.IdleEventHandler(IdleHandler_Idle);
      }
    }

    public static string MemSizeString(long size)
    {
      if (size > 1048576)
        return StringHelper.FloatToString(((float)size) / 1048576f, 0, 1) + "MB";
      if (size > 1024)
        return StringHelper.FloatToString(((float)size) / 1024f, 0, 0) + "KB";
      return StringHelper.IntToString(size) + "Bytes";
    }

    static string GetWindowText(IntPtr hwnd)
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder(500);
      API.GetWindowText(hwnd, sb, 500);
      return sb.ToString();
    }

    static void SetWindowText(IntPtr hwnd, string text)
    {
      API.SetWindowText(hwnd, text);
    }

    static void IdleHandler_Idle()
    {
      // Once both switches are off, the handler stays subscribed but does nothing.
      if (showMemoryUsage || calrorexLogging > 0)
      {
        if (idleCount == 0)
        {
          Process p;
          IntPtr hwnd;
          string str = "";
          p = Process.GetCurrentProcess();
          hwnd = p.MainWindowHandle;
          String windowText = GetWindowText(hwnd);
          // Cuts the text off at the previous " |" suffix, so repeated updates replace the suffix
          // instead of stacking it.
          int sepIdx = windowText.IndexOf(" |");
          if (sepIdx >= 0)
            windowText = windowText.Substring(0, sepIdx);
          if (calrorexLogging > 0)
            str += " TESTMODUS ";
          if (showMemoryUsage)
            str += " Memory: " + MemSizeString(p.PrivateMemorySize64) +
                        " .NET: " + MemSizeString(System.GC.GetTotalMemory(false)) + 
                        " Gdi: " + API.GetGuiResources(p.Handle, 0).ToString();
          str = " |" + str;
          // Keeps the title at 159 characters by trimming the original text, never the suffix. For
          // example, a 120-character title with a 60-character suffix keeps 99 characters of the
          // title.
          if (windowText.Length + str.Length > 159)
            windowText = windowText.Substring(0, 159 - str.Length) + str;
          else
            windowText = windowText + str;
          SetWindowText(hwnd, windowText);
          // The title updates on every 21st call, because 20 calls after each update only count
          // down. With the default 100 ms timer, that is about every 2.1 seconds.
          idleCount = 20;
        }
        else
          --idleCount;
      }
    }

  }
}
