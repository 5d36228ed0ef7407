/*
 * Holds the state behind a structure analysis tree: a native tree, a list of the CAD model objects
 * shown in it, and view and filter settings that decide which objects appear. The filter helpers
 * return 1 to show an object and 0 to hide it. FilterObjectKind hides a kind only in a
 * non-hierarchy view with the cost filter on. FilterObjectState keeps objects whose state value is
 * in the filter list, and shows non-matching objects with children as captions. The lookup helpers
 * scan objectList_ linearly and match on the exact runtime type. MgrAnalysisAcCalcStructure ties
 * this to a form through command and group ids, a Clear that also empties the form's list views,
 * and disposal of two parameter models after the base.
 */
using arDotNet.Manager;
using ArCalcCad;
using cadUIDotNet.Manager;
using CutilDotNet.Util;
using System;
using System.Collections.Generic;
using utilUIDotNet.Controls.Basic;

namespace ar2Dll
{
    public partial class AcDatabaseCalcMgrStructure : AcDatabaseCalcMgrBase
    {
        /// <summary>
        /// View mode read by FilterObjectKind; in Hierarchy mode no kind is filtered out.
        /// </summary>
        private ArCalcCad.ArCalcCadConst.eViewType viewType_;
        private unsafe AcCalcStructureTree* calcStructureTree_;
        /// <summary>
        /// Model objects currently shown in the tree, searched by the Get... helpers and pruned by
        /// RemoveNode.
        /// </summary>
        private List<CadDataModBase> objectList_;
        private string objectStateNameUI_;
        /// <summary>
        /// State names to show; while null, FilterObjectState applies no state filter.
        /// </summary>
        private List<string> filterObjectStateList_;
        /// <summary>
        /// Nonzero turns the cost filter on, but only outside the Hierarchy view.
        /// </summary>
        private int filterForCost_;

        public unsafe AcDatabaseCalcMgrStructure() 
        {
            bool initSuccess = false;
            try
            {
                // Allocates 184 bytes natively and constructs the tree in place; a null allocation
                // leaves calcStructureTree_ null.
                AcCalcStructureTree* memory = (AcCalcStructureTree*)Wrapper.New(184ul);
                bool constructed = false;
                AcCalcStructureTree* tree;
                try
                {
                    tree = (memory != null) ? Wrapper.AcCalcStructureTree_Construct_ptr(memory) : null;
                    constructed = true;
                }
                finally
                {
                    // If construction throws, the raw memory is released with the same size, so it
                    // does not leak.
                    if (!constructed) { Wrapper.Delete(memory, 184ul); }
                }
                calcStructureTree_ = tree;

                objectList_ = new List<CadDataModBase>();
                objectStateNameUI_ = null;
                filterObjectStateList_ = null;

                viewType_ = ArCalcCad.ArCalcCadConst.eViewType.Hierarchy;
                filterForCost_ = 0;

                initSuccess = true;
            }
            finally
            {
                // If any step above throws, the base is disposed, so a half-built object does not
                // keep the base's resources.
                if (!initSuccess) { base.Dispose(true); }
            }
        }

        public void viewType(ArCalcCad.ArCalcCadConst.eViewType viewType) 
        {
            this.viewType_ = viewType;
        }

        public void filterForCost(int filterForCost) 
        {
            this.filterForCost_ = filterForCost;
        }

        public int filterForCost() 
        {
            return filterForCost_;
        }

        public unsafe AcCalcStructureTree* calcStructureTree()
        {
            return calcStructureTree_;
        }

        public override bool Init(string schema, int majorVersion, int majorVersionExt, DbInterfaceDotNet.Layer.DatabaseConnection.DatabaseType databaseType, string connectionString, string infoConnectionString, string language, bool maintenanceMode)
        {
            return base.Init(schema, majorVersion, majorVersionExt, databaseType, connectionString, infoConnectionString, language, maintenanceMode);
        }

        public void SetObjectStateNameUI(string objectStateNameUI)
        {
            objectStateNameUI_ = objectStateNameUI;
        }

        public override void SetNumberAndVariant(string num, string var)
        {
            // Calls the base only when the number or the variant changes (string value
            // comparison), so setting the same pair again does nothing.
            if (num != number_ || var != variant_)
            {
                base.SetNumberAndVariant(num, var);
            }
        }

        public override unsafe int Clear()
        {
            // Clears the cached CAD variant, the native tree and objectList_ in that order, then
            // forces a collection; the result is always 0.
            CadVariantBroker.ClearCadVariant();

            Wrapper.AcCalcStructureTree_Clear_ptr(calcStructureTree_);

            objectList_.Clear();

            System.GC.Collect();
            System.GC.KeepAlive(this);
            return 0;
        }

        private CadVariantMod GetCadVariant()
        {
            CadVariantMod cadVariant = CadVariantBroker.InitCadVariant(number_, variant_, false, false);
            System.GC.KeepAlive(this);
            return cadVariant;
        }

