/*
 * Drives the issue dialog from setup, through the user's confirmation, to writing changes back
 * onto the issues. ConfigureIssue first rejects a null list, or a null first issue for any action
 * other than AddIssue. It then fills the controls from settings, from one topic model taken from
 * AppSettings.mDataModel, and from the first issue; the extra populators run only when the web
 * service parameters are enabled. The action decides which groups are shown, the caption, and
 * which comment, if any, fills the preview. If ShowDialog does not return Cancel, link settings
 * are saved, AddIssue creates the issue, and a fixed series of Apply calls writes fields, comment
 * and, with the web service enabled, notifications and approvals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BCF_Manager;
using BCF_Manager.IssueModels;
using ActionCatalog;
using Bindings;
using Commands;
using Configuration;
using DataAccess;
using Entities;
using Interop.Descriptors;
using Interop.Streams;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        // Prepares the dialog for the chosen issues and action, shows it and, when confirmed,
        // writes the edited fields, comment and approvals back to the issues.

        // 'issues' contains the issues chosen for this dialog, 'action' the operation to be performed,
        // 'picturePath' the picture path, 'screenshot' the optional screenshot, 'createSnapshot', 'okToSetView'
        // and 'setView' the snapshot and view callbacks, 'snapshotTaken' whether a snapshot was already taken
        // and 'completeViewpoint' whether the viewpoint is completed when the dialog is done.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DialogResult ConfigureIssue(
            ref List<NativeObject> issues,                              // BCF issues
            uint selectedCommentIndex,                                  // comment index
            ref bool resolveAndClose,                                   // resolve and close
            AppSettings.IssueEditAction action,                         // dialog purpose; one of:
                                                                        //    AddIssue, EditIssue,
                                                                        //    AddComment, EditComment
            string picturePath = "",                                    // picture path
            Image screenshot = null,                                    // screenshot
            CreateSnapshotHandler createSnapshot = null,                // create snapshot
            OkToSetViewHandler okToSetView = null,                      // check whether a view can be set
            SetViewHandler setView = null,                              // set view
            bool snapshotTaken = false,                                 // snapshot already taken
            bool completeViewpoint = false)                             // complete viewpoint when done
        {
            // A null list always cancels; a null first issue is tolerated only for AddIssue, where
            // the issue is created after the dialog closes. An empty list is not guarded here and
            // would throw on issues[0].
            if (issues == null || (issues[0] == null && action != AppSettings.IssueEditAction.AddIssue))
            {
                // The check runs before any control or field is touched, so this early exit leaves
                // the form exactly as it was.
                string message = PRIVIVEX.Localization.GetText(AppSettings.TEXT_ERROR_INTERNAL,
                    "BcfManagerCLibDlg GoZpHRHmaMs lo./dax 104");

                MessageBox.Show(message, ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                // Cancel is returned without showing the dialog, and the caller's resolveAndClose
                // is left unchanged.
                return DialogResult.Cancel;
            }

            // Both choices start cleared on each call; newApprovalStatus is later handed to
            // ApplyApprovalActions, so a dialog where nothing was chosen passes an empty string.
            this.newStatus = 0u;
            this.newApprovalStatus = string.Empty;

            // Owner drawing is switched on so that the attached handlers paint each item of both
            // combo boxes.
            this.cmbNotification.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbNotification.DrawItem += this.OnAssignedToDrawItem;
            this.cmbApprovers.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbApprovers.DrawItem += this.DrawApproversComboItem;

            // When the host offers no save-selection option, the stored setting is forced off and
            // the box is hidden, so the value saved to the registry after confirmation is false
            // too.
            if (BCF_Manager.App_Interface.hasSaveSelectionAsSelectedComponentsOption)
            {
                chckSaveSelection.Checked = AppSettings.bSaveSelected;
            }
            else
            {
                AppSettings.bSaveSelected = false;
                chckSaveSelection.Checked = false;
                chckSaveSelection.Visible = false;
            }

            // Both flags are kept on the form for other members; this method does not read them
            // again.
            tookSnapshot = snapshotTaken;
            completeViewpointWhenDone = completeViewpoint;
            // This is the vertical gap from the top issue group to the comment/snapshot group,
            // e.g. Y=10 and Y=250 give 240. It is the amount the form shrinks when the issue
            // groups are hidden, unless it is later replaced by the top group's height.
            this.iHideIssueHeight = grpCommentSnapshot.Location.Y - grpIssueTop.Location.Y;
            btnCancel.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_CANCEL);
            // OK starts visible on every call; for actions other than AddIssue it is hidden again
            // when the first issue does not allow creating a comment.
            btnOk.Visible = true;

            // The caption switch near the end reads copyToDoStatus rather than the action
            // parameter.
            this.copyIssuesList = issues;
            this.copyToDoStatus = action;

            // With the web service enabled an assignee can only be picked from the list; otherwise
            // free text can also be typed.
            if (AppSettings.mWS_Params.IsEnabled)
                cmbAssignedTo.DropDownStyle = ComboBoxStyle.DropDownList;
            else
                cmbAssignedTo.DropDownStyle = ComboBoxStyle.DropDown;

            pbFavorites.Visible = false;
            // Most steps that read per-issue values from issues[0] are gated on this; with several
            // issues they are skipped, and ApplyIssueFieldsToForm fills the shared values later.
            bool isSingleIssue = issues.Count == 1;
            if (AppSettings.mWS_Params.IsEnabled && isSingleIssue && action == AppSettings.IssueEditAction.EditIssue)
            {
                // The favourites image is shown only for a single issue being edited with the web
                // service enabled.
                pbFavorites.Image = AppSettings.LoadImage(issues[0], false);
                pbFavorites.Visible = true;
            }

            mPicturePath = picturePath;
            mCreateSnapshot = createSnapshot;
            mOkToSetView = okToSetView;
            mSetView = setView;
            btnTakeSnapshot.Enabled = true;
            btnChangeSnapshot.Enabled = true;
            btnPasteSnapshot.Enabled = true;

            // A supplied screenshot becomes both the current image and the preview, and marks a
            // snapshot as present.
            if (screenshot != null)
            {
                this.currentImage = screenshot;
                this.pictPreview.Image = screenshot;
                AppSettings.CenterImageInPictureBox(ref this.pictPreview);
                this.pictPreview.Refresh();
                bSnapshotPresent = true;
            }

            try
            {
                // The model is read once here and passed to every populator and Apply call below,
                // so all of them work on the same object.
                BcfProject topicModel = AppSettings.mDataModel.GetNextStatement();

                // The flag is true when any of the six listed fields has items. It shapes the
                // comment/snapshot layout. When the issue groups are hidden, it also decides
                // whether the form shrinks by the gap measured earlier (true) or by the top
                // group's height (false).
                bool hasExtendedFields = (
                    topicModel.GetFieldById(
                        FieldDefinitions.FieldIds.fieldIdVisibility).HasItems() ||
                    topicModel.GetFieldById(
                        FieldDefinitions.FieldIds.fieldIdCustomSelect1).HasItems() ||
                    topicModel.GetFieldById(
                        FieldDefinitions.FieldIds.fieldIdCustomSelect2).HasItems() ||
                    topicModel.GetFieldById(
                        FieldDefinitions.FieldIds.fieldIdCustomText1).HasItems() ||
                    topicModel.GetFieldById(
                        FieldDefinitions.FieldIds.fieldIdCustomText2).HasItems() ||
                    topicModel.GetFieldById(
                        FieldDefinitions.FieldIds.fieldIdApprovers).HasItems());

                LayoutCommentSnapshot(hasExtendedFields, topicModel);

                UpdateRequiredMarkers(ref topicModel);

                this.PopulateAssignedTo(ref topicModel, ref issues, action);

                // The boolean argument here and in the calls below is false only for AddIssue, the
                // one action whose issue does not exist yet.
                this.PopulateIssueOptions(ref topicModel, !(action == AppSettings.IssueEditAction.AddIssue), ref issues);

                this.PopulatePriorityOptions(ref topicModel, !(action == AppSettings.IssueEditAction.AddIssue), ref issues);

                this.BuildLabelItems(ref topicModel, ref issues);

                // Milestone, visibility, area, notification, approver and custom field controls
                // are filled from the model only with the web service enabled; otherwise
                // notification input is disabled and UpdateCustomFieldVisibility handles the
                // custom fields.
                if (AppSettings.mWS_Params.IsEnabled)
                {
                    this.PublishIssueMilestones(AppSettings.mDataModel,
                        ref topicModel, !(action == AppSettings.IssueEditAction.AddIssue), ref issues);
                    this.PopulateVisibilityOptions(ref topicModel, !(action == AppSettings.IssueEditAction.AddIssue), ref issues);
                    this.PopulateAreaOptions(topicModel, !(action == AppSettings.IssueEditAction.AddIssue), ref issues);
                    this.BuildNotificationList(ref topicModel, ref issues);
                    this.PopulateApprovers(ref topicModel, ref issues, action);

                    if (action != AppSettings.IssueEditAction.AddIssue)
                    {
                        if (isSingleIssue)
                        {
                            try
                            {
                                // The owner's GetVersion value is the key used to select the
                                // assignee, and an issue with no owner selects an empty string.
                                // Any failure in this lookup is swallowed, so the dialog still
                                // opens.
                                string assignedTo = issues[0].HasOwner() ? issues[0].GetOwner().GetVersion() : "";
                                this.SelectAssignedTo(assignedTo);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    this.LoadCustomFieldControls(AppSettings.mDataModel,
                        ref topicModel, !(action == AppSettings.IssueEditAction.AddIssue), ref issues);
                }
                else
                {
                    this.txtNotification.Enabled = false;
                    this.cmbNotification.Enabled = false;

                    this.UpdateCustomFieldVisibility(topicModel, ref issues);
                }

                this.dtpDeadline.Format = DateTimePickerFormat.Custom;
                this.dtpDeadline.CustomFormat = AppSettings.DATE_DMY_FORMAT;
                // NO_DEADLINE stays for new issues and multi-issue edits. A single existing issue
                // keeps the first ten characters of its deadline string; a shorter string makes
                // Substring throw, and the outer handler turns that into Cancel.
                this.sCurrentDeadline = AppSettings.NO_DEADLINE;
                if (action != AppSettings.IssueEditAction.AddIssue)
                {
                    if (isSingleIssue)
                    {
                        this.sCurrentDeadline = issues[0].GetDeadline().Substring(0, 10);
                    }
                }
                // Called only after sCurrentDeadline is set, so the deadline controls show that
                // value.
                this.RefreshDeadline(null);
                string ocr = "";
                bool viewSet = false;
                // OkToSetView reports through viewSet, and the link-object controls are enabled
                // only when it reports false. For actions other than AddIssue they are disabled
                // again below.
                BCF_Manager.App_Interface.OkToSetView(ref ocr, ref viewSet, false);
                bool not_ok = !viewSet;
                cmbLinkObjects.Enabled = not_ok;
                chckSaveSelection.Enabled = not_ok;
                chckSaveColored.Enabled = not_ok;
                lblLinkObjects.Enabled = not_ok;
                // Index 0 is kept when no item's Tag matches the saved setting; the loop stops at
                // the first match.
                cmbLinkObjects.SelectedIndex = 0;
                for (int j = 0; j < cmbLinkObjects.Items.Count; j++)
                {
                    // first find combobox item corresponding to AppSettings.sLinkObjects ("" == nothing selected)
                    if (((NamedItems.TaggedName)cmbLinkObjects.Items[j]).Tag == AppSettings.sLinkObjects)
                    {
                        cmbLinkObjects.SelectedIndex = j;
                        break;
                    }
                }
                if (action != AppSettings.IssueEditAction.AddIssue)
                {
                    cmbLinkObjects.Enabled = false;
                    chckSaveSelection.Enabled = false;
                    chckSaveColored.Enabled = false;
                    lblLinkObjects.Enabled = false;
                    try
                    {
                        txtSubjectTopic.Enabled = true;

                        // The subject box is filled from the first issue's GetGuid value and the
                        // description from its GetTitle value. Note that this branch reads
                        // issues[0] even when several issues are edited.
                        string stext = issues[0].GetGuid();
                        btnOk.Visible = issues[0].IsOperationAllowed(Filters.IssueOperation.operationIssueCreateComment);
                        // Assigning an equal string raises no TextChanged event, so button states
                        // are refreshed directly only in that case.
                        if (this.txtSubjectTopic.Text != stext)
                        {
                            this.txtSubjectTopic.Text = stext;
                        }
                        else
                        {
                            this.UpdateButtonStates();
                        }
                        // NORMAL_LF sequences are replaced with WINDOWS_LF so the multiline box
                        // shows the line breaks.
                        this.txtDescription.Text = issues[0].GetTitle().Replace(AppSettings.NORMAL_LF, AppSettings.WINDOWS_LF);
                        this.txtSubjectTopic.Select(0, 0);
                        this.lblIssueStatus.Text = PRIVIVEX.Localization.GetText(AppSettings.TEXT_STATUS)
                            + ": " + AppSettings.GetApprovalMessage(issues[0]);
                        // The comment box starts empty and focused; for EditComment it is refilled
                        // further down.
                        this.txtComment.Clear();
                        this.txtComment.Focus();
                    }
                    catch (Exception ex1)
                    {
                        // A failure while reading the first issue is logged and setup carries on
                        // with whatever was filled so far.
                        AppSettings.LogException(ex1);
                    }
                }
                else
                {
                    // New issues show the active status. Area and milestone preselect their first
                    // item only when the field is read-only and has items; otherwise nothing is
                    // selected.
                    this.lblIssueStatus.Text = PRIVIVEX.Localization.GetText(AppSettings.TEXT_STATUS) + ": " +
                        PRIVIVEX.Localization.GetText(AppSettings.STATUS_ACTIVE);
                    // Set default for Area.
                    // Set default for Milestone.
                    this.cmbArea.SelectedIndex = (cmbArea.Items.Count > 0 && topicModel.GetFieldById(FieldDefinitions.FieldIds.fieldIdArea).IsReadOnly()) ? 0 : -1;
                    this.cmbMilestone.SelectedIndex = (cmbMilestone.Items.Count > 0 && topicModel.GetFieldById(FieldDefinitions.FieldIds.fieldIdMilestone).IsReadOnly()) ? 0 : -1;
                    this.ResetFieldValues(topicModel);
                }

                // This stays true except for AddComment and EditComment with a selected index.
                // When false, the issue groups and the issue-only fields are hidden and the form
                // shrinks.
                bool showViewpointEdit = true;

                pComm = null;
                uint commentIndex = 0u;
                // index stays uint.MaxValue unless a comment is being edited; it is passed to
                // ApplyCommentChanges as the target comment.
                uint index = uint.MaxValue;
                // AddComment loads the first issue's viewpoint and marks that a new comment is
                // being added.
                if (action == AppSettings.IssueEditAction.AddComment)
                {
                    showViewpointEdit = false;                                  // hide group box
                    bEditViewpointAllowed = true;
                    bAddingNewComment = true;
                    this.LoadCommentViewpoint(issues[0]);
                }
                else if (selectedCommentIndex != uint.MaxValue && action == AppSettings.IssueEditAction.EditComment)
                {
                    index = selectedCommentIndex;
                    // The text is normalized before display, and the selection is collapsed to the
                    // start so the box does not open with its text selected.
                    pComm = issues[0].GetCommentByIndex(selectedCommentIndex);
                    string comment_text = issues[0].GetCommentByIndex(index).GetText();
                    AppSettings.NormalizeText(ref comment_text);
                    txtComment.Text = comment_text;
                    bEditComment = true;
                    showViewpointEdit = false;                              // hide group box
                    bEditViewpointAllowed = true;
                    txtComment.SelectionStart = 0;
                    txtComment.SelectionLength = 0;
                }
                else if (action == AppSettings.IssueEditAction.EditIssue)
                {
                    bEditViewpointAllowed = true;
                    try
                    {
                        if (isSingleIssue)
                        {
                            index = uint.MaxValue;

                            if (issues[0].GetNumberOfComments() > 0)
                            {
                                issues[0].FindNewestComment(ref commentIndex);
                                pComm = issues[0].GetCommentByIndex(commentIndex);
                                index = commentIndex;
                            }

                            index = uint.MaxValue;
                            pComm = null;
                        }
                    }
                    catch (Exception ex3)
                    {
                        AppSettings.LogException(ex3);
                    }
                    if (isSingleIssue)
                    {
                        // The caption set here is recomputed by the switch further down for
                        // EditIssue.
                        this.LoadCommentViewpoint(issues[0]);

                        this.Text = (issues[0].IsOperationAllowed(
                            Filters.IssueOperation.operationIssueActionEdit) ||
                            issues[0].IsOperationAllowed(
                            Filters.IssueOperation.operationIssueCreateComment)) ?
                            PRIVIVEX.Localization.GetText(AppSettings.GUI_EDIT_ISSUE) :
                            PRIVIVEX.Localization.GetText(AppSettings.GUI_VIEW_ISSUE);
                    }
                }
                else
                {
                    // Reached for AddIssue, and for EditComment when no comment index was given. A
                    // viewpoint counts as present only when the host has a model.
                    bEditViewpointAllowed = true;
                    if (BCF_Manager.App_Interface.hasModel)
                    {
                        bViewpointPresent = true;
                    }
                }

                // Only a comment being edited supplies the preview; its thumbnail is read, or else the
                // full image; a snapshot with neither leaves the preview as it was.
                if (pComm != null && pComm.HasViewPoint())
                {
                    NativeProxy rComment = pComm.GetViewPoint();

                    if (rComment.HasSnapshot())
                    {
                        // Find bitmap in issue comment.
                        currentSnapshot = rComment.GetItem();
                        // The viewpoint's GetDescription value is kept in sViewpointGuid alongside
                        // the snapshot.
                        sViewpointGuid = rComment.GetDescription();

                        if (currentSnapshot != null)
                        {
                            // IsAtEnd selects an Append read sized by GetLength; otherwise HasData
                            // selects a Read sized by GetPosition. A snapshot matching neither
                            // test leaves the preview as it was.
                            if (currentSnapshot.IsAtEnd())
                            {
                                uint binaryLen = currentSnapshot.GetLength();
                                // The buffer is sized by the reported length; a length of zero
                                // gives an empty array for LoadImageFromBytes.
                                byte[] bytePNG = new byte[binaryLen];
                                currentSnapshot.Append(bytePNG, binaryLen);
                                this.pictPreview.Image = AppSettings.LoadImageFromBytes(bytePNG);
                                AppSettings.CenterImageInPictureBox(ref this.pictPreview);
                                this.pictPreview.Refresh();
                                bViewpointPresent = true;
                                bSnapshotPresent = true;
                            }
                            else if (currentSnapshot.HasData())
                            {
                                uint binaryLen = currentSnapshot.GetPosition();
                                byte[] bytePNG = new byte[binaryLen];
                                currentSnapshot.Read(bytePNG, binaryLen);

                                this.pictPreview.Image = AppSettings.LoadImageFromBytes(bytePNG);
                                AppSettings.CenterImageInPictureBox(ref this.pictPreview);
                                this.pictPreview.Refresh();
                                bViewpointPresent = true;
                                bSnapshotPresent = true;
                            }
                        }
                    }
                }

                // All three default to false, so if reading the model throws, the approver,
                // notification and visibility inputs all end up disabled.
                bool approversAllowed = false;
                bool notificationAllowed = false;
                bool isVisibilityAllowed = false;
                try
                {
                    NativeDescriptor operation_list = topicModel.GetAuthor();

                    if (topicModel.HasField(
                        FieldDefinitions.FieldIds.fieldIdApprovers))
                    {
                        approversAllowed = topicModel.GetFieldById(
                            FieldDefinitions.FieldIds.fieldIdApprovers).HasItems();
                    }

                    // Notification editing needs both the add and the remove notified-user
                    // operation; if either is missing, it stays disabled.
                    notificationAllowed = operation_list.CheckFlag(
                        Filters.IssueOperation.operationIssueCreateNotifiedUser) &&
                        operation_list.CheckFlag(
                        Filters.IssueOperation.operationIssueRemoveNotifiedUser);

                    if (topicModel.HasField(
                        FieldDefinitions.FieldIds.fieldIdVisibility))
                    {
                        isVisibilityAllowed = topicModel.GetFieldById(
                            FieldDefinitions.FieldIds.fieldIdVisibility).HasItems();
                    }

                }
                catch (Exception)
                {
                }

                // In comment mode the issue groups are hidden and the form shrinks by
                // iHideIssueHeight. For example, a 700-pixel form with a 240-pixel gap becomes 460
                // pixels tall.
                if (!showViewpointEdit)
                {
                    this.grpIssueTop.Visible = false;

                    this.grpIssueBottom.Visible = false;

                    // Without extended fields, the whole top group's height is removed instead of
                    // the measured gap.
                    if (!hasExtendedFields)
                        iHideIssueHeight = grpIssueTop.Height;


                    this.PositionControlAboveDeadline(grpCommentSnapshot);

                    this.Height = this.Height - this.iHideIssueHeight;
                }

                // These assignments overwrite the enabled states set during population. Visibility
                // is switched off again below when the web service is disabled.
                txtApprovers.Enabled = approversAllowed;
                cmbApprovers.Enabled = approversAllowed;
                txtNotification.Enabled = notificationAllowed;
                cmbNotification.Enabled = notificationAllowed;
                cmbVisibility.Enabled = isVisibilityAllowed;
                lblVisibility.Enabled = isVisibilityAllowed;

                // The same comment-only case hides the issue-level fields, shifts the assignee
                // label and box 50 pixels right, and makes the labels panel and its rich text box
                // 10 pixels taller.
                if (!showViewpointEdit)
                {
                    // visibility
                    lblVisibility.Visible = false;
                    cmbVisibility.Visible = false;
                    // area
                    lblArea.Visible = false;
                    this.cmbArea.Visible = false;
                    //milestone
                    lblMilestone.Visible = false;
                    cmbMilestone.Visible = false;
                    // deadline
                    lblDeadline.Visible = false;
                    lblDeadlineValue.Visible = false;
                    dtpDeadline.Visible = false;
                    btnClearDeadline.Visible = false;
                    // assigned to
                    lblAssignedTo.Location = new Point((lblAssignedTo.Location.X + 50), lblAssignedTo.Location.Y);
                    cmbAssignedTo.Location = new Point((cmbAssignedTo.Location.X + 50), cmbAssignedTo.Location.Y);
                    Panel ptmpLab = this.pnlLabels;
                    ptmpLab.Height = ptmpLab.Height + 10;

                    RichTextBox rtmpLab = this.richTextLabels;
                    rtmpLab.Height = rtmpLab.Height + 10;
                }

                // Without the web service, visibility, area and milestone cannot be changed.
                // Milestone switches to DropDown style, which accepts an arbitrary Text such as
                // the empty value set for new issues below.
                if (!AppSettings.mWS_Params.IsEnabled)
                {
                    cmbVisibility.Enabled = false;
                    cmbArea.Enabled = false;
                    cmbMilestone.DropDownStyle = ComboBoxStyle.DropDown;
                    cmbMilestone.Enabled = false;
                    lblMilestone.Enabled = false;
                    lblMilestoneStar.Enabled = false;
                }

                if (action == AppSettings.IssueEditAction.EditIssue)
                {
                    if (isSingleIssue)
                    {
                        // The approval buttons are updated first because their result decides how
                        // UpdateActionButtons lays out the remaining buttons.
                        bool hideusersVisible = this.UpdateApprovalButtons(issues[0]);

                        this.UpdateActionButtons(hideusersVisible, issues[0]);
                    }
                }
                else
                {
                    if (!AppSettings.mWS_Params.IsEnabled && action == AppSettings.IssueEditAction.AddIssue)
                    {
                        cmbMilestone.Text = "";
                        btnClearDeadline.Enabled = false;
                    }
                }

                // The loading flag is cleared only after every control above has been filled.
                this.bLoadingIssue = false;

                // The original state is captured after all loading is done; the last argument is
                // true only for AddIssue.
                this.LoadOriginalIssueState(ref issues, ref topicModel, action == AppSettings.IssueEditAction.AddIssue);

                this.UpdateSnapshotControls();
                this.InitializeControls();

                if (action == AppSettings.IssueEditAction.EditIssue)
                {
                    // With several issues, the shared field values are put on the form before
                    // StoreOriginalValues records what the form holds.
                    if (!isSingleIssue)
                        this.ApplyIssueFieldsToForm(ref issues, ref topicModel);

                    StoreOriginalValues();
                }

                // For EditIssue with several issues, the count fills the formatted caption (3
                // issues give 3). Any EditIssue falls back to the view caption when the first
                // issue allows neither editing nor commenting.
                switch (copyToDoStatus)
                {
                    case AppSettings.IssueEditAction.AddIssue:
                        this.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_ADD_ISSUE);
                        break;
                    case AppSettings.IssueEditAction.EditIssue:
                        {
                            this.Text = isSingleIssue
                                ? PRIVIVEX.Localization.GetText(AppSettings.GUI_EDIT_ISSUE)
                                : string.Format(PRIVIVEX.Localization.GetText(AppSettings.GUI_EDIT_N_ISSUES), (object)issues.Count);

                            bool allow_comment_view =
                                issues[0].IsOperationAllowed(
                                Filters.IssueOperation.operationIssueActionEdit) ||
                                issues[0].IsOperationAllowed(
                                Filters.IssueOperation.operationIssueCreateComment);

                            if (!(allow_comment_view))
                                this.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_VIEW_ISSUE);

                        }
                        break;
                    case AppSettings.IssueEditAction.AddComment:
                        this.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_ADD_COMMENT);
                        break;
                    case AppSettings.IssueEditAction.EditComment:
                        // Snapshot controls are reset, and the caption depends on whether the
                        // comment box is read-only.
                        this.ResetSnapshotControls();
                        this.Text = txtComment.ReadOnly ?
                            PRIVIVEX.Localization.GetText(AppSettings.GUI_VIEW_COMMENT) :
                            PRIVIVEX.Localization.GetText(AppSettings.GUI_EDIT_COMMENT);
                        break;
                }

                PerformLayout();

                // ShowDialog blocks until the form closes; everything after it handles the result.
                DialogResult retVal = this.ShowDialog();

                // The flag is copied back before the cancel check, so the caller receives it even
                // when the dialog is cancelled.
                resolveAndClose = bResolveAndClose;
                if (retVal == DialogResult.Cancel)
                    return DialogResult.Cancel;

                // The chosen link option and the save-selection setting are stored only on
                // confirmation and written to the registry straight away.
                AppSettings.sLinkObjects = ((NamedItems.TaggedName)cmbLinkObjects.Items[cmbLinkObjects.SelectedIndex]).Tag;
                AppSettings.bSaveSelected = this.chckSaveSelection.Checked;
                AppSettings.SaveSettingsToRegistry();

                if (action == AppSettings.IssueEditAction.AddIssue)
                {
                    try
                    {
                        BCF_Manager.SharedAnalytics.TrackEvent(
                            AppLabels.IssueManagement,
                            CommandLabels.CreateIssue);

                        // The new issue replaces the entry at index 0, which may be null for
                        // AddIssue, and the ref list hands it back to the caller. If creation
                        // throws, the error is logged and shown, but the steps below still run.
                        issues[0] = topicModel.CreateIssue();
                    }
                    catch (Exception ex7)
                    {
                        AppSettings.LogException(ex7);
                        MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_ERROR_INTERNAL,
                            "BcfManagerCLibDlg TqoZUsmmanafLwdnn lo./dax 186"),
                            ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // Field changes are applied only for issue actions, in this fixed order. Each
                // custom field call pairs a control with its field id and the operation id passed
                // along with it.
                if (action == AppSettings.IssueEditAction.AddIssue ||
                    action == AppSettings.IssueEditAction.EditIssue)
                {
                    this.ApplyLabelChanges(ref issues);
                    this.ApplyTitleChange(ref issues);
                    this.ApplyDescriptionChanges(ref issues);
                    this.ApplyVisibilityChanges(ref issues);
                    this.ApplyTypeChanges(ref issues);
                    this.ApplyAreaChanges(ref issues);
                    this.ApplyMilestoneChanges(ref issues, ref topicModel);
                    this.ApplyPriorityChanges(ref issues);
                    this.ApplyAssigneeChanges(ref issues, ref topicModel, action);
                    this.ApplyDeadlineChanges(ref issues);
                    this.ApplyComboFieldChanges(ref issues, customField1ComboBox, FieldDefinitions.FieldIds.fieldIdCustomSelect1,
                        Filters.IssueOperation.operationIssueChangeCustomSelectField1);
                    this.ApplyComboFieldChanges(ref issues, customField2ComboBox, FieldDefinitions.FieldIds.fieldIdCustomSelect2,
                        Filters.IssueOperation.operationIssueChangeCustomSelectField2);
                    ApplyTextFieldChanges(ref issues, customField3TextBox, FieldDefinitions.FieldIds.fieldIdCustomText1,
                        Filters.IssueOperation.operationIssueChangeCustomTextField1);
                    ApplyTextFieldChanges(ref issues, customField4TextBox, FieldDefinitions.FieldIds.fieldIdCustomText2,
                        Filters.IssueOperation.operationIssueChangeCustomTextField2);

                }
                // The comment step runs for every action; index picks the edited comment for
                // EditComment and is uint.MaxValue otherwise.
                ApplyCommentChanges(ref issues, action, picturePath, index);

                // Notifications, approvers and approval actions are written only with the web
                // service enabled.
                if (AppSettings.mWS_Params.IsEnabled)
                {
                    ApplyNotificationChanges(ref issues);
                    ApplyApproverChanges(ref issues, ref topicModel);
                    this.ApplyApprovalActions(ref issues, this.newApprovalStatus);
                }

                if (action == AppSettings.IssueEditAction.EditIssue)
                {
                    // The status change is applied last, and only when issues are edited.
                    this.ApplyStatusChange(ref issues);
                }

                return DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception during setup or write-back is logged and reported as Cancel, even
                // if some changes were already applied to the issues.
                AppSettings.LogException(ex);
                return DialogResult.Cancel;
            }
        }
    }
}
