using cadUIDotNet.Manager;
using CutilDotNet.Translation;
using System.Windows.Forms;

namespace LunaDotNet
{
  /// <summary>
  /// Zugriff auf die KI - halt nur als Beispiel
  /// </summary>
  public partial class FormMgrLuna : cadUIDotNet.Manager.FormMgrBase
  {
    public FormMgrLuna()
    {
      // Hauptfenster initialisieren
      InitializeComponent();

      // 12427 is the translation key, and "Luna" is the fallback text.
      this.Text = TrtMsg.Get(TrtMsg.Group.Elements, 12427, "Luna");
    }
  }
}
