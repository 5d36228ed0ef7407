// Stand-in of the native CAD program: how it drives the AR property page and the calculation
// analyses of 001_ar2Dll. It owns the drawing's objects and their selection (native memory),
// creates the managers with their native objects, builds their tool strips, runs the commands they
// hand back, opens the calculation databases (setting CadDb) for the drawing's project and file
// (settings ArProject, ArVariant) and hands the ply list of a wall to the ply view.
using System.Collections.Generic;
using System.Windows.Forms;
using ar2Dll;
using ArCalcCad;
using arDotNet.Provider.Cad;
using cadUIDotNet.Manager;
using DbInterfaceDotNet.Layer;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;
using Cmd = ar2Dll.PropertyArDataBase.CommandType;
using Grp = ar2Dll.PropertyArDataBase.CommandGroup;
using StructureCmd = ar2Dll.MgrAnalysisAcCalcStructure.CommandType;

namespace CadHost
{
    public static unsafe class Ar2DllEntries
    {
        /// <summary>The calculation databases the program opened last, by entry name.</summary>
        public static readonly Dictionary<string, AcDatabaseCalcMgrBase> Databases = new Dictionary<string, AcDatabaseCalcMgrBase>();

        /// <summary>The selection of the AR property entry: an AR wall, a modelling object, a dimension (entity 83).</summary>
        public static MgrPropertySelectionIter* Selection;

        /// <summary>The ply tree of the ply view entry.</summary>
        public static PlyParamTree PlyTree;

        /// <summary>Drawing objects (AR entity id, raw modelling object) and the program's walk over them.</summary>
        public static MgrPropertySelectionIter* NewSelection(params (uint ArEntityId, bool Raw)[] objects)
        {
            var iter = (MgrPropertySelectionIter*)Wrapper.New((ulong)sizeof(MgrPropertySelectionIter));
            iter->pats = (_ObObject**)Wrapper.New((ulong)(objects.Length * sizeof(_ObObject*)));
            iter->count = objects.Length;
            for (int i = 0; i < objects.Length; i++)
            {
                iter->pats[i] = (_ObObject*)Wrapper.New((ulong)sizeof(_ObObject));
                iter->pats[i]->arEntityId = objects[i].ArEntityId;
                iter->pats[i]->acModRaw = objects[i].Raw ? 1 : 0;
            }
            return iter;
        }

        /// <summary>
        /// Opens the AR property manager of the selection with its tool strip and tells the page
        /// about the selection, as the program does when the selection changes.
        /// </summary>
        public static FormMgrProperty OpenPropertyAr(string name, MgrPropertySelectionIter* selection, Form owner)
        {
            var mgr = new MgrPropertyAr(selection);
            var page = new PropertyArDataEdit(mgr);
            mgr.SetPropertyArData(page);
            var form = (FormMgrProperty)Open(name, mgr, owner);
            form.AddToolStripButtonDropdown(Grp.CommandGroupStandard, Cmd.CommandAddNew, null, "Neu", "Neu", Grp.CommandGroupAdd);
            form.AddToolStripButton(Grp.CommandGroupStandard, Cmd.CommandToggleFilter, null, "Filter", "Filter", -1, false);
            form.AddToolStripButton(Grp.CommandGroupAdd, Cmd.CommandAddNewRecord, null, "Datensatz", "Datensatz", -1, false);
            form.AddToolStripButton(Grp.CommandGroupAdd, Cmd.CommandAddNewCalc, null, "Berechnung", "Berechnung", -1, false);
            form.AddToolStripSeparator(Grp.CommandGroupAdd, Cmd.CommandAddSeparator);
            form.AddToolStripButton(Grp.CommandGroupAdd, Cmd.CommandAddNewAttr, null, "Attribut", "Attribut", -1, false);
            form.ShowToolStripGroup(Grp.CommandGroupStandard);
            // the rows of the selection's parameters
            var group = new UserControlElementTreeMgrPropertyItemData { Text = "Allgemein" };
            foreach (string text in new[] { "Material", "Höhe", "Breite" })
                group.Items.Add(new UserControlElementTreeMgrPropertyItemData { Text = text });
            form.Tree.Items.Add(group);
            int cancel;
            page.BeforeSetObjectInfo(&cancel);
            page.AfterSetObjectInfo(selection->count);
            return form;
        }

        [Entry("001 ar2Dll", "ArProperty")]
        static void ArProperty(Form owner)
        {
            OpenCalcDatabase("ArProperty", new AcDatabaseCalcMgrModification());
            Selection = NewSelection((10, false), (10, true), (83, false));
            OpenPropertyAr("ArProperty", Selection, owner);
        }

        /// <summary>A wall of three plies: core and plaster layers of position 1, then one column.</summary>
        [Entry("001 ar2Dll", "PlyParams")]
        static void PlyParams(Form owner)
        {
            OpenCalcDatabase("PlyParams", new AcDatabaseCalcMgrStructure());
            var plies = new (PlyParameters.ePartition Partition, int Number, string Material, double Thickness)[]
            {
                (PlyParameters.ePartition.eLayer, 1, "Kalksandstein", 0.175),
                (PlyParameters.ePartition.eLayer, 2, "Putz", 0.015),
                (PlyParameters.ePartition.eColumn, 1, "Beton", 0.2),
            };
            var list = (CcPlyListPar*)Wrapper.New((ulong)sizeof(CcPlyListPar));
            list->plies = (PlyParameters*)Wrapper.New((ulong)(plies.Length * sizeof(PlyParameters)));
            list->count = plies.Length;
            for (int i = 0; i < plies.Length; i++)
            {
                list->plies[i].partition = plies[i].Partition;
                list->plies[i].partitionNumber = 1;
                list->plies[i].number = plies[i].Number;
                list->plies[i].thickness = plies[i].Thickness;
                list->plies[i].material.Set(plies[i].Material);
            }
            CadObjectKindMod wall = CadObjectKindBroker.GetObjectKindByNeutralName("Wall");
            PlyTree = new PlyParamTree(list, wall);
            // the program shows the tree in the property panel
            var form = (FormMgrProperty)Open("PlyParams", new cadUIDll.MgrProperty(), owner);
            foreach (PlyParamTreePartitionData partition in PlyTree.partitionList())
            {
                var row = new UserControlElementTreeMgrPropertyItemData { Text = partition.partition() + " " + partition.number() };
                foreach (PlyParamTreePlyData ply in partition.plyList())
                    row.Items.Add(new UserControlElementTreeMgrPropertyItemData { Text = ply.number() + " " + ply.plyPar()->material + " " + ply.plyPar()->thickness + " (" + ply.objectKind()?.Name + ")" });
                form.Tree.Items.Add(row);
                row.Expanded = true;
            }
        }

