/*
 * Builds and keeps up to date a Windows Forms tree of the CAD objects of one variant. There are
 * two layouts: building, storey, object kind and object in the Structure view, or object kind over
 * object at the root in the ObjectKinds view. A node is checked when its object has at least one
 * cost, and a kind node is checked when every object under it is. InitTree rebuilds everything
 * from the variant, while InsertCadObject, DeleteCadObject, UpdateCadObject and RefreshCadCost
 * patch single nodes found by CAD id. ViewType and ShowUnassignedOnly are read both while building
 * and while patching, so the nodes on screen reflect their values as of the last InitTree.
 */
using ArCalcCad;
using ArCalcCost;
using Cutil2dll;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Util;

namespace ArCalcDotNetDll
{
    //*********************************************************************
    /// <summary>
    /// manage the complete cad project tree view
    /// 
    /// on variant selection the cad project / variant tree is initialized
    /// 
    /// on deletion of an object it is removed and an empty parent node is also removed
    /// 
    /// 
    /// </summary>
    public class CadProjectTree
    {

        /// <summary>
        /// Set once in the constructor and shared by every method; object nodes store the CAD id as
        /// their Name, which is what lets FindNode(CadId) locate them later.
        /// </summary>
        private ArCalcTreeView TreeView { get; }


        /// <summary>
        /// Selects the layout used by InitTree and the search path used by InsertCadObject; setting
        /// it does not rebuild the tree.
        /// </summary>
        public ArCalcCadConst.eViewType ViewType { get;  set; }

        /// <summary>
        /// When true, objects that already carry costs get no node, and kind nodes left empty are
        /// dropped; it is changed only through ToggleShowUnassignedOnly.
        /// </summary>
        private bool ShowUnassignedOnly { get;  set; }

        //---------------------------------------------------------------------------
        /// <summary>
        /// init the cad project tree 
        /// </summary>
        /// <param name="tv"></param>
        public CadProjectTree(ArCalcTreeView tv) 
        {
            TreeView = tv;
            // Structure is the starting layout, so a first InitTree builds building and storey
            // nodes.
            ViewType = ArCalcCadConst.eViewType.Structure;
        }
        
        //---------------------------------------------------------------------------
        private CadTreeNode InitCadObject(CadTreeNode treeNodeStorey, CadObjectMod cadObject)
        {
            // With the filter on, a costed object gets no node and null is returned; callers read
            // null as nothing added, and it does not clear their all-checked flag.
            if (ShowUnassignedOnly && cadObject.Costs.Count > 0)
            {
                return null;
            }

            // Text shows DisplayText, Name holds the CAD id for key lookups, and Id keeps the
            // object id that GetSelectedObjs passes to GetObjectByObjectId.
            CadTreeNode objectNode = new CadTreeNode(cadObject.DisplayText, CadTreeNode.eType.eObject)
            {
                Id = cadObject.Id,
                Name = cadObject.CadId
            };

            treeNodeStorey.Nodes.Add(objectNode);

            // Checked means at least one cost is assigned; otherwise the state is left as
            // constructed.
            if (cadObject.Costs.Count > 0)
            {
                objectNode.State = MultiSelTreeNode.eState.eCheck;
            }
            return objectNode;
        }
        
