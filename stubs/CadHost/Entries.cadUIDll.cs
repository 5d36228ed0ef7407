// Stand-in of the native CAD program: its managers of the 009_cadUIDotNet panels. The program
// creates a manager (cadUIDll), opens it, builds the panel's tool strip, fills the panel from the
// drawing and answers the panel's callbacks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using cadUIDll;
using cadUIDotNet.Manager;
using cadUIDotNet.Property;
using CutilDotNet.Util;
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
            var form = (FormMgrLayer)Open("MgrLayer", () => new FormMgrLayer(), owner).GetFormMgrBase();
            var walls = new UserControlElementTreeMgrLayerItemData { Text = "Wände", IsGroup = true };
            foreach (string name in new[] { "Außenwände", "Innenwände" })
                walls.Items.Add(new UserControlElementTreeMgrLayerItemData { Text = name });
            form.TreeLayer.Items.Add(walls);
            form.TreeLayer.Items.Add(new UserControlElementTreeMgrLayerItemData { Text = "Decken" });
            form.TreeFilter.Items.Add(new UserControlElementTreeMgrLayerFilterItemData { Text = "Alle Layer" });
        }

        [Entry("009 cadUIDotNet", "MgrStorey")]
        static void MgrStorey(Form owner)
        {
            var form = (FormMgrStorey)Open("MgrStorey", () => new FormMgrStorey(), owner).GetFormMgrBase();
            foreach (string name in new[] { "Dachgeschoss", "Obergeschoss", "Erdgeschoss", "Keller" })
            {
                form.Tree.Items.Add(new UserControlElementTreeMgrStoreyItemData { Text = name });
                form.Table.Items.Add(new UserControlElementTableMgrStoreyItemData { Text = name });
            }
        }

        [Entry("009 cadUIDotNet", "MgrBib")]
        static void MgrBib(Form owner)
        {
            var form = (FormMgrBib)Open("MgrBib", () => new FormMgrBib(), owner).GetFormMgrBase();
            form.Tree.Items.Add(new UserControlElementTreeMgrBibItemData { RootPath = HostSettings.Get("LibraryPath") ?? Path.GetTempPath(), FileFilter = "*.*" });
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

        [Entry("009 cadUIDotNet", "MgrAnalysis")]
        static void MgrAnalysis(Form owner)
        {
            Open("MgrAnalysis", () => new FormMgrAnalysisBase(), owner);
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
