using CutilDotNet.Util;
using System;

namespace ArCalcCost;

public static class ExceptionExtension
{
    /// <summary>Writes the exception to the program's log (ExceptionHandler.Log).</summary>
    public static void Log(this Exception e) => ExceptionHandler.Log(e);
}
