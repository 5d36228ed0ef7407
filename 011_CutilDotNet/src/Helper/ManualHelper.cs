using CutilDotNet.Util;

namespace CutilDotNet.Helper
{
  public static class ManualHelper
  {
    public delegate void CallManualHelpEventHandler(string topic);

    //! Set by the host program, which opens its manual at the given topic
    public static event CallManualHelpEventHandler ManualHelpRequested;

    public static void CallManualHelp(string topic)
    {
      if (ManualHelpRequested != null)
        ManualHelpRequested(topic);
      else
        AppLogging.LogWarning("no manual available for topic " + topic);
    }
  }
}
