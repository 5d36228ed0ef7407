/*
 * Loads one or more issues into the edit form and records their starting values in the
 * sOrg/iOrg/uiOrg fields, so later edits can be compared against them. LoadOriginalIssueState
 * takes those values from the first issue, or uses defaults for a new issue, and reads the rest
 * from the form's own controls. ApplyIssueFieldsToForm fills the controls one field at a time.
 * Each Update* method checks every issue against the first issue's value through a small filter
 * object. When the issues disagree, it stores a sentinel and blanks the control. Both paths write
 * the same shared original-value fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;

namespace IssueEditing
{
  internal partial class IssueEditForm : Form
  {
    /// <summary>
    /// Builds the read-only approver summary from currentSelectedApprovers, whose entries line up
    /// by index with cmbApprovers.Items. For example, A selected and approved, B unselected and C
    /// selected gives A plus the approved suffix, then the separator, then C.
    /// </summary>
    private void LoadApprovers()
    {
      this.txtApprovers.Text = "";
      if (this.currentSelectedApprovers == null)
        return;
      // The loop counts with uint and compares as long; only the index order matters.
      for (uint num = 0; (long) num < (long) this.currentSelectedApprovers.Length; ++num)
      {
        if (!this.currentSelectedApprovers[(int) num].Selected)
          continue;
        string str = ((FieldValues.LabelEntry) this.cmbApprovers.Items[(int) num]).Label;
        if (this.currentSelectedApprovers[(int) num].Approved)
          str = str + ResourceLookup.ResourceLookup.GetString(19104);
        // The separator goes only between entries, so the text never starts with one.
        if (!string.IsNullOrEmpty(this.txtApprovers.Text))
          this.txtApprovers.Text = this.txtApprovers.Text + ResourceLookup.ResourceLookup.GetString(19110);
        this.txtApprovers.Text = this.txtApprovers.Text + str;
      }
      // The approver text has changed, so the button states are recomputed from it.
      this.UpdateButtonStates();
    }

    /// <summary>
    /// Copies only the Selected flags into a plain bool array, which DrawNotificationItem uses to
    /// draw the item at e.Index with its check state.
    /// </summary>
    private void DrawApproversComboItem(object sender, DrawItemEventArgs e)
    {
      // Any exception while drawing is caught and dropped, so it is not raised from the paint
      // event.
      try
      {
        ComboBox comboBox = (ComboBox) sender;
        int index = e.Index;
        bool[] selected = new bool[this.currentSelectedApprovers.Length];
        for (uint key = 0; (long) key < (long) this.currentSelectedApprovers.Length; ++key)
          selected[(int) key] = this.currentSelectedApprovers[(int) key].Selected;
        this.DrawNotificationItem(comboBox, selected, e, index);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Opens the online help for the current language.
    /// </summary>
    private void OpenHelpPage(object sender, EventArgs e)
    {
      try
      {
        string str = (string) GetLanguageCode();
        // The address is built from the language code between two settings constants and wrapped
        // on both ends by the same resource string.
        string fileName = ResourceLookup.ResourceLookup.GetString(34244) + AppSettings.TEXT_URL_JALTATRA_COM + str + AppSettings.TEXT_WEBSITE_HELP_ONLINE_OFFLINE + ResourceLookup.ResourceLookup.GetString(34244);
        // UseShellExecute lets the shell pick the program that opens the address.
        ProcessStartInfo processStartInfo = new ProcessStartInfo(fileName)
        {
          UseShellExecute = true
        };
        Process.Start(processStartInfo);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// A refresh request only re-evaluates which buttons are enabled.
    /// </summary>
    private void OnRefreshRequested(object sender, EventArgs e)
    {
      this.UpdateButtonStates();
    }

    /// <summary>
    /// Records the values the form starts with. Issue fields come from issues[0] only, and the list
    /// must hold at least one issue unless isNewIssue is true. A new issue gets zero, empty or
    /// NO_DEADLINE values.
    /// </summary>
    private void LoadOriginalIssueState(
      ref List<NativeObject> issues,
      ref BcfProject project,
      bool isNewIssue)
    {
      this.sOrgTitle = this.GetSubject();
      this.sOrgDescription = this.GetDescription();
      // The visibility, type, area, milestone and priority fields each default to 0 for a new
      // issue.
      this.uiOrgVisibility = isNewIssue ? 0U : issues[0].GetVisibility();
      this.iOrgType = (int) (isNewIssue ? 0U : issues[0].GetIssueType());
      this.iOrgArea = (int) (isNewIssue ? 0U : issues[0].GetArea());
      this.uiOrgMilestone = isNewIssue ? 0U : issues[0].GetMilestone();
      this.sOrgMilestone = isNewIssue ? string.Empty : (string) project.GetMilestoneLabelByIndex(issues[0].GetMilestone());
      this.uiOrgPriority = isNewIssue ? 0U : issues[0].GetPriority();
      // A custom field the issue lacks counts as 0 for select fields or empty for text fields, the
      // same as for a new issue.
      this.iOrgCustomField1 = isNewIssue ? 0 : (issues[0].HasCustomSelectField(FieldDefinitions.FieldIds.fieldIdCustomSelect1) ? (int) issues[0].GetCustomSelectFieldValueById(FieldDefinitions.FieldIds.fieldIdCustomSelect1) : 0);
      this.iOrgCustomField2 = isNewIssue ? 0 : (issues[0].HasCustomSelectField(FieldDefinitions.FieldIds.fieldIdCustomSelect2) ? (int) issues[0].GetCustomSelectFieldValueById(FieldDefinitions.FieldIds.fieldIdCustomSelect2) : 0);
      this.sOrgCustomField3 = isNewIssue ? "" : (issues[0].HasCustomTextField(FieldDefinitions.FieldIds.fieldIdCustomText1) ? (string) issues[0].GetCustomTextFieldValueById(FieldDefinitions.FieldIds.fieldIdCustomText1) : "");
      this.sOrgCustomField4 = isNewIssue ? "" : (issues[0].HasCustomTextField(FieldDefinitions.FieldIds.fieldIdCustomText2) ? (string) issues[0].GetCustomTextFieldValueById(FieldDefinitions.FieldIds.fieldIdCustomText2) : "");
      if (isNewIssue)
      {
        this.uiOrgUserIndex = 0U;
        this.sOrgUser = string.Empty;
      }
      else if (issues[0].HasOwner())
      {
        this.uiOrgUserIndex = issues[0].GetOwnerIndex();
        this.sOrgUser = AppSettings.GetItemNameAt(project, this.uiOrgUserIndex, true);
      }
      else
      {
        // uint.MaxValue marks an issue with no owner, so it is not confused with the owner at
        // index 0.
        this.uiOrgUserIndex = uint.MaxValue;
        this.sOrgUser = string.Empty;
      }
      // The deadline time comes from the form, while the text form below comes from the issue.
      this.uiOrgDeadline = this.GetDeadlineUnixTime();
      // Keeps only the first ten characters of the deadline string. A string shorter than ten
      // characters makes Substring throw.
      this.sOrgDeadline = isNewIssue ? AppSettings.NO_DEADLINE : issues[0].GetDeadline().Substring(0, 10);
      // Comment, labels, notified users and approvers are read back from the controls rather than
      // from the issue.
      this.sOrgComment = this.GetCommentText();
      this.sOrgLabels = this.GetLabelsText();
      this.sOrgNotifiedUsers = this.GetNotificationText();
      this.sOrgApprovers = this.GetApproversText();
      // The viewpoint and snapshot flags are copied so a later change to them can be detected.
      this.sOrgViewpointGuid = this.sViewpointGuid;
      this.bOrgSnapshotReplaced = this.bSnapshotReplaced;
      this.bOrgViewpointDeleted = this.bViewpointDeleted;
    }

    /// <summary>
    /// Pushes the issues' field values into the controls in a fixed order. The custom field loaders
    /// get the original-value fields by ref and may overwrite them.
    /// </summary>
    private void ApplyIssueFieldsToForm(
      ref List<NativeObject> issues,
      ref BcfProject project)
    {
      this.ClearSubjectTopic();
      this.UpdateStatusLabel(ref issues);
      this.UpdateDescriptionText(ref issues);
      this.UpdateTypeCombo(ref issues);
      this.UpdateAreaCombo(ref issues);
      this.UpdateMilestoneCombo(ref issues, ref project);
      this.UpdatePriorityCombo(ref issues);
      this.LoadAssignedUser(ref issues, ref project);
      this.LoadApprovers(ref issues);
      this.LoadDeadline(ref issues);
      this.LoadCustomSelect(ref issues, FieldDefinitions.FieldIds.fieldIdCustomSelect1, this.customField1ComboBox, ref this.iOrgCustomField1);
      this.LoadCustomSelect(ref issues, FieldDefinitions.FieldIds.fieldIdCustomSelect2, this.customField2ComboBox, ref this.iOrgCustomField2);
      this.LoadApproverText(ref issues, FieldDefinitions.FieldIds.fieldIdCustomText1, this.customField3TextBox, ref this.sOrgCustomField3);
      this.LoadApproverText(ref issues, FieldDefinitions.FieldIds.fieldIdCustomText2, this.customField4TextBox, ref this.sOrgCustomField4);
    }

    private void ClearSubjectTopic()
    {
      this.txtSubjectTopic.Text = string.Empty;
    }

    private void UpdateStatusLabel(ref List<NativeObject> issues)
    {
      IssueEditForm.StatusFilter statusFilter = new IssueEditForm.StatusFilter();
      uint num1 = uint.MaxValue;
      statusFilter.status = issues[0].GetStatus();
      // If every issue has the first issue's status, that status is kept. Otherwise uint.MaxValue
      // marks mixed statuses: for statuses 2, 2 and 3 the label reads just the status prefix and a
      // colon.
      this.newStatus = issues.All(new Func<NativeObject, bool>(statusFilter.Matches)) ? statusFilter.status : num1;
      string str = this.newStatus == num1 ? string.Empty : AppSettings.GetApprovalMessage(issues[0]);
      this.lblIssueStatus.Text = AppSettings.TEXT_STATUS + ":" + str;
    }

    private void UpdateDescriptionText(ref List<NativeObject> issues)
    {
      IssueEditForm.DescriptionFilter descriptionFilter = new IssueEditForm.DescriptionFilter();
      descriptionFilter.description = issues[0].GetDescription();
      // The description is shown only if every issue shares it. Otherwise it is empty.
      this.sOrgDescription = ((IEnumerable<NativeObject>) issues).All<NativeObject>(new Func<NativeObject, bool>(descriptionFilter.Matches)) ? descriptionFilter.description : string.Empty;
      // Line endings are converted so the TextBox shows line breaks.
      this.txtDescription.Text = this.sOrgDescription.Replace(AppSettings.NORMAL_LF, AppSettings.WINDOWS_LF);
    }

    private void UpdateTypeCombo(ref List<NativeObject> issues)
    {
      IssueEditForm.TypeFilter typeFilter = new IssueEditForm.TypeFilter();
      int num1 = -1;
      typeFilter.type = (int) issues[0].GetIssueType();
      // -1 marks mixed types and clears the combo instead of selecting an entry.
      this.iOrgType = ((IEnumerable<NativeObject>) issues).All<NativeObject>(new Func<NativeObject, bool>(typeFilter.Matches)) ? typeFilter.type : num1;
      if (this.iOrgType != num1)
      {
        this.SelectComboIndex(this.cmbType, (uint) this.iOrgType);
      }
      else
      {
        this.cmbType.ResetText();
        this.cmbType.SelectedIndex = -1;
      }
    }

    private void UpdateAreaCombo(ref List<NativeObject> issues)
    {
      IssueEditForm.AreaFilter areaFilter = new IssueEditForm.AreaFilter();
      // Area is handled only when mWS_Params is enabled. Otherwise iOrgArea keeps its earlier
      // value.
      if (!AppSettings.mWS_Params.IsEnabled)
        return;
      // int.MaxValue is the mixed-area sentinel, not -1 as for type.
      int num1 = int.MaxValue;
      areaFilter.area = issues[0].GetArea();
      this.iOrgArea = ((IEnumerable<NativeObject>) issues).All<NativeObject>(new Func<NativeObject, bool>(areaFilter.Matches)) ? (int) areaFilter.area : num1;
      if (this.iOrgArea != num1)
      {
        // The save handler is detached while the area is selected in code, so loading does not
        // trigger OnSaveRequested. It is reattached right after.
        this.cmbArea.SelectedValueChanged -= new EventHandler(this.OnSaveRequested);
        this.SelectComboIndex(this.cmbArea, (uint) this.iOrgArea);
        this.cmbArea.SelectedValueChanged += new EventHandler(this.OnSaveRequested);
      }
      else
      {
        this.cmbArea.ResetText();
        this.cmbArea.SelectedIndex = -1;
      }
    }

    private void UpdateMilestoneCombo(
      ref List<NativeObject> issues,
      ref BcfProject project)
    {
      IssueEditForm.MilestoneFilter milestoneFilter = new IssueEditForm.MilestoneFilter();
      uint num2 = uint.MaxValue;
      milestoneFilter.milestone = issues[0].GetMilestone();
      // uint.MaxValue marks milestones that differ between the issues.
      this.uiOrgMilestone = ((IEnumerable<NativeObject>) issues).All<NativeObject>(new Func<NativeObject, bool>(milestoneFilter.Matches)) ? milestoneFilter.milestone : num2;
      if (this.uiOrgMilestone != num2)
      {
        this.sOrgMilestone = (string) project.GetMilestoneLabelByIndex(issues[0].GetMilestone());
        // The milestone is shown by setting the label text, not by selecting an index.
        this.cmbMilestone.Text = this.sOrgMilestone;
      }
      else
      {
        this.cmbMilestone.ResetText();
        this.cmbMilestone.SelectedIndex = -1;
      }
    }

    private void UpdatePriorityCombo(ref List<NativeObject> issues)
    {
      IssueEditForm.PriorityFilter priorityFilter = new IssueEditForm.PriorityFilter();
      uint num2 = uint.MaxValue;
      priorityFilter.priority = issues[0].GetPriority();
      // uint.MaxValue marks priorities that differ between the issues. A shared priority is
      // selected by its index.
      this.uiOrgPriority = ((IEnumerable<NativeObject>) issues).All<NativeObject>(new Func<NativeObject, bool>(priorityFilter.Matches)) ? priorityFilter.priority : num2;
      if (this.uiOrgPriority != num2)
      {
        this.SelectComboIndex(this.cmbPriority, this.uiOrgPriority);
      }
      else
      {
        this.cmbPriority.ResetText();
        this.cmbPriority.SelectedIndex = -1;
      }
    }
  }
}
