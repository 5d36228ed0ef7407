using System.Windows.Forms;

namespace SplitButtonIcons
{
    /// <summary>A ToolStripSplitButton and the base name of its theme icon (see ImageLookup.IconScaling).</summary>
    internal struct SplitButtonIcon
    {
        public string iconName;
        public ToolStripSplitButton control;

        public SplitButtonIcon(ToolStripSplitButton c, string e)
        {
            iconName = e;
            control = c;
        }
    }
}
