using System;
using System.Collections.Generic;
using System.Drawing;
using ArCalcCad;
using cadUIDll;
using cadUIDotNet.Manager;
using cadUIDotNet.Property;
using utilUIDotNet.UserControls;

namespace ar2Dll
{
  public partial class PlyParamTreePlyData
  {
    public unsafe PlyParamTreePlyData(CadObjectKindMod objectKind, int number, PlyParameters* plyPar)
    {
      this.objectKind_ = objectKind;
      this.number_ = number;
      this.plyPar_ = plyPar;
    }

    /// <summary>The ply parameters belong to the ply list; only the reference is dropped.</summary>
    private unsafe void Cleanup()
    {
      this.plyPar_ = null;
    }
  }

  public partial class PlyParamTree
  {
    /// <summary>
    /// Sorts the plies of the list into their partitions (position, column, layer with its number),
    /// partitions in the order they first occur, plies in list order. A ply or partition without an
    /// object kind of its own has the kind of the object.
    /// </summary>
    private unsafe void Init(CcPlyListPar* plyListPar, CadObjectKindMod objectKindMod)
    {
      this.partitionList_ = new List<PlyParamTreePartitionData>();
      for (int i = 0; i < plyListPar->count; i++)
      {
        PlyParameters* ply = plyListPar->plies + i;
        PlyParamTreePartitionData partitionData = null;
        foreach (PlyParamTreePartitionData data in this.partitionList_)
        {
          if (data.partition() == ply->partition && data.number() == ply->partitionNumber)
          {
            partitionData = data;
            break;
          }
        }
        if (partitionData == null)
        {
          partitionData = new PlyParamTreePartitionData(ply->partition, ObjectKindOrDefault(ply->partitionObjectKindId, objectKindMod), ply->partitionNumber);
          this.partitionList_.Add(partitionData);
        }
        partitionData.plyList().Add(new PlyParamTreePlyData(ObjectKindOrDefault(ply->objectKindId, objectKindMod), ply->number, ply));
      }
    }

    private static CadObjectKindMod ObjectKindOrDefault(ushort objectKindId, CadObjectKindMod objectKindMod)
    {
      return objectKindId == 0 ? objectKindMod : CadObjectKindBroker.GetObjectKindById(objectKindId);
    }
  }

  /// <summary>Which object kinds the AR property page offers as calculation data sets.</summary>
  public static class PropertyDataUtil
  {
    /// <summary>A kind is offered when it has value kinds to calculate; kind 0 (all value kinds) is not.</summary>
    public static bool IncludeObjectKind(ushort objectKindId)
    {
      CadObjectKindMod objectKind = CadObjectKindBroker.GetObjectKindById(objectKindId);
      return objectKindId != 0 && objectKind != null && objectKind.ValueKinds.Count > 0;
    }

    /// <summary>Adds the kinds whose relation names the kind as parent.</summary>
    public static void GetSubObjectKinds(ushort objectKindId, List<CadObjectKindMod> subObjectKindList)
    {
      foreach (CadObjectKindMod objectKind in CadObjectKindBroker.ObjectKinds.Values)
      {
        if (objectKind.ParentId == objectKindId)
          subObjectKindList.Add(objectKind);
      }
    }
  }

  public partial class PropertyArDataBase
  {
    private MgrPropertyAr mgrPropertyAr_;

    /// <summary>
    /// Shows only the property rows whose text, or the text of a row below, contains the filter
    /// (any case); an empty filter shows every row.
    /// </summary>
    protected virtual void HandleMgrDataFilter(UserControlDataFilter.DataFilterEventArgs args)
    {
      foreach (UserControlElementItemData item in this.mgrPropertyAr_.GetFormMgrProperty().Tree.Items)
        FilterRow(item, args.FilterExpr);
      args.Handled = true;
    }

    /// <summary>Rows below a matching row stay visible.</summary>
    private static bool FilterRow(UserControlElementItemData item, string filterExpr)
    {
      bool matches = string.IsNullOrEmpty(filterExpr) || (item.GetTextItem(0)?.Text ?? "").IndexOf(filterExpr, StringComparison.CurrentCultureIgnoreCase) >= 0;
      bool childVisible = false;
      if (item is UserControlElementTreeItemData treeItem)
      {
        foreach (UserControlElementItemData child in treeItem.Items)
          childVisible |= FilterRow(child, matches ? null : filterExpr);
      }
      item.Visible = matches || childVisible;
      return item.Visible;
    }

    /// <summary>
    /// Adds a data set per free attribute kind (named "prefix::name"); editable lists only the
    /// user's own ones (prefix "free").
    /// </summary>
    private void AddPropertySetFreeEditable(PropertyDataSetNodeCollection parentCollection, bool editable)
    {
      foreach (CadAttributeIdMod attribute in CadAttributeIdBroker.AttributeIds.Values)
      {
        string prefix;
        if (ArCalcCad.Util.IsFreeAttribute(attribute.NeutralName, out prefix) && (!editable || prefix == "free"))
          parentCollection.Add(new PropertyDataSetNode() { Name = attribute.ToString(), Tag = attribute });
      }
    }

