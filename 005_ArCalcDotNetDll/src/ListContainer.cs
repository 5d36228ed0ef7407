/*
 * Shows the variant's CAD objects in a tree and, only in the cost edition, adds a catalogue tab
 * and, when Bauad starts, a tab for its window. InitDB must run first: it connects the detail
 * panel and loads the catalogues; SelectProject then loads the variant, reads the rules, picks a
 * catalogue and rebuilds both trees. Assignment, deletion and catalogue edits change the shared
 * static data of the brokers (CadVariantBroker, CostElementBroker, EkpCatalogueBroker) and then
 * refresh the object tree, catalogue tree, detail panel and, if running, Bauad through ShowCosts
 * or CatalogueTree.InitTree. Several entry points return early when no variant is loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using ArCalcCost;
using Cutil2dll;
using CutilDotNet.Clipboard;
using TrtMsg = CutilDotNet.Translation.TrtMsg;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Forms;
using utilUIDotNet.Util;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// The list panel of the ArCalc add-in, docked by the host: the CAD objects of the variant
    /// (building, storey, object kind, object), in the cost edition the cost catalogue with its
    /// rules and, when the cost program is installed, its embedded cost window. The host's menu
    /// commands and CAD events arrive here through ArCalcMain.
    /// </summary>
    public class ListContainer : UserControl
    {
        /// <summary>
        /// The constructor adds only the CAD object tab; InitDB adds the other two.
        /// </summary>
        private readonly ControlTabControl tabListContainer = new ControlTabControl { Dock = DockStyle.Fill };
        private readonly TabPage tpCadObjects = new TabPage(TrtMsg.TranslateText("BIM#87#CAD Objekt"));
        private readonly TabPage tpCatalogue = new TabPage(TrtMsg.TranslateText("BIM#46#Kostenelement"));
        /// <summary>
        /// This tab title is used as written, without translation.
        /// </summary>
        private readonly TabPage tpCost = new TabPage("Bim2Cost");
        private readonly ArCalcTreeView tvCad = new ArCalcTreeView { Dock = DockStyle.Fill, HideSelection = false };
        /// <summary>
        /// Single selection, so there is one selected cost element for manual assignment and
        /// element edits.
        /// </summary>
        private readonly ArCalcTreeView tvCatalogue = new ArCalcTreeView { Dock = DockStyle.Fill, HideSelection = false, MultiSelect = false, ShowNodeToolTips = true };
        private readonly ControlComboBoxBase cbxCatalogue = new ControlComboBoxBase { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>The cost program's window is placed into the child panel (see Bauad).</summary>
        private readonly ControlPanel panelCost = new ControlPanel { Dock = DockStyle.Fill };
        /// <summary>
        /// Fills panelCost; both panels are handed to Bauad.Start.
        /// </summary>
        private readonly ControlPanel panelCostChild = new ControlPanel { Dock = DockStyle.Fill };
        /// <summary>
        /// Null until InitDB, hence the null checks wherever it is used.
        /// </summary>
        private DetailContainer detailContainer;
        /// <summary>
        /// Toggled by FollowObject; when true, SelectCadObject collapses every node but the chosen
        /// one.
        /// </summary>
        private bool followObject;
        /// <summary>
        /// True while SelectCatalogue sets the combo itself, so the change handler skips
        /// UseCatalogue and the catalogue is loaded only once.
        /// </summary>
        private bool selectingCatalogue;

        internal CadProjectTree CadProjectTree { get; }
        internal CatalogueTree CatalogueTree { get; }

        /// <summary>
        /// Evaluated anew on each access.
        /// </summary>
        private static bool IsCostEdition => SystemUtil.IsBim2Cost() && !SystemUtil.IsBimConnect();

        public ListContainer()
        {
            // The tree wrappers are created before the event handlers below use them.
            CadProjectTree = new CadProjectTree(tvCad);
            CatalogueTree = new CatalogueTree(tvCatalogue);
            tpCadObjects.Controls.Add(tvCad);
            tpCatalogue.Controls.Add(tvCatalogue);
            tpCatalogue.Controls.Add(cbxCatalogue);
            panelCost.Controls.Add(panelCostChild);
            tpCost.Controls.Add(panelCost);
            tabListContainer.TabPages.Add(tpCadObjects);
            Controls.Add(tabListContainer);

            // Before InitDB the detail panel is null and selection changes are ignored.
            tvCad.SelectionChanged += () => detailContainer?.ShowCadObject(SelectedCadObject);
            tvCatalogue.SelectionChanged += tvCatalogue_SelectionChanged;
            tvCatalogue.ItemDrag += tvCatalogue_ItemDrag;
            tvCatalogue.DoubleClick += (s, e) => ModCostAssign();
            cbxCatalogue.SelectedIndexChanged += cbxCatalogue_SelectedIndexChanged;
            tabListContainer.SelectedIndexChanged += tabListContainer_SelectedIndexChanged;
            // Keeps Bauad's window in step with the panel's size.
            panelCost.SizeChanged += (s, e) => Bauad.SizeChanged();

            // shown by the host (ArCalcMain.ShowListContainer), which resumes the layout
            Visible = false;
            SuspendLayout();
        }

        #region Database, project, CAD objects

        /// <summary>The catalogues (cost edition) and the embedded cost program, once the database is open.</summary>
        public void InitDB(DetailContainer detail)
        {
            // Stored before the early return, so the detail panel also works outside the cost
            // edition.
            detailContainer = detail;
            ArCalcCadConfig.InitConfig(false);
            if (!IsCostEdition)
                return;
            // the report list holds the cost reports too
            Reports.Install(new ArCalcCostReports());
            EkpCatalogueBroker.ReadCatalogues();
            cbxCatalogue.Items.Clear();
            cbxCatalogue.Items.AddRange(EkpCatalogueBroker.Catalogues.Values.ToArray<object>());
            // Guards against adding the catalogue tab twice if InitDB runs again.
            if (!tabListContainer.TabPages.Contains(tpCatalogue))
                tabListContainer.TabPages.Add(tpCatalogue);
            // Only when both calls succeed is the cost tab added and Bauad started; Handle lets it
            // post to this window, handled in WndProc.
            if (Bauad.Init() && Bauad.FindBauad(true))
            {
                tabListContainer.TabPages.Add(tpCost);
                Bauad.Start(panelCost, panelCostChild, Handle);
            }
        }

        /// <summary>The cost program posts its window handles and data to this window.</summary>
        protected override void WndProc(ref Message m)
        {
            // Every message goes to Bauad first, then base processing always follows.
            Bauad.WndProc(m, tabListContainer);
            base.WndProc(ref m);
        }

        public void SelectProject(string projectname, string filename, bool isOnLoadDrawing, bool applyProdMappings)
        {
            // May give null; ShowProject then empties the tree.
            CadVariantMod variant = CadVariantBroker.InitCadVariant(projectname, filename, isOnLoadDrawing, applyProdMappings);
            if (IsCostEdition)
            {
                // In the cost edition the rules are read, the catalogue chosen (which reads cost
                // elements and prices) and Bauad told, all before the tree is shown.
                CostAssignBroker.ReadCostAssigns();
                SelectCatalogue(variant);
                Bauad.SelectProject(tabListContainer);
            }
            ShowProject(variant);
        }

        private void ShowProject(CadVariantMod variant)
        {
            // The detail panel is emptied in both cases, since its previous object belongs to the
            // old tree.
            if (variant == null)
                tvCad.Nodes.Clear();
            else
                CadProjectTree.InitTree(variant);
            detailContainer?.ShowCadObject(null);
        }

        /// <summary>The catalogue the variant was calculated with, else the one in use, else the first.</summary>
        private void SelectCatalogue(CadVariantMod variant)
        {
            EkpCatalogue catalogue = null;
            // The key is owner * 100 + version, e.g. owner 3, version 12 gives 312; without a
            // variant or such a key it falls back to the broker's current catalogue, then the
            // first, and stays null if there are none.
            if (variant == null || !EkpCatalogueBroker.Catalogues.TryGetValue(variant.CatalogueOwner * 100 + variant.CatalogueVersion, out catalogue))
                catalogue = EkpCatalogueBroker.Catalogue ?? EkpCatalogueBroker.Catalogues.Values.FirstOrDefault();
            selectingCatalogue = true;
            cbxCatalogue.SelectedItem = catalogue;
            selectingCatalogue = false;
            // Called directly, since the guarded combo change did not load it.
            UseCatalogue(catalogue);
        }

        private void UseCatalogue(EkpCatalogue catalogue)
        {
            // The catalogue is set on the broker first, then the variant's catalogue information,
            // cost elements and prices are refreshed, and the tree is rebuilt last so it shows
            // them.
            EkpCatalogueBroker.Catalogue = catalogue;
            CadVariantBroker.CadVariant?.RefreshEkpCatalogueInformation();
            CostElementBroker.ReadCostElements();
            // Prices are read only with a variant loaded.
            if (CadVariantBroker.CadVariant != null)
                PriceElementBroker.ReadPriceElements(CadVariantBroker.CadVariant);
            CatalogueTree.InitTree();
        }

        private void cbxCatalogue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a choice by the user loads the catalogue here.
            if (!selectingCatalogue)
                UseCatalogue(cbxCatalogue.SelectedItem as EkpCatalogue);
        }

        public void ReloadProject()
        {
            // Reloads with the current variant's number and file name; with no variant nothing
            // happens.
            CadVariantMod variant = CadVariantBroker.CadVariant;
            if (variant != null)
                SelectProject(variant.Number, variant.Filename, true, true);
        }

        public void OnLoadDrawing()
        {
            // The variant is dropped from the broker, and the tree and detail panel are emptied.
            CadVariantBroker.ClearCadVariant();
            ShowProject(null);
        }

        public void InsertCadObject(CadObjectMod cadObject) => CadProjectTree.InsertCadObject(cadObject);

        public void UpdateCadObject(CadObjectMod cadObject)
        {
            CadProjectTree.UpdateCadObject(cadObject);
            // Compared by reference: the page is refilled only when it shows this very object.
            if (detailContainer?.CadObject == cadObject)
                detailContainer.ShowPropertyPage();
        }

        /// <summary>The object leaves its cost elements and the tree.</summary>
        public void DeleteCadObject(CadObjectMod cadObject)
        {
            // The object leaves the cost elements before its tree node is removed.
            CostElementBroker.ClearAllCosts(cadObject);
            CadProjectTree.DeleteCadObject(cadObject);
        }

        /// <summary>After a batch of CAD changes: totals, catalogue texts, the cost program's quantities.</summary>
        public void RefreshViewAfterUpdateCadObjects()
        {
            // Outside the cost edition there are no totals to refresh.
            if (!IsCostEdition)
                return;
            // Totals are computed before the catalogue tree is refreshed, so it shows the new
            // values.
            CostElementBroker.CalcValues();
            CatalogueTree.RefreshValues();
            if (Bauad.IsRunning)
                Bauad.RefreshQuantities();
        }

        public List<string> GetSelectedObjs() => CadProjectTree.GetSelectedObjs();

        /// <summary>
        /// The first selected object node whose id resolves to an object; null when there is none.
        /// </summary>
        private CadObjectMod SelectedCadObject =>
            tvCad.SelectedNodes.OfType<CadTreeNode>().Where(n => n.Type == CadTreeNode.eType.eObject)
                .Select(n => CadVariantBroker.GetObjectByObjectId(n.Id)).FirstOrDefault(o => o != null);

        /// <summary>
        /// A depth-first walk yielding object nodes at any depth, parent before children; children
        /// of object nodes are searched as well.
        /// </summary>
        private IEnumerable<CadTreeNode> ObjectNodes(TreeNodeCollection nodes)
        {
            foreach (CadTreeNode node in nodes.OfType<CadTreeNode>())
            {
                if (node.Type == CadTreeNode.eType.eObject)
                    yield return node;
                foreach (CadTreeNode child in ObjectNodes(node.Nodes))
                    yield return child;
            }
        }

        public void SelectCadObjectList(List<string> cadDbKeyList)
        {
            // Nodes match by Name against the keys; this replaces the whole selection.
            tvCad.SelectedNodes = new ArrayList(ObjectNodes(tvCad.Nodes).Where(n => cadDbKeyList.Contains(n.Name)).ToArray());
        }

        /// <summary>The object chosen in the drawing; with shift it joins the selection.</summary>
        public void SelectCadObject(string cadDbKey, short shift)
        {
            // A key with no node in the tree does nothing.
            if (!(tvCad.FindNode(cadDbKey) is CadTreeNode node))
                return;
            // With shift the node joins the current selection, at most once; without it replaces
            // the selection.
            if (shift != 0)
            {
                var nodes = new ArrayList(tvCad.SelectedNodes);
                if (!nodes.Contains(node))
                    nodes.Add(node);
                tvCad.SelectedNodes = nodes;
            }
            else
                tvCad.FirstSelectedNode = node;
            // When following, the tree collapses to the chosen node before it is scrolled into
            // view.
            if (followObject)
                CadProjectTree.CollapsAllBut(node);
            node.EnsureVisible();
        }

        public void FollowObject()
        {
            followObject = !followObject;
        }

        /// <summary>Selects the objects meeting the condition, for the drawing to show them.</summary>
        private void SelectObjects(Func<CadObjectMod, bool> condition)
        {
            // Switches to the object tab so the selection is visible.
            tabListContainer.SelectedTab = tpCadObjects;
            // Replaces the selection with every object node whose object meets the condition.
            tvCad.SelectedNodes = new ArrayList(ObjectNodes(tvCad.Nodes)
                .Where(n => CadVariantBroker.GetObjectByObjectId(n.Id) is CadObjectMod o && condition(o)).ToArray());
        }

        /// <summary>
        /// Objects the variant reports as missing from its database.
        /// </summary>
        public void NotInDB() => SelectObjects(o => !CadVariantBroker.CadVariant.IsObjectInDatabase(o.CadId, false));

        public void NotAssigned() => SelectObjects(o => o.Costs.Count == 0);

        public void Assigned() => SelectObjects(o => o.Costs.Count > 0);

        /// <summary>
        /// The option changes first and then the whole tree is rebuilt.
        /// </summary>
        public void ToggleShowUnassignedOnly()
        {
            CadProjectTree.ToggleShowUnassignedOnly();
            ShowProject(CadVariantBroker.CadVariant);
        }

        public void ToggleShowAllObjectKinds()
        {
            CadObjectKindBroker.ToggleShowAllObjectKinds();
            ShowProject(CadVariantBroker.CadVariant);
        }

        public void SetCadObjMode() => tabListContainer.SelectedTab = tpCadObjects;

        /// <summary>
        /// The catalogue tab exists only in the cost edition; otherwise nothing happens.
        /// </summary>
        public void EkgTreeView()
        {
            if (tabListContainer.TabPages.Contains(tpCatalogue))
                tabListContainer.SelectedTab = tpCatalogue;
        }

        /// <summary>The detail panel shows the object chosen here.</summary>
        public void SetPropertyFormParent()
        {
            detailContainer?.ShowCadObject(SelectedCadObject);
        }

        #endregion

        #region Cost assignment

        public void AssignCadObjects(bool showDialog)
        {
            // With no variant nothing is assigned.
            if (CadVariantBroker.CadVariant == null)
                return;
            // CostAssigner gets the screen position of this panel's top-left corner; ShowCosts
            // then shows the results.
            new CostAssigner(showDialog, PointToScreen(Point.Empty)).Assign();
            ShowCosts();
        }

        /// <summary>The prices take the new quantities (totals of the elements).</summary>
        public void AdjustPrices()
        {
            foreach (CostElementMod costElement in CostElementBroker.CostElements.Values.Where(c => c.Price != null))
                PriceElementBroker.GetPriceElement(costElement);
            if (Bauad.IsRunning)
                Bauad.RefreshQuantities();
        }

        /// <summary>The selected objects get costs of the selected cost element.</summary>
        public void ManualCadObjects() => AssignManually(CatalogueTree.SelectedCostElement, GetSelectedObjs());

        /// <summary>A cost element (key) dragged from the catalogue onto objects of the drawing.</summary>
        public void DoDragDrop(string key, List<string> cadDbKeyList) => AssignManually(CostElementBroker.GetCostElementByName(key), cadDbKeyList);

        /// <summary>The objects get costs of the element by its rules; of several rules the user chooses.</summary>
        private void AssignManually(CostElementMod costElement, List<string> cadDbKeyList)
        {
            if (costElement == null || CadVariantBroker.CadVariant == null)
                return;
            // Keys that resolve to no object are skipped.
            foreach (CadObjectMod cadObject in cadDbKeyList.Select(CadVariantBroker.GetObjectByCADId).Where(o => o != null))
            {
                // One matching rule is applied directly, several go to CostSelectDlg, and none
                // leaves the object unchanged.
                List<CostAssignMod> assigns = ArCalcFunction.GetAssignsByObjKind(cadObject, costElement);
                if (assigns.Count == 1)
                    ArCalcFunction.DoAssignObjKind(assigns[0], cadObject, costElement, false);
                else if (assigns.Count > 1)
                    using (var dlg = new CostSelectDlg(assigns, cadObject, costElement))
                        dlg.ShowDialog(FindForm());
                // Runs whenever the object has any cost after the step above.
                if (cadObject.Costs.Count > 0)
                    ArCalcFunction.RemoveDoubleCostObjects(cadObject);
            }
            // Totals are computed once, after all objects.
            CostElementBroker.CalcValues();
            ShowCosts();
        }

        /// <summary>The trees and the cost program after costs changed.</summary>
        private void ShowCosts()
        {
            // Every object of the variant is refreshed, not only the changed ones.
            foreach (CadObjectMod cadObject in CadVariantBroker.CadVariant.CadObjects.Values)
                CadProjectTree.RefreshCadCost(cadObject);
            CatalogueTree.RefreshValues();
            detailContainer?.ShowPropertyPage();
            if (Bauad.IsRunning)
                Bauad.RefreshQuantities();
        }

        /// <summary>The selected objects lose all their costs.</summary>
        public void DelAllAssign()
        {
            // Confirmation is asked only if some selected key resolves to an object.
            List<CadObjectMod> objects = GetSelectedObjs().Select(CadVariantBroker.GetObjectByCADId).Where(o => o != null).ToList();
            if (objects.Count == 0 || MessageControl.ShowYesNo(ArCalcText.IDS_SURE, ArCalcText.IDS_MSGBOX_TITLE_QUESTION) != DialogResult.Yes)
                return;
            foreach (CadObjectMod cadObject in objects)
            {
                // Costs are removed from the cost elements and from the object itself.
                CostElementBroker.ClearAllCosts(cadObject);
                cadObject.DeleteAllCadObjectCosts();
            }
            CostElementBroker.CalcValues();
            ShowCosts();
        }

        /// <summary>
        /// With no node selected nothing happens.
        /// </summary>
        public void NewCostAssign() => CatalogueTree.SelectedNode?.InsertCostAssign(CatalogueTree);

        public void DelCostAssign() => CatalogueTree.SelectedNode?.DeleteCostAssign();

        public void ModCostAssign() => CatalogueTree.SelectedNode?.EditCostAssign(CatalogueTree);

        private void tvCatalogue_SelectionChanged()
        {
            // Bauad learns the current element only while running.
            if (CatalogueTree.SelectedCostElement is CostElementMod costElement && Bauad.IsRunning)
                Bauad.CurrentCostName = costElement.Name;
        }

        /// <summary>A cost element is dragged to the drawing as ArCalc clipboard data (see ArCalcMain.HandleDragDrop).</summary>
        private void tvCatalogue_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Rule nodes cannot be dragged; only element nodes carry a name to drop.
            if (!(e.Item is CatalogueTreeNode node) || node.Type == CatalogueTreeNode.eType.eCostAssign)
                return;
            // The node's Name goes out as parameter Value1.
            var data = new EliteClipboardData(EliteClipboardData.Types.ArCalc);
            data.AddParam(new ClipboardDataParamString("Value1", node.Name));
            // base selects the control's own DoDragDrop, not this class's DoDragDrop(string,
            // list), which handles the drop.
            base.DoDragDrop(new DataObject(data.FormatName, data.GetBuffer()), DragDropEffects.Move);
        }

        #endregion

        #region Cost catalogue

        public void ShowAllEkp()
        {
            // Each option sets its flag and then rebuilds the whole tree.
            CatalogueTree.WithAssignOnly = false;
            CatalogueTree.InitTree();
        }

        public void ShowEkpWithAssign()
        {
            CatalogueTree.WithAssignOnly = true;
            CatalogueTree.InitTree();
        }

        public void TogglePriceAmountOnly()
        {
            CatalogueTree.AmountOnly = !CatalogueTree.AmountOnly;
            CatalogueTree.InitTree();
        }

        public void TogglePriceCadObjsOnly()
        {
            CatalogueTree.CadObjectsOnly = !CatalogueTree.CadObjectsOnly;
            CatalogueTree.InitTree();
        }

        /// <summary>The prices of the elements are kept as reference prices (INI section refprice).</summary>
        public void SaveRefPrices()
        {
            // Elements without a price or with price 0 are not saved; values are stored as float.
            foreach (CostElementMod costElement in CostElementBroker.CostElements.Values.Where(c => c.Price != null && c.Price.Price != 0))
                CadIniBroker.SetIniFloat("refprice", costElement.Name, (float)costElement.Price.Price);
        }

        /// <summary>Elements without a price take their reference price.</summary>
        public void FillRefPrices()
        {
            // Both a missing price and price 0 count as no price; a stored 0, the default, is
            // treated as no reference price.
            foreach (CostElementMod costElement in CostElementBroker.CostElements.Values.Where(c => (c.Price?.Price ?? 0) == 0))
            {
                float price = CadIniBroker.GetIniFloat("refprice", costElement.Name, 0);
                if (price != 0)
                    PriceElementBroker.UpdatePrice(costElement, price);
            }
        }

        private CostElementMod SelectedElement(Func<CostElementMod, bool> kind)
        {
            CostElementMod costElement = CatalogueTree.SelectedCostElement;
            // Null when nothing is selected or the element fails the test.
            return costElement != null && kind(costElement) ? costElement : null;
        }

        /// <summary>A new element below the selected one; its number follows the last of its siblings.</summary>
        private void NewElement(Func<CostElementMod, bool> parentKind)
        {
            CostElementMod parent = SelectedElement(parentKind);
            // The unit defaults to the parent's.
            string text = string.Empty, unit = parent?.Unit ?? string.Empty;
            if (parent == null || !ElementDlg.Ask(FindForm(), ref text, ref unit))
                return;
            // Among the parent's children with Main 0, the number after the last dot of Element is
            // parsed and the highest plus one taken, e.g. siblings 3.1.2 and 3.1.5 give 6; no
            // siblings give 1, and a part that doesn't parse counts as 0.
            short mainId = (short)(CostElementBroker.CostElements.Values.Where(c => c.Main == 0 && c.ParentName == parent.Name)
                .Select(c => int.TryParse(c.Element.Substring(c.Element.LastIndexOf('.') + 1), out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1);
            CostElementMod element = parent.InsertElement(mainId, text, unit);
            // Added to the broker only if its name is not there yet.
            if (element != null && !CostElementBroker.CostElements.ContainsKey(element.Name))
                CostElementBroker.CostElements.Add(element.Name, element);
            CatalogueTree.InitTree();
        }

        private void EditElement(Func<CostElementMod, bool> kind)
        {
            CostElementMod costElement = SelectedElement(kind);
            if (costElement == null)
                return;
            string text = costElement.Description, unit = costElement.Unit;
            if (!ElementDlg.Ask(FindForm(), ref text, ref unit))
                return;
            // Main above 0 marks an element type; others are updated as elements.
            if (costElement.Main > 0)
                costElement.UpdateElementType(text, unit);
            else
                costElement.UpdateElement(text, unit);
            CatalogueTree.InitTree();
        }

        private void DelElement(Func<CostElementMod, bool> kind)
        {
            CostElementMod costElement = SelectedElement(kind);
            if (costElement == null || MessageControl.ShowYesNo(ArCalcText.IDS_SURE, ArCalcText.IDS_MSGBOX_TITLE_QUESTION) != DialogResult.Yes)
                return;
            // An element type is deleted alone; otherwise the names of its element types are
            // passed along with it.
            if (costElement.Main > 0)
                costElement.DeleteElementType();
            else
                costElement.DeleteElementTypeGroup(CostElementBroker.GetElementTypes(costElement).Values.Select(c => c.Name).ToList());
            CatalogueTree.InitTree();
        }

        /// <summary>
        /// A new part element needs a level 3 parent and is edited or deleted at level 4; groups
        /// are created under level 4 and handled at level 5.
        /// </summary>
        public void NewPartElement() => NewElement(c => c.Level == 3);
        public void EditPartElement() => EditElement(c => c.Level == 4);
        public void DelPartElement() => DelElement(c => c.Level == 4);
        public void NewElementTypeGroup() => NewElement(c => c.Level == 4);
        public void EditElementTypeGroup() => EditElement(c => c.Level == 5);
        public void DelElementTypeGroup() => DelElement(c => c.Level == 5);

        /// <summary>A new element type (detail element) of the selected element.</summary>
        public void NewDetailElement()
        {
            CostElementMod parent = SelectedElement(c => c.Main == 0);
            string text = string.Empty, unit = parent?.Unit ?? string.Empty;
            if (parent == null || !ElementDlg.Ask(FindForm(), ref text, ref unit))
                return;
            // The next free number, but at least 1.
            short mainId = Math.Max((short)1, parent.GetNextFreeMainId());
            CostElementMod element = parent.InsertElementType(mainId, 0, text, unit, Guid.Empty);
            if (element != null && !CostElementBroker.CostElements.ContainsKey(element.Name))
                CostElementBroker.CostElements.Add(element.Name, element);
            CatalogueTree.InitTree();
        }

        public void EditDetailElement() => EditElement(c => c.Main > 0);
        public void DelDetailElement() => DelElement(c => c.Main > 0);

        #endregion

        #region Dialogs

        public static bool ShowUnknownMaterialDlg() => ShowMaterialDlg(UnknownMatDlg.eType.eUnknown);

        public static bool ShowFreeMaterialDlg() => ShowMaterialDlg(UnknownMatDlg.eType.eFree);

        /// <summary>Unknown or free materials of the variant; true when some were given a group.</summary>
        private static bool ShowMaterialDlg(UnknownMatDlg.eType type)
        {
            using (var dlg = new UnknownMatDlg(11, type))
            {
                dlg.ShowDialog();
                // Reported after the dialog has closed.
                return dlg.Changed;
            }
        }

        public void ManageVariants()
        {
            if (CadVariantBroker.CadVariant == null)
                return;
            using (var dlg = new VariantDlg())
            {
                // Costs are refreshed only when the dialog ends with OK.
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    ShowCosts();
            }
        }

        public void ShowReportDlg()
        {
            using (var dlg = new ReportDlg())
                dlg.ShowDialog(FindForm());
        }

        public void Project()
        {
            using (var dlg = new ProjectDlg())
            {
                dlg.ShowDialog(FindForm());
                // The project is reloaded only if the dialog deleted something.
                if (dlg.DeletedSomething)
                    ReloadProject();
            }
        }

        /// <summary>The configuration dialog on its texts page.</summary>
        public void Texts()
        {
            using (var dlg = new ConfigDlg { StartPage = "tpTexts" })
                dlg.ShowDialog(FindForm());
        }

        #endregion

        private void tabListContainer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bauad's window shows only on its own tab and is hidden when any other tab is chosen.
            if (tabListContainer.SelectedTab == tpCost)
                Bauad.Show();
            else
                Bauad.Hide();
        }

        /// <summary>Asks for the description and unit of a cost element.</summary>
        private class ElementDlg : FormDialog
        {
            private readonly ControlTextBox tbText = new ControlTextBox { Location = new Point(120, 12), Width = 300 };
            private readonly ControlTextBox tbUnit = new ControlTextBox { Location = new Point(120, 44), Width = 100 };

            private ElementDlg()
            {
                Text = "BIM#46#Kostenelement";
                ClientSize = new Size(432, 120);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = MinimizeBox = ShowInTaskbar = false;
                var ok = new ControlButton { Text = "CAD#255#OK", DialogResult = DialogResult.OK, Location = new Point(188, 80), Size = new Size(112, 30) };
                var cancel = new ControlButton { Text = "CAD#333#Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(308, 80), Size = new Size(112, 30) };
                Controls.AddRange(new Control[] { new ControlLabel { Text = "BIM#106#Bezeichnung", Location = new Point(12, 15), AutoSize = true }, tbText,
                                                  new ControlLabel { Text = "Einheit", Location = new Point(12, 47), AutoSize = true }, tbUnit, ok, cancel });
                AcceptButton = ok;
                CancelButton = cancel;
            }

            internal static bool Ask(IWin32Window owner, ref string text, ref string unit)
            {
                using (var dlg = new ElementDlg())
                {
                    dlg.tbText.Text = text;
                    dlg.tbUnit.Text = unit;
                    // An empty description counts as cancel, and the ref values stay unchanged.
                    if (dlg.ShowDialog(owner) != DialogResult.OK || dlg.tbText.Text.Trim().Length == 0)
                        return false;
                    // Both values are handed back trimmed.
                    text = dlg.tbText.Text.Trim();
                    unit = dlg.tbUnit.Text.Trim();
                    return true;
                }
            }
        }
    }
}
