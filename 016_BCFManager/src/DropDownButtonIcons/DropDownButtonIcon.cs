using System.Windows.Forms;

namespace DropDownButtonIcons
{
    /// <summary>A ToolStripDropDownButton and the base name of its theme icon (see ImageLookup.IconScaling).</summary>
    internal struct DropDownButtonIcon
    {
        public string iconName;
        public ToolStripDropDownButton control;

        public DropDownButtonIcon(ToolStripDropDownButton c, string e)
        {
            iconName = e;
            control = c;
        }
    }
}
