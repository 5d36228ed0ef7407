// Stand-in of the native CAD program: how it opens the dialogs and assistants of 009_cadUIDotNet
// and answers their callbacks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using cadUIDotNet.Dialogs.Customize;
using cadUIDotNet.Dialogs.Files;
using cadUIDotNet.InputAssistant;
using cadUIDotNet.Manager;
using cadUIDotNet.Manager.Assembly;
using cadUIDotNet.Property;
using cadUIDotNet.Settings;
using CutilDotNet.Helper;
using CutilDotNet.Types;
using CutilDotNet.Util;

namespace CadHost
{
    public static class CadUIDotNetEntries
    {
        /// <summary>The callbacks the host received, latest last (what the program would act on).</summary>
        public static readonly List<(object Sender, DotNetCallbackArgs Args)> Received = new List<(object, DotNetCallbackArgs)>();

        public static void Receive(object sender, DotNetCallbackArgs args)
        {
            Received.Add((sender, args));
        }

        [Entry("009 cadUIDotNet", "LicenseExpired")]
        static void LicenseExpired(Form owner)
        {
            var form = new FormLicenseExpired();
            form.Init("ar", false);
            form.Show(owner);
        }

        [Entry("009 cadUIDotNet", "FilesSave")]
        static void FilesSave(Form owner)
        {
            var form = new FormFilesSave("Speichern unter", "Name:", "OK", "Abbrechen", "Entwurf", false);
            form.Show(owner);
        }

        [Entry("009 cadUIDotNet", "SelectDataSet")]
        static void SelectDataSet(Form owner)
        {
            var tree = new PropertyDataSetTree();
            foreach (string name in new[] { "Wand", "Decke", "Fenster" })
                tree.Items.Add(new PropertyDataSetNode { Name = name, Tip = name, Tag = name });
            var form = new FormSelectDataSet();
            form.LoadData(tree);
            form.Show(owner);
        }

        [Entry("009 cadUIDotNet", "InputAssistant")]
        static void InputAssistant(Form owner)
        {
            var form = new FormInputAssistant();
            form.CallbackValuesChanged += Receive;
            form.CallbackFix += Receive;
            form.CallbackKeyPressed += Receive;
            form.CallbackTextChanged += Receive;
            // The program evaluates the typed text; here a plain number is its value.
            form.CallbackCalculate += (s, a) =>
            {
                Receive(s, a);
                a.Handled = StringHelper.StringToDouble(a.GetStringParamByName("Text").Value, out double value);
                a.AddParam(new DotNetCallbackArgsParamReal("Result", value));
            };
            // The program takes the confirmed point (relative to the last one) and writes it to its output.
            form.CallbackConfirmed += (s, a) =>
            {
                Receive(s, a);
                Console.WriteLine("Punkt: {0}; {1}", form.DeltaUserH, form.DeltaUserV);
            };
            form.ShowMode = ShowMode.Cartesian;
            form.Show(owner);
            form.UpdateWindowRect(40, 80, 0, 0);
            form.UpdateContent(new Point3DF(100, 50, 0), new Point3DF(0, 0, 0), new Point3DF(0, 0, 0), 0);
            // The program fixes the assistant for input: the fields become editable.
            form.FixedState = true;
        }

        [Entry("009 cadUIDotNet", "SelectionAssistant")]
        static void SelectionAssistant(Form owner)
        {
            var form = new FormSelectionAssistant();
            string[] objects = { "Wand 1", "Decke 2", "Stütze 3" };
            // The program picks the next (or previous) of the objects found and tells the assistant.
            form.SelectionNext += (s, a) =>
            {
                Receive(s, a);
                int index = form.ChoicedItemIndex;
                index = a.GetBoolParamByName("Next").Value ? index % objects.Length + 1 : index > 1 ? index - 1 : objects.Length;
                form.ChoicedItem(objects.Length, index, null);
                form.Invalidate();
            };
            form.SelectionEditorClose += Receive;
            foreach (string text in objects)
                form.AddItemText(text);
            form.ChoicedItem(objects.Length, 0, "Objekte");
            form.Show(owner);
            form.UpdateWindowRect(40, 80, 0, 0);
        }

        [Entry("009 cadUIDotNet", "TextAssistant")]
        static void TextAssistant(Form owner)
        {
            var form = new FormTextAssistant();
            form.TabStopChanged += Receive;
            form.TabStopStdChanged += Receive;
            form.TextAssistantClicked += Receive;
            form.SetTabStopStd(12.5);
            form.Show(owner);
            form.UpdateWindowRect(40, 80, 400, 0);
        }

