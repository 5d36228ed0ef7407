/*
 * Logs exceptions through AppLogging.Log_Internal, so they are written at any logging level.
 * Handle then calls ErrorCallback or, when none is set, shows a message box.
 */
using System;
using System.Windows.Forms;
using CutilDotNet.Util;
using CutilDotNet.Helper;

namespace CutilDotNet.Util
{
	public abstract class ExceptionHandler
	{
		static bool executed;
		
		public static event DotNetCallbackEventHandler errorCallback;

		public static DotNetCallbackEventHandler ErrorCallback
		{
			get{ return errorCallback; }
			set{ errorCallback = value; }
		}
		
		public static void Handle(Exception ex)
		{
			WriteLog(ex);
			if (ErrorCallback != null)
			{
				if (!executed)
				{
					// executed is never reset, so the callback runs only for the first handled
					// exception in the process, with a null sender and empty args. Later
					// exceptions are only logged.
					executed = true;
					ErrorCallback(null, new DotNetCallbackArgs());
				}
			}
			else
				MessageBox.Show("Elite: " + ex.ToString());
		}

    public static void Log(Exception ex)
    {
      WriteLog(ex);
    }
		
		internal static void WriteLog(Exception ex)
		{
		  try
		  {
        AppLogging.Log_Internal(ExceptionHelper.GetInformation(ex) + "\n\n" + Environment.StackTrace.ToString());
      }
      catch{;}
    }
 	}
}
