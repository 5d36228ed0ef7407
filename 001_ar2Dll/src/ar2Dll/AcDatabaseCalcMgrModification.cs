/*
 * Keeps the project, variant and storey state behind a modification assignment tree and refills
 * that tree when the data is reloaded. It also holds a thin analysis manager that hands the tree's
 * database manager to a form. SetNumberAndVariant looks up the project by number and the variant
 * by name, and sets the initialized flag only when both are found. Reload runs FillTree only after
 * the base reload succeeds. Around a fill, DoBeforeFillTree empties expandedIdList_, calls
 * UpdateExpandedState with 0, clears the cached lists and reinitializes the data. DoAfterFillTree
 * then calls UpdateExpandedState with 1 and clears again.
 */
using arDotNet.Manager;
using arDotNet.Provider.Cad;
using cadUIDotNet.Manager;
using static DbInterfaceDotNet.Layer.DatabaseConnection;
using System;
using System.Collections.Generic;

namespace ar2Dll
{
    public partial class AcDatabaseCalcMgrModification : AcDatabaseCalcMgrBase
    {
        protected List<int> storeyIds_;
        protected unsafe ModDataList* modifications_;           //has to be deleted
        protected unsafe FreeModificationList* freeModifications_;           //has to be deleted
        protected List<string> existingCadDbKeyList_;

        /// <summary>
        /// Native root of the modification tree, returned raw by calcModificationTree() and cast to
        /// a node pointer when it is handed to UpdateExpandedState.
        /// </summary>
        private unsafe AcCalcModificationTree* calcModificationTree_;
        private DataCollectionCadObject objectCollection_GetModificationGroupName_;

        private string project_;
        private int projectId_;
        private int variantId_;
        private bool initialized_;

        private unsafe UtCStringList* expandedIdList_;

        public override bool Init(string schema, int majorVersion, int majorVersionExt, DatabaseType databaseType, string connectionString, string infoConnectionString, string language, bool maintenanceMode)
        {
            return base.Init(schema, majorVersion, majorVersionExt, databaseType, connectionString, infoConnectionString, language, maintenanceMode);
        }

        public override int Reload()
        {
            // Zero means success, so FillTree runs only when the base reload worked; the first
            // nonzero code is what the caller gets back.
            int fail = base.Reload();

            if (fail == 0)
            {
                fail = FillTree();
            }

            return fail;
        }

        public override void SetNumberAndVariant(string num, string var)
        {
            base.SetNumberAndVariant(num, var);

            // Both ids go back to 0 before the lookup, so a number with no matching project leaves
            // 0 rather than the ids of the previous project.
            projectId_ = 0;
            variantId_ = 0;

            // update project id and variant id if existing (analysis only with project number)
            DataCollectionCadProject collectionCadProject = DB.Get().NewDataCollectionCadProject();
            // Projects are matched by the current norm id and the project number, and only the
            // first match is used.
            collectionCadProject.SelectByNumber(DB.Get().Norm.Id, number());

            if (collectionCadProject.Count > 0)
            {
                projectId_ = collectionCadProject[0].ProjectId.Value;
                project_ = collectionCadProject[0].Name.Value;

                DataCollectionCadVariant collectionCadVariant = DB.Get().NewDataCollectionCadVariant();
                // The projectId() used here is the value assigned just above, so the variant is
                // searched only inside the matched project.
                collectionCadVariant.SelectByProjectIdName(projectId(), variant());

                if (collectionCadVariant.Count > 0)
                {
                    variantId_ = collectionCadVariant[0].VariantId.Value;
                    // This flag is set only when both the project and the variant are found.
                    initialized_ = true;
                }
            }
        }

        public unsafe AcCalcModificationTree* calcModificationTree() 
        {
            return calcModificationTree_;
        }

        public string project() 
        {
            return project_;
        }

        public int projectId() 
        {
            return projectId_;
        }

        public int variantId() 
        {
            return variantId_;
        }

        public bool initialized() 
        {
            return initialized_;
        }

