// Stand-in of the native CAD program: its managers of the 009_cadUIDotNet panels. The program
// creates a manager (cadUIDll), opens it, builds the panel's tool strip, fills the panel from the
// drawing and answers the panel's callbacks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArCalc2Dll;
using cadUIDll;
using cadUIDotNet.Manager;
using cadUIDotNet.Property;
using CutilDotNet.Util;
using utilUIDotNet;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;

namespace CadHost
{
    /// <summary>
    /// The program's manager of one panel: the panel comes from the factory; tool-strip clicks are
    /// taken (the program runs the command) and every callback is kept in Received.
    /// </summary>
    public class HostMgr : MgrInterfaceBase
    {
        private readonly Func<FormMgrBase> factory;

        public HostMgr(Func<FormMgrBase> factory)
        {
            this.factory = factory;
        }

        public List<(object Sender, DotNetCallbackArgs Args)> Received { get; } = new List<(object, DotNetCallbackArgs)>();

        public override FormMgrBase CreateForm()
        {
            return factory();
        }

        protected override void Handle(object sender, DotNetCallbackArgs args)
        {
            Received.Add((sender, args));
            if (args is ControlToolStrip.ControlToolStripItemEventArgs)
                args.Handled = true;
            base.Handle(sender, args);
        }
    }

    /// <summary>
    /// The program's layer manager: it keeps the drawing's layers by group and the current layer,
    /// answers the panel's commands (new layer, rename, make current) and hands the changed list
    /// back to the panel.
    /// </summary>
    public class HostLayerMgr : HostMgr
    {
        public HostLayerMgr() : base(() => new FormMgrLayer())
        {
        }

        /// <summary>The drawing's layers by group ("": the layers in no group).</summary>
        public SortedDictionary<string, List<string>> Layers { get; } = new SortedDictionary<string, List<string>>();

        public string Current { get; set; }

        FormMgrLayer Form => (FormMgrLayer)GetFormMgrBase();

        /// <summary>Hands the layers to the panel: groups open, the current layer bold.</summary>
        public void Fill()
        {
            var tree = Form.TreeLayer;
            tree.BeginUpdate();
            tree.Clear();
            foreach (var group in Layers)
            {
                var items = tree.Items;
                if (group.Key.Length > 0)
                {
                    var row = new UserControlElementTreeMgrLayerItemData { Text = group.Key, IsGroup = true, Expanded = true };
                    tree.Items.Add(row);
                    items = row.Items;
                }
                foreach (string name in group.Value)
                    items.Add(new UserControlElementTreeMgrLayerItemData { Text = name, TextFont = name == Current ? utilUI.Fonts.ActiveFont : utilUI.Fonts.DefaultFont });
            }
            tree.EndUpdate();
        }

        bool Exists(string name) => Layers.ContainsKey(name) || Layers.Values.Any(l => l.Contains(name));

        /// <summary>A new layer "Layer n" in the group of the row (the row's own group, else none).</summary>
        void AddLayer(UserControlElementTreeMgrLayerItemData row)
        {
            string group = row == null ? "" : row.IsGroup ? row.Text : (row.ParentCollection?.ParentItem as UserControlElementTreeMgrLayerItemData)?.Text ?? "";
            string name = "Layer 1";
            for (int n = 2; Exists(name); n++)
                name = "Layer " + n;
            if (!Layers.ContainsKey(group))
                Layers[group] = new List<string>();
            Layers[group].Add(name);
            Fill();
        }

        /// <summary>Renames a layer or group; a name that is empty or taken is refused.</summary>
        bool Rename(UserControlElementTreeMgrLayerItemData row, string oldName, string newName)
        {
            if (string.IsNullOrWhiteSpace(newName) || Exists(newName))
                return false;
            if (row.IsGroup)
            {
                Layers[newName] = Layers[oldName];
                Layers.Remove(oldName);
                return true;
            }
            var layers = Layers.Values.First(l => l.Contains(oldName));
            layers[layers.IndexOf(oldName)] = newName;
            if (Current == oldName)
                Current = newName;
            return true;
        }

