/*
 * Prepares the issue edit form's fields from a BcfProject's field definitions and from the issues
 * being edited. PopulateVisibilityOptions binds a list of LabelEntry items to the visibility combo
 * and selects the issue's current value. UpdateRequiredMarkers and ResetFieldValues both key off
 * each field's IsReadOnly result, one to show star labels and the other to clear the matching
 * controls. UpdateCustomFieldVisibility only ever disables custom field controls and never
 * re-enables them, and LayoutCommentSnapshot hides the bottom group and reclaims its space.
 */
using System.Collections.Generic;
using System.Drawing;

namespace IssueEditing
{
    internal partial class IssueEditForm : System.Windows.Forms.Form
    {
        private void PopulateVisibilityOptions(ref DataAccess.BcfProject project, bool isEditMode, ref List<BCF_Manager.IssueModels.NativeObject> issues)
        {
            List<FieldValues.LabelEntry> entries = new List<FieldValues.LabelEntry>();
            // entryIndex is the position of the last entry added, so selectedIndex ends up as a
            // list position rather than a visibility value, since skipped values leave gaps.
            int entryIndex = -1;
            int selectedIndex = -1;
            cmbVisibility.Items.Clear();
            bool singleIssue = issues.Count == 1;
            bool valueMadeUnavailable = false;
            // The unavailable-value check applies only when a single existing issue is edited;
            // with several issues no current value is used.
            if (isEditMode & singleIssue)
            {
                valueMadeUnavailable = issues[0].HasActiveError()
                    && issues[0].GetActiveError().GetTarget() == IssueCodes.PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility;
            }
            uint valueCount = project.GetNumberOfIssueVisibilities();
            // Returning here leaves the combo cleared, with no new DataSource and no selection
            // change.
            if (valueCount <= 0u)
            {
                return;
            }
            for (uint value = 0u; value < valueCount; value++)
            {
                string caption = project.GetIssueVisibilityLabelByIndex(value);
                if (string.IsNullOrEmpty(caption))
                {
                    continue;
                }
                // With several issues, every non-empty caption is listed whether active or not,
                // and selectedIndex stays -1, so nothing is preselected.
                if (issues.Count > 1)
                {
                    entries.Add(new FieldValues.LabelEntry(caption, value, ""));
                    entryIndex++;
                    continue;
                }
                // Outside edit mode the current value is taken as 0, so value 0 is listed and
                // selected even when it is inactive.
                int currentVisibility = isEditMode ? (int)issues[0].GetVisibility() : 0;
                uint currentValue = (uint)currentVisibility;
                // Inactive values are dropped unless they are the issue's current value, which
                // keeps an existing selection displayable.
                if (currentValue != value && !project.GetIssueVisibilityActiveByIndex(value))
                {
                    continue;
                }
                // When the current value is the one reported as made unavailable, it is left out
                // of the list and its caption goes into the sEnumError message instead.
                if (valueMadeUnavailable && currentValue == value)
                {
                    sEnumError = PRIVIVEX.Localization.GetText(Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, new object[] { GetLocalizedText(Configuration.AppSettings.TEXT_VISIBILITY_TYPE), caption });
                    // Falls back to the first listed entry; if no entry is added at all, the
                    // bounds check at the end turns this into -1.
                    selectedIndex = 0;
                    continue;
                }
                entries.Add(new FieldValues.LabelEntry(caption, value, ""));
                entryIndex++;
                if (value == currentValue)
                {
                    selectedIndex = entryIndex;
                }
            }
            // Example: three values with captions A, empty and C, all active, in edit mode with
            // visibility 2. Value 0 becomes entry 0, value 1 is skipped, and value 2 becomes entry
            // 1, so selectedIndex is 1 and C is shown.
            cmbVisibility.DataSource = entries;
            cmbVisibility.DisplayMember = ResourceLookup.ResourceLookup.GetString(34170);
            cmbVisibility.ValueMember = ResourceLookup.ResourceLookup.GetString(34184);
            // The check keeps an out-of-range index from being assigned; -1 passes through and
            // clears the selection.
            cmbVisibility.SelectedIndex = selectedIndex < entries.Count ? selectedIndex : -1;
        }

        private void LayoutCommentSnapshot(bool showIssueBottom, DataAccess.BcfProject project)
        {
            if (showIssueBottom)
            {
                grpIssueBottom.Visible = true;
                return;
            }
            // The snapshot group moves up by the bottom group's height plus an 8 pixel gap, while
            // the form below shrinks by the height alone.
            grpCommentSnapshot.Location = new Point(grpCommentSnapshot.Location.X, grpCommentSnapshot.Location.Y - grpIssueBottom.Height - 8);
            grpIssueBottom.Visible = false;
            Size = new Size(Width, Height - grpIssueBottom.Height);
        }

