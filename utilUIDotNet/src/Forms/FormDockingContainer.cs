using System.Windows.Forms;

namespace utilUIDotNet.Forms
{
    /// <summary>
    /// A panel the host docks into its frame: a tool window without caption buttons whose
    /// callbacks (its own, its tool strip's and its elements') go to the host through CallbackEvent.
    /// </summary>
    public class FormDockingContainer : FormBase
    {
        public FormDockingContainer() : this(false)
        {
        }

        public FormDockingContainer(bool useWhiteBackground) : base(useWhiteBackground)
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            HideOnClose = true;
            MinimumSize = new System.Drawing.Size(0, utilUI.Offsets.MinHeightManager);
        }
    }
}
