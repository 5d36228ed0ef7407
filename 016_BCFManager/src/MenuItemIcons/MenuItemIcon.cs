using System.Windows.Forms;

namespace MenuItemIcons
{
    /// <summary>A ToolStripMenuItem and the base name of its theme icon (see ImageLookup.IconScaling).</summary>
    internal struct MenuItemIcon
    {
        public string iconName;
        public ToolStripMenuItem control;

        public MenuItemIcon(ToolStripMenuItem c, string e)
        {
            iconName = e;
            control = c;
        }
    }
}
