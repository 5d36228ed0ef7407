using System.ComponentModel;
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.Controls
{
    /// <summary>A context menu whose "GROUP#id#text" item texts are translated when it opens.</summary>
    public class ControlContextMenuStrip : ContextMenuStrip
    {
        public ControlContextMenuStrip()
        {
        }

        public ControlContextMenuStrip(IContainer container) : base(container)
        {
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            TrtMsg.Translate(this);
            base.OnOpening(e);
        }
    }

    /// <summary>A menu item of the product's menus.</summary>
    public class ControlToolStripMenuItem : ToolStripMenuItem
    {
    }
}
