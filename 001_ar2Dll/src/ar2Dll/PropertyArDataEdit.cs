/*
 * Tracks what the property panel has selected and decides from that which add and edit commands
 * are enabled. GetSelectionInfo walks the selection iterator, skips objects that IsValidSelection
 * rejects, and records three things: whether the selection is empty, whether any object fails the
 * isAcModRawPatId test, and a single shared entity id, or 0 when the types differ. The IsAdd...
 * methods read only those fields, so BeforeSetObjectInfo must refresh them before they are used.
 * PropertyArDataModAssign just forwards to its base. PropertyPlyParams keeps native parameter tree
 * pointers plus partition and ply records for a layer tab, and disposes a parameter backup after
 * freeing its own resources.
 */
using ArCalcCad;
using cadUIDotNet.Manager;
using CutilDotNet.Util;
using System;
using System.Collections.Generic;
using utilUIDotNet.Controls.Basic;

namespace ar2Dll
{
    public partial class PropertyArDataEdit : PropertyArDataBase
    {
        /// <summary>
        /// Entity id shared by every valid selected object; 0 when nothing is selected or the types
        /// are mixed.
        /// </summary>
        uint selectionArId_;
        bool selectionHasArObject_;
        bool selectionIsEmpty_;
        unsafe MgrHandlerPropertyArDataSet* mgrHandlerPropertyArDataSet_;
        private readonly Dictionary<uint, bool> paramDetailedInfo_;

        public unsafe PropertyArDataEdit(MgrPropertyAr mgrPropertyAr) : base(mgrPropertyAr)
        {
            // The dictionary is created before the try, so it exists even when the base is
            // disposed after a failure.
            paramDetailedInfo_ = new Dictionary<uint, bool>();
            bool initSuccess = false;
            try
            {
                selectionArId_ = 0;
                selectionHasArObject_ = false;
                selectionIsEmpty_ = true;
                mgrHandlerPropertyArDataSet_ = null;

                initSuccess = true;
            }
            finally
            {
                if (!initSuccess) { base.Dispose(true); }
            }
        }

        public override void Handle(object sender, DotNetCallbackArgs args)
        {
            base.Handle(sender, args);

            if (ValidCallback(sender, args))
            {
                if (sender == GetMgrPropertyAr().GetFormMgrProperty() && sender.GetType() == typeof(FormMgrProperty) &&
                    args.GetType() == typeof(ControlToolStrip.ControlToolStripItemEventArgs))
                {
                    HandleMgrCommand((ControlToolStrip.ControlToolStripItemEventArgs)args);
                }
            }
        }

        /// <summary>
        /// Entity ids 123, 83 and 122 are rejected, and every other id counts as a valid selection.
        /// </summary>
        public override unsafe bool IsValidSelection(void* patId)
        {
            uint arId = Wrapper.ObObject_getAREntityId_ptr((_ObObject*)patId);
            bool isValid;
            switch (arId)
            {
                case 123:
                case 83:
                case 122:
                    isValid = false;
                    break;
                default:
                    isValid = true;
                    break;
            }

            System.GC.KeepAlive(this);
            return isValid;
        }

        public override bool IsAddCalcEnabled()
        {
            // Example: a selection whose shared id is 51 disables all three add commands; a mixed
            // selection has id 0, so only the calc command then depends on selectionHasArObject_.
            return (!selectionHasArObject_ && selectionArId_ != 51u) ? true : false;
        }

        public override bool IsAddFreeEnabled() 
        {
            return (selectionArId_ != 51u) ? true : false;
        }

        public override bool IsAddRecordEnabled()
        {
            return (selectionArId_ != 51u) ? true : false;
        }

        public unsafe bool IsEditPossible(_ObObject* patId)
        {
            // Editing is allowed when checking the entity id against 51 returns 0.
            bool ret = Wrapper.ObObject_checkAREntityId_ptr(patId, 51u) == 0;
            System.GC.KeepAlive(this);
            return ret;
        }

