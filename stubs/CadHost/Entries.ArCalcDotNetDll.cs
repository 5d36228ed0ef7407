// Stand-in of the native CAD program: how it holds the ArCalc add-in (ArCalcDotNetDll.ArCalcMain,
// one instance kept for the session as the native side kept it), opens its database, docks its
// list and detail panels, forwards its menu commands, tells it about changed CAD objects and
// drops on the drawing, and ends it with the CAD session. The drawing is a list of the variant's
// CAD ids; the project and drawing come from the settings ArCalcProject and ArCalcDrawing (else
// the drawing the host has open, see CadDrawing.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using ArCalcDotNetDll;
using CutilDotNet.Clipboard;
using DbInterfaceDotNet.Layer;

namespace CadHost
{
    public static class ArCalcEntries
    {
        static ArCalcMain arCalcMain;

        /// <summary>The add-in with its database open and the drawing's project selected.</summary>
        public static ArCalcMain ArCalcMain()
        {
            if (arCalcMain == null)
            {
                CadDrawing.Open();
                string connectionString = HostSettings.Get("CadDb");
                arCalcMain = new ArCalcMain();
                arCalcMain.InitDB(DatabaseConnection.DatabaseType.MySql, connectionString, connectionString, "DE-CH", false);
            }
            if (CadVariantBroker.CadVariant == null && Drawing(out string project, out string drawing))
                arCalcMain.SelectProject(project, drawing, true, true);
            return arCalcMain;
        }

        /// <summary>Project number and drawing (variant file) the CAD program has open.</summary>
        static bool Drawing(out string project, out string drawing)
        {
            project = HostSettings.Get("ArCalcProject");
            drawing = HostSettings.Get("ArCalcDrawing");
            if (string.IsNullOrEmpty(project))
            {
                project = HostSettings.Get("ArProject");
                drawing = HostSettings.Get("ArVariant");
            }
            return !string.IsNullOrEmpty(project);
        }

        /// <summary>The end of the CAD session: the add-in lets go of the cost program.</summary>
        public static void EndCad()
        {
            arCalcMain?.OnEndCad();
        }

        [Entry("005 ArCalcDotNetDll", "ArCalc")]
        static void Panels(Form owner) => new ArCalcWindow(ArCalcMain()).Show(owner);

        [Entry("005 ArCalcDotNetDll", "ArCalcConfig")]
        static void Config(Form owner)
        {
            ArCalcMain();
            using (var dlg = new ConfigDlg())
                dlg.ShowDialog(owner);
        }

        [Entry("005 ArCalcDotNetDll", "ArCalcProjects")]
        static void Projects(Form owner) => ArCalcMain().Project();

        [Entry("005 ArCalcDotNetDll", "ArCalcVariants")]
        static void Variants(Form owner) => ArCalcMain().ManageVariants();

        [Entry("005 ArCalcDotNetDll", "ArCalcProjectOptions")]
        static void ProjectOptions(Form owner)
        {
            ArCalcMain();
            using (var dlg = new ProjectOptionDlg())
                dlg.ShowDialog(owner);
        }

        [Entry("005 ArCalcDotNetDll", "ArCalcProjectOverrides")]
        static void ProjectOverrides(Form owner)
        {
            ArCalcMain();
            using (var dlg = new ProjectOverrideDlg())
                dlg.ShowDialog(owner);
        }

        [Entry("005 ArCalcDotNetDll", "ArCalcReports")]
        static void ReportDialog(Form owner) => ArCalcMain().ShowReportDlg();

        [Entry("005 ArCalcDotNetDll", "ArCalcUnknownMaterials")]
        static void UnknownMaterials(Form owner) => ArCalcMain().ShowUnknownMaterialDlg();

        [Entry("005 ArCalcDotNetDll", "ArCalcSynonymReport")]
        static void SynonymReport(Form owner)
        {
            ArCalcMain();
            ArCalcDotNetDll.ArCalcMain.GenerateSynonymReport();
        }

        [Entry("005 ArCalcDotNetDll", "ArCalcAssign")]
        static void Assign(Form owner) => ArCalcMain().AssignCadObjects();

        /// <summary>The Bentley link: the project of the drawing is written, then the panels are docked by handle.</summary>
        [Entry("005 ArCalcDotNetDll", "ArCalcUpdateProject")]
        static void UpdateProject(Form owner)
        {
            ArCalcMain main = ArCalcMain();
            string project = HostSettings.Get("ArCalcProject");
            int id = main.UpdateProject(string.IsNullOrEmpty(project) ? "BENTLEY-1" : project, "Bentley", "Projekt aus Bentley");
            var form = new Form { Text = $"Projekt {id}", Width = 900, Height = 600 };
            var split = new SplitContainer { Dock = DockStyle.Fill };
            form.Controls.Add(split);
            // the Bentley side docks the panels by their window handles
            Control.FromHandle(main.GetListContainerHandle()).Parent = split.Panel1;
            Control.FromHandle(main.GetDetailContainerHandle()).Parent = split.Panel2;
            main.ShowListContainer();
            main.ShowDetailContainer();
            form.Show(owner);
        }
    }

