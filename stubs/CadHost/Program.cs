// Stand-in of the native CAD program: starts the managed parts the way the native program does
// and offers one menu entry per job. `CadHost.exe <Entry>` opens one entry directly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CadHost
{
    public static partial class Program
    {
        /// <summary>All entries by name, from the [Entry] methods of this assembly.</summary>
        public static readonly Dictionary<string, (EntryAttribute Entry, MethodInfo Method)> Entries =
            typeof(Program).Assembly.GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Select(m => (Entry: m.GetCustomAttribute<EntryAttribute>(), Method: m))
                .Where(e => e.Entry != null)
                .ToDictionary(e => e.Entry.Name, e => e, StringComparer.OrdinalIgnoreCase);

        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            var window = new HostWindow();
            if (args.Length > 0)
            {
                if (!Entries.ContainsKey(args[0]))
                {
                    Console.Error.WriteLine("Unknown entry '{0}'. Entries: {1}", args[0], string.Join(", ", Entries.Keys));
                    return 2;
                }
                window.Shown += (s, e) => Open(args[0], window);
            }
            Application.Run(window);
            return 0;
        }

        /// <summary>What the native program does once at start before any part is used.</summary>
        public static void Start()
        {
            StartCutil();
        }

        /// <summary>Runs one entry with the main window as owner.</summary>
        public static void Open(string name, Form owner) => Entries[name].Method.Invoke(null, new object[] { owner });
    }

    /// <summary>The main window: a menu with one item per entry, grouped by part.</summary>
    public class HostWindow : Form
    {
        public HostWindow()
        {
            Text = "CadHost";
            Width = 1000;
            Height = 700;
            var menu = new MenuStrip { LayoutStyle = ToolStripLayoutStyle.Flow };
            foreach (var part in Program.Entries.Values.GroupBy(e => e.Entry.Part).OrderBy(g => g.Key))
            {
                var item = new ToolStripMenuItem(part.Key);
                foreach (var e in part.OrderBy(e => e.Entry.Name))
                {
                    var name = e.Entry.Name;
                    item.DropDownItems.Add(name, null, (s, a) => Program.Open(name, this));
                }
                menu.Items.Add(item);
            }
            MainMenuStrip = menu;
            Controls.Add(menu);
        }
    }
}