        protected override void Handle(object sender, DotNetCallbackArgs args)
        {
            base.Handle(sender, args);
            var command = args as UserControlElement.ToolStripDropDownItemEventArgs;
            var row = (command?.ItemData ?? (args as UserControlElement.TextChangedEventArgs)?.ItemData ?? (args as UserControlElement.ItemDoubleClickEventArgs)?.ItemData) as UserControlElementTreeMgrLayerItemData;
            if (args is ControlToolStrip.ControlToolStripItemEventArgs tool && tool.Command == 0)
                AddLayer(Form.TreeLayer.SelectedItems.FirstOrDefault() as UserControlElementTreeMgrLayerItemData);
            else if (command?.Command == UserControlElementTreeMgrLayerItem.ConstCommandAddLayer)
                AddLayer(row);
            else if (command?.Command == UserControlElementTreeMgrLayerItem.ConstCommandRename)
                row.SetActivateItem(0);
            else if (args is UserControlElement.TextChangedEventArgs text)
            {
                args.Handled = Rename(row, text.OldText, text.NewText);
                Fill();
            }
            else if (args is UserControlElement.ItemDoubleClickEventArgs && !row.IsGroup)
            {
                Current = row.Text;
                Fill();
            }
        }
    }

    /// <summary>The program's storey manager: "Zur Baumansicht wechseln" (1021) shows the panel's tree.</summary>
    public class HostStoreyMgr : HostMgr
    {
        public HostStoreyMgr() : base(() => new FormMgrStorey())
        {
        }

        protected override void Handle(object sender, DotNetCallbackArgs args)
        {
            base.Handle(sender, args);
            if ((args as UserControlElement.ToolStripDropDownItemEventArgs)?.Command == MgrStoreyContextMenuCommand.TreeView)
                ((FormMgrStorey)GetFormMgrBase()).DisplayStyle = FormMgrStorey.DisplayStyleType.Tree;
        }
    }

    public static class CadUIDllEntries
    {
        /// <summary>The managers opened last, by entry name (the program keeps them for its session).</summary>
        public static readonly Dictionary<string, MgrBase> Managers = new Dictionary<string, MgrBase>();

        /// <summary>Opens the manager, gives its panel the standard tool strip (group 0) and shows it.</summary>
        public static FormMgrBase OpenManager(string name, MgrBase mgr, Form owner)
        {
            MgrBase old;
            if (Managers.TryGetValue(name, out old))
                old.Dispose();
            Managers[name] = mgr;
            FormMgrBase form = mgr.Open();
            form.AddToolStripButton(0, 0, null, "Neu", "Neu", -1, false);
            form.AddToolStripButton(0, 1, null, "Löschen", "Löschen", -1, false);
            form.AddToolStripButton(0, 2, null, "Alle", "Alle anzeigen", 1, true);
            form.ShowToolStripGroup(0);
            form.Show(owner);
            return form;
        }

        static HostMgr Open(string name, Func<FormMgrBase> factory, Form owner)
        {
            var mgr = new HostMgr(factory);
            OpenManager(name, mgr, owner);
            return mgr;
        }

        [Entry("009 cadUIDotNet", "MgrLayer")]
        static void MgrLayer(Form owner)
        {
            var mgr = new HostLayerMgr { Current = "Decken" };
            mgr.Layers["Wände"] = new List<string> { "Außenwände", "Innenwände" };
            mgr.Layers[""] = new List<string> { "Decken" };
            var form = (FormMgrLayer)OpenManager("MgrLayer", mgr, owner);
            mgr.Fill();
            form.TreeFilter.Items.Add(new UserControlElementTreeMgrLayerFilterItemData { Text = "Alle Layer" });
        }

        /// <summary>The buildings of the drawing with their storeys (setting Buildings).</summary>
        [Entry("009 cadUIDotNet", "MgrStorey")]
        static void MgrStorey(Form owner)
        {
            var form = (FormMgrStorey)OpenManager("MgrStorey", new HostStoreyMgr(), owner);
            var drawing = new CallArCalc2Dll();
            foreach (string building in drawing.GetBuildingList())
            {
                var row = new UserControlElementTreeMgrStoreyItemData { Text = building, Expanded = true };
                foreach (string storey in drawing.GetStoreyList(building))
                {
                    row.Items.Add(new UserControlElementTreeMgrStoreyItemData { Text = storey });
                    form.Table.Items.Add(new UserControlElementTableMgrStoreyItemData { Text = storey });
                }
                form.Tree.Items.Add(row);
            }
        }

        /// <summary>The library of the program (setting LibraryPath): its folders and their files.</summary>
        [Entry("009 cadUIDotNet", "MgrBib")]
        static void MgrBib(Form owner)
        {
            var form = (FormMgrBib)Open("MgrBib", () => new FormMgrBib(), owner).GetFormMgrBase();
            string library = Program.HostPath("LibraryPath");
            var item = new UserControlElementTreeMgrBibItemData { RootPath = library, FileFilter = "*.*", ShowFilesFromRootPath = true };
            item.AddPathNode(library);
            form.Tree.Items.Add(item);
        }