        /// <summary>
        /// Maps a modification status to a tree text colour; for example eModAlreadyAssigned gives
        /// eRed, and any status not listed falls to default and stays eBlack.
        /// </summary>
        protected AcCalcModificationTreeNode.eTextColor GetTextColor(AcModData.eAcModStatus status)
        {
            AcCalcModificationTreeNode.eTextColor textColor = AcCalcModificationTreeNode.eTextColor.eBlack;

            switch (status)
            {
                case AcModData.eAcModStatus.eNoStatus:
                    textColor = AcCalcModificationTreeNode.eTextColor.eBlack;
                    break;
                case AcModData.eAcModStatus.eNoUsecaseCostRelevant:
                    textColor = AcCalcModificationTreeNode.eTextColor.eBlack;
                    break;
                case AcModData.eAcModStatus.eModAlreadyAssigned:
                    textColor = AcCalcModificationTreeNode.eTextColor.eRed;
                    break;
                case AcModData.eAcModStatus.eModWithSameSourceObjectAssigned:
                    textColor = AcCalcModificationTreeNode.eTextColor.eRed;
                    break;
                case AcModData.eAcModStatus.eModWithStatusOrderMeasure:
                    textColor = AcCalcModificationTreeNode.eTextColor.eYellow;
                    break;
                case AcModData.eAcModStatus.eModWithStatusFromProtocol:
                    textColor = AcCalcModificationTreeNode.eTextColor.eGreen;
                    break;
                default:
                    break;
            }

            return textColor;
        }

        private unsafe void ClearData()
        {
            storeyIds_.Clear();
            // Empties the native lists through Wrapper; the list pointers themselves are kept, so
            // the next fill can reuse them.
            Wrapper.UtCPtrList_clearDelete_ptr((UtCPtrList*)modifications_);
            Wrapper.FreeModificationList_deleteClear_ptr(freeModifications_);
            existingCadDbKeyList_.Clear();
            // Keeps this instance reachable until the native calls that use its fields have
            // returned.
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Fills the tree depth first; a node's children are walked only when AddChildrenOfNode
        /// returns true, and that same value is returned.
        /// </summary>
        private unsafe bool AddSubtree(AcCalcModificationTreeNode* node)
        {
            bool fail = AddChildrenOfNode(node);
            if (fail)
            {
                AcCalcModificationTreeNode* subNode = (AcCalcModificationTreeNode*)Wrapper.UtCDisplayTree_getChildItem_ptr((UtCDisplayTreeItem*)node);

                if (subNode != null)
                {
                    // Visits the first child, then each sibling through getNextItem, recursing
                    // into each one, until no sibling remains.
                    while (true)
                    {
                        AddSubtree(subNode);

                        subNode = (AcCalcModificationTreeNode*)Wrapper.UtCDisplayTree_getNextItem_ptr((UtCDisplayTreeItem*)subNode);

                        if (subNode == null)
                        {
                            break;
                        }
                    }
                }
            }

            System.GC.KeepAlive(this);

            return fail;
        }

        private unsafe int DoBeforeFillTree()
        {
            Wrapper.UtCStringList_cleanup_ptr(expandedIdList_);
            // The tree pointer is cast so that it can be passed as the root node.
            UpdateExpandedState(0, (AcCalcModificationTreeNode*)calcModificationTree_);
            // Clearing comes before InitializeData, so the new data is not mixed with what the
            // previous fill left; InitializeData's code is returned.
            ClearData();
            return InitializeData();
        }

        private unsafe int DoAfterFillTree()
        {
            UpdateExpandedState(1, (AcCalcModificationTreeNode*)calcModificationTree_);
            ClearData();
            return 0;
        }

        /// <summary>
        /// With disposing false, only the base is released; otherwise own resources are freed
        /// first, and the base still runs in the finally block if that throws.
        /// </summary>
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
                FreeOwnResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }

    // Modification Assignment
    public partial class MgrAnalysisAcCalcModification : MgrAnalysisAcCalcBase
    {
        /// <summary>
        /// Passes the native analysis manager on to the base as its base pointer type.
        /// </summary>
        public unsafe MgrAnalysisAcCalcModification(CcmMgrAnalysisAcCalcModification* ccmMgrAnalysis) : base((CcmMgrAnalysisBase*)ccmMgrAnalysis)
        {
        }

        public AcDatabaseCalcMgrModification databaseCalcMgrModification()
        {
            // Casts the base's database manager; the cast throws InvalidCastException if that
            // manager is of another type.
            return (AcDatabaseCalcMgrModification)databaseCalcMgrBase();
        }

        public override FormMgrBase CreateForm()
        {
            return new FormMgrAnalysisAcCalcModification();
        }

        // called if a ListView or ToolBox button has been clicked
        public override void Handle(object sender, CutilDotNet.Util.DotNetCallbackArgs args)
        {
            // Callbacks with a null sender are dropped and never reach the base handler.
            if (sender != null)
            {
                base.Handle(sender, args);
            }
        }

        private FormMgrAnalysisAcCalcModification GetFormMgrAnalysisAcCalcModification()
        {
            return (FormMgrAnalysisAcCalcModification)GetFormMgrBase();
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
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }
}
