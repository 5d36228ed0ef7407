// Stand-in of the native CAD program: how it opens the Luna AI chat panel (018 lunaCLI,
// 019 LunaDotNet). The chat itself is WPF (it does not run under Mono).
using System;
using System.Drawing;
using System.Windows.Forms;
using cadUIDll;
using cadUIDotNet.Manager;

namespace CadHost
{
    static class LunaEntries
    {
        [Entry("018 lunaCLI", "Luna")]
        static void Luna(Form owner)
        {
            // The manager admin creates the manager (an internal class), opens it and builds the
            // panel's tool strip (group 0: MgrLuna.CommandType Chat 0 ... Help 4).
            var manager = (MgrInterfaceBase)Activator.CreateInstance(Type.GetType("lunaCLI.MgrLuna, lunaCLI", true), true);
            FormMgrBase form = manager.Open();
            string[] commands = { "Chat", "Threads", "Settings", "Info", "Help" };
            for (int command = 0; command < commands.Length; command++)
                form.AddToolStripButton(0, command, new Bitmap(16, 16), commands[command], commands[command], -1, false);
            form.ShowToolStripGroup(0);
            form.FormClosed += (s, e) => manager.Dispose();
            form.Show(owner);
        }
    }
}
