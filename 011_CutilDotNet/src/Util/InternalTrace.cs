/*
 * Writes an error text with the current stack trace through AppLogging.Log, so only while file
 * logging is on; Check does this when condition is true.
 */
using System;
using CutilDotNet.Util;
using CutilDotNet.Helper;

namespace CutilDotNet.Util
{
	public abstract class InternalTrace
	{
		public static void Error(String text)
		{
      AppLogging.Log(text + "\n\n" + Environment.StackTrace.ToString());
		}
		
		public static void Check(bool condition, String text)
		{
			if(condition)
				Error(text);
		}
	}
}
