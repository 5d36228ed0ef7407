using System.Windows.Forms;
using CutilDotNet.Util;
using CutilDotNet.Translation;

namespace LunaDotNet
{
  public sealed class LunaInterface
  {
    public event DotNetCallbackEventHandler handler = null;

    #region Singleton
    /// <summary>
    /// Assigned once in the static constructor, so the instance exists before any member of the
    /// type is used.
    /// </summary>
    public static LunaInterface Instance { get; }

    /// <summary>
    /// Konstruktor um von aussen die Erstellung der Instanz zu verhindern
    /// </summary>
    private LunaInterface()
    {
    }

    /// <summary>
    /// Statischer Konstruktor bringt die Instanz zu Startup zur Ausführung
    /// </summary>
    static LunaInterface()
    {
      Instance = new LunaInterface();
    }

    #endregion
  }
}