        public override unsafe int BeforeSetObjectInfo(int* cancel)
        {
            // Selection state is rebuilt before the object info is set, and the cancel flag is
            // always cleared.
            GetSelectionInfo();

            // never cancel
            *cancel = 0;

            return 0;
        }

        public override int AfterSetObjectInfo(int selectedCount)
        {
            // UpdateToolStripButtonState gets 1 when at least one object is selected and 0
            // otherwise.
            int selectionIsEmpty = (selectedCount > 0) ? 1 : 0;

            UpdateToolStripButtonState(selectionIsEmpty);

            return 0;
        }

        protected unsafe int GetSelectionInfo()
        {
            // Reset first, so state from the previous selection does not remain when there is no
            // manager or no iterator.
            selectionArId_ = 0;
            selectionHasArObject_ = false;
            selectionIsEmpty_ = true;

            if (GetMgrPropertyAr() != null && GetMgrPropertyAr().GetSelectionIter() != null)
            {
                MgrPropertySelectionIter* iter = (MgrPropertySelectionIter*)GetMgrPropertyAr().GetSelectionIter();

                Wrapper.MgrPropertySelectionIter_reset_ptr(iter);

                // next returns nonzero while a current item exists; the loop increments and checks
                // again until it returns 0.
                if (Wrapper.MgrPropertySelectionIter_next_ptr(iter) != 0)
                {
                    uint arId;
                    bool firstItemFound = true;
                    while (true)
                    {
                        if (IsValidSelection(Wrapper.MgrPropertySelectionIter_getPObObject_ptr(iter)))
                        {
                            // check if any artemis object has been selected (eBSP, eIO, eSO)
                            if (!selectionHasArObject_)
                            {
                                // isAcModRawPatId() expects an Autocad-Id, not an Artemis-Id 
                                Wrapper.AcUtil();
                                // Once one object has set the flag, this test is skipped for the
                                // remaining objects.
                                if (Wrapper.isAcModRawPatId(Wrapper.MgrPropertySelectionIter_getPObObject_ptr(iter)) == 0)
                                {
                                    selectionHasArObject_ = true;
                                }
                            }

                            // check if all selected objects are of the same type (same AreEntityId)
                            arId = Wrapper.ObObject_getAREntityId_ptr(Wrapper.MgrPropertySelectionIter_getPObObject_ptr(iter));
                            // Example: entity ids A, A give A; A, B give 0, and once it is 0 any
                            // later id keeps it at 0, since the compare with 0 fails.
                            if (firstItemFound)
                            {
                                selectionArId_ = arId;
                                firstItemFound = false;
                            }
                            else
                            {
                                if (selectionArId_ != arId)
                                {
                                    selectionArId_ = 0;     // several object types - must defined as invalid
                                }
                            }

                            // at least one selection is not empty
                            selectionIsEmpty_ = false;
                        }

                        Wrapper.MgrPropertySelectionIter_increment_ptr(iter);

                        if (Wrapper.MgrPropertySelectionIter_next_ptr(iter) == 0)
                        {
                            break;
                        }
                    }
                }

                // Returns 0 when a manager and an iterator exist, and 4711 otherwise.
                return 0;
            }

            System.GC.KeepAlive(this);
            return 4711;
        }

        private int AddObjectAttr(int command)
        {
            int fail;

            switch (command)
            {
                // Commands 2, 3 and 4 go to HandleMgrCommandAdd; any other command returns 1014.
                case 2:        //fall through
                case 3:        //fall through
                case 4:
                    fail = HandleMgrCommandAdd(command);
                    break;
                default:
                    fail = 1014;
                    break;
            }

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
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }

    public class PropertyArDataModAssign : PropertyArDataBase
    {
        /// <summary>
        /// Starts at 0 in the constructor.
        /// </summary>
        int isLocked_;

