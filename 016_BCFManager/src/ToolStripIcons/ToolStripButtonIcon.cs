/*
 * Pairs a ToolStripButton with an icon name string; the constructor takes the button first and the
 * name second, and stores both.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace ToolStripIcons
{
    internal struct ToolStripButtonIcon
    {
        public string iconName;
        public ToolStripButton control;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ToolStripButtonIcon(ToolStripButton c, string e)
        {
            iconName = e;
            control = c;
        }
    }
}