        private void UpdateRequiredMarkers(ref DataAccess.BcfProject project)
        {
            // Without enabled web service parameters or a project, only the title star is shown
            // and every other star is hidden.
            if (!Configuration.AppSettings.mWS_Params.IsEnabled || project == null)
            {
                lblTitleStar.Visible = true;
                lblAssignedToStar.Visible = false;
                lblTypeStar.Visible = false;
                lblAreaStar.Visible = false;
                lblMilestoneStar.Visible = false;
                lblLabelsStar.Visible = false;
                lblPriorityStar.Visible = false;
                lblDeadlineStar.Visible = false;
                customField1Star.Visible = false;
                customField2Star.Visible = false;
                customField3Star.Visible = false;
                customField4Star.Visible = false;
                return;
            }
            // Each star follows its field definition's IsReadOnly result, so adding a field here
            // needs both the star label and its field id.
            lblTitleStar.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdTitle).IsReadOnly();
            lblTypeStar.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdType).IsReadOnly();
            lblAreaStar.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdArea).IsReadOnly();
            lblMilestoneStar.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdMilestone).IsReadOnly();
            lblLabelsStar.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdLabels).IsReadOnly();
            lblPriorityStar.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdPriority).IsReadOnly();
            lblAssignedToStar.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdOwner).IsReadOnly();
            lblDeadlineStar.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdDeadline).IsReadOnly();
            customField1Star.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomSelect1).IsReadOnly();
            customField2Star.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomSelect2).IsReadOnly();
            customField3Star.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomText1).IsReadOnly();
            customField4Star.Visible = project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomText2).IsReadOnly();
        }

        /// <summary>
        /// Clears each control whose field definition reports IsReadOnly; only the two custom
        /// select fields are touched, and the custom text boxes are left as they are.
        /// </summary>
        private void ResetFieldValues(DataAccess.BcfProject project)
        {
            if (project == null)
            {
                return;
            }
            if (project.GetFieldById(FieldDefinitions.FieldIds.fieldIdType).IsReadOnly())
            {
                cmbType.SelectedIndex = -1;
            }
            if (project.GetFieldById(FieldDefinitions.FieldIds.fieldIdArea).IsReadOnly())
            {
                cmbArea.SelectedIndex = -1;
            }
            if (project.GetFieldById(FieldDefinitions.FieldIds.fieldIdMilestone).IsReadOnly())
            {
                cmbMilestone.SelectedIndex = -1;
            }
            if (project.GetFieldById(FieldDefinitions.FieldIds.fieldIdLabels).IsReadOnly())
            {
                richTextLabels.Clear();
            }
            if (project.GetFieldById(FieldDefinitions.FieldIds.fieldIdPriority).IsReadOnly())
            {
                cmbPriority.SelectedIndex = -1;
            }
            if (project.GetFieldById(FieldDefinitions.FieldIds.fieldIdOwner).IsReadOnly())
            {
                cmbAssignedTo.SelectedIndex = -1;
                // Text is cleared as well, because deselecting alone can leave typed text in an
                // editable combo.
                cmbAssignedTo.Text = "";
            }
            if (project.GetFieldById(FieldDefinitions.FieldIds.fieldIdDeadline).IsReadOnly())
            {
                // The stored deadline is set first so that RefreshDeadline runs after it already
                // holds the no-deadline value.
                sCurrentDeadline = Configuration.AppSettings.NO_DEADLINE;
                RefreshDeadline(null);
            }
            if (project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomSelect1).IsReadOnly())
            {
                customField1ComboBox.SelectedIndex = -1;
            }
            if (project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomSelect2).IsReadOnly())
            {
                customField2ComboBox.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// A control is disabled when its field is not in use or when the first issue forbids the
        /// matching change operation; other issues in the list are not consulted.
        /// </summary>
        private void UpdateCustomFieldVisibility(DataAccess.BcfProject project, ref List<BCF_Manager.IssueModels.NativeObject> issues)
        {
            // Guarding on count and null lets an empty list or a null first entry fall back to the
            // field-usage test alone.
            bool hasIssue = issues.Count > 0 && issues[0] != null;
            if (!IsFieldUsed(project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomSelect1))
                || (hasIssue && !issues[0].IsOperationAllowed(Filters.IssueOperation.operationIssueChangeCustomSelectField1)))
            {
                customField1ComboBox.Enabled = false;
                customField1Label.Enabled = false;
            }
            if (!IsFieldUsed(project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomSelect2))
                || (hasIssue && !issues[0].IsOperationAllowed(Filters.IssueOperation.operationIssueChangeCustomSelectField2)))
            {
                customField2ComboBox.Enabled = false;
                customField2Label.Enabled = false;
            }
            if (!IsFieldUsed(project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomText1))
                || (hasIssue && !issues[0].IsOperationAllowed(Filters.IssueOperation.operationIssueChangeCustomTextField1)))
            {
                customField3TextBox.Enabled = false;
                customField3Label.Enabled = false;
            }
            if (!IsFieldUsed(project.GetFieldById(FieldDefinitions.FieldIds.fieldIdCustomText2))
                || (hasIssue && !issues[0].IsOperationAllowed(Filters.IssueOperation.operationIssueChangeCustomTextField2)))
            {
                customField4TextBox.Enabled = false;
                customField4Label.Enabled = false;
            }
        }
    }
}
