/*
 * Shows one or more issues as a read-only two-column grid of property names and values, merging a
 * multi-issue selection into one summary. Assigning Issues refreshes the grid and then raises
 * IssueChanged. ShowDetails reads each field from the first issue, compares the same field on
 * every later issue, and shows a grayed localized text for fields whose values differ. Optional
 * fields get a row only when the first issue's project reports them through HasField. ClearDetails
 * reuses existing rows while the project id stays the same, and RefreshColumns resizes both
 * columns after each fill, resize and visibility change.
 */
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using FieldDefinitions;
using Interop.Descriptors;
using Approvers;
using PRIVIVEX;
using NativeCollections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BCF_Manager
{
    /// <summary>
    /// The grid has only two columns: localized property names on the left and values on the right.
    /// Rows are built from the Issues list and are never edited by the user.
    /// </summary>
    public sealed class UcIssueDetailSummary : UserControl
    {
        #region Fields

        /// <summary>
        /// A private key object for the control's Events list. It is unique to this class, so
        /// IssueChanged handlers cannot clash with other events stored in the same list.
        /// </summary>
        private static readonly object EVENT_ISSUECHANGED = new object();

        /// <summary>
        /// These strings must match the Name values set in InitializeComponent, because they index
        /// both Columns and row Cells throughout the class.
        /// </summary>
        public static readonly string COLUMN_ISSUE_PROPERTY_NAME = "issuePropertyName";
        public static readonly string COLUMN_ISSUE_PROPERTY_VALUE = "issuePropertyValue";

        /// <summary>
        /// These localized labels have three roles: row text in the name column, dictionary keys in
        /// ShowDetails, and entries of PropertyOrder. They stay empty until Localize runs. Two
        /// properties whose localized texts were equal would share one key and so one row.
        /// </summary>
        private string PROPERTY_ISSUE_NR = string.Empty;
        private string PROPERTY_ISSUE_MODIFIED = string.Empty;
        private string PROPERTY_ISSUE_TITLE = string.Empty;
        private string PROPERTY_ISSUE_DESCRIPTION = string.Empty;
        private string PROPERTY_ISSUE_STATUS = string.Empty;
        private string PROPERTY_ISSUE_ASSIGNED = string.Empty;
        private string PROPERTY_ISSUE_CREATOR = string.Empty;
        private string PROPERTY_ISSUE_AREA = string.Empty;
        private string PROPERTY_ISSUE_TYPE = string.Empty;
        private string PROPERTY_ISSUE_LABEL = string.Empty;
        private string PROPERTY_ISSUE_MILESTONE = string.Empty;
        private string PROPERTY_ISSUE_DEADLINE = string.Empty;
        private string PROPERTY_ISSUE_PRIORITY = string.Empty;
        private string PROPERTY_ISSUE_VISIBILITY = string.Empty;
        private string PROPERTY_ISSUE_APPROVAL = string.Empty;
        private string PROPERTY_ISSUE_CUSTOM_ONE = string.Empty;
        private string PROPERTY_ISSUE_CUSTOM_TWO = string.Empty;
        private string PROPERTY_ISSUE_CUSTOM_THREE = string.Empty;
        private string PROPERTY_ISSUE_CUSTOM_FOUR = string.Empty;

        /// <summary>
        /// Fixes the row order used in ShowDetails. Localize rebuilds it from the current labels,
        /// so it always matches the label fields.
        /// </summary>
        private List<string> PropertyOrder;

        private const int TOOLTIP_LINE_WIDTH = 50;
        private const int MIN_HEADER_WIDTH = 50;

        /// <summary>
        /// Used to join the label names and the approver names into one cell text.
        /// </summary>
        private const string SEPARATOR_GENERAL = ", ";

        /// <summary>
        /// The project id from the last ShowDetails that succeeded. ClearDetails compares it to
        /// decide between blanking values and removing rows. It starts empty, so the first fill
        /// with a real project removes all rows.
        /// </summary>
        private string mPropertiesOfProject = string.Empty;
        /// <summary>
        /// Holds either null or a list with no null entries, as enforced by the Issues setter.
        /// </summary>
        private IList<NativeObject> mIssues = null;

        private IContainer components;
        private DataGridView dgvIssueDetails;
        private DataGridViewTextBoxColumn issuePropertyName;
        private DataGridViewTextBoxColumn issuePropertyValue;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent has to run first, because InitializeGrid and Localize use the
        /// columns and grid that it creates.
        /// </summary>
        public UcIssueDetailSummary()
        {
            InitializeComponent();
            InitializeGrid();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter returns the stored list. The setter filters it, refreshes the grid and raises
        /// IssueChanged.
        /// </summary>
        internal IList<NativeObject> Issues
        {
            get { return mIssues; }
            set
            {
                // A list with any null entry is dropped as a whole. For example, [a, null] becomes
                // null and the grid is cleared. An empty list is kept, but ShowDetails returns
                // before adding rows.
                mIssues = value != null && value.Any(c => c == null) ? null : value;
                // Runs on every assignment, even when the same list is assigned again, so
                // reassigning is a way to force a refresh plus notification.
                OnIssueChanged();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handlers live in the inherited Events list under EVENT_ISSUECHANGED rather than in a
        /// delegate field, and OnIssueChanged reads them from there.
        /// </summary>
        public event EventHandler IssueChanged
        {
            add { Events.AddHandler(EVENT_ISSUECHANGED, value); }
            remove { Events.RemoveHandler(EVENT_ISSUECHANGED, value); }
        }

        #endregion

        #region Methods

        private void InitializeGrid()
        {
            // Scales the designer pixel heights for the current display. With a factor of 1.5, the
            // designer row height of 18 becomes 27. The int cast truncates fractions.
            float scale = IconResources.IconLoader.GetScaleFactor();

            dgvIssueDetails.RowTemplate.Height = (int)(dgvIssueDetails.RowTemplate.Height * scale);
            dgvIssueDetails.ColumnHeadersHeight = (int)(dgvIssueDetails.ColumnHeadersHeight * scale);
            // Rows size to their content, so a wrapped Description or custom text row grows taller
            // than the template height.
            dgvIssueDetails.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            dgvIssueDetails.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;

            dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_NAME].ValueType = typeof(string);
            dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_VALUE].ValueType = typeof(string);

            // The value column takes whatever width the name column leaves free.
            dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_VALUE].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Called last, so the labels and PropertyOrder exist before any Issues assignment can
            // fill the grid.
            Localize();
        }

        /// <summary>
        /// Reads every row label and both header texts from Localization and rebuilds
        /// PropertyOrder. It can be called again after a language change. Rows already in the grid
        /// keep the name text they were created with until ClearDetails removes them.
        /// </summary>
        public void Localize()
        {
            this.PROPERTY_ISSUE_NR = Localization.GetText(AppSettings.GUI_COLUMN_NR);
            this.PROPERTY_ISSUE_MODIFIED = Localization.GetText(AppSettings.GUI_COLUMN_MODIFIED);
            this.PROPERTY_ISSUE_TITLE = Localization.GetText(AppSettings.GUI_COLUMN_TITLE);
            this.PROPERTY_ISSUE_DESCRIPTION = Localization.GetText(AppSettings.GUI_LBL_ISSUE_DESCRIPTION);
            this.PROPERTY_ISSUE_STATUS = Localization.GetText(AppSettings.GUI_COLUMN_STATUS);
            this.PROPERTY_ISSUE_ASSIGNED = Localization.GetText(AppSettings.GUI_COLUMN_ASSIGNED);
            this.PROPERTY_ISSUE_CREATOR = Localization.GetText(AppSettings.GUI_LBL_ISSUE_CREATOR);
            this.PROPERTY_ISSUE_AREA = Localization.GetText(AppSettings.GUI_LBL_ISSUE_AREA);
            this.PROPERTY_ISSUE_TYPE = Localization.GetText(AppSettings.GUI_LBL_ISSUE_TYPE);
            this.PROPERTY_ISSUE_LABEL = Localization.GetText(AppSettings.GUI_LBL_ISSUE_LABEL);
            this.PROPERTY_ISSUE_MILESTONE = Localization.GetText(AppSettings.GUI_LBL_ISSUE_MILESTONE);
            this.PROPERTY_ISSUE_DEADLINE = Localization.GetText(AppSettings.GUI_LBL_ISSUE_DEADLINE);
            this.PROPERTY_ISSUE_PRIORITY = Localization.GetText(AppSettings.GUI_LBL_ISSUE_PRIORITY);
            this.PROPERTY_ISSUE_VISIBILITY = Localization.GetText(AppSettings.GUI_LBL_ISSUE_VISIBILITY);
            this.PROPERTY_ISSUE_APPROVAL = Localization.GetText(AppSettings.GUI_LBL_ISSUE_APPROVAL);
            this.PROPERTY_ISSUE_CUSTOM_ONE = Localization.GetText(AppSettings.GUI_LBL_CUSTOM_ONE);
            this.PROPERTY_ISSUE_CUSTOM_TWO = Localization.GetText(AppSettings.GUI_LBL_CUSTOM_TWO);
            this.PROPERTY_ISSUE_CUSTOM_THREE = Localization.GetText(AppSettings.GUI_LBL_CUSTOM_THREE);
            this.PROPERTY_ISSUE_CUSTOM_FOUR = Localization.GetText(AppSettings.GUI_LBL_CUSTOM_FOUR);

            this.issuePropertyValue.HeaderText = Localization.GetText("GUI_LBL_VALUE");
            this.issuePropertyName.HeaderText = Localization.GetText("GUI_LBL_PROPERTY");

            // The position in this list sets the row order. Nr comes at index 0 and the last
            // custom text field at index 18.
            PropertyOrder = new List<string>() { PROPERTY_ISSUE_NR, PROPERTY_ISSUE_MODIFIED, PROPERTY_ISSUE_TITLE,
                PROPERTY_ISSUE_DESCRIPTION, PROPERTY_ISSUE_STATUS, PROPERTY_ISSUE_ASSIGNED, PROPERTY_ISSUE_CREATOR,
                PROPERTY_ISSUE_AREA, PROPERTY_ISSUE_TYPE, PROPERTY_ISSUE_LABEL, PROPERTY_ISSUE_MILESTONE, PROPERTY_ISSUE_DEADLINE,
                PROPERTY_ISSUE_PRIORITY, PROPERTY_ISSUE_VISIBILITY, PROPERTY_ISSUE_APPROVAL,
                PROPERTY_ISSUE_CUSTOM_ONE, PROPERTY_ISSUE_CUSTOM_TWO, PROPERTY_ISSUE_CUSTOM_THREE, PROPERTY_ISSUE_CUSTOM_FOUR };
        }

        /// <summary>
        /// ClearDetails runs even for a null list, so clearing Issues blanks or removes the old
        /// rows.
        /// </summary>
        public void RefreshDetails()
        {
            //Clear all existing rows/issues
            ClearDetails();

            if (mIssues == null)
                return;

            // ShowDetails calls ClearDetails again itself, so it is also correct when called on
            // its own.
            ShowDetails();
        }

        /// <summary>
        /// The comparison relies on the order of mIssues: the first issue supplies the reference
        /// values and the other issues are only checked against them.
        /// </summary>
        private void ShowDetails()
        {
            ClearDetails();

            if (mIssues == null || mIssues.Count == 0)
                return;

            try
            {
                // The first issue's project is used for every issue. Its HasField answers and its
                // label lookups decide which rows exist and how indexes become text for the whole
                // selection.
                var project = mIssues[0].GetProject();

                // editedValues holds the first issue's text per property, and editedItems collects
                // the properties on which any later issue differs. Once a property is in
                // editedItems, later issues skip its comparison.
                ISet<string> editedItems = new HashSet<string>();
                IDictionary<string, string> editedValues = new Dictionary<string, string>();

                bool isFirstIssue = true;

                foreach (var issue in mIssues)
                {
                    if (isFirstIssue)
                    {
                        editedValues[PROPERTY_ISSUE_NR] = issue.GetIndex().ToString();
                        // Keeps the first 10 characters of the modification text. A shorter string
                        // makes Substring throw. The catch below then handles it, and because rows
                        // are only added after the loop, no new values are shown.
                        editedValues[PROPERTY_ISSUE_MODIFIED] = issue.GetModifiedOn().Substring(0, 10);
                        editedValues[PROPERTY_ISSUE_TITLE] = issue.GetTitle();
                        editedValues[PROPERTY_ISSUE_DESCRIPTION] = issue.GetDescription();
                        editedValues[PROPERTY_ISSUE_STATUS] = AppSettings.GetApprovalMessage(issue);
                        editedValues[PROPERTY_ISSUE_ASSIGNED] = issueAssignedToString(project, issue);
                        editedValues[PROPERTY_ISSUE_CREATOR] = issue.GetCreator().GetLabel();

                        // When a field is absent, no key is added. No key means no row, and the
                        // later HasField checks keep the comparisons away from that key.
                        if (project.HasField(FieldIds.fieldIdArea))
                            editedValues[PROPERTY_ISSUE_AREA] = project.GetAreaLabelByIndex(issue.GetArea());

                        if (project.HasField(FieldIds.fieldIdType))
                            editedValues[PROPERTY_ISSUE_TYPE] = project.GetIssueTypeLabelByIndex(issue.GetIssueType());

                        if (project.HasField(FieldIds.fieldIdLabels))
                            editedValues[PROPERTY_ISSUE_LABEL] = issueLabelToString(project, issue);

                        if (project.HasField(FieldIds.fieldIdMilestone))
                            editedValues[PROPERTY_ISSUE_MILESTONE] = project.GetMilestoneLabelByIndex(issue.GetMilestone());

                        if (project.HasField(FieldIds.fieldIdDeadline))
                            editedValues[PROPERTY_ISSUE_DEADLINE] = issueDeadlineToString(project, issue);

                        if (project.HasField(FieldIds.fieldIdPriority))
                            editedValues[PROPERTY_ISSUE_PRIORITY] = project.GetIssuePriorityLabelByIndex(issue.GetPriority());

                        if (project.HasField(FieldIds.fieldIdVisibility))
                            editedValues[PROPERTY_ISSUE_VISIBILITY] = project.GetIssueVisibilityLabelByIndex(issue.GetVisibility());

                        if (project.HasField(FieldIds.fieldIdApprovers))
                            editedValues[PROPERTY_ISSUE_APPROVAL] = issueApprovalToString(project, issue);

                        if (project.HasField(FieldIds.fieldIdCustomSelect1))
                            editedValues[PROPERTY_ISSUE_CUSTOM_ONE] = customFieldValueToString(project, issue, FieldIds.fieldIdCustomSelect1);

                        if (project.HasField(FieldIds.fieldIdCustomSelect2))
                            editedValues[PROPERTY_ISSUE_CUSTOM_TWO] = customFieldValueToString(project, issue, FieldIds.fieldIdCustomSelect2);

                        if (project.HasField(FieldIds.fieldIdCustomText1))
                            editedValues[PROPERTY_ISSUE_CUSTOM_THREE] = customTextValueToString(project, issue, FieldIds.fieldIdCustomText1);

                        if (project.HasField(FieldIds.fieldIdCustomText2))
                            editedValues[PROPERTY_ISSUE_CUSTOM_FOUR] = customTextValueToString(project, issue, FieldIds.fieldIdCustomText2);

                        // The first issue only fills editedValues, so continue skips the
                        // comparison block, which would otherwise compare it with itself.
                        isFirstIssue = false;
                        continue;
                    }

                    //Nr
                    if (!editedItems.Contains(PROPERTY_ISSUE_NR) && issue.GetIndex().ToString() != editedValues[PROPERTY_ISSUE_NR])
                        editedItems.Add(PROPERTY_ISSUE_NR);

                    //Modification date
                    if (!editedItems.Contains(PROPERTY_ISSUE_MODIFIED) && issue.GetModifiedOn().Substring(0, 10) != editedValues[PROPERTY_ISSUE_MODIFIED])
                        editedItems.Add(PROPERTY_ISSUE_MODIFIED);

                    //Title
                    if (!editedItems.Contains(PROPERTY_ISSUE_TITLE) && issue.GetTitle() != editedValues[PROPERTY_ISSUE_TITLE])
                        editedItems.Add(PROPERTY_ISSUE_TITLE);

                    //Description
                    if (!editedItems.Contains(PROPERTY_ISSUE_DESCRIPTION) && issue.GetDescription() != editedValues[PROPERTY_ISSUE_DESCRIPTION])
                        editedItems.Add(PROPERTY_ISSUE_DESCRIPTION);

                    //Status
                    if (!editedItems.Contains(PROPERTY_ISSUE_STATUS) && AppSettings.GetApprovalMessage(issue) != editedValues[PROPERTY_ISSUE_STATUS])
                        editedItems.Add(PROPERTY_ISSUE_STATUS);

                    //Assigned
                    if (!editedItems.Contains(PROPERTY_ISSUE_ASSIGNED) && issueAssignedToString(project, issue) != editedValues[PROPERTY_ISSUE_ASSIGNED])
                        editedItems.Add(PROPERTY_ISSUE_ASSIGNED);

                    //Creator
                    if (!editedItems.Contains(PROPERTY_ISSUE_CREATOR) && issue.GetCreator().GetLabel() != editedValues[PROPERTY_ISSUE_CREATOR])
                        editedItems.Add(PROPERTY_ISSUE_CREATOR);

                    //Area
                    if (project.HasField(FieldIds.fieldIdArea))
                    {
                        // The comparison runs only under the same HasField check that created the
                        // key for the first issue. That check keeps the dictionary lookup from
                        // failing with KeyNotFoundException.
                        if (!editedItems.Contains(PROPERTY_ISSUE_AREA) && project.GetAreaLabelByIndex(issue.GetArea()) != editedValues[PROPERTY_ISSUE_AREA])
                            editedItems.Add(PROPERTY_ISSUE_AREA);
                    }

                    //Type
                    if (project.HasField(FieldIds.fieldIdType))
                    {
                        // The type label is looked up by index in the shared project, so two
                        // different indexes that map to the same label count as equal.
                        if (!editedItems.Contains(PROPERTY_ISSUE_TYPE) && project.GetIssueTypeLabelByIndex(issue.GetIssueType()) != editedValues[PROPERTY_ISSUE_TYPE])
                            editedItems.Add(PROPERTY_ISSUE_TYPE);
                    }

                    //Label
                    if (project.HasField(FieldIds.fieldIdLabels))
                    {
                        // Labels are compared as one joined string, so the same labels in a
                        // different order count as a difference.
                        if (!editedItems.Contains(PROPERTY_ISSUE_LABEL) && issueLabelToString(project, issue) != editedValues[PROPERTY_ISSUE_LABEL])
                            editedItems.Add(PROPERTY_ISSUE_LABEL);
                    }

                    //Milestone
                    if (project.HasField(FieldIds.fieldIdMilestone))
                    {
                        if (!editedItems.Contains(PROPERTY_ISSUE_MILESTONE) && project.GetMilestoneLabelByIndex(issue.GetMilestone()) != editedValues[PROPERTY_ISSUE_MILESTONE])
                            editedItems.Add(PROPERTY_ISSUE_MILESTONE);
                    }

                    //Deadline
                    if (project.HasField(FieldIds.fieldIdDeadline))
                    {
                        // A zero epoch deadline becomes an empty string. One issue without a
                        // deadline and one with a deadline therefore differ.
                        if (!editedItems.Contains(PROPERTY_ISSUE_DEADLINE) && issueDeadlineToString(project, issue) != editedValues[PROPERTY_ISSUE_DEADLINE])
                            editedItems.Add(PROPERTY_ISSUE_DEADLINE);
                    }

                    //Priority
                    if (project.HasField(FieldIds.fieldIdPriority))
                    {
                        if (!editedItems.Contains(PROPERTY_ISSUE_PRIORITY) && project.GetIssuePriorityLabelByIndex(issue.GetPriority()) != editedValues[PROPERTY_ISSUE_PRIORITY])
                            editedItems.Add(PROPERTY_ISSUE_PRIORITY);
                    }

                    //Visibility
                    if (project.HasField(FieldIds.fieldIdVisibility))
                    {
                        if (!editedItems.Contains(PROPERTY_ISSUE_VISIBILITY) && project.GetIssueVisibilityLabelByIndex(issue.GetVisibility()) != editedValues[PROPERTY_ISSUE_VISIBILITY])
                            editedItems.Add(PROPERTY_ISSUE_VISIBILITY);
                    }

                    //Approvers
                    if (project.HasField(FieldIds.fieldIdApprovers))
                    {
                        // Like labels, approvers are compared by the joined name list, so the
                        // order of approvers matters.
                        if (!editedItems.Contains(PROPERTY_ISSUE_APPROVAL) && issueApprovalToString(project, issue) != editedValues[PROPERTY_ISSUE_APPROVAL])
                            editedItems.Add(PROPERTY_ISSUE_APPROVAL);
                    }

                    //Dropdown1
                    if (project.HasField(FieldIds.fieldIdCustomSelect1))
                    {
                        // Select values are compared after conversion to element titles. An index
                        // outside the field's elements becomes an empty string and matches other
                        // such indexes.
                        if (!editedItems.Contains(PROPERTY_ISSUE_CUSTOM_ONE) && customFieldValueToString(project, issue, FieldIds.fieldIdCustomSelect1) != editedValues[PROPERTY_ISSUE_CUSTOM_ONE])
                            editedItems.Add(PROPERTY_ISSUE_CUSTOM_ONE);
                    }

                    //Dropdown2
                    if (project.HasField(FieldIds.fieldIdCustomSelect2))
                    {
                        if (!editedItems.Contains(PROPERTY_ISSUE_CUSTOM_TWO) && customFieldValueToString(project, issue, FieldIds.fieldIdCustomSelect2) != editedValues[PROPERTY_ISSUE_CUSTOM_TWO])
                            editedItems.Add(PROPERTY_ISSUE_CUSTOM_TWO);
                    }

                    //Text1
                    if (project.HasField(FieldIds.fieldIdCustomText1))
                    {
                        if (!editedItems.Contains(PROPERTY_ISSUE_CUSTOM_THREE) && customTextValueToString(project, issue, FieldIds.fieldIdCustomText1) != editedValues[PROPERTY_ISSUE_CUSTOM_THREE])
                            editedItems.Add(PROPERTY_ISSUE_CUSTOM_THREE);
                    }

                    //Text2
                    if (project.HasField(FieldIds.fieldIdCustomText2))
                    {
                        if (!editedItems.Contains(PROPERTY_ISSUE_CUSTOM_FOUR) && customTextValueToString(project, issue, FieldIds.fieldIdCustomText2) != editedValues[PROPERTY_ISSUE_CUSTOM_FOUR])
                            editedItems.Add(PROPERTY_ISSUE_CUSTOM_FOUR);
                    }
                }

                //Replace differing values by a hint text and create rows
                var varies = Localization.GetText(AppSettings.GUI_FIELD_VALUE_VARIES);
                // Sorts the entries by their position in PropertyOrder. For example, Title at
                // index 2 comes after Modified at index 1. A key missing from PropertyOrder gets
                // -1 and would sort first.
                foreach (var item in editedValues.OrderBy(c => PropertyOrder.IndexOf(c.Key)))
                {
                    var isEdited = editedItems.Contains(item.Key);
                    var value = isEdited ? varies : item.Value;
                    // Reuses the row that ClearDetails kept for the same project, or appends a new
                    // one when there is none.
                    var row = AddOrUpdateRow(item.Key, value);
                    // The color is set in both cases, because a reused row may still show gray
                    // from an earlier selection.
                    row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Style.ForeColor = isEdited ? SystemColors.GrayText : dgvIssueDetails.DefaultCellStyle.ForeColor;
                }

                // Set only after all rows are written, so a failed fill leaves the previous
                // project id in place.
                mPropertiesOfProject = project.GetId();
                // Column widths depend on the new cell texts, so they are measured again after
                // every fill.
                RefreshColumns();
            }
            catch (Exception ex)
            {
                // Any failure inside the fill is passed to HandleIgnoredException and is not
                // thrown on, so the caller of Issues never sees it.
                AppSettings.HandleIgnoredException(ex);
            }
        }

        #region Helper Methods

        /// <summary>
        /// Matches an existing row by its name cell, ignoring case under the current culture. It
        /// creates a row only when none matches, then writes the value and returns the row so the
        /// caller can style it.
        /// </summary>
        private DataGridViewRow AddOrUpdateRow(string property, string content)
        {
            var row = dgvIssueDetails.Rows.Cast<DataGridViewRow>().FirstOrDefault(c => property.Equals(c.Cells[COLUMN_ISSUE_PROPERTY_NAME].Value.ToString(), StringComparison.CurrentCultureIgnoreCase));

            if (row == null)
            {
                // Rows.Add returns the index of the new row, which is used to fetch the row
                // object. The value starts empty and is written just below.
                row = dgvIssueDetails.Rows[dgvIssueDetails.Rows.Add(property, string.Empty)];
            }

            row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Value = content;

            // Description and the two custom text fields can hold long text, so their cells align
            // to the top and wrap. Together with the row auto-sizing, this lets the row grow in
            // height.
            if (property == PROPERTY_ISSUE_DESCRIPTION || property == PROPERTY_ISSUE_CUSTOM_THREE || property == PROPERTY_ISSUE_CUSTOM_FOUR)
            {
                row.Cells[COLUMN_ISSUE_PROPERTY_NAME].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Style.WrapMode = DataGridViewTriState.True;
            }

            return row;
        }

        /// <summary>
        /// Starts from the localized unassigned text, so any path that does not find a user returns
        /// it.
        /// </summary>
        private string issueAssignedToString(BcfProject project, NativeObject issue)
        {
            string value = Localization.GetText(AppSettings.GUI_UNASSIGNED);

            try
            {
                // When HasOwner is false, or when the lookup throws, the localized unassigned
                // text is returned. A blank label falls back to GetComment.
                if (issue.HasOwner())
                {
                    uint userId = issue.GetOwnerIndex();
                    var user = project.GetUserByIndex(userId);
                    value = user.GetLabel();
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        value = user.GetComment();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the owner or user lookup are reported and then ignored, and the
                // unassigned text is returned.
                AppSettings.HandleIgnoredException(ex);
            }
            return value;
        }

        /// <summary>
        /// The issue stores a select value as an element index. getValueOfEntityList turns it into
        /// that element's title. It returns empty when the field is absent, when the field has no
        /// items, or when the index has no element.
        /// </summary>
        private string customFieldValueToString(BcfProject project, NativeObject issue, FieldIds fieldId)
        {
            string value = string.Empty;

            if (project.HasField(fieldId) && project.GetFieldById(fieldId).HasItems())
            {
                value = getValueOfEntityList(project, fieldId, issue.GetCustomSelectFieldValueById(fieldId));
            }

            return value;
        }

        /// <summary>
        /// Returns the issue's custom text only when the project has the field, the field reports
        /// items, and the issue carries that text field. Otherwise it returns empty.
        /// </summary>
        private string customTextValueToString(BcfProject project, NativeObject issue, FieldIds fieldId)
        {
            string value = string.Empty;

            if (project.HasField(fieldId) && project.GetFieldById(fieldId).HasItems())
            {
                value = issue.HasCustomTextField(fieldId) ? issue.GetCustomTextFieldValueById(fieldId) : string.Empty;
            }

            return value;
        }

        private string issueLabelToString(BcfProject project, NativeObject issue)
        {
            string value = string.Empty;

            if (project.HasField(FieldIds.fieldIdLabels))
            {
                // GetNumberOfLabels gives the number of entries. Each entry is resolved to its name and
                // the names are joined with ", ". A count of zero yields an empty string.
                value = string.Join(SEPARATOR_GENERAL, Enumerable.Range(0, (int)issue.GetNumberOfLabels())
                    .Select(c => project.GetIssueLabelLabelByIndex(issue.GetLabelByIndex((uint)c))));
            }

            return value;
        }

        /// <summary>
        /// Returns the user labels of all approvers in index order, joined with SEPARATOR_GENERAL.
        /// </summary>
        private string issueApprovalToString(BcfProject project, NativeObject issue)
        {
            string value = string.Empty;

            if (project.HasField(FieldIds.fieldIdApprovers))
            {
                // GetNumberOfApprovers gives the number of approvers. A count of zero yields an empty string.
                value = string.Join(SEPARATOR_GENERAL, Enumerable.Range(0, (int)issue.GetNumberOfApprovers())
                    .Select(c => issue.GetApproverByIndex((uint)c).m_pUser.GetLabel()));
            }

            return value;
        }

        private string issueDeadlineToString(BcfProject project, NativeObject issue)
        {
            string value = string.Empty;

            // An epoch deadline of zero means no deadline, and the field shows empty. Otherwise the first 10
            // characters of GetDeadline are shown.
            if (issue.GetEpochDeadline() == 0)
                return value;

            // Like the modification date, the deadline text is cut to 10 characters, and a shorter
            // text throws into ShowDetails' catch.
            return issue.GetDeadline().Substring(0, 10);
        }

        /// <summary>
        /// Maps each element's position in the field to its title. A field with three elements
        /// gives keys 0, 1 and 2.
        /// </summary>
        private IDictionary<uint, string> getModelViewNames(BcfProject project, FieldIds column)
        {
            var result = new Dictionary<uint, string>();
            var setOfViews = project.GetFieldById(column);
            for (uint nCount = 0; nCount < setOfViews.GetLength(); nCount++)
            {
                result.Add(nCount, setOfViews.GetElement(nCount).GetTitle());
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the whole title map on each call and then looks up a single index.
        /// </summary>
        private string getValueOfEntityList(BcfProject project, FieldIds column, uint ID)
        {
            var modelViewNames = getModelViewNames(project, column);
            string value = string.Empty;

            // On a miss, TryGetValue sets value to null, so an explicit empty string is returned
            // instead.
            if (!modelViewNames.TryGetValue(ID, out value))
                return string.Empty;

            return value;
        }

        /// <summary>
        /// The name column gets the widest of its header and cell texts, plus padding and a scaled
        /// margin. The value column gets at least the rest of the grid width. For example, a grid
        /// 480 wide with a name width of 100 gives the value column 380, or 363 when a 17-pixel
        /// vertical scrollbar is visible.
        /// </summary>
        private void RefreshColumns()
        {
            var nameColumn = dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_NAME];
            var valueColumn = dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_VALUE];

            var size = TextRenderer.MeasureText(nameColumn.HeaderText, nameColumn.HeaderCell.InheritedStyle.Font);
            int nameWidth = size.Width;
            size = TextRenderer.MeasureText(valueColumn.HeaderText, valueColumn.HeaderCell.InheritedStyle.Font);
            int valueWidth = size.Width;

            // The padding is twice the header content's left offset plus 2 pixels, on both
            // columns.
            nameWidth += nameColumn.HeaderCell.ContentBounds.Left * 2 + 2;
            valueWidth += valueColumn.HeaderCell.ContentBounds.Left * 2 + 2;

            //adjust the widths to the cell contents
            foreach (DataGridViewRow row in dgvIssueDetails.Rows)
            {
                // Name cells always hold strings, because AddOrUpdateRow creates each row with the
                // property text.
                size = TextRenderer.MeasureText((string)row.Cells[COLUMN_ISSUE_PROPERTY_NAME].Value, nameColumn.CellTemplate.Style.Font);
                int nameCellWidth = size.Width;

                // Only string values are measured. Other values leave the width unchanged.
                if (row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Value is string)
                {
                    size = TextRenderer.MeasureText((string)row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Value, valueColumn.CellTemplate.Style.Font);
                    valueWidth = Math.Max(valueWidth, size.Width);
                }

                nameWidth = Math.Max(nameWidth, nameCellWidth);
            }

            // With a scale factor of 1.25, this adds 30 pixels to the name column.
            nameWidth += (int)(IconResources.IconLoader.GetScaleFactor() * 24f);
            valueWidth = Math.Max(valueWidth, dgvIssueDetails.Width - nameWidth);

            nameColumn.Width = nameWidth;
            valueColumn.Width = valueWidth;

            // The grid's vertical scrollbar is located among its child controls. Its width is
            // taken off the value column only while the scrollbar is visible.
            var scrollBar = dgvIssueDetails.Controls.OfType<VScrollBar>().FirstOrDefault();
            if (scrollBar != null && scrollBar.Visible)
            {
                valueColumn.Width = valueColumn.Width - scrollBar.Width;
            }

            // New column widths change where the wrapping cells break their text, so row heights
            // are recalculated afterwards.
            dgvIssueDetails.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders);
        }

        #endregion

        #region Events

        /// <summary>
        /// Keeps the two columns filling the grid as the control is resized.
        /// </summary>
        private void dgvIssueDetails_SizeChanged(object sender, EventArgs e)
        {
            RefreshColumns();
        }

        /// <summary>
        /// Setting ThrowException to false stops the grid from throwing when a cell value cannot be
        /// handled, so such errors pass silently.
        /// </summary>
        private void dgvIssueDetails_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Measures the columns again when the control becomes visible, since sizes measured while
        /// it was hidden may not match.
        /// </summary>
        private void UcIssueDetailSummary_VisibleChanged(object sender, EventArgs e)
        {
            RefreshColumns();
        }

        #region Raise Events

        /// <summary>
        /// RefreshDetails runs first, so IssueChanged handlers see a grid that already shows the
        /// new selection.
        /// </summary>
        private void OnIssueChanged()
        {
            RefreshDetails();

            // The handler is read from the Events list at raise time, so handlers added or removed
            // through IssueChanged take effect at once.
            var handler = Events[EVENT_ISSUECHANGED] as EventHandler;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void ClearDetails()
        {
            // The project id comes from the first issue, the same issue whose project ShowDetails
            // uses. With no issues, the id is empty.
            var issue = mIssues != null && mIssues.Count > 0 ? mIssues[0] : null;
            var newPropertyOfProject = issue != null ? issue.GetProject().GetId() : string.Empty;

            // Rows are kept only when the project identity from GetId matches the one stored
            // after the last successful ShowDetails. The values are blanked and the property names
            // stay in place, so AddOrUpdateRow can refill them. A different project, or no issues
            // at all, clears every row, because its enabled fields may differ.
            if (newPropertyOfProject.Equals(mPropertiesOfProject, StringComparison.CurrentCultureIgnoreCase))
            {
                foreach (DataGridViewRow row in dgvIssueDetails.Rows)
                    row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Value = string.Empty;
            }
            else
            {
                //Needed to remove red markers...
                dgvIssueDetails.CurrentCell = null;
                // Removing every row also drops the per-row styles set in AddOrUpdateRow and
                // ShowDetails.
                dgvIssueDetails.Rows.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer's components container before the base control releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer-generated setup of the grid and its two columns. The column Name values here
        /// must stay equal to COLUMN_ISSUE_PROPERTY_NAME and COLUMN_ISSUE_PROPERTY_VALUE. The
        /// SizeChanged, DataError and VisibleChanged handlers wired here drive RefreshColumns and
        /// error suppression.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvIssueDetails = new System.Windows.Forms.DataGridView();
            this.issuePropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issuePropertyValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIssueDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvIssueDetails
            // 
            this.dgvIssueDetails.AccessibleName = "dgvIssueDetails";
            this.dgvIssueDetails.AllowUserToAddRows = false;
            this.dgvIssueDetails.AllowUserToDeleteRows = false;
            this.dgvIssueDetails.AllowUserToResizeRows = false;
            this.dgvIssueDetails.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvIssueDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvIssueDetails.CausesValidation = false;
            this.dgvIssueDetails.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvIssueDetails.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvIssueDetails.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvIssueDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIssueDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIssueDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.issuePropertyName,
            this.issuePropertyValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIssueDetails.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIssueDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIssueDetails.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvIssueDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvIssueDetails.MultiSelect = false;
            this.dgvIssueDetails.Name = "dgvIssueDetails";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIssueDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvIssueDetails.RowHeadersVisible = false;
            this.dgvIssueDetails.RowTemplate.Height = 18;
            this.dgvIssueDetails.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIssueDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIssueDetails.ShowCellErrors = false;
            this.dgvIssueDetails.ShowRowErrors = false;
            this.dgvIssueDetails.Size = new System.Drawing.Size(480, 320);
            this.dgvIssueDetails.TabIndex = 190;
            this.dgvIssueDetails.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvIssueDetails_DataError);
            this.dgvIssueDetails.SizeChanged += new System.EventHandler(this.dgvIssueDetails_SizeChanged);
            // 
            // issuePropertyName
            // 
            this.issuePropertyName.Frozen = true;
            this.issuePropertyName.HeaderText = "Property";
            this.issuePropertyName.Name = "issuePropertyName";
            this.issuePropertyName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.issuePropertyName.ReadOnly = true;
            this.issuePropertyName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.issuePropertyName.Width = 95;
            // 
            // issuePropertyValue
            // 
            this.issuePropertyValue.HeaderText = "Value";
            this.issuePropertyValue.Name = "issuePropertyValue";
            this.issuePropertyValue.ReadOnly = true;
            this.issuePropertyValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.issuePropertyValue.Width = 320;
            // 
            // UcIssueDetailSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dgvIssueDetails);
            this.Name = "UcIssueDetailSummary";
            this.Size = new System.Drawing.Size(480, 320);
            this.VisibleChanged += new System.EventHandler(this.UcIssueDetailSummary_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIssueDetails)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