        public PropertyArDataModAssign(MgrPropertyAr mgrPropertyAr) : base(mgrPropertyAr)
        {
            bool initSuccess = false;
            try
            {
                isLocked_ = 0;

                initSuccess = true;
            }
            finally
            {
                if (!initSuccess) { base.Dispose(true); }
            }
        }

        public override void Handle(object sender, DotNetCallbackArgs args)
        {
            base.Handle(sender, args);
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

    public partial class PropertyPlyParams : IDisposable
    {
        PropertyArDataBase propertyArDataBase_;
        /// <summary>
        /// Native parameter tree root and ply list, held as raw pointers.
        /// </summary>
        unsafe ObParamTreeNode* rootNode_;
        ArCalcCad.CadObjectKindMod objectKindMod_;
        unsafe CcPlyListPar* plyListPar_;

        // data for troublefree display of position/column/layer in tab 'Layer'
        private class PartitionData : IDisposable
        {
            /// <summary>
            /// Only the pointer is stored; Dispose releases nothing and does not free this node.
            /// </summary>
            private unsafe ObParamTreeNode* paramTreeNode_;
            private PlyParameters.ePartition partition_;

            public unsafe PartitionData(ObParamTreeNode* paramTreeNode, PlyParameters.ePartition partition)
            {
                paramTreeNode_ = paramTreeNode;
                partition_ = partition;
            }

            public unsafe ObParamTreeNode* paramTreeNode() { return paramTreeNode_; }
            public PlyParameters.ePartition partition() { return partition_; }

            protected virtual void Dispose(bool disposing)
            {
                // allow your manager class to free others resources
                if (!disposing)
                {
                    return;
                }

                try
                {
                }
                finally
                {
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }

        private List<PartitionData> partitionDataList_;

        // data for troublefree display of material/thickness in tab 'Layer'
        private class PlyData : IDisposable
        {
            /// <summary>
            /// Each ply record holds a tree node, its partition record, a number, a native material
            /// string it frees on dispose, and a thickness.
            /// </summary>
            private unsafe ObParamTreeNode* paramTreeNode_;
            private PartitionData partitionData_;
            private int number_;
            private unsafe UtCString* material_;
            private double thickness_;

            private unsafe void DestroyUtCString()
            {
                // A null material is skipped; otherwise the string is cleaned up and its 16-byte
                // block is deleted.
                UtCString* string_ = material_;
                if (string_ != null)
                {
                    Wrapper.UtCString_cleanup_ptr(string_);
                    Wrapper.Delete(string_, 16ul);
                }

                System.GC.KeepAlive(this);
            }

            public int number() { return number_; }
            public double thickness() { return thickness_; }
            public unsafe UtCString* material() { return material_; }

            public unsafe ObParamTreeNode* paramTreeNode() { return paramTreeNode_; }

            public void partitionData(PartitionData partitionData) { partitionData_ = partitionData; }
            public PartitionData partitionData() { return partitionData_; }

            protected virtual void Dispose(bool disposing)
            {
                // allow your manager class to free others resources
                if (!disposing)
                {
                    // Without disposing, the native material string is not freed.
                    return;
                }

                // Frees the material string this record owns.
                DestroyUtCString();
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }

        private List<PlyData> plyDataList_;

        /// <summary>
        /// Readonly backup of the parameter list, disposed last in PropertyPlyParams.Dispose.
        /// </summary>
        private readonly ParamBackup paramBackup_;
        private partial class ParamBackup : IDisposable
        {
            private unsafe ParamList* paramList_;

            protected virtual void Dispose(bool disposing)
            {
                // allow your manager class to free others resources
                if (!disposing)
                {
                    return;
                }

                // The native parameter list is released only on explicit disposal.
                FreeOwnResources();
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // allow your manager class to free others resources
            if (!disposing)
            {
                return;
            }

            try
            {
                FreeOwnResources();
            }
            finally
            {
                // The backup is disposed in the finally block, so it runs even if FreeOwnResources
                // throws.
                paramBackup_.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup is already done, so finalization is suppressed.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