    /// <summary>The object itself; a page that selects more with an object overrides this.</summary>
    protected virtual unsafe void GetExtendedSelectionByPatId(_ObObject* patId, SelectionList* selection)
    {
      Wrapper.UtCPtrList_add_ptr(&selection->list, patId);
    }

    /// <summary>
    /// Lets the user pick data sets (mode 3: calculations of an object kind, 2: free attributes,
    /// 4: the user's own free attributes) and has the program add each to every valid selected
    /// object. Returns 0, or 4711 when there is no selection.
    /// </summary>
    protected unsafe int AddPropertySet(int mode)
    {
      PropertyDataSetTree tree = new PropertyDataSetTree();
      if (mode == 3)
        this.AddPropertySetCalc(tree.Items, 0);
      else if (mode == 4)
        this.AddPropertySetFreeEditable(tree.Items, true);
      else
        this.AddPropertySetFree(tree.Items);
      List<PropertyDataSetNode> selectedNodes;
      using (FormSelectDataSet form = new FormSelectDataSet())
      {
        form.LoadData(tree);
        form.ShowDialog(this.mgrPropertyAr_.GetFormMgrProperty());
        selectedNodes = new List<PropertyDataSetNode>(form.SelectedNodes);
      }
      SelectionList selection = new SelectionList();
      int rc = this.GetExtendedSelection(&selection);
      if (rc == 0)
      {
        for (int i = 0; i < selection.list.count; i++)
        {
          _ObObject* patId = (_ObObject*) selection.list.items[i];
          if (this.IsValidSelection(patId))
          {
            foreach (PropertyDataSetNode node in selectedNodes)
              Wrapper.ObObject_addDataSet_ptr(patId, mode, node.Name);
          }
        }
        this.PostAddPropertySet(&rc);
      }
      Wrapper.UtCPtrList_cleanup_ptr(&selection.list);
      return rc;
    }
  }

  public partial class MgrAnalysisAcCalcBase
  {
    private MgrElementTreeAnalysisAcCalcBase elementTree_;

    public unsafe MgrAnalysisAcCalcBase(CcmMgrAnalysisBase* ccmMgrAnalysisBase)
      : base(ccmMgrAnalysisBase)
    {
    }

    /// <summary>
    /// Rebuilds the analysis from the database: the database manager fills its tree, the panel's
    /// tree shows it, then PostReload. Returns 0 on success.
    /// </summary>
    public int Reload()
    {
      int fail = this.databaseCalcMgrBase_.Reload();
      if (fail == 0)
        fail = this.ShowTree();
      if (fail == 0)
        fail = this.PostReload();
      return fail;
    }

    protected virtual int ShowTree()
    {
      return 0;
    }

    /// <summary>The display tree node a row of the panel's tree shows; null when it shows none.</summary>
    protected unsafe UtCDisplayTreeItem* GetNode(UserControlElementItemData item)
    {
      return this.elementTree_ == null ? null : this.elementTree_.GetNode(item);
    }

    /// <summary>Shows the display tree in the panel's tree; 1005 when the panel does not exist.</summary>
    protected unsafe int ShowTree(UtCDisplayTreeItem* root, UserControlElementTree tree, Func<UserControlElementTreeMgrAnalysisItemDataBase> newItem)
    {
      if (tree == null)
        return 1005;
      if (this.elementTree_ == null)
        this.elementTree_ = new MgrElementTreeAnalysisAcCalcBase(this, tree);
      this.elementTree_.Fill(root, newItem);
      return 0;
    }
  }

  public partial class MgrElementTreeAnalysisAcCalcBase
  {
    /// <summary>The display tree node of each row.</summary>
    private readonly Dictionary<UserControlElementItemData, IntPtr> nodes_ = new Dictionary<UserControlElementItemData, IntPtr>();

    /// <summary>
    /// Shows the root as the tree's first row, which the panel's tree hides, and below it one row per
    /// node with its text, colour and expanded state.
    /// </summary>
    public unsafe void Fill(UtCDisplayTreeItem* root, Func<UserControlElementTreeMgrAnalysisItemDataBase> newItem)
    {
      this.Clear();
      UserControlElementTreeMgrAnalysisItemDataBase rootItem = newItem();
      this.GetUserControlElementTree().Items.Add(rootItem);
      AddItems(rootItem.Items, root->child, newItem);
    }

    public override void Clear()
    {
      this.nodes_.Clear();
      base.Clear();
    }

    public unsafe UtCDisplayTreeItem* GetNode(UserControlElementItemData item)
    {
      return this.nodes_.TryGetValue(item, out IntPtr node) ? (UtCDisplayTreeItem*) node : null;
    }

    private unsafe void AddItems(UserControlElement.ItemDataCollection items, UtCDisplayTreeItem* node, Func<UserControlElementTreeMgrAnalysisItemDataBase> newItem)
    {
      for (; node != null; node = node->next)
      {
        UserControlElementTreeMgrAnalysisItemDataBase item = newItem();
        items.Add(item);
        this.nodes_[item] = (IntPtr) node;
        item.Text = node->text.ToString();
        item.TextColor = ColorTranslator.FromWin32((int) node->textColor);
        AddItems(item.Items, node->child, newItem);
        item.Expanded = node->expanded != 0;
      }
    }
  }
}
