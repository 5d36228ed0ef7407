using System;
using System.Diagnostics;

namespace BCF_Manager
{
    /// <summary>What the palette shares across its parts: the error log.</summary>
    internal static class BCFGlobal
    {
        internal static readonly Log logger = new Log();

        internal sealed class Log
        {
            public void Error(Exception ex) => Trace.TraceError(ex.ToString());
        }
    }

    /// <summary>The error log under the name the issue grid's handlers use.</summary>
    internal static class modLogging
    {
        internal static void logthis(Exception ex) => BCFGlobal.logger.Error(ex);
    }
}