        /// <summary>
        /// Opens a calculation database as the program does when a drawing is loaded: the drawing
        /// written where it is absent, database, catalogues, then the drawing's project and file.
        /// </summary>
        public static T OpenCalcDatabase<T>(string name, T database) where T : AcDatabaseCalcMgrBase
        {
            CadDrawing.Open();
            string connectionString = HostSettings.Get("CadDb");
            Databases.TryGetValue(name, out var old);
            old?.Dispose();
            Databases[name] = database;
            database.Init(ArDotNetEntries.Schema, ArDotNetEntries.MajorVersion, 0, DatabaseConnection.DatabaseType.MySql,
                          connectionString, connectionString, "DE-CH", false);
            ArCalcCadConfig.InitConfig(false);
            database.SetNumberAndVariant(HostSettings.Get("ArProject"), HostSettings.Get("ArVariant"));
            return database;
        }

        [Entry("001 ar2Dll", "CalcDbInit")]
        static void CalcDbInit(Form owner)
        {
            var database = OpenCalcDatabase("CalcDbInit", new AcDatabaseCalcMgrModification());
            MessageBox.Show(owner, $"{database.number()} {database.variant()}: project {database.projectId()}, variant {database.variantId()}, language {database.languageId()}", "Calculation database");
        }

        /// <summary>
        /// The calculation structure window: the program opens it with its tool strip and fills it;
        /// a view or cost filter command the window hands back switches the view and fills it anew.
        /// </summary>
        [Entry("001 ar2Dll", "CalcStructureAnalysis")]
        static void CalcStructureAnalysis(Form owner)
        {
            var database = OpenCalcDatabase("CalcStructureAnalysis", new AcDatabaseCalcMgrStructure());
            var ccm = (CcmMgrAnalysisBase*)Wrapper.New((ulong)sizeof(CcmMgrAnalysisBase));
            ccm->executedCommand = -1;
            var mgr = new MgrAnalysisAcCalcStructure(ccm);
            mgr.InitDB(database);
            FormMgrBase form = Open("CalcStructureAnalysis", mgr, owner);
            int group = MgrAnalysisAcCalcStructure.CommandGroup.CommandGroupStandard;
            form.AddToolStripButton(group, StructureCmd.CommandShowHierarchy, null, "Hierarchie", "Hierarchie", 1, true);
            form.AddToolStripButton(group, StructureCmd.CommandShowStructure, null, "Struktur", "Struktur", 1, false);
            form.AddToolStripButton(group, StructureCmd.CommandShowObjectKinds, null, "Kategorien", "Kategorien", 1, false);
            form.AddToolStripButton(group, StructureCmd.CalcCostFilter, null, "Kosten", "Nur kostenrelevante", 2, false);
            form.ShowToolStripGroup(group);
            form.CallbackEvent += (s, a) =>
            {
                int command = ccm->executedCommand;
                ccm->executedCommand = -1;
                if (command == StructureCmd.CommandShowHierarchy)
                    database.viewType(ArCalcCadConst.eViewType.Hierarchy);
                else if (command == StructureCmd.CommandShowStructure)
                    database.viewType(ArCalcCadConst.eViewType.Structure);
                else if (command == StructureCmd.CommandShowObjectKinds)
                    database.viewType(ArCalcCadConst.eViewType.ObjectKinds);
                else if (command == StructureCmd.CalcCostFilter)
                    database.filterForCost(form.GetToolStripButtonToggleChecked(group, command) ? 1 : 0);
                else
                    return;
                mgr.Reload();
            };
            mgr.Reload();
        }

        /// <summary>The modification window of the drawing's project variant.</summary>
        [Entry("001 ar2Dll", "CalcModificationAnalysis")]
        static void CalcModificationAnalysis(Form owner)
        {
            var database = OpenCalcDatabase("CalcModificationAnalysis", new AcDatabaseCalcMgrModification());
            var ccm = (CcmMgrAnalysisAcCalcModification*)Wrapper.New((ulong)sizeof(CcmMgrAnalysisAcCalcModification));
            var mgr = new MgrAnalysisAcCalcModification(ccm);
            mgr.InitDB(database);
            Open("CalcModificationAnalysis", mgr, owner);
            mgr.Reload();
        }

        /// <summary>Opens the manager and shows its panel; the manager opened before under the name is closed.</summary>
        static FormMgrBase Open(string name, cadUIDll.MgrBase mgr, Form owner)
        {
            CadUIDllEntries.Managers.TryGetValue(name, out var old);
            old?.Dispose();
            CadUIDllEntries.Managers[name] = mgr;
            FormMgrBase form = mgr.Open();
            form.Show(owner);
            return form;
        }
    }
}