        [Entry("009 cadUIDotNet", "Commands")]
        static void Commands(Form owner)
        {
            var form = new FormCommands();
            form.CallbackCommand += Receive;
            form.CallbackFix += Receive;
            form.AddCommand("line", "draw_line_", "Linie", true);
            form.AddCommand("arc", "draw_arc_", "Bogen", false);
            form.Show(owner);
            form.UpdateWindowRect(40, 80, 0, 0);
        }

        [Entry("009 cadUIDotNet", "Attribute")]
        static void Attribute(Form owner)
        {
            var form = new FormAttribute(owner.Handle);
            form.AttrChanged += Receive;
            form.AttrWindowClosed += Receive;
            form.AddSubGroups(new Dictionary<string, string> { { "Allgemein", "Allgemein" } });
            form.SetAttrGroup("Allgemein");
            form.SetAttrName("Bezeichnung");
            form.Show(owner);
        }

        [Entry("009 cadUIDotNet", "Customize")]
        static void Customize(Form owner)
        {
            var form = new FormCustomizeTabControl();
            form.FormCustomizeDotNetEvents += Receive;
            var accelerators = new UserControlCustomizePageAccelerator();
            accelerators.AccelDataDotNetEvent += Receive;
            // The program turns the raw key into its display text; here it is shown as it is.
            accelerators.AccelChangedDotNetEvent += (s, a) =>
            {
                Receive(s, a);
                var key = a.GetStringParamByName("Key");
                if (key != null)
                    accelerators.AcceleratorByUser(key.Value);
            };
            int menu = accelerators.AddMenu("Datei", -1, true, false);
            int open = accelerators.AddCommand("Öffnen", "Datei öffnen", IntPtr.Zero, 1001, menu, 0);
            accelerators.AddCommand("Speichern", "Datei speichern", IntPtr.Zero, 1002, menu, 0);
            // the key goes to the command's place in its menu, as AddCommand answered it
            accelerators.AddAcceleratorKey("Ctrl+O", open, menu);
            accelerators.FillSystemAccelerators();
            form.AddPage(accelerators, "Tastatur");
            var toolbars = new UserControlCustomizePageToolbar();
            toolbars.ToolbarCustomizeEvent += Receive;
            toolbars.AddToolbar(0, "Standard", "Standardwerkzeuge", UserControlCustomizePageToolbar.ToolbarType.System);
            toolbars.AddToolbar(1, "Eigene", "Eigene Werkzeuge", UserControlCustomizePageToolbar.ToolbarType.User);
            toolbars.UpdateControls();
            form.AddPage(toolbars, "Symbolleisten");
            form.Show(owner);
        }

        [Entry("009 cadUIDotNet", "WelcomeScreen")]
        static void WelcomeScreen(Form owner)
        {
            var form = new FormWelcomeScreen();
            form.SetBranche(HostSettings.Get("Branche") ?? "ar", "", false);
            form.InstallPathU = HostSettings.Get("InstallPathU") ?? Path.GetTempPath();
            form.Language = "de";
            form.EliteVersion = "1400";
            form.TempPath = Path.GetTempPath();
            form.TemplatePath = HostSettings.Get("TemplatePath") ?? Path.GetTempPath();
            form.Init();
            form.SetOpenFile += Receive;
            form.SetOpenProject += Receive;
            form.SetOpenTemplate += Receive;
            form.SetOpenHelp += Receive;
            form.OpenSampleFiles += Receive;
            form.ClearRecentlyUsedFiles += Receive;
            form.Show(owner);
            form.AdjustSize();
        }

        /// <summary>The external references of the drawing: one loaded and current, one newer on disk, one missing.</summary>
        [Entry("009 cadUIDotNet", "ExtAssembly")]
        static void ExtAssembly(Form owner)
        {
            ulong now = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var form = new FormMgrExtAssembly();
            form.ListViewItems = new List<ControlAssemblyListViewItemData>
            {
                new ControlAssemblyListViewItemData("Nachbar", @"C:\Projekte\nachbar.d", true, now - 3600, now - 7200, ControlAssemblyListViewItemData.States.Ok),
                new ControlAssemblyListViewItemData("Lageplan", @"C:\Projekte\lageplan.d", true, now - 3600, now, ControlAssemblyListViewItemData.States.Newer),
                new ControlAssemblyListViewItemData("Bestand", @"C:\Projekte\bestand.d", false, 0, 0, ControlAssemblyListViewItemData.States.NotFound),
            };
            form.Show(owner);
        }

        [Entry("009 cadUIDotNet", "TexturExplorer")]
        static void TexturExplorer(Form owner)
        {
            var form = new TexturExplorer(Path.GetTempPath());
            form.SetImportMaterial += Receive;
            form.SelectHierarchy += Receive;
            form.Show(owner);
        }
    }
}
