/*
 * Builds the native calculation-structure tree of a CAD variant and connects it to the analysis
 * form. Reload clears the tree and fills it either by object kinds or by buildings, storeys and
 * objects, adding each shown building, storey and object to objectList_. AddObject applies the
 * kind and state filters and recurses through sub objects. GetCadData maps a node back to its data
 * by node type, and FindNodeByCadId searches depth-first by CAD key. MgrAnalysisAcCalcStructure
 * sends selection changes from the form's tree to ShowValuesAndFormulas, which fills the two list
 * views from the selected node's data.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using arDotNet.Manager;
using ArCalcCad;
using CutilDotNet.Util;
using utilUIDotNet.UserControls;

namespace ar2Dll
{
    public partial class AcDatabaseCalcMgrStructure
    {
        /// <summary>
        /// Rebuilds the calculation structure tree of the current number and variant from the CAD
        /// database: buildings, storeys and their objects with the sub objects below them, or in
        /// the object kind view the kinds with their objects. Returns 0, or 1 when the variant is
        /// not in the database.
        /// </summary>
        public override unsafe int Reload()
        {
            // The base reload runs first; a nonzero result returns before anything is cleared.
            int fail = base.Reload();
            if (fail != 0)
                return fail;

            // Clear runs before the variant lookup, so the return of 1 for a missing variant comes
            // after clearing.
            Clear();
            CadVariantMod cadVariant = GetCadVariant();
            if (cadVariant == null)
                return 1;

            UtCDisplayTreeItem* root = &calcStructureTree_->root.item;
            if (viewType_ == ArCalcCadConst.eViewType.ObjectKinds)
            {
                foreach (CadObjectKindMod objectKind in CadObjectKindBroker.GetObjectKindList(false, true))
                {
                    // A kind is skipped when its filter returns 0 or when the variant has no entry
                    // for it.
                    if (FilterObjectKind(objectKind) == 0 || !cadVariant.ObjectKinds.ContainsKey(objectKind.Id))
                        continue;
                    UtCDisplayTreeItem* kindNode = AddNode(root, AcCalcStructureTreeNode.eTypes.eObjectKind, objectKind.Id, null, objectKind.ToString());
                    // In this view objects are added without sub objects, in the variant's sorted
                    // order for the kind.
                    foreach (CadObjectMod cadObject in cadVariant.ObjectKinds.SortedValues(objectKind.Id).Values)
                        AddObject(kindNode, cadObject, false);
                    // A kind node left with no children, because all its objects were filtered
                    // out, is removed; otherwise it is expanded.
                    if (kindNode->child == null)
                        Wrapper.UtCDisplayTree_removeItem_ptr(kindNode);
                    else
                        Wrapper.UtCDisplayTree_expandItem_ptr(kindNode, 1);
                }
            }
            else
            {
                foreach (CadBuildingMod building in cadVariant.Buildings.Values)
                {
                    UtCDisplayTreeItem* buildingNode = AddNode(root, AcCalcStructureTreeNode.eTypes.eBuilding, building.Id, null, building.DisplayName);
                    // Buildings and storeys are added to objectList_ without filtering; objects
                    // are added only when AddObject shows them.
                    objectList_.Add(building);
                    foreach (ValvaTrayMod storey in building.Storeys.Values)
                    {
                        UtCDisplayTreeItem* storeyNode = AddNode(buildingNode, AcCalcStructureTreeNode.eTypes.eStorey, storey.Id, null, storey.DisplayName);
                        objectList_.Add(storey);
                        foreach (CadObjectMod cadObject in storey.SortedObjects.Values)
                        {
                            // Objects whose parent id is an object on the same storey are skipped
                            // here; nodes for them come only from AddObject's recursion through
                            // sub objects.
                            if (!storey.Objects.ContainsKey(cadObject.ParentId))
                                AddObject(storeyNode, cadObject, true);
                        }
                        // Storey and building nodes are always expanded and kept, even when they
                        // have no children.
                        Wrapper.UtCDisplayTree_expandItem_ptr(storeyNode, 1);
                    }
                    Wrapper.UtCDisplayTree_expandItem_ptr(buildingNode, 1);
                }
            }
            return 0;
        }

        private static unsafe UtCDisplayTreeItem* AddNode(UtCDisplayTreeItem* parent, AcCalcStructureTreeNode.eTypes type, int id, string cadId, string text)
        {
            // cadId becomes the node key that GetCadData and FindNodeByCadId read back.
            return Wrapper.UtCDisplayTree_insertItem_ptr(parent, (int)type, id, cadId, text);
        }

        /// <summary>Adds the object when the filters show it, with its sub objects below it when asked.</summary>
        private unsafe void AddObject(UtCDisplayTreeItem* parent, CadObjectMod cadObject, bool withSubObjects)
        {
            // The kind filter runs first; an object of a filtered kind is hidden together with its
            // whole subtree.
            if (FilterObjectKind(CadObjectKindBroker.GetObjectKindById(cadObject.ObjectKindId)) == 0)
                return;
            List<int> childIdList = new List<int>();
            // The child count goes to the state filter, which also reports through isCaption
            // whether the row is a caption rather than an object.
            GetChildrenOfObject(cadObject.Id, childIdList);
            int isCaption;
            if (FilterObjectState(cadObject, childIdList.Count, &isCaption) == 0)
                return;
            UtCDisplayTreeItem* node = AddNode(parent, isCaption != 0 ? AcCalcStructureTreeNode.eTypes.eCaption : AcCalcStructureTreeNode.eTypes.eObject,
                                               cadObject.Id, cadObject.CadId, cadObject.DisplayText);
            // An object is recorded only after its node is added, so filtered objects never reach
            // objectList_.
            objectList_.Add(cadObject);
            // A null SubObjects means no children; the recursion keeps withSubObjects true all the
            // way down.
            if (withSubObjects && cadObject.SubObjects != null)
            {
                foreach (CadObjectMod subObject in cadObject.SubObjects.Values)
                    AddObject(node, subObject, true);
            }
        }

        /// <summary>The building, storey, object kind or object a node of the tree shows; null for none.</summary>
        public unsafe CadDataModBase GetCadData(UtCDisplayTreeItem* node)
        {
            switch ((AcCalcStructureTreeNode.eTypes)node->type)
            {
                case AcCalcStructureTreeNode.eTypes.eBuilding:
                    return GetCadBuildingMod(node->id);
                case AcCalcStructureTreeNode.eTypes.eStorey:
                    return GetValvaTrayMod(node->id);
                case AcCalcStructureTreeNode.eTypes.eObjectKind:
                    return CadObjectKindBroker.GetObjectKindById(node->id);
                case AcCalcStructureTreeNode.eTypes.eObject:
                case AcCalcStructureTreeNode.eTypes.eCaption:
                    // Object and caption nodes are resolved by their CAD key, not by their id.
                    return GetCadObjectMod(node->key.ToString());
            }
            // Any other node type, such as the root, gives null.
            return null;
        }

        /// <summary>The node of the object (by CAD id), null when the tree does not show it.</summary>
        private unsafe AcCalcStructureTreeNode* FindNodeByCadId(CadObjectMod cadObject)
        {
            // The search starts at the root's first child, so the root itself is never matched.
            return (AcCalcStructureTreeNode*)FindNodeByCadId(calcStructureTree_->root.item.child, cadObject.CadId);
        }

        private static unsafe UtCDisplayTreeItem* FindNodeByCadId(UtCDisplayTreeItem* node, string cadId)
        {
            for (; node != null; node = node->next)
            {
                // Depth-first in sibling order: a node is checked before its children, and its
                // children before its next sibling.
                if (node->key.ToString() == cadId)
                    return node;
                UtCDisplayTreeItem* found = FindNodeByCadId(node->child, cadId);
                if (found != null)
                    return found;
            }
            return null;
        }

        private unsafe void FreeOwnResources()
        {
            if (calcStructureTree_ != null)
            {
                Wrapper.AcCalcStructureTree_Clear_ptr(calcStructureTree_);
                // The tree is cleared before its block is deleted, and the pointer is reset so a
                // second call does nothing.
                Wrapper.Delete(calcStructureTree_, 184ul);
                calcStructureTree_ = null;
            }
        }
    }

    public partial class MgrAnalysisAcCalcStructure
    {
        public unsafe MgrAnalysisAcCalcStructure(CcmMgrAnalysisBase* ccmMgrAnalysisBase)
            : base(ccmMgrAnalysisBase)
        {
            // Each manager has its own pair of parameter list models and an empty name list.
            materialModel_ = new ParamListModel();
            epdModel_ = new ParamListModel();
            objectStateNameUIList_ = new List<string>();
        }

        public override void Handle(object sender, DotNetCallbackArgs args)
        {
            // Form events go to the form handler, and selection changes go to
            // ShowValuesAndFormulas only when they come from this form's tree; the base handler
            // runs after both, in every case.
            FormMgrAnalysisAcCalcStructure structureForm = GetFormMgrAnalysisAcCalcStructure();
            if (sender is FormMgrAnalysisAcCalcStructure form)
                Handle(form, args);
            else if (structureForm != null && sender == structureForm.Tree && args is UserControlElement.SelectionChangedEventArgs selection)
                ShowValuesAndFormulas(structureForm, selection.SelectedItems);
            base.Handle(sender, args);
        }

        /// <summary>
        /// Lists the values and attributes of what the chosen row shows (building, storey, object
        /// kind or object) and the formulas of an object, each formula under its key.
        /// </summary>
        private unsafe void ShowValuesAndFormulas(FormMgrAnalysisAcCalcStructure form, List<UserControlElementItemData> selectedItems)
        {
            // Both lists are emptied first, so selecting several rows, or a row without data,
            // leaves them empty.
            form.ListViewValAttr.Items.Clear();
            form.ListViewFormulas.Items.Clear();
            UtCDisplayTreeItem* node = selectedItems.Count == 1 ? GetNode(selectedItems[0]) : null;
            CadDataModBase cadData = node != null ? databaseCalcMgrStructure().GetCadData(node) : null;
            if (cadData == null)
                return;
            foreach (CadObjectValAttrModBase valAttr in cadData.GetSortedValuesAndAttributes())
            {
                var value = valAttr as CadObjectValueMod;
                // Values and attributes each give a display value, and other kinds give null text;
                // only values fill the craft column.
                string text = value != null ? value.DisplayValue : (valAttr as CadObjectAttributeMod)?.DisplayValue;
                form.ListViewValAttr.Items.Add(new ListViewItem(new[] { valAttr.ValAttrName(), value?.Craft, text }));
            }
            if (cadData is CadObjectMod cadObject)
            {
                foreach (CadObjectFormulaMod formula in cadObject.Formulas.SortForPrint().Values)
                    form.ListViewFormulas.Items.Add(new ListViewItem(new[] { formula.DocuText, formula.Craft, formula.Formula, formula.DisplayValue }) { Name = formula.Key });
            }
        }

        protected override unsafe int ShowTree()
        {
            // Same path as the modification tree, with a structure-specific row factory.
            return ShowTree(&databaseCalcMgrStructure().calcStructureTree()->root.item, GetFormMgrAnalysisAcCalcStructure()?.Tree,
                            () => new UserControlElementTreeMgrAnalysisItemDataAcCalcStructure());
        }
    }
}
