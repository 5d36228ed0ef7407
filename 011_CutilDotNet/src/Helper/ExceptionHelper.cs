using System;
using System.Text;

namespace CutilDotNet.Helper
{
  public static class ExceptionHelper
  {
    //! Type, message and stack trace of an exception and of each inner exception
    public static string GetInformation(Exception ex)
    {
      StringBuilder sb = new StringBuilder();
      for (Exception current = ex; current != null; current = current.InnerException)
      {
        if (current != ex)
          sb.AppendLine("Inner exception:");
        sb.AppendLine(current.GetType().FullName + ": " + current.Message);
        if (current.StackTrace != null)
          sb.AppendLine(current.StackTrace);
      }
      return sb.ToString();
    }
  }
}