        private int FilterObjectKind(CadObjectKindMod objectKind)
        {
            if (viewType_ == ArCalcCad.ArCalcCadConst.eViewType.Hierarchy)
            {
                return 1;
            }
            else
            {
                // Example: in the Hierarchy view this returns 1 for any kind; in another view with
                // filterForCost_ = 1, a kind whose IsCostRelevant is false returns 0, while a null
                // kind is shown.
                if (filterForCost_ != 0 && objectKind != null && ! objectKind.IsCostRelevant)
                {
                    // the CAD object exists and it is not cost relevant
                    System.GC.KeepAlive(this);
                    return 0;
                }
            }

            // do not filter this CAD object for display
            return 1;
        }

        /// <summary>
        /// Example: with a filter list, an object whose state is not listed and that has 3
        /// sub-objects gets isCaption = 1 and returns 1; with 0 sub-objects it returns 0. A null
        /// object always returns 0, and any object returns 1 when the list is null.
        /// </summary>
        private unsafe int FilterObjectState(CadObjectMod cadObject, int subObjectCount, int* isCaption)
        {
            bool isStateObject;
            bool containsSate;

            if (cadObject != null)
            {
                isStateObject = true;
            }
            else
            {
                isStateObject = false;
            }
            
            // check ObjectState
            if (isStateObject && filterObjectStateList_ != null)
            {
                // Attribute 48 holds the state; its NeutralName is matched, and a null
                // AttributeValMod counts as not listed.
                CadObjectAttributeMod cadObjectAttribute = cadObject.GetAttribute(48);
                if (cadObjectAttribute != null)
                {
                    if (cadObjectAttribute.AttributeValMod != null && filterObjectStateList_.Contains(cadObjectAttribute.AttributeValMod.NeutralName))
                    {
                        containsSate = true;
                    }
                    else
                    {
                        containsSate = false;
                    }
                }
                else
                {
                    // if there is no attribute (eObjectState) the qualifier is "unknown"
                    containsSate = filterObjectStateList_.Contains("unknown");
                }

                // show nodes with caption inside
                if (!containsSate && subObjectCount > 0)
                {
                    *isCaption = 1;
                }
                else
                {
                    *isCaption = 0;
                }

                // From here on, visibility depends only on whether the state matched, or on the
                // caption flag.
                isStateObject = containsSate;
            }
            else
            {
                *isCaption = 0;
            }

            System.GC.KeepAlive(this);

            // do not show this CAD object for display
            if (!isStateObject && *isCaption == 0)
            {
                return 0;
            }

            // show this CAD object for display
            return 1;
        }

        /// <summary>
        /// The tree node is removed only if one is found, but the object is always removed from
        /// objectList_; the result is always 0.
        /// </summary>
        private unsafe int RemoveNode(CadObjectMod cadObject)
        {
            AcCalcStructureTreeNode* node = FindNodeByCadId(cadObject);
            if (node != null)
            {
                Wrapper.UtCDisplayTree_removeItem_ptr((UtCDisplayTreeItem*)node);
            }

            objectList_.Remove(cadObject);

            System.GC.KeepAlive(this);
            return 0;
        }

        private CadObjectMod GetCadObjectMod(string cadId)
        {
            CadObjectMod element;
            foreach (var item in objectList_)
            {
                // Exact type comparison, so subclasses never match; the first object with an equal
                // CadId is returned, or null when none has one.
                if (item.GetType() == typeof(CadObjectMod))
                {
                    element = (CadObjectMod)item;

                    if (element.CadId == cadId)
                    {
                        System.GC.KeepAlive(this);
                        return element;
                    }
                }
            }

            return null;
        }

        private CadBuildingMod GetCadBuildingMod(int buildingId)
        {
            CadBuildingMod element;

            foreach (var item in objectList_)
            {
                // Same exact-type linear scan as GetCadObjectMod, matching on Id.
                if (item.GetType() == typeof(CadBuildingMod))
                {
                    element = (CadBuildingMod)item;

                    if (element.Id == buildingId)
                    {
                        System.GC.KeepAlive(this);
                        return element;
                    }
                }
            }

            return null;
        }

