// Stand-in of the CAD program: how it docks the block manager panel of 022_WpfControlsDll.
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using WpfControlsDll.Manager.Block;

namespace CadHost
{
    static class WpfControlsDllPanelEntries
    {
        [Entry("022 WpfControlsDll", "BlockManager")]
        static void BlockManager(Form owner)
        {
            var form = new Form { Text = "Block manager", Width = 350, Height = 600 };
            var panel = new BlockManager { DataContext = WpfControlsDllEntries.NewBlockManagerViewModel() };
            form.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = panel });
            form.Show(owner);
        }
    }
}
