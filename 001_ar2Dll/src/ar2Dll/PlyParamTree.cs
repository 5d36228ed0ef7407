/*
 * Managed-side data for ply parameter trees, plus base classes for the calculation database
 * manager and the property panel data. A PlyParamTree holds a list of partitions, and each
 * partition holds a list of plies. Each ply carries an object kind, a number and a native
 * PlyParameters pointer. AcDatabaseCalcMgrBase remembers a number/variant pair and reads the
 * language id after a successful Init. PropertyArDataBase supplies overridable hooks, most of
 * which return 0 or true by default. It also filters UI callbacks through ValidCallback before
 * acting on them and walks the manager's selection iterator to build an extended selection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using ArCalcCad;
using Cutil2dll;
using CutilDotNet.Util;
using CutilDotNet.Utility;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Layer;
using cadUIDll;

namespace ar2Dll
{
  public partial class PlyParamTreePlyData : IDisposable
  {
    private CadObjectKindMod objectKind_;
    private int number_;
    /// <summary>
    /// Raw native pointer returned unchanged by plyPar(), so callers and this object refer to the
    /// same PlyParameters.
    /// </summary>
    private unsafe PlyParameters* plyPar_;

    public CadObjectKindMod objectKind()
    {
      return objectKind_;
    }

    public int number()
    {
      return number_;
    }

    public unsafe PlyParameters* plyPar()
    {
      return plyPar_;
    }

    /// <summary>
    /// Only the disposing path does work; a false argument leaves everything as it is.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        this.Cleanup();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Disposal has already run, so the finalizer is suppressed; KeepAlive keeps this object
      // reachable until the call returns. The other Dispose() methods below use the same pattern.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }

  /// <summary>
  /// Groups the plies that belong to one partition, tagged with the partition's object kind and
  /// number.
  /// </summary>
  public class PlyParamTreePartitionData
  {
    private PlyParameters.ePartition partition_;
    private CadObjectKindMod objectKind_;
    private int number_;
    private List<PlyParamTreePlyData> plyList_;

    public PlyParamTreePartitionData(PlyParameters.ePartition partition, CadObjectKindMod partitionObjectKind, int partitionNr)
    {
      this.partition_ = partition;
      this.objectKind_ = partitionObjectKind;
      this.number_ = partitionNr;
      // Starts empty; plies are added through the list that plyList() returns.
      this.plyList_ = new List<PlyParamTreePlyData>();
    }

    public PlyParameters.ePartition partition()
    {
      return this.partition_;
    }

    public CadObjectKindMod objectKind()
    {
      return this.objectKind_;
    }

    public int number()
    {
      return this.number_;
    }

    /// <summary>
    /// Returns the list itself, not a copy, so adding to it changes this partition.
    /// </summary>
    public List<PlyParamTreePlyData> plyList()
    {
      return this.plyList_;
    }
  }

  public partial class PlyParamTree
  {
    private List<PlyParamTreePartitionData> partitionList_;

    /// <summary>
    /// Resolves the object kind from its id through CadObjectKindBroker, then shares Init with the
    /// other constructor.
    /// </summary>
    public unsafe PlyParamTree(CcPlyListPar* plyListPar, ushort objectKindId)
    {
      this.Init(plyListPar, CadObjectKindBroker.GetObjectKindById(objectKindId));
      // Keeps this object reachable until after Init has used the native ply list pointer.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Takes an already resolved object kind, so no broker lookup is needed.
    /// </summary>
    public unsafe PlyParamTree(CcPlyListPar* plyListPar, CadObjectKindMod objectKindMod)
    {
      this.Init(plyListPar, objectKindMod);
    }

    public List<PlyParamTreePartitionData> partitionList()
    {
      // Returns the stored list itself, so callers see and change the same instance.
      return this.partitionList_;
    }
  }

  /// <summary>
  /// Base for calculation database managers that track a number/variant pair and the database
  /// language id.
  /// </summary>
  public abstract class AcDatabaseCalcMgrBase : AcDatabaseCalc, IDisposable
  {
    protected string number_;
    protected string variant_;
    private int connected_;
    private int languageId_;

    private void Cleanup()
    {
    }

    /// <summary>
    /// Strings start empty rather than null, so number() and variant() return "" until
    /// SetNumberAndVariant assigns other values.
    /// </summary>
    public AcDatabaseCalcMgrBase()
    {
      this.number_ = "";
      this.variant_ = "";
      this.languageId_ = 0;
      this.connected_ = 0;
    }

    public string number()
    {
      return this.number_;
    }

    public string variant()
    {
      return this.variant_;
    }

    public int languageId()
    {
      return this.languageId_;
    }

    /// <summary>
    /// Does nothing when both values are unchanged (ordinal string equality). For example, with
    /// ("100","A") stored, the call ("100","A") returns at once, while ("100","B") replaces both
    /// fields. The method is virtual, so overrides can react to a real change.
    /// </summary>
    public virtual void SetNumberAndVariant(string num, string var)
    {
      if (num == this.number_ && var == this.variant_)
        return;
      this.number_ = num;
      this.variant_ = var;
    }

    /// <summary>
    /// Writes both stored values through the ref parameters and overwrites whatever the caller
    /// passed in.
    /// </summary>
    public void GetNumberAndVariant(ref string num, ref string var)
    {
      num = this.number_;
      var = this.variant_;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Init(string schema, int majorVersion, int majorVersionExt, DatabaseConnection.DatabaseType databaseType, string connectionString, string infoConnectionString, string languageName, [MarshalAs(UnmanagedType.U1)] bool maintenanceMode)
    {
      // Converts the base result to 1 or 0.
      int num = base.Init(schema, majorVersion, majorVersionExt, databaseType, connectionString, infoConnectionString, languageName, maintenanceMode) ? 1 : 0;
      // The language id is read from the database only when the base Init succeeds. On failure,
      // languageId_ keeps its previous value, which is 0 after construction.
      if (num != 0)
        this.languageId_ = DB.Get().LanguageInfo.Id;
      GC.KeepAlive(this);
      return num != 0;
    }

    /// <summary>
    /// Clear and Reload are default no-ops that report 0; derived managers override them.
    /// </summary>
    public virtual int Clear()
    {
      return 0;
    }

    public virtual int Reload()
    {
      return 0;
    }

    /// <summary>
    /// Only the disposing path runs Cleanup, and that Cleanup is empty.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        this.Cleanup();
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }

  public partial class MgrAnalysisAcCalcBase : MgrAnalysisBase
  {
    /// <summary>
    /// Null until InitDB stores a manager; databaseCalcMgrBase() returns the reference as stored.
    /// </summary>
    private AcDatabaseCalcMgrBase databaseCalcMgrBase_;

    private void Cleanup()
    {
    }

    public AcDatabaseCalcMgrBase databaseCalcMgrBase()
    {
      return this.databaseCalcMgrBase_;
    }

    /// <summary>
    /// Replaces any earlier manager and always reports 0.
    /// </summary>
    public int InitDB(AcDatabaseCalcMgrBase databaseCalcMgrBase)
    {
      this.databaseCalcMgrBase_ = databaseCalcMgrBase;
      return 0;
    }

    protected virtual int PostReload()
    {
      return 0;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The try/finally makes base.Dispose(true) run even if Cleanup throws; the non-disposing
      // path goes straight to the base.
      if (disposing)
      {
        try
        {
          this.Cleanup();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }

  public partial class MgrElementTreeAnalysisAcCalcBase : MgrElementTreeAnalysisBase
  {
    public MgrElementTreeAnalysisAcCalcBase(MgrAnalysisAcCalcBase mgrAnalysisAcCalcBase, utilUIDotNet.UserControls.UserControlElementTree userControlElementTree)
      : base(mgrAnalysisAcCalcBase, userControlElementTree)
    {
    }

    /// <summary>
    /// The constructor hands the base an MgrAnalysisAcCalcBase, which is what this cast expects.
    /// Any other stored type would throw InvalidCastException.
    /// </summary>
    protected MgrAnalysisAcCalcBase GetMgrAnalysisAcCalcBase()
    {
      return (MgrAnalysisAcCalcBase) this.GetMgrBase();
    }
  }

  public partial class PropertyArDataBase : IDisposable
  {
    private List<PropertyArDataBase.ActionInfo> actionInfoList_;

    /// <summary>
    /// The manager may be null; ValidCallback and GetExtendedSelection check for that before using
    /// it.
    /// </summary>
    public PropertyArDataBase(MgrPropertyAr mgrPropertyAr)
    {
      this.mgrPropertyAr_ = mgrPropertyAr;
      this.actionInfoList_ = new List<PropertyArDataBase.ActionInfo>();
    }

    private void Cleanup()
    {
    }

    public virtual int ClearData()
    {
      return 0;
    }

    public virtual unsafe int DoAction(UtCString* action)
    {
      return 0;
    }

    /// <summary>
    /// Acts only after ValidCallback passes, and only when the sender is the form's data filter
    /// control. The type check uses exact GetType equality, so subclasses of DataFilterEventArgs
    /// are ignored.
    /// </summary>
    public virtual void Handle(object sender, DotNetCallbackArgs args)
    {
      if (!this.ValidCallback(sender, args))
        return;
      MgrPropertyAr mgrPropertyAr = this.mgrPropertyAr_;
      if (sender != mgrPropertyAr.GetFormMgrProperty().UserControlDataFilter || args.GetType() != typeof (utilUIDotNet.UserControls.UserControlDataFilter.DataFilterEventArgs))
        return;
      this.HandleMgrDataFilter((utilUIDotNet.UserControls.UserControlDataFilter.DataFilterEventArgs) (object) args);
    }

    /// <summary>
    /// Selection and the add commands are all allowed by default; derived classes narrow them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool IsValidSelection(void* patId)
    {
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsAddCalcEnabled()
    {
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsAddFreeEnabled()
    {
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsAddRecordEnabled()
    {
      return true;
    }

    /// <summary>
    /// The default never cancels. The cancel pointer must be valid because it is written
    /// unconditionally.
    /// </summary>
    public virtual unsafe int BeforeSetObjectInfo(int* cancel)
    {
      *cancel = 0;
      return 0;
    }

    public virtual int AfterSetObjectInfo(int selectedCount)
    {
      return 0;
    }

    public virtual unsafe int SetObjectInfo(ObParamTree* paramTree, _ObObject* patId, int isFirstPat)
    {
      return 0;
    }

    /// <summary>
    /// Same default as BeforeSetObjectInfo: clears *cancel so the parameter change goes ahead.
    /// </summary>
    public virtual unsafe int BeforeChangeParam(ObParamTreeNode* paramNode, int* cancel)
    {
      *cancel = 0;
      return 0;
    }

    public virtual unsafe int ChangeParam(ObParamTree* paramTree, ObParamTreeNode* paramNode, _ObObject* patId)
    {
      return 0;
    }

    public virtual unsafe int OnExecuteCommand(int command, ObParamTreeNode* paramTreeNode)
    {
      return 0;
    }

    public virtual int OnUpdateControl()
    {
      return 0;
    }

    public MgrPropertyAr GetMgrPropertyAr()
    {
      return this.mgrPropertyAr_;
    }

    public List<PropertyArDataBase.ActionInfo> actionInfoList()
    {
      return this.actionInfoList_;
    }

    protected virtual unsafe int StoreChangedParams(UtCString* description, PropertyParamChangeInfo* changeInfo)
    {
      return 0;
    }

    /// <summary>
    /// Maps 1 to 4 and 4 to 2; every other value, such as 0 or 7, gives 3.
    /// </summary>
    protected int CommandToMode(int type)
    {
      return type == 1 ? 4 : (type != 4 ? 3 : 2);
    }

    /// <summary>
    /// Needs both the manager and its selection iterator. It passes every pat id the iterator
    /// yields to GetExtendedSelectionByPatId, filling the same selection list. It returns 0 after
    /// the walk, or 4711 when the manager or the iterator is missing.
    /// </summary>
    protected unsafe int GetExtendedSelection(SelectionList* selection)
    {
      MgrPropertyAr mgrPropertyAr = this.mgrPropertyAr_;
      if (mgrPropertyAr != null)
      {
        if (mgrPropertyAr.GetSelectionIter() != null)
        {
          MgrPropertySelectionIter* selectionIter = (MgrPropertySelectionIter*) this.mgrPropertyAr_.GetSelectionIter();
          // Rewinds the iterator so the walk starts at the first selected object, whatever an
          // earlier walk left behind.
          selectionIter->Reset();
          // The do-while is guarded by IsValid, so an empty selection visits nothing and still
          // returns 0.
          if (selectionIter->IsValid() != 0)
          {
            do
            {
              this.GetExtendedSelectionByPatId(selectionIter->GetPatId(), selection);
              selectionIter->Next();
            }
            while (selectionIter->IsValid() != 0);
          }
          GC.KeepAlive(this);
          return 0;
        }
      }
      GC.KeepAlive(this);
      // Reached only when the manager or its iterator is missing.
      return 4711;
    }

    protected virtual unsafe void PostAddPropertySet(int* rc)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected bool ValidCallback(object sender, DotNetCallbackArgs args)
    {
      int num;
      // The null checks run left to right, so GetFormMgrProperty is only called on a non-null
      // manager. Events already marked Handled are rejected.
      if (this.mgrPropertyAr_ != null && sender != null && (args != null && this.mgrPropertyAr_.GetFormMgrProperty() != null) && !args.Handled)
        num = 1;
      else
        num = 0;
      GC.KeepAlive(this);
      return num != 0;
    }

    private void AddPropertySetCalc(cadUIDotNet.Property.PropertyDataSetNodeCollection parentCollection, ushort objectKind)
    {
      // An object kind of 0 lists every included object kind; any other value adds a single node
      // for that kind.
      if (objectKind == 0)
      {
        foreach (CadObjectKindMod objectKindMod in CadObjectKindBroker.GetObjectKindList(true, true))
        {
          if (PropertyDataUtil.IncludeObjectKind((ushort) objectKindMod.Id))
          {
            // In BIM2Cost mode, a kind that is not cost relevant is kept only if one of its sub
            // object kinds is cost relevant. For example, a kind with subkinds [not relevant,
            // relevant] is added, while one with no relevant subkind is skipped by the continue.
            if (SystemUtil.IsBim2Cost() && ConvertVal.Boolean2BOOL(objectKindMod.IsCostRelevant) == 0)
            {
              List<CadObjectKindMod> subObjectKindList = new List<CadObjectKindMod>();
              PropertyDataUtil.GetSubObjectKinds((ushort) objectKindMod.Id, subObjectKindList);
              bool hasCostRelevantSubObjectKind = false;
              foreach (CadObjectKindMod subObjectKind in subObjectKindList)
              {
                if (ConvertVal.Boolean2BOOL(subObjectKind.IsCostRelevant) != 0)
                {
                  hasCostRelevantSubObjectKind = true;
                  break;
                }
              }
              if (!hasCostRelevantSubObjectKind)
                continue;
            }
            // The node's Tag carries the object kind so later handlers can recover it.
            parentCollection.Add(new cadUIDotNet.Property.PropertyDataSetNode()
            {
              Name = objectKindMod.Name,
              Tag = objectKindMod
            });
          }
        }
      }
      else
      {
        // An unknown id returns null and adds no node; a found kind is added expanded and without
        // a Tag.
        CadObjectKindMod objectKindById = CadObjectKindBroker.GetObjectKindById(objectKind);
        if (objectKindById != null)
          parentCollection.Add(new cadUIDotNet.Property.PropertyDataSetNode()
          {
            Name = objectKindById.Name,
            Expanded = true
          });
      }
      GC.KeepAlive(this);
    }

    private void AddPropertySetFree(cadUIDotNet.Property.PropertyDataSetNodeCollection parentCollection)
    {
      // Delegates to the editable variant with false.
      this.AddPropertySetFreeEditable(parentCollection, false);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        this.Cleanup();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Command ids 0 to 20 as static int fields, so they compare directly with the plain int
    /// command arguments used by the hooks.
    /// </summary>
    public class CommandType
    {
      public static int CommandAddNew = 0;
      public static int CommandAddNewRecord = 1;
      public static int CommandAddNewCalc = 2;
      public static int CommandAddSeparator = 3;
      public static int CommandAddNewAttr = 4;
      public static int CommandShowSeparator = 5;
      public static int CommandShowInfo = 6;
      public static int CommandNew = 7;
      public static int CommandSeparator = 8;
      public static int CommandExpandCollapseAll = 9;
      public static int CommandDefineAttr = 10;
      public static int CommandCopyCalc = 11;
      public static int CommandCopyAttr = 12;
      public static int CommandCopyAll = 13;
      public static int CommandRecordSeparator = 14;
      public static int CommandMapAttr = 15;
      public static int CommandMapAttrSeparator = 16;
      public static int CommandImportRecord = 17;
      public static int CommandExportRecord = 18;
      public static int CommandToggleFilter = 19;
      public static int CommandDeleteAttrs = 20;
    }

    public class CommandGroup
    {
      public static int CommandGroupStandard = 0;
      public static int CommandGroupAdd = 1;
      public static int CommandGroupCopy = 2;
    }

    /// <summary>
    /// Record of one action: parameter id, parent tree node, parameter pointer and description. The
    /// pointers are stored as given and returned unchanged.
    /// </summary>
    public class ActionInfo
    {
      private int paramId_;
      private unsafe ObParamTreeNode* parentTreeNode_;
      private unsafe ObParam* param_;
      private string description_;

      public unsafe ActionInfo(int paramId, ObParamTreeNode* parentTreeNode, ObParam* param, string description)
      {
        this.paramId_ = paramId;
        this.parentTreeNode_ = parentTreeNode;
        this.param_ = param;
        this.description_ = description;
      }

      public int paramId()
      {
        return this.paramId_;
      }

      public unsafe ObParamTreeNode* parentTreeNode()
      {
        return this.parentTreeNode_;
      }

      public unsafe ObParam* param()
      {
        return this.param_;
      }

      public string description()
      {
        return this.description_;
      }
    }

    /// <summary>
    /// Adds no data; it differs from ActionInfo only by its type.
    /// </summary>
    public class ActionInfoPlies : PropertyArDataBase.ActionInfo
    {
      public unsafe ActionInfoPlies(int paramId, ObParamTreeNode* parentTreeNode, ObParam* param, string description)
        : base(paramId, parentTreeNode, param, description)
      {
      }
    }

    /// <summary>
    /// Adds the id of the sub object kind the action refers to.
    /// </summary>
    public class ActionInfoSubObject : PropertyArDataBase.ActionInfo
    {
      private ushort objectKindId_;

      public unsafe ActionInfoSubObject(int paramId, ObParamTreeNode* parentTreeNode, ObParam* param, string description, ushort objectKindId)
        : base(paramId, parentTreeNode, param, description)
      {
        this.objectKindId_ = objectKindId;
      }

      public ushort objectKindId()
      {
        return this.objectKindId_;
      }
    }
  }
}
