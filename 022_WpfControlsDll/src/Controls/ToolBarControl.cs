using System.Windows.Controls;
using System.Windows.Forms.Integration;
using utilUIDotNet.Controls.Basic;

namespace WpfControlsDll.Controls
{
    /// <summary>
    /// Panel with a WinForms tool strip on top and a content area filling the rest; subclasses
    /// put their view into <see cref="content"/> and their buttons into <see cref="toolStrip"/>.
    /// </summary>
    public class ToolBarControl : UserControl
    {
        /// <summary>
        /// WPF host of the tool strip, docked at the top.
        /// </summary>
        protected WindowsFormsHost      toolStripHost;
        /// <summary>
        /// The tool strip itself.
        /// </summary>
        protected ControlToolStrip      toolStrip;
        /// <summary>
        /// Area below the tool strip.
        /// </summary>
        protected Grid                  content;

        public ToolBarControl()
        {
            toolStrip = new ControlToolStrip();
            toolStripHost = new WindowsFormsHost { Child = toolStrip };
            content = new Grid();

            DockPanel panel = new DockPanel { LastChildFill = true };
            DockPanel.SetDock(toolStripHost, Dock.Top);
            panel.Children.Add(toolStripHost);
            panel.Children.Add(content);
            Content = panel;
        }
    }
}