        [Entry("009 cadUIDotNet", "MgrClassify")]
        static void MgrClassify(Form owner)
        {
            var form = (FormMgrClassify)Open("MgrClassify", () => new FormMgrClassify(), owner).GetFormMgrBase();
            var group = new UserControlElementTreeMgrClassifyItemData { Text = "Bauteile", IsGroup = true };
            group.Items.Add(new UserControlElementTreeMgrClassifyItemData { Text = "Tragend" });
            group.Items.Add(new UserControlElementTreeMgrClassifyItemData { Text = "Nicht tragend" });
            form.Tree.Items.Add(group);
        }

        [Entry("009 cadUIDotNet", "MgrAssembly")]
        static void MgrAssembly(Form owner)
        {
            var form = (FormMgrAssembly)Open("MgrAssembly", () => new FormMgrAssembly { Tree = new UserControlElementTreeMgrAssembly() }, owner).GetFormMgrBase();
            var root = new UserControlElementTreeMgrAssemblyItemData { Text = "Haus" };
            root.Items.Add(new UserControlElementTreeMgrAssemblyItemData { Text = "Fenster 1" });
            form.Tree.Items.Add(root);
        }

        [Entry("009 cadUIDotNet", "MgrObjectDetail")]
        static void MgrObjectDetail(Form owner)
        {
            // The program fills the panel before it shows it (on showing, the panel hides its empty rows).
            var form = (FormMgrObjectDetail)Open("MgrObjectDetail", () =>
            {
                var panel = new FormMgrObjectDetail();
                panel.ViewDepthAdd("Grundriss", true);
                panel.ViewDepthAdd("Schnitt", false);
                panel.ViewDepthNameAdd("Standard");
                panel.ViewDepthNameSelect("Standard");
                panel.LinkModeSet(true);
                return panel;
            }, owner).GetFormMgrBase();
            // The panel is a child window (its CreateParams): the program docks it in its frame.
            form.Owner = null;
            form.TopLevel = false;
            owner.Controls.Add(form);
            form.Show();
            form.BringToFront();
        }

        /// <summary>The property manager with a row of each kind of property editor.</summary>
        [Entry("009 cadUIDotNet", "MgrProperty")]
        static void MgrProperty(Form owner)
        {
            var mgr = new MgrProperty();
            var form = (FormMgrProperty)OpenManager("MgrProperty", mgr, owner);
            form.ShowButtons = true;
            var group = new UserControlElementTreeMgrPropertyItemData { Text = "Allgemein" };
            form.Tree.Items.Add(group);
            var option = new UserControlPropertyOptionData();
            option.propertyOptionList.AddRange(new[] { "Beton", "Ziegel" });
            option.Text = "Beton";
            var font = new UserControlPropertyOptionFontData();
            font.SetHeader(0, 0, "Schriften");
            font.SetOption(0, "Arial", 0);
            font.SetOption(1, "Courier New", 1);
            var image = new UserControlPropertyOptionImageData { OptionCount = 2 };
            image.SetOption(0, "mgr_db_", "Datenbank");
            image.SetOption(1, "ass_draw_", "Zeichnung");
            var rows = new (string, UserControlPropertyBaseData)[]
            {
                ("Name", new UserControlPropertyValueStringData { Value = "Wand 1", MaxLength = 64 }),
                ("Anzahl", new UserControlPropertyValueIntegerData { Value = 3 }),
                ("Höhe", new UserControlPropertyValueFloatData { Value = 2.5, Unit = "m" }),
                ("Sichtbar", new UserControlPropertyBooleanData { Value = true }),
                ("Material", option),
                ("Schrift", font),
                ("Darstellung", image),
                ("Stift", new UserControlPropertyPenData { Pen = 1 }),
                ("Linientyp", new UserControlPropertyLineTypeData { LineType = 1 }),
                ("Symbol", new UserControlPropertyBitmapData { BitmapName = "mgr_db_" }),
                ("Aktion", new UserControlPropertyButtonData { Value = "Bearbeiten" }),
                ("Bauteil", new UserControlPropertyContainerElemParData()),
                ("Schraffur", new UserControlPropertyContainerHatchParData()),
                ("Oberfläche", new UserControlPropertyContainerMaterialData()),
            };
            foreach (var (text, data) in rows)
                group.Items.Add(new UserControlElementTreeMgrPropertyItemData { Text = text, PropertyItemData = data });
            group.Expanded = true;
        }
    }
}
