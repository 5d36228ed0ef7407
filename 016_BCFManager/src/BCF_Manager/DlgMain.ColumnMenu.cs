/*
 * Builds and refreshes the issue grid's column-chooser context menu. InitializeColumnMenu runs
 * first. It records which grid columns start out visible, creates one menu item per optional
 * column with a localized caption and a column-name key, and fills the menu with a starting set.
 * ApplyColumnMenuState then rebuilds the menu for a given project, offering only the columns whose
 * field that project defines, and then calls the column-state and custom-header steps. The
 * tsMenu_* items are shared fields that the later methods re-add, so they expect
 * InitializeColumnMenu to have created them.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Configuration;
using DataAccess;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Runs once to set up the menu. The default-visible names are taken from the grid as it
        /// stands at this moment, so they reflect whatever columns the designer left visible before
        /// any saved state is applied.
        /// </summary>
        private void InitializeColumnMenu()
        {
            // build a collection of initially set columns - can be used to later restore the default order
            mIssueGridColumnsDefaultVisible = dgvIssues.Columns.OfType<DataGridViewColumn>()
                .Where(col => col.Visible)
                .Select(col => col.Name)
                .ToArray();

            // The value returned by GetSessionCount is used as both the width and the height of
            // the menu's item images.
            int listItemIconSize = GetSessionCount();
            ctxIssueGridColumnSelect.ImageScalingSize = new Size(listItemIconSize, listItemIconSize);
            ctxIssueGridColumnSelect.ImageList = ilToolStripImages;
            // Picks the second image (index 1) of ilToolStripImages for the reset entry.
            tsMenuItem_ColumnContextReset.ImageIndex = 1;

            // Fifteen column items are created here but not yet added to the menu.
            // AddVisibleColumnItems later chooses which of them to show.
            tsMenu_IssueModifiedOn          = new ToolStripMenuItem();
            tsMenu_IssueAssignedTo          = new ToolStripMenuItem();
            tsMenu_IssueStatus              = new ToolStripMenuItem();
            tsMenu_IssueAuthor              = new ToolStripMenuItem();
            tsMenu_IssueFavorites           = new ToolStripMenuItem();
            tsMenu_IssueArea                = new ToolStripMenuItem();
            tsMenu_IssueType                = new ToolStripMenuItem();
            tsMenu_IssueLabels              = new ToolStripMenuItem();
            tsMenu_IssueMilestone           = new ToolStripMenuItem();
            tsMenu_IssueDeadline            = new ToolStripMenuItem();
            tsMenu_IssuePriority            = new ToolStripMenuItem();
            tsMenu_IssueVisibleFor          = new ToolStripMenuItem();
            tsMenu_IssueApproval            = new ToolStripMenuItem();
            tsMenu_IssueCustomSelect1       = new ToolStripMenuItem();
            tsMenu_IssueCustomSelect2       = new ToolStripMenuItem();

            // generalized properties
            tsMenu_IssueModifiedOn.Text     = GetLocalizedText(AppSettings.GUI_COLUMN_MODIFIED);
            tsMenu_IssueAssignedTo.Text     = GetLocalizedText(AppSettings.GUI_COLUMN_ASSIGNED);
            tsMenu_IssueStatus.Text         = GetLocalizedText(AppSettings.GUI_COLUMN_STATUS);
            tsMenu_IssueAuthor.Text         = GetLocalizedText(AppSettings.GUI_LBL_ISSUE_CREATOR);
            tsMenu_IssueFavorites.Text      = GetLocalizedText(AppSettings.GUI_COLUMN_FAVORITES);
            tsMenu_IssueType.Text           = GetLocalizedText(AppSettings.GUI_LBL_ISSUE_TYPE);
            tsMenu_IssueArea.Text           = GetLocalizedText(AppSettings.GUI_LBL_ISSUE_AREA);
            tsMenu_IssuePriority.Text       = GetLocalizedText(AppSettings.GUI_LBL_ISSUE_PRIORITY);
            tsMenu_IssueDeadline.Text       = GetLocalizedText(AppSettings.GUI_LBL_ISSUE_DEADLINE);
            tsMenu_IssueVisibleFor.Text     = GetLocalizedText(AppSettings.GUI_LBL_ISSUE_VISIBILITY);
            tsMenu_IssueApproval.Text       = GetLocalizedText(AppSettings.GUI_LBL_ISSUE_APPROVAL);
            tsMenu_IssueMilestone.Text      = GetLocalizedText(AppSettings.GUI_LBL_ISSUE_MILESTONE);
            tsMenu_IssueLabels.Text         = GetLocalizedText(AppSettings.GUI_LBL_ISSUE_LABEL);
            tsMenu_IssueCustomSelect1.Text  = GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_ONE);
            tsMenu_IssueCustomSelect2.Text  = GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_TWO);

            // for internal usage only
            tsMenu_IssueModifiedOn.Name     = AppSettings.ISSUE_COLUMNNAME_MODIFIEDON;
            // Unlike Text, which depends on the current language, Name is set to the fixed
            // column-name constant. This lets each item carry the key of the grid column it stands
            // for.
            tsMenu_IssueAssignedTo.Name     = AppSettings.ISSUE_COLUMNNAME_ASSIGNEDTO;
            tsMenu_IssueStatus.Name         = AppSettings.ISSUE_COLUMNNAME_STATUS;
            tsMenu_IssueAuthor.Name         = AppSettings.ISSUE_COLUMNNAME_AUTHOR;
            tsMenu_IssueFavorites.Name      = AppSettings.ISSUE_COLUMNNAME_FAVORITES;
            tsMenu_IssueType.Name           = AppSettings.ISSUE_COLUMNNAME_TYPE;
            tsMenu_IssueArea.Name           = AppSettings.ISSUE_COLUMNNAME_AREA;
            tsMenu_IssuePriority.Name       = AppSettings.ISSUE_COLUMNNAME_PRIORITY;
            tsMenu_IssueDeadline.Name       = AppSettings.ISSUE_COLUMNNAME_DEADLINE;
            tsMenu_IssueVisibleFor.Name     = AppSettings.ISSUE_COLUMNNAME_VISIBLEFOR;
            tsMenu_IssueApproval.Name       = AppSettings.ISSUE_COLUMNNAME_APPROVAL;
            tsMenu_IssueMilestone.Name      = AppSettings.ISSUE_COLUMNNAME_MILESTONE;
            tsMenu_IssueLabels.Name         = AppSettings.ISSUE_COLUMNNAME_LABELS;
            tsMenu_IssueCustomSelect1.Name  = AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT1;
            tsMenu_IssueCustomSelect2.Name  = AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT2;

            // special context menu items
            tsMenuItem_ColumnContextReset.Text = GetLocalizedText(AppSettings.GUI_ISSUE_COLUMN_MENU_RESETITEM);
            tsMenuItem_ColumnContextResize.Text = GetLocalizedText(AppSettings.GUI_ISSUE_COLUMN_MENU_RESIZECOLUMNS);

            // The menu is cleared first, so calling this again does not duplicate entries. The
            // starting set holds only five column items, including Status. The remaining items
            // appear only after AddVisibleColumnItems runs for a project.
            ctxIssueGridColumnSelect.Items.Clear();
            ctxIssueGridColumnSelect.Items.AddRange(new ToolStripItem[]
            {
                tsMenu_IssueModifiedOn,
                tsMenu_IssueAssignedTo,
                tsMenu_IssueStatus,
                tsMenu_IssueAuthor,
                tsMenu_IssueFavorites,
                tsSeparator_ColumnContextBottom,
                tsMenuItem_ColumnContextReset,
                tsMenuItem_ColumnContextResize
            });
        }

        /// <summary>
        /// The menu items are rebuilt first, then the saved column state is loaded, and finally
        /// custom headers are applied. All three steps receive the same project, which may be null.
        /// </summary>
        private void ApplyColumnMenuState(BcfProject c)
        {
            AddVisibleColumnItems(c);
            LoadColumnState(c);
            ApplyCustomColumnHeaders(c);
        }

        /// <summary>
        /// Rebuilds the menu from scratch in a fixed order. Items shown unconditionally come first,
        /// field-dependent items are interleaved between them, and the separator and the two
        /// actions always come last.
        /// </summary>
        private void AddVisibleColumnItems(BcfProject c)
        {
            // Clearing before re-adding means switching projects replaces the previous project's
            // items instead of appending to them.
            ctxIssueGridColumnSelect.Items.Clear();

            // Modified and assigned-to are offered for every project, including a null one.
            ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueModifiedOn);
            ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueAssignedTo);

            // Each conditional item needs a non-null project whose fields include the matching
            // field id. With a null project the menu ends up as Modified, Assigned, Author,
            // Favorites, separator, Reset, Resize.
            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdArea))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueArea);

            // Status is conditional here, even though InitializeColumnMenu always adds it. A
            // project without a status field therefore loses this entry once this method runs.
            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdStatus))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueStatus);

            // Author and favorites are offered regardless of the project's fields, between the
            // area/status checks and the type check.
            ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueAuthor);

            ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueFavorites);

            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdType))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueType);

            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdLabels))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueLabels);

            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdMilestone))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueMilestone);

            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdDeadline))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueDeadline);

            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdPriority))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssuePriority);

            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdVisibility))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueVisibleFor);

            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdApprovers))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueApproval);

            // The two custom-select items get their localized captions in InitializeColumnMenu,
            // and each is offered only when its own field id is present.
            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdCustomSelect1))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueCustomSelect1);

            if (c != null && CollectionContains(c, FieldDefinitions.FieldIds.fieldIdCustomSelect2))
                ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueCustomSelect2);

            // The separator, reset and resize entries are re-added after every rebuild, so they
            // stay at the bottom whatever columns come before them.
            ctxIssueGridColumnSelect.Items.Add(tsSeparator_ColumnContextBottom);
            ctxIssueGridColumnSelect.Items.Add(tsMenuItem_ColumnContextReset);
            ctxIssueGridColumnSelect.Items.Add(tsMenuItem_ColumnContextResize);
        }

    }
}