        //---------------------------------------------------------------------------
        private void InitValvaTray(CadTreeNode treeNodeBuilding, ValvaTrayMod valvaTray)
        {
            // The storey Name is the id as invariant-culture text, the same form InsertCadObject
            // compares against when it looks for the storey of a new object.
            CadTreeNode treeNodeStorey = new CadTreeNode(valvaTray.DisplayName, CadTreeNode.eType.eStorey)
            {
                Id = valvaTray.Id,
                Name = valvaTray.Id.ToString(CultureInfo.InvariantCulture)
            };

            treeNodeBuilding.Nodes.Add(treeNodeStorey);

            // In the Structure view objects are grouped under kind nodes; in any other view the
            // storey lists its objects directly in SortedObjects order.
            if (ViewType == ArCalcCadConst.eViewType.Structure)
            {
                // Kind nodes follow the order of the list returned by GetObjectKindList with these
                // arguments.
                foreach (CadObjectKindMod objectKind in CadObjectKindBroker.GetObjectKindList(false, true))
                {
                    // A kind gets a node only if this storey holds at least one object of it, it
                    // is cost relevant, and its id is none of the three listed here; the
                    // ObjectKinds branch of InitTree has no such id exclusion.
                    if (valvaTray.ObjectKinds.ContainsKey(objectKind.Id) 
                        && objectKind.Id != 57 
                        && objectKind.Id != 85
                        && objectKind.Id != 86
                        && valvaTray.ObjectKinds[objectKind.Id].Count > 0
                        && objectKind.IsCostRelevant)
                    {
                        // The kind node Name is the kind id as text, which InsertCadObject matches
                        // with ObjectKindId.ToString().
                        CadTreeNode objectKindNode = new CadTreeNode(objectKind.ToString(), CadTreeNode.eType.eObjectKind)
                        {
                            Id = objectKind.Id,
                            Name = objectKind.Id.ToString()
                        };

                        // Starts true and is cleared by any added object node that is not checked.
                        // For three objects where two have costs and one does not, the kind stays
                        // unchecked. With the filter on, only cost-less objects get nodes, so a
                        // kind that is kept is never checked.
                        bool checkObjectKind = true; 
                        foreach (CadObjectMod cadObject in valvaTray.ObjectKinds.SortedValues(objectKind.Id).Values)
                        {
                            CadTreeNode objectNode = InitCadObject(objectKindNode, cadObject);
                            if (objectNode != null && objectNode.State != MultiSelTreeNode.eState.eCheck)
                            {
                                checkObjectKind = false;
                            }
                        }
                        // The kind node is attached only after it is filled, so under the filter a
                        // kind whose objects were all skipped never appears; without the filter
                        // every kind that passed the test above is added.
                        if (!ShowUnassignedOnly || objectKindNode.Nodes.Count > 0)
                        {
                            treeNodeStorey.Nodes.Add(objectKindNode);
                            if (checkObjectKind)
                            {
                                objectKindNode.State = MultiSelTreeNode.eState.eCheck;
                            }
                        }
                    }
                }
            }
            // element type view
            else
            {
                foreach (CadObjectMod cadObject in valvaTray.SortedObjects.Values)
                {
                    InitCadObject(treeNodeStorey, cadObject);
                }
            }
            // Each storey opens expanded, so its kind or object nodes are visible straight away.
            treeNodeStorey.Expand();
        }

        //---------------------------------------------------------------------------