        private ValvaTrayMod GetValvaTrayMod(int storeyId)
        {
            ValvaTrayMod element;

            foreach (var item in objectList_)
            {
                // Same exact-type linear scan, here matching the storey id against Id.
                if (item.GetType() == typeof(ValvaTrayMod))
                {
                    element = (ValvaTrayMod)item;

                    if (element.Id == storeyId)
                    {
                        System.GC.KeepAlive(this);
                        return element;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Expands the node and then each ancestor up to the root, so the node becomes visible; a
        /// null node is ignored and 0 is returned.
        /// </summary>
        private unsafe int ExpandTreeToNode(AcCalcStructureTreeNode* node)
        {
            if (node != null)
            {
                while (true)
                {
                    Wrapper.UtCDisplayTree_expandItem_ptr((UtCDisplayTreeItem*)node, 1);

                    node = (AcCalcStructureTreeNode*)Wrapper.UtCDisplayTree_getParentItem_ptr((UtCDisplayTreeItem*)node);

                    if (node == null)
                    {
                        break;
                    }
                }
            }

            System.GC.KeepAlive(this);
            return 0;
        }

        private int GetChildrenOfObject(int parentId, List<int> cadIdList)
        {
            int fail = 0;

            try
            {
                // The caller's list is emptied first, so it holds only this parent's children; if
                // the base throws, the exception is logged, 1 is returned and the list may be only
                // partly filled.
                cadIdList.Clear();
                base.GetChildrenOfObject(parentId, ref cadIdList);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Log(ex);
                fail = 1;
            }

            System.GC.KeepAlive(this);
            return fail;
        }

        protected override void Dispose(bool disposing)
        {
            // allow your manager class to free others resources
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }

            try
            {
                // free your own resources
                FreeOwnResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }

    public partial class MgrAnalysisAcCalcStructure : MgrAnalysisAcCalcBase
    {
        /// <summary>
        /// Tool strip command ids, 0 to 13; UpdateCommandObjectStateVisibility uses
        /// CommandObjectState within CommandGroupStandard.
        /// </summary>
        public class CommandType
        {
            public static int CommandView = 0;
            public static int CommandShowHierarchy = 1;
            public static int CommandShowStructure = 2;
            public static int CommandShowObjectKinds = 3;
            public static int CommandObjectState = 4;
            public static int Calc = 5;
            public static int CalcCostFilter = 6;
            public static int ZoomSelected = 7;
            public static int OpenReports = 8;
            public static int ProjectManager = 9;
            public static int OpenConfig = 10;
            public static int OpenOption = 11;
            public static int ToogleRoombox = 12;
            public static int DefineTransparency = 13;
        }

        /// <summary>
        /// Tool strip group ids, used together with CommandType when toggling item visibility.
        /// </summary>
        public class CommandGroup
        {
            public static int CommandGroupStandard = 0;
            public static int CommandGroupShow = 1;
            public static int CommandGroupObjectState = 2;
        }

        private readonly ParamListModel materialModel_;
        private readonly ParamListModel epdModel_;

        private List<string> objectStateNameUIList_;
        private bool ignoreReportPath_;

        public AcDatabaseCalcMgrStructure databaseCalcMgrStructure()
        {
            return (AcDatabaseCalcMgrStructure)databaseCalcMgrBase();
        }

        public override FormMgrBase CreateForm()
        {
            return new FormMgrAnalysisAcCalcStructure();
        }

        public override int Clear()
        {
            // List views are emptied only after the base clear succeeds; without a form the result
            // is 1005.
            int fail = base.Clear();

            if (fail == 0)
            {
                if (GetFormMgrAnalysisAcCalcStructure() != null)
                {
                    GetFormMgrAnalysisAcCalcStructure().ListViewValAttr.Items.Clear();
                    GetFormMgrAnalysisAcCalcStructure().ListViewFormulas.Items.Clear();
                }
                else
                {
                    fail = 1005;
                }
            }

            System.GC.KeepAlive(this);
            return fail;
        }

        public int GetKeysOfSelectedFormulas(ref List<string> keyList)
        {
            // The caller's list reference is replaced by the list the form produces, and the
            // form's code is returned.
            int fail = GetFormMgrAnalysisAcCalcStructure().GetKeysOfSelectedFormulas(out keyList);
            System.GC.KeepAlive(this);
            return fail;
        }

        /// <summary>
        /// Refreshes command visibility after each reload and always reports success.
        /// </summary>
        protected override int PostReload()
        {
            // only the commands displayed for the current ViewType should be changeable
            UpdateCommandObjectStateVisibility();

            return 0;
        }

        private void Handle(FormMgrAnalysisAcCalcStructure form, CutilDotNet.Util.DotNetCallbackArgs args)
        {
            // Only tool strip item events, matched by exact type, are dispatched; other arguments
            // are ignored.
            if (args != null && args.GetType() == typeof(ControlToolStrip.ControlToolStripItemEventArgs))
            {
                HandleExecuteToolStripDropDownItem(form, (ControlToolStrip.ControlToolStripItemEventArgs)args);
            }
        }

        protected override void OnClosed()
        {
            // Clears data and list views when the form closes; the result code is not used.
            Clear();
        }

        private void UpdateCommandObjectStateVisibility()
        {
            // The object state command's visibility follows ShowObjectState, and the standard
            // group is then shown with that setting.
            SetToolStripItemVisible(CommandGroup.CommandGroupStandard, CommandType.CommandObjectState, ShowObjectState());
            ShowToolStripGroup(CommandGroup.CommandGroupStandard);
        }

        private FormMgrAnalysisAcCalcStructure GetFormMgrAnalysisAcCalcStructure()
        {
            return (FormMgrAnalysisAcCalcStructure)GetFormMgrBase();
        }

        protected override void Dispose(bool disposing)
        {
            // allow your manager class to free others resources
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }

            try
            {
                // free your own resources
            }
            finally
            {
                // Nested finally blocks make each step run even if an earlier one throws: first
                // the base, then epdModel_, then materialModel_.
                try { base.Dispose(true); }
                finally
                {
                    try { epdModel_.Dispose(); }
                    finally
                    {
                        try { materialModel_.Dispose(); }
                        finally
                        {
                        }
                    }
                }
            }
        }
    }
}