    /// <summary>
    /// The CAD window around the add-in: its list and detail panels docked, its commands in the
    /// menu, the drawing as a list of CAD ids that follows the selection, takes drops from the
    /// catalogue and tells the add-in about new, changed and deleted objects.
    /// </summary>
    public class ArCalcWindow : Form
    {
        readonly ArCalcMain main;
        readonly ListBox drawing = new ListBox { Dock = DockStyle.Fill, AllowDrop = true, SelectionMode = SelectionMode.MultiExtended };
        readonly TextBox changes = new TextBox { Dock = DockStyle.Fill };

        public ArCalcWindow(ArCalcMain main)
        {
            this.main = main;
            Text = "ArCalc";
            Width = 1200;
            Height = 800;
            var split = new SplitContainer { Dock = DockStyle.Fill };
            var right = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(Control.FromHandle(main.GetListContainerHandle()));
            right.Panel1.Controls.Add(Control.FromHandle(main.GetDetailContainerHandle()));
            right.Panel2.Controls.Add(drawing);
            var send = new Button { Text = "CAD-Änderungen", Dock = DockStyle.Right, Width = 130 };
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            bar.Controls.Add(changes);
            bar.Controls.Add(send);
            right.Panel2.Controls.Add(bar);
            split.Panel2.Controls.Add(right);
            Controls.Add(split);
            Controls.Add(Menu());
            main.ShowListContainer();
            main.ShowDetailContainer();
            FillDrawing();

            send.Click += (s, e) => { main.UpdateObjects(changes.Text); FillDrawing(); };
            drawing.SelectedIndexChanged += (s, e) => main.SelectCadObjectList(drawing.SelectedItems.Cast<string>().ToList());
            drawing.DragEnter += (s, e) => e.Effect = Drag(e, main.HandleDragEnter);
            drawing.DragOver += (s, e) => e.Effect = Drag(e, main.HandleDragOver);
            drawing.DragDrop += (s, e) => Drop(e);
            // the containers belong to the add-in, not to this window
            FormClosing += (s, e) => { split.Panel1.Controls.Clear(); right.Panel1.Controls.Clear(); ArCalcEntries.EndCad(); };
        }

        void FillDrawing()
        {
            drawing.Items.Clear();
            if (CadVariantBroker.CadVariant != null)
                drawing.Items.AddRange(CadVariantBroker.CadVariant.CadObjects.Values.Select(o => o.CadId).OrderBy(id => id).ToArray<object>());
        }

        delegate bool DragHandler(int x, int y, ClipboardData data, ref DragDropEffects effect);

        DragDropEffects Drag(DragEventArgs e, DragHandler handler)
        {
            var effect = DragDropEffects.None;
            handler(e.X, e.Y, new EliteClipboardData(e.Data), ref effect);
            return effect;
        }

        /// <summary>The objects under the drop point are the target (the one item of the list there).</summary>
        void Drop(DragEventArgs e)
        {
            int index = drawing.IndexFromPoint(drawing.PointToClient(new Point(e.X, e.Y)));
            var keys = index < 0 ? new List<string>() : new List<string> { (string)drawing.Items[index] };
            main.HandleDragDrop(e.X, e.Y, new EliteClipboardData(e.Data), keys);
        }

        MenuStrip Menu()
        {
            var menu = new MenuStrip();
            var commands = new ToolStripMenuItem("ArCalc");
            foreach (string name in new[]
            {
                "AssignCadObjects", "ManualCadObjects", "DelAllAssign", "NewCostAssign", "ModCostAssign", "DelCostAssign",
                "NewDetailElement", "EditDetailElement", "DelDetailElement", "NewElementTypeGroup", "EditElementTypeGroup", "DelElementTypeGroup",
                "NewPartElement", "EditPartElement", "DelPartElement", "ShowAllEkp", "ShowEkpWithAssign", "TogglePriceAmountOnly",
                "TogglePriceCadObjsOnly", "SaveRefPrices", "FillRefPrices", "NotInDB", "NotAssigned", "Assigned", "SetCadObjMode",
                "EkgTreeView", "FollowObject", "ToggleShowUnassignedOnly", "ToggleShowAllObjectKinds", "ShowUnknownMaterialDlg",
                "ShowReportDlg", "ManageVariants", "Project", "Texts", "ShowPropertyPage",
            })
                commands.DropDownItems.Add(name, null, (s, e) => { typeof(ArCalcMain).GetMethod(name).Invoke(main, null); FillDrawing(); });
            menu.Items.Add(commands);
            return menu;
        }
    }
}