        /// <summary>
        /// update the cad cost below the given cad object in the tree 
        /// </summary>
        /// <param name="cadObject"></param>
        public void RefreshCadCost(CadObjectMod cadObject)
        {
            // All changes happen between BeginUpdate and EndUpdate so the control repaints once;
            // both branches below reach the EndUpdate at the end.
            TreeView.BeginUpdate();
            TreeNode node = TreeView.FindNode(cadObject.CadId);
            if (node != null)
            {
                CadTreeNode ctn = node as CadTreeNode;
                // Looks only among direct children for the node keyed by the cost elements text.
                // When exactly one exists it is emptied if costs remain, or removed entirely if
                // none are left.
                TreeNode[] costNodes = ctn.Nodes.Find(ArCalcText.IDS_COST_ELEMENTS, false);
                if (costNodes.Length == 1)
                {
                    CadTreeNode costNode = costNodes[0] as CadTreeNode;
                    if (cadObject.Costs.Count > 0)
                    {
                        costNode.Nodes.Clear();
                    }
                    else
                    {
                        ctn.Nodes.Remove(costNode);
                    }
                }
                // The object's own check state follows its cost count.
                if (cadObject.Costs.Count == 0)
                {
                    ctn.State = MultiSelTreeNode.eState.eUncheck;
                }
                else
                {
                    ctn.State = MultiSelTreeNode.eState.eCheck;
                    // Under the filter, an object that now has costs leaves the tree. If that
                    // empties its kind node, the kind node is removed as well, but only when the
                    // kind node itself has a parent; a root-level kind node in the ObjectKinds
                    // view stays.
                    if (ShowUnassignedOnly)
                    {
                        CadTreeNode parent = ctn.Parent as CadTreeNode;
                        if (parent != null)
                        {
                            parent.Nodes.Remove(ctn);
                            if (parent.Nodes.Count == 0 && parent.Parent != null)
                            {
                                parent.Parent.Nodes.Remove(parent);
                            }
                        }
                    }
                }
                // Recomputes the direct parent's check state; once the node has been removed from
                // the tree its Parent is null, and the call returns without doing anything.
                UpdateParentState(ctn.Parent as ArCalcTreeNode);

            }
            else if (ShowUnassignedOnly)
            {
                // The object has no node, which under the filter can mean it was hidden for having
                // costs; rebuilding from the current variant brings it back if it has lost them.
                InitTree(CadVariantBroker.CadVariant);
            }
            TreeView.EndUpdate();
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// initialize the tree view starting with the given CAD project
        /// </summary>
        /// <param name="cadVariant"></param>
        public void InitTree(CadVariantMod cadVariant)
        {
            // A null variant leaves the existing tree untouched.
            if (cadVariant == null)
            {
                return;
            }
            TreeView.BeginUpdate();
            // Every existing node is discarded, so node references held from an earlier build no
            // longer belong to the tree.
            TreeView.Nodes.Clear();

            //fill tree view with model structure
            if (ViewType == ArCalcCadConst.eViewType.ObjectKinds)
            {
                foreach (CadObjectKindMod objectKind in CadObjectKindBroker.GetObjectKindList(false, true))
                {
                    // The kind must exist in the variant, have at least one object, and be cost
                    // relevant.
                    if (cadVariant.ObjectKinds.TryGetValue(objectKind.Id, out _) && cadVariant.ObjectKinds[objectKind.Id].Count > 0
                        && objectKind.IsCostRelevant)
                    {
                        CadTreeNode objectKindNode = new CadTreeNode(objectKind.ToString(), CadTreeNode.eType.eObjectKind)
                        {
                            Id = objectKind.Id,
                            Name = objectKind.Id.ToString(CultureInfo.InvariantCulture)
                        };

                        // Same all-checked rule as in InitValvaTray: one added unchecked object
                        // leaves the kind unchecked.
                        bool checkObjectKind = true;
                        foreach (CadObjectMod cadObject in cadVariant.ObjectKinds.SortedValues(objectKind.Id).Values)
                        {
                            CadTreeNode objectNode = InitCadObject(objectKindNode, cadObject);
                            if(objectNode != null && objectNode.State != MultiSelTreeNode.eState.eCheck)
                            {
                                checkObjectKind = false;
                            }
                        }

                        // Under the filter, a kind whose objects all have costs ends up empty and
                        // is not shown.
                        if (!ShowUnassignedOnly || objectKindNode.Nodes.Count > 0)
                        {
                            TreeView.Nodes.Add(objectKindNode);
                            if (checkObjectKind)
                            {
                                objectKindNode.State = MultiSelTreeNode.eState.eCheck;
                            }
                        }
                    }
                }
            }
            //builing view
            else
            {
                foreach (CadBuildingMod result in cadVariant.Buildings.Values)
                {
                    // The building Name is the id as invariant-culture text; InsertCadObject finds
                    // it by comparing against BuildingId.
                    CadTreeNode treeNodeBuilding = new CadTreeNode(result.DisplayName, CadTreeNode.eType.eBuilding)
                    {
                        Name = result.Id.ToString(CultureInfo.InvariantCulture),
                        Id = result.Id
                    };

                    TreeView.Nodes.Add(treeNodeBuilding);

                    // Storeys are added in Storeys.Values order, each building and filling its own
                    // node.
                    foreach (ValvaTrayMod valvaTray in result.Storeys.Values)
                    {
                        InitValvaTray(treeNodeBuilding, valvaTray);
                    }
                    treeNodeBuilding.Expand();
                }
            }
            TreeView.EndUpdate();
            // Focus is given back to the control once drawing has resumed.
            TreeView.Focus();
        }
        
        //---------------------------------------------------------------------------
        /// <summary>
        /// get the storey of the selected node 
        /// </summary>
        /// <param name="storey"></param>
        /// <returns></returns>
        public bool GetStoreyOfSelectedObject(out ValvaTrayMod storey)
        {
            // The result is true only when a storey was found.
            storey = null;
            if (TreeView.SelectedNodes.Count > 0)
            {
                // A selected storey node ends the scan at once. For any other node the scan climbs
                // its parents to the nearest storey and then goes on, so a later selected node can
                // replace the storey found earlier.
                for (int i = 0; i < TreeView.SelectedNodes.Count; i++)
                {
                    CadTreeNode ctn = TreeView.SelectedNodes[i] as CadTreeNode;
                    if (ctn != null)
                    {
                        if (ctn.Type == CadTreeNode.eType.eStorey)
                        {
                            storey = CadVariantBroker.GetStoreyById(ctn.Id);
                            break;
                        }
                        else
                        {
                            CadTreeNode parent = ctn.Parent as CadTreeNode;

                            if (parent != null)
                            {
                                // In the ObjectKinds view no storey ancestor exists, so nothing is
                                // found for such nodes.
                                while (parent != null && parent.Type != CadTreeNode.eType.eStorey)
                                {
                                    parent = parent.Parent as CadTreeNode;
                                }
                                if (parent != null && parent.Type == CadTreeNode.eType.eStorey)
                                {
                                    // GetStoreyById may still yield null, in which case the method
                                    // returns false.
                                    storey = CadVariantBroker.GetStoreyById(parent.Id);
                                }
                            }
                        }
                    }
                }
            }
            return (storey != null);
        }


        //---------------------------------------------------------------------------
        /// <summary>
        /// get a list of all object in the tree view below the selected nodes
        /// </summary>
        /// <returns></returns>
        public List<string> GetSelectedObjs()
        {
            // Collects CAD ids. A selected object node adds its own id, and a selected kind node
            // adds those of its direct children; building and storey nodes add nothing.
            List<string> objs = new List<string>();
            if (TreeView.SelectedNodes.Count > 0)
            {
                for (int i = 0; i < TreeView.SelectedNodes.Count; i++)
                {
                    CadTreeNode ctn = TreeView.SelectedNodes[i] as CadTreeNode;
                    if (ctn != null)
                    {
                        if (ctn.Type == CadTreeNode.eType.eObject)
                        {
                            // The object is looked up by its database id, so objects the broker no
                            // longer returns are skipped. If both a kind node and one of its
                            // objects are selected, that CAD id is added twice.
                            CadObjectMod obj = CadVariantBroker.GetObjectByObjectId(ctn.Id);
                            if (obj != null)
                            {
                                objs.Add(obj.CadId);
                            }
                        }
                        else if (ctn.Type == CadTreeNode.eType.eObjectKind)
                        {
                            for (int j = 0; j < ctn.Nodes.Count; j++)
                            {
                                CadTreeNode objNode = ctn.Nodes[j] as CadTreeNode;
                                if (objNode != null)
                                {
                                    CadObjectMod obj = CadVariantBroker.GetObjectByObjectId(objNode.Id);
                                    if (obj != null)
                                    {
                                        objs.Add(obj.CadId);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return objs;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// closs all views except the one starting with the given node
        /// </summary>
        /// <param name="sourceNode"></param>
        public void CollapsAllBut(CadTreeNode sourceNode)
        {
            TreeView.BeginUpdate();
            // Everything is collapsed first and then only the given node is expanded, within one
            // update so the control repaints once.
            TreeView.CollapseAll();
            sourceNode.Expand();
            TreeView.EndUpdate();
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// the selection state of the given parent node depends on the cosst below the node
        /// </summary>
        /// <param name="parent"></param>
        private void UpdateParentState(ArCalcTreeNode parent)
        {
            // Only direct children are examined, and grandparents such as storeys or buildings are
            // not updated. With children in the states check and uncheck, the parent becomes
            // unchecked; a parent with no children becomes checked because the loop never runs.
            if (parent == null)
            {
                return;
            }
            for (int i = 0; i < parent.Nodes.Count; i++)
            {
                if ((parent.Nodes[i] as ArCalcTreeNode).State != MultiSelTreeNode.eState.eCheck)
                {
                    parent.State = MultiSelTreeNode.eState.eUncheck;
                    return;
                }
            }
            parent.State = MultiSelTreeNode.eState.eCheck;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// insert a new (or imported) cad object with the right sorting
        /// 
        /// filtered sorting is used asking the dataware
        /// 
        /// important: the data ware must be updtate befor !!
        /// </summary>
        /// <param name="cadObject"></param>
        public void InsertCadObject(CadObjectMod cadObject)
        {
            // Does nothing when a node with this CAD id already exists, so repeated calls for the
            // same object add it only once.
            if (TreeView.FindNode(cadObject.CadId) == null)
            {
                // Holds the sorted objects of the new object's kind, taken from the whole variant
                // or from its storey depending on the view; the new object must already be in the
                // broker's data to take part.
                SortedList<string, CadObjectMod> objectsByObjectKind = null;
                CadVariantMod cadvariant = CadVariantBroker.CadVariant;
                ValvaTrayMod valvaTray = cadObject.Storey;

                if (ViewType == ArCalcCadConst.eViewType.ObjectKinds)
                {
                    objectsByObjectKind = cadvariant.ObjectKinds.SortedValues(cadObject.ObjectKindId);
                }
                else if (ViewType == ArCalcCadConst.eViewType.Structure)
                {
                    objectsByObjectKind = valvaTray.ObjectKinds.SortedValues(cadObject.ObjectKindId);
                }

                // An index of -1 means append at the end of the parent's children.
                int nodeIndex = -1;
                CadTreeNode parent = null;

                bool isCurrent = false;
                // Any sibling that already has a node supplies the parent. The first sibling with
                // a node after the new object supplies the insert index. For sorted A, B(new), C
                // with A and C in the tree, A gives the parent, B marks the position, and C gives
                // C.Index, so B lands before C. If B is last, the index stays -1 and B is
                // appended.
                foreach (CadObjectMod cadObj in objectsByObjectKind.Values)
                {
                    CadTreeNode foundNode = TreeView.FindNode(cadObj.CadId) as CadTreeNode;
                    if (foundNode != null)
                    {
                        // save parent node for inserting the object node
                        parent = (CadTreeNode)foundNode.Parent;
                    }

                    // the first node after the new object is a valid insert position
                    if (isCurrent && foundNode != null)
                    {
                        nodeIndex = foundNode.Index;
                        break;
                    }

                    // is this objet the new object, dfrom now on save the node as a place for the next insert 
                    if (cadObj == cadObject)
                    {
                        isCurrent = true;
                    }
                }
                // no parent node is found: so the object is the first object or the tree is not initialized
                if (parent == null)
                {
                    CadObjectKindMod objectKind = CadObjectKindBroker.GetObjectKindById(cadObject.ObjectKindId);


                    if (objectKind != null && ViewType == ArCalcCadConst.eViewType.ObjectKinds)
                    {
                        // try to find the kind node 
                        bool isNodeFound = false;
                        nodeIndex = -1;

                        foreach (TreeNode node in TreeView.Nodes)
                        {
                            // number the position to insert the new object kind node 
                            if (nodeIndex == -1 && string.Compare(node.Text, objectKind.Name) > 0)
                            {
                                nodeIndex = TreeView.Nodes.IndexOf(node);
                            }

                            if (node.Name == cadObject.ObjectKindId.ToString())
                            {
                                parent = node as CadTreeNode;
                                nodeIndex = -1;
                                isNodeFound = true;
                                break;
                            }
                        }

                        // not found: create a new one 
                        if (!isNodeFound)
                        {
                            CadTreeNode objectKindNode = new CadTreeNode(objectKind.ToString(), CadTreeNode.eType.eObjectKind)
                            {
                                Id = objectKind.Id,
                                Name = objectKind.Id.ToString(),
                            };

                            parent = objectKindNode;

                            // With no later node found, the new kind node goes to the end.
                            if (nodeIndex >= 0)
                            {
                                TreeView.Nodes.Insert(nodeIndex, parent);
                            }
                            else
                            {
                                TreeView.Nodes.Add(parent);
                            }
                            // Reset so the object is appended as the first child of the new kind
                            // node.
                            nodeIndex = -1;
                        }
                    }
                    else if (objectKind != null && ViewType == ArCalcCadConst.eViewType.Structure)
                    {
                        // find the building node 
                        foreach (TreeNode buildingNode in TreeView.Nodes)
                        {
                            // The building and storey are matched by their ids as
                            // invariant-culture text; if either node is missing, parent stays null
                            // and nothing is inserted.
                            if (buildingNode.Name == cadObject.BuildingId.ToString(CultureInfo.InvariantCulture))
                            {
                                // find the storey node 
                                foreach (TreeNode storeyNode in buildingNode.Nodes)
                                {
                                    // The index is reset for each storey examined, so a position
                                    // found in another storey is not carried over.
                                    nodeIndex = -1;
                                    if (storeyNode.Name == valvaTray.Id.ToString(CultureInfo.InvariantCulture))
                                    {
                                        // try to find the kind node 
                                        bool isNodeFound = false;
                                        foreach (TreeNode node in storeyNode.Nodes)
                                        {
                                            // Same alphabetic placement rule as for root kind
                                            // nodes, applied among the storey's children.
                                            if (nodeIndex == -1 && string.Compare(node.Text, objectKind.Name) > 0)
                                            {
                                                nodeIndex = storeyNode.Nodes.IndexOf(node);
                                            }

                                            if (node.Name == cadObject.ObjectKindId.ToString())
                                            {
                                                parent = (CadTreeNode)node;
                                                nodeIndex = -1;
                                                isNodeFound = true;
                                                break;
                                            }
                                        }

                                        // not fund: create an insert a new object kind node 
                                        if (!isNodeFound)
                                        {
                                            CadTreeNode objectKindNode = new CadTreeNode(objectKind.ToString(), CadTreeNode.eType.eObjectKind)
                                            {
                                                Id = objectKind.Id,
                                                Name = objectKind.Id.ToString(),
                                            };

                                            parent = objectKindNode;

                                            if (nodeIndex >= 0)
                                            {
                                                storeyNode.Nodes.Insert(nodeIndex, parent);
                                            }
                                            else
                                            {
                                                storeyNode.Nodes.Add(parent);
                                            }
                                            // Reset so the object is appended to the new kind
                                            // node.
                                            nodeIndex = -1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                TreeView.BeginUpdate();

                // Without a parent, for example when the building or storey node is not in the
                // tree, no node is added.
                if (parent != null)
                {
                    CadTreeNode objectNode = new CadTreeNode(cadObject.DisplayText, CadTreeNode.eType.eObject)
                    {
                        Id = cadObject.Id,
                        Name = cadObject.CadId
                    };
                    // Same check rule as InitCadObject, but the filter is not consulted here, so a
                    // costed object is still inserted while ShowUnassignedOnly is on.
                    if (cadObject.Costs.Count > 0)
                    {
                        objectNode.State = MultiSelTreeNode.eState.eCheck;
                    }

                    if (nodeIndex >= 0)
                    {
                        parent.Nodes.Insert(nodeIndex, objectNode);
                    }
                    else
                    {
                        parent.Nodes.Add(objectNode);
                    }
                    // the selclton stte might have to be updated 
                    UpdateParentState(parent);
                }

                TreeView.EndUpdate();
            }
        }

        
        //---------------------------------------------------------------------------

        public void DeleteCadObject(CadObjectMod cadObject)
        {
            // Only a node found by CAD id is removed; otherwise nothing happens.
            if (TreeView.FindNode(cadObject.CadId) is CadTreeNode node)
            {
                CadTreeNode parent = node.Parent as CadTreeNode;
                TreeView.BeginUpdate();
                // A node whose parent is not a CadTreeNode is not removed.
                parent?.Nodes.Remove(node);

                // remove the parent node if it is empty
                if (parent?.Nodes.Count == 0)
                {
                    // An emptied kind or storey node is removed one level up only; a root-level
                    // parent has no Parent and therefore stays.
                    parent?.Parent?.Nodes.Remove(parent);
                }
                TreeView.EndUpdate();
            }
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// update tge textand state of the chad cost node
        /// </summary>
        /// <param name="cadObject"></param>
        public void UpdateCadObject(CadObjectMod cadObject)
        {
            // The text and check state are refreshed from the object, then the direct parent's
            // state is recomputed; for a root node the parent is null and that step does nothing.
            if (TreeView.FindNode(cadObject.CadId) is CadTreeNode node)
            {
                node.Text = cadObject.DisplayText;
                if (cadObject.Costs.Count > 0)
                {
                    node.State = MultiSelTreeNode.eState.eCheck;
                }
                else
                {
                    node.State = MultiSelTreeNode.eState.eUncheck;
                }
                UpdateParentState((ArCalcTreeNode)node.Parent);
            }
        }

        public void ToggleShowUnassignedOnly()
        {
            // Becomes true only if it was false and IsBim2Cost returns true; otherwise it becomes
            // false. The tree is not rebuilt here, so the new value shows only after the next
            // InitTree.
            ShowUnassignedOnly = !ShowUnassignedOnly && SystemUtil.IsBim2Cost();
        }
    }
}
