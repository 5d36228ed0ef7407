using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ActionCatalog;
using Commands;
using Configuration;
using PRIVIVEX;

namespace BCF_Manager
{
    /// <summary>
    /// Displays and manages the Issue Filter Dialog.
    /// This form provides filtering options for displaying Issues.
    /// </summary>
    public partial class IssueFilterView : Form
    {
        /// <summary>
        /// Shows the Issue Filter dialog.
        /// Uses the controller to initialize the view and to select the filter values passed in by the caller.
        /// Updates the view for the form's controls needing to render data.
        /// Displays the Issue Filter Form modally giving the user the choice to apply the filter or cancel.
        /// If cancel, this method DOES NOT replace values from the referenced params. This means the caller that opened
        /// this form will use the SAME filter values as before.
        /// If OK, this method compares the currently selected controls' values to the values passed in. If different,
        /// or if a filter favorite is selected, the referenced params are updated with the selected values.
        /// </summary>
        /// <param name="iSelectedProjectIndex">Index of the project whose data the view is initialized with.</param>
        /// <param name="bOnline">Whether the application is online.</param>
        /// <param name="userEmailsById">Collection of user id keys and their email values.</param>
        /// <param name="bHideInvisibleForAll">Reference to the calling function's variable of whether to show or hide any visibility updates.</param>
        /// <param name="bShowActive">Reference to the calling function's variable of whether to show 'Active' issues.</param>
        /// <param name="bShowResolved">Reference to the calling function's variable of whether to show 'Resolved' issues.</param>
        /// <param name="bShowClosed">Reference to the calling function's variable of whether to show 'Closed' issues.</param>
        /// <param name="bShowToApprove">Reference to the calling function's variable of whether to show 'To Approve' issues.</param>
        /// <param name="iFilterMilestoneIndex">Reference to the calling function's variable index for filtering by a Milestone value.</param>
        /// <param name="iFilterLabelIndex">Reference to the calling function's variable index for filtering by a Label value.</param>
        /// <param name="iFilterAreaIndex">Reference to the calling function's variable index for filtering by an Area value.</param>
        /// <param name="iFilterTypeIndex">Reference to the calling function's variable index for filtering by a Type value.</param>
        /// <param name="iFilterCustom1Index">Reference to the calling function's variable index for filtering by Custom 1 value.</param>
        /// <param name="iFilterCustom2Index">Reference to the calling function's variable index for filtering by Custom 2 value.</param>
        /// <param name="sFilterAssignedToEmail">Reference to the calling function's variable for filtering by an Email for the User assigned to the issue.</param>
        /// <param name="sFilterCreatedByEmail">Reference to the calling function's variable for filtering by an Email for the User who created the issue.</param>
        /// <param name="sFilterApprovalEmail">Reference to the calling function's variable for filtering by an Email for the User tasked to approve the issue.</param>
        /// <param name="iFilterPriorityIdx">Reference to the calling function's variable index for filtering by a Priority value.</param>
        /// <param name="filterPriorityOperator">Reference to the calling function's operator for the Priority filter.</param>
        /// <param name="iFilterDeadline">Reference to the calling function's variable for filtering by a Deadline value.</param>
        /// <param name="filterDeadlineOperator">Reference to the calling function's operator for the Deadline filter.</param>
        /// <returns>OK if the filter values changed, otherwise Cancel.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult ShowForm(int iSelectedProjectIndex, bool bOnline, IDictionary<uint, string> userEmailsById,
                                    ref bool bHideInvisibleForAll, ref bool bShowActive, ref bool bShowResolved, ref bool bShowClosed, ref bool bShowToApprove,
                                    ref int iFilterMilestoneIndex, ref int iFilterLabelIndex, ref int iFilterAreaIndex, ref int iFilterTypeIndex, ref int iFilterCustom1Index, ref int iFilterCustom2Index,
                                    ref string sFilterAssignedToEmail, ref string sFilterCreatedByEmail, ref string sFilterApprovalEmail,
                                    ref int iFilterPriorityIdx, ref OperatorType filterPriorityOperator, ref int iFilterDeadline, ref OperatorType filterDeadlineOperator)
        {
            // The view must be initialized for the project before the filter values are selected
            // into it, because the stored indices refer to that project's lists.
            _controller.InitializeView(iSelectedProjectIndex);

            // Snapshot of the caller's filter taken before the dialog opens. It is the baseline
            // for deciding, after OK, whether anything changed, and for the operator and approval
            // usage tracking.
            IssueFilterValues filterValuesBeforeShowing = new IssueFilterValues();
            filterValuesBeforeShowing.SetShowActive(bShowActive);
            filterValuesBeforeShowing.SetShowResolved(bShowResolved);
            filterValuesBeforeShowing.SetShowClosed(bShowClosed);
            filterValuesBeforeShowing.SetShowToApprove(bShowToApprove);
            filterValuesBeforeShowing.SetHideInvisibleForAll(bHideInvisibleForAll);
            filterValuesBeforeShowing.SetAreaIndex(iFilterAreaIndex);
            filterValuesBeforeShowing.SetMilestoneIndex(iFilterMilestoneIndex);
            filterValuesBeforeShowing.SetLabelIndex(iFilterLabelIndex);
            filterValuesBeforeShowing.SetTypeIndex(iFilterTypeIndex);
            filterValuesBeforeShowing.SetCustom1Index(iFilterCustom1Index);
            filterValuesBeforeShowing.SetCustom2Index(iFilterCustom2Index);
            filterValuesBeforeShowing.SetPriorityIndex(iFilterPriorityIdx);
            filterValuesBeforeShowing.SetPriorityOperator(filterPriorityOperator);
            // The deadline travels as int in the caller's parameters but as uint in the filter
            // values; a negative value reinterprets as a large unsigned number here, and the cast
            // back on return reverses it.
            filterValuesBeforeShowing.SetDeadline((uint)iFilterDeadline);
            filterValuesBeforeShowing.SetDeadlineOperator(filterDeadlineOperator);
            filterValuesBeforeShowing.SetAssignedToEmail(sFilterAssignedToEmail);
            filterValuesBeforeShowing.SetCreatedByEmail(sFilterCreatedByEmail);
            filterValuesBeforeShowing.SetApprovalEmail(sFilterApprovalEmail);

            // track filter dialog usage
            SharedAnalytics.TrackEvent(AppLabels.IssueFilter, CommandLabels.ShowIssueFilterDialog);

            // Info ToolTips
            toolTip1.SetToolTip(cmbArea, Localization.GetText(AppSettings.GUI_TLTP_FILTER_AREA));
            // Tooltips are set each time the form is shown, so the current localized texts are
            // used.
            toolTip1.SetToolTip(cmbMilestone, Localization.GetText(AppSettings.GUI_TLTP_FILTER_MILESTONE));
            toolTip1.SetToolTip(cmbLabel, Localization.GetText(AppSettings.GUI_TLTP_FILTER_LABEL));
            toolTip1.SetToolTip(cmbType, Localization.GetText(AppSettings.GUI_TLTP_FILTER_TYPE));
            toolTip1.SetToolTip(cmbAssignedTo, Localization.GetText(AppSettings.GUI_TLTP_FILTER_ASSIGNED));
            toolTip1.SetToolTip(cmbCreatedBy, Localization.GetText(AppSettings.GUI_TLTP_FILTER_CREATOR));
            toolTip1.SetToolTip(cmbPriorities, Localization.GetText(AppSettings.GUI_TLTP_FILTER_PRIORITY));

            // 10 and 11 are the dropdown label ids for the two custom fields; an empty label falls
            // back to the generic localized caption below.
            string sCustom1 = _presenter.GetDropdownLabel(10);
            string sCustom2 = _presenter.GetDropdownLabel(11);

            // An empty project label would leave the caption blank, so the generic "Custom 1" text
            // is used instead.
            lblCustom1Filter.Text = sCustom1 == string.Empty ? Localization.GetText(AppSettings.GUI_LBL_CUSTOM_ONE) : sCustom1;
            lblCustom2Filter.Text = sCustom2 == string.Empty ? Localization.GetText(AppSettings.GUI_LBL_CUSTOM_TWO) : sCustom2;

            // update the view with any filter values before showing
            _controller.SelectFilterForFilterValues(filterValuesBeforeShowing);

            // Update the view's controls that require rendering data
            _controller.UpdateView();


            // Show this Form as Dialog. Note: this form's Show/Hide functions must never be called from a caller! Must be locally controlled
            DialogResult dialogResultOfFilterValues = ShowDialog();


            // didn't click save, so return the cancel result
            if (dialogResultOfFilterValues == DialogResult.Cancel)
            {
                // On Cancel none of the ref parameters are touched, so the caller keeps exactly
                // the filter it passed in.
                return DialogResult.Cancel;
            }

            // clicked save. reading dialog data from controller and updating ref value to be used for filtering after this methods' return
            IssueFilterValues filterValues = _controller.GetSelectedIssueFilterValues();

            // check whether the selected filter values differ from the ones before showing
            bool bFilterValuesAreDifferentThanBefore = filterValues.IsDifferentThan(filterValuesBeforeShowing);

            // update the reference parameter values if something changed or a filter favorite is selected
            // (because it could be back to the same value as when the dialog was opened)
            if (bFilterValuesAreDifferentThanBefore || AppSettings.iFilterFavoriteIdx != -1)
            {
                // Every ref parameter is overwritten, not just the changed ones, so the caller's
                // whole filter state always matches the dialog after this block.
                bShowActive = filterValues.IsShowActive();
                bShowResolved = filterValues.IsShowResolved();
                bShowClosed = filterValues.IsShowClosed();
                bShowToApprove = filterValues.IsShowToApprove();
                bHideInvisibleForAll = filterValues.IsHideInvisibleForAll();
                iFilterAreaIndex = filterValues.GetAreaIndex();
                iFilterMilestoneIndex = filterValues.GetMilestoneIndex();
                iFilterLabelIndex = filterValues.GetLabelIndex();
                iFilterTypeIndex = filterValues.GetTypeIndex();
                iFilterCustom1Index = filterValues.GetCustom1Index();
                iFilterCustom2Index = filterValues.GetCustom2Index();
                iFilterPriorityIdx = filterValues.GetPriorityIndex();
                filterPriorityOperator = filterValues.GetPriorityOperator();
                // Reverses the int-to-uint conversion done when the snapshot was built.
                iFilterDeadline = (int)filterValues.GetDeadline();
                filterDeadlineOperator = filterValues.GetDeadlineOperator();
                sFilterAssignedToEmail = filterValues.GetAssignedToEmail();
                sFilterCreatedByEmail = filterValues.GetCreatedByEmail();
                sFilterApprovalEmail = filterValues.GetApprovalEmail();

                // track filter dialog operators usage
                ApplyFilterChanges(filterValuesBeforeShowing, filterValues);
            }


            // OK is returned only when the values really differ from those passed in; when a
            // favorite alone caused the ref parameters to be rewritten, the caller still gets
            // Cancel and keeps filtering as before.
            if (bFilterValuesAreDifferentThanBefore)
            {
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Track filter dialog operators and approval usage. Must only be called after clicking OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFilterChanges(IssueFilterValues filterValuesBeforeShowing, IssueFilterValues filterValues)
        {
            // track approval filter usage
            if (filterValues.GetApprovalEmail() != sAllValue &&
                filterValuesBeforeShowing.GetApprovalEmail() != filterValues.GetApprovalEmail())
            {
                // Counted only when an approver other than the "all" value is chosen and it
                // differs from before, so re-applying an unchanged approver is not reported again.
                SharedAnalytics.TrackEvent(AppLabels.IssueFilter, CommandLabels.FilterDialogApproval);
            }

            // track a changed Priority operator other than "equals"
            if (filterValuesBeforeShowing.GetPriorityOperator() != filterValues.GetPriorityOperator() &&
                filterValues.GetPriorityOperator() != OperatorType.Equals)
            {
                // Only a switch to a non-Equals operator counts; going back to Equals, or keeping
                // the same operator, is not reported.
                SharedAnalytics.TrackEvent(AppLabels.IssueFilter, CommandLabels.FilterDialogOperators);
            }

            // track a changed Deadline operator other than "equals"
            if (filterValuesBeforeShowing.GetDeadlineOperator() != filterValues.GetDeadlineOperator() &&
                filterValues.GetDeadlineOperator() != OperatorType.Equals)
            {
                // Priority and Deadline report the same event, so one OK with both operators
                // changed sends it twice.
                SharedAnalytics.TrackEvent(AppLabels.IssueFilter, CommandLabels.FilterDialogOperators);
            }
        }

        /// <summary>
        /// Standard C# pattern for Disposing of the Form, its controls, and children.
        /// </summary>
        /// <param name="disposing">Whether managed resources are disposed.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no container-owned components, so it is
            // checked before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must always run, including on the finalizer path where disposing is
            // false, so the form's own handles are released.
            base.Dispose(disposing);
        }
    }
}
