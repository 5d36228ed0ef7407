using cadUIDotNet.Manager;
using utilUIDotNet.Controls.Basic;

namespace ar2Dll
{
    public partial class PropertyArDataEdit
    {
        /// <summary>
        /// Runs the page's own tool-strip commands: the add commands (group Add) and the filter
        /// toggle; the other commands are the program's. Returns 0 on success.
        /// </summary>
        private int HandleMgrCommand(ControlToolStrip.ControlToolStripItemEventArgs args)
        {
            int fail = 0;
            if (args.Group == CommandGroup.CommandGroupAdd)
            {
                fail = AddObjectAttr(CommandToMode(args.Command));
                args.Handled = true;
            }
            else if (args.Group == CommandGroup.CommandGroupStandard && args.Command == CommandType.CommandToggleFilter)
            {
                FormMgrProperty form = GetMgrPropertyAr().GetFormMgrProperty();
                form.FilterVisible = !form.FilterVisible;
                args.Handled = true;
            }
            return fail;
        }

        /// <summary>
        /// Adds data sets of the mode (2 free attributes, 3 calculation, 4 record) to the selection
        /// when the selection allows it; nothing is added to an empty selection.
        /// </summary>
        private int HandleMgrCommandAdd(int mode)
        {
            GetSelectionInfo();
            bool enabled = mode == 3 ? IsAddCalcEnabled() : (mode == 2 ? IsAddFreeEnabled() : IsAddRecordEnabled());
            if (selectionIsEmpty_ || !enabled)
                return 0;
            return AddPropertySet(mode);
        }

        /// <summary>The add commands are enabled for a selection that allows them.</summary>
        private void UpdateToolStripButtonState(int selected)
        {
            FormMgrProperty form = GetMgrPropertyAr().GetFormMgrProperty();
            if (form == null)
                return;
            form.SetToolStripItemEnabled(CommandGroup.CommandGroupStandard, CommandType.CommandAddNew, selected != 0);
            form.SetToolStripItemEnabled(CommandGroup.CommandGroupAdd, CommandType.CommandAddNewCalc, selected != 0 && IsAddCalcEnabled());
            form.SetToolStripItemEnabled(CommandGroup.CommandGroupAdd, CommandType.CommandAddNewAttr, selected != 0 && IsAddFreeEnabled());
            form.SetToolStripItemEnabled(CommandGroup.CommandGroupAdd, CommandType.CommandAddNewRecord, selected != 0 && IsAddRecordEnabled());
        }
    }

    public partial class PropertyPlyParams
    {
        private void FreeOwnResources()
        {
            if (plyDataList_ != null)
            {
                foreach (PlyData plyData in plyDataList_)
                    plyData.Dispose();
                plyDataList_.Clear();
            }
            if (partitionDataList_ != null)
            {
                foreach (PartitionData partitionData in partitionDataList_)
                    partitionData.Dispose();
                partitionDataList_.Clear();
            }
        }

        private partial class ParamBackup
        {
            private unsafe void FreeOwnResources()
            {
                if (paramList_ != null)
                {
                    Operators.Delete(paramList_);
                    paramList_ = null;
                }
            }
        }
    }
}
