/*
 * Keeps the issue grid's columns and their column-menu entries in step with the loaded project,
 * and saves and restores column order, width and visibility per user and per project.
 * SetCustomColumnHeaderFromCbxSettings and ApplyCustomColumnHeaders adjust the menu entries and
 * header texts from the project's fields and custom labels. Grid column events and form closing
 * all route to SaveColumnState, which writes to the project named in
 * mIssueGridColumnStateCurrentProject. LoadColumnState saves the outgoing project first, then
 * applies stored state with saving suspended, and finally records the new project id so later
 * saves target it. The flags mSetupFormInProgress and mIssueGridSuspendColumnStateSave block
 * saving while columns are being set up or restored.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Configuration;
using DataAccess;
using NativeCollections;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCustomColumnHeaderFromCbxSettings(BcfProject project)
        {
            // The filtered entries are materialized once so both loops below walk the same set of
            // menu items.
            var columnItems = ctxIssueGridColumnSelect.Items.OfType<ToolStripMenuItem>().Where(DelegateCache.Instance5.IsMenuItemPrefixed).ToArray();

            // show and enable col-menu entries for the fields of the project,
            // set header texts of issue grid-column custom-1 and custom-2
            foreach (ToolStripMenuItem columnItem in columnItems)
            {
                // Entries whose name maps to no field, the default id, are left exactly as they
                // were.
                var columnField = GetFieldForColumn(columnItem.Name);
                if (columnField == default(FieldDefinitions.FieldIds))
                {
                    continue;
                }

                // Visibility is reset first so an entry hidden for a previous project reappears
                // when the current project has the field.
                columnItem.Visible = true;
                if (!CollectionContains(project, columnField))
                {
                    columnItem.Visible = false;
                    continue;
                }

                var fieldValues = (NativeCollectionBase)SelectByFilter(project, columnField);
                // A disabled entry is also skipped by the marking loop below, so it never gets the
                // visible mark.
                columnItem.Enabled = IsDirty(fieldValues);

                if (columnField == FieldDefinitions.FieldIds.fieldIdCustomSelect1)
                {
                    // A blank custom label falls back to the localized default text, so the menu
                    // entry never shows an empty caption.
                    var headerText = (string)GetNodeValue(SelectByFilter(GetCustomFieldLabels(), columnField));
                    tsMenu_IssueCustomSelect1.Text = IsBlankText(headerText) ?
                        GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_ONE) : 
                        headerText;
                }
                else if (columnField == FieldDefinitions.FieldIds.fieldIdCustomSelect2)
                {
                    var headerText_2 = (string)GetNodeValue(SelectByFilter(GetCustomFieldLabels(), columnField));
                    tsMenu_IssueCustomSelect2.Text = IsBlankText(headerText_2) ? 
                        GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_TWO) : 
                        headerText_2;
                }
            }

            // mark col-menu entries whose grid-column is visible
            foreach (var item in columnItems)
            {
                var matcher = new ColumnMenuItemMatcher();
                matcher.menuItem = item;
                // The mark is cleared before the checks, so an entry keeps image 0 only when its
                // grid column is found and visible now.
                matcher.menuItem.ImageIndex = -1;

                if (!matcher.menuItem.Enabled)
                {
                    continue;
                }

                // The matcher's predicate picks the first grid column belonging to this menu item;
                // no column or a hidden one leaves the entry unmarked.
                var dataGridViewColumn = dgvIssues.Columns.OfType<DataGridViewColumn>().FirstOrDefault(matcher.MatchesColumn);
                if (dataGridViewColumn == null || !dataGridViewColumn.Visible)
                {
                    continue;
                }

                matcher.menuItem.ImageIndex = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyCustomColumnHeaders(BcfProject project)
        {
            foreach (var dataGridViewColumn in dgvIssues.Columns.Cast<DataGridViewColumn>())
            {
                var columnField = GetFieldForColumn(dataGridViewColumn.Name);
                // Only the two custom-select columns get their header text replaced; every other
                // column keeps its header.
                if (columnField != FieldDefinitions.FieldIds.fieldIdCustomSelect1 && columnField != FieldDefinitions.FieldIds.fieldIdCustomSelect2)
                {
                    continue;
                }

                // When the project lacks the field, the column's existing header stays untouched.
                if (!CollectionContains(project, columnField))
                {
                    continue;
                }

                string headerText = (string)GetNodeValue(SelectByFilter(GetCustomFieldLabels(), columnField));
                if (IsBlankText(headerText))
                {
                    if (columnField == FieldDefinitions.FieldIds.fieldIdCustomSelect1)
                    {
                        headerText = GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_ONE);
                    }
                    else if (columnField == FieldDefinitions.FieldIds.fieldIdCustomSelect2)
                    {
                        headerText = GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_TWO);
                    }
                    else
                    {
                        headerText = GetLocalizedText(AppSettings.GUI_EMPTY_TEXT);
                    }
                }

                dataGridViewColumn.HeaderText = headerText;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            SaveColumnState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            SaveColumnState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Only visibility changes trigger a save; other state changes such as selection are
            // ignored.
            if (e.StateChanged == DataGridViewElementStates.Visible)
            {
                SaveColumnState();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing persists the layout of the project that is currently loaded.
            SaveColumnState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveColumnState()
        {
            // Uses the project id recorded by LoadColumnState, so saves always go to the last
            // project whose state was applied.
            SaveColumnStateToSettings(AppSettings.mWS_Params.User_email, mIssueGridColumnStateCurrentProject);
        }

        ///<summary>
        ///Store issue grid-column order, width and visibility of the given project
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveColumnStateToSettings(string userEmail, string projectId)
        {
            // Column changes made during setup or while LoadColumnState restores stored values
            // raise the same events, and saving then would overwrite the stored state with
            // half-applied values.
            if (mSetupFormInProgress)
            {
                return;
            }

            if (mIssueGridSuspendColumnStateSave)
            {
                return;
            }

            // Storage is selected by settings path, a user id built from the email, and the
            // project id; it is loaded first so the save writes back the existing contents with
            // the updated column entries.
            PersistentSettingsStorage persistentSettingsStorage = PersistentSettingsStorage.Get(AppSettings.PersistentSettingsPath, (string)BuildPersistUserId(userEmail), projectId);
            persistentSettingsStorage.Load(AppSettings.HandleIgnoredException);

            var columnStateGroup = persistentSettingsStorage[PersistentSettingsStorage.ISSUE_COLUMNS_STATE_GROUP] as DataGridColumnStateGroup;
            if (columnStateGroup == null)
            {
                // A missing group is created; if creation yields nothing, the method returns
                // without saving.
                columnStateGroup = (DataGridColumnStateGroup)CreateColumnGroup(persistentSettingsStorage, PersistentSettingsStorage.ISSUE_COLUMNS_STATE_GROUP);
                if (columnStateGroup == null)
                {
                    return;
                }
            }

            foreach (var dataGridViewColumn in dgvIssues.Columns.Cast<DataGridViewColumn>())
            {
                // Columns listed in issueColumnsNotPersist, and columns without an entry in the
                // group, are skipped, so this loop only updates existing entries and never adds
                // new ones.
                if (issueColumnsNotPersist.Contains(dataGridViewColumn.Name))
                {
                    continue;
                }

                var columnState = columnStateGroup[dataGridViewColumn.Name];
                if (columnState is null)
                {
                    continue;
                }

                columnState.DisplayIndex = dataGridViewColumn.DisplayIndex;
                columnState.Visible = dataGridViewColumn.Visible;
                columnState.Width = dataGridViewColumn.Width;
            }

            persistentSettingsStorage.Save(AppSettings.HandleIgnoredException);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadColumnState(BcfProject project)
        {
            bool hiddenVisibleColumn = false;
            // With the web service off, every project shares the single offline id and therefore
            // one stored column layout.
            string projectId = (string)(IsWebServiceEnabled() ? ReadRecordLink(project) : PersistentSettingsStorage.OFFLINE_PROJECT_UUID);

            // store the state of the previous project before switching
            if (!string.Equals(projectId, mIssueGridColumnStateCurrentProject, StringComparison.OrdinalIgnoreCase))
            {
                SaveColumnStateToSettings(AppSettings.mWS_Params.User_email, mIssueGridColumnStateCurrentProject);
            }

            // Set before any column is touched so the column events fired below do not save; it is
            // cleared at the end once the new project id is recorded.
            mIssueGridSuspendColumnStateSave = true;

            PersistentSettingsStorage persistentSettingsStorage = PersistentSettingsStorage.Get(AppSettings.PersistentSettingsPath, (string)BuildPersistUserId(AppSettings.mWS_Params.User_email), projectId);
            persistentSettingsStorage.Load(AppSettings.HandleIgnoredException);
            var columnStateGroup = persistentSettingsStorage[PersistentSettingsStorage.ISSUE_COLUMNS_STATE_GROUP] as DataGridColumnStateGroup;

            foreach (var dataGridViewColumn in dgvIssues.Columns.Cast<DataGridViewColumn>())
            {
                if (columnStateGroup != null && GroupContainsKey(columnStateGroup, dataGridViewColumn.Name))
                {
                    var columnState = columnStateGroup[dataGridViewColumn.Name];
                    if (columnState != null)
                    {
                        // "title" and "to publish" keep their current visibility
                        if (!string.Equals(dataGridViewColumn.Name, AppSettings.ISSUE_COLUMNNAME_TITLE, StringComparison.CurrentCultureIgnoreCase)
                            && !string.Equals(dataGridViewColumn.Name, AppSettings.ISSUE_COLUMNNAME_TOPUBLISH, StringComparison.CurrentCultureIgnoreCase))
                        {
                            dataGridViewColumn.Visible = columnState.Visible;
                        }

                        // Stored widths are clamped up to the minimum, so with a minimum of 30 a
                        // stored width of 10 becomes 30.
                        dataGridViewColumn.Width = Math.Max(columnState.Width, (int)MIN_ISSUE_COLUMN_WIDTH_PX);
                        // Setting a DisplayIndex makes the grid shift other columns' indices, so
                        // the final order follows the column iteration order.
                        dataGridViewColumn.DisplayIndex = columnState.DisplayIndex;
                    }
                }

                // hide grid-columns of fields the project does not provide
                var columnField = GetFieldForColumn(dataGridViewColumn.Name);
                if (columnField == default(FieldDefinitions.FieldIds))
                {
                    continue;
                }

                // Even a column restored as visible is hidden unless the project has the field and
                // IsDirty holds for its values.
                if (CollectionContains(project, columnField) && IsDirty(SelectByFilter(project, columnField)))
                {
                    continue;
                }

                // Records whether hiding changed a column that was actually visible, so the
                // relayout runs only when the visible set shrank.
                hiddenVisibleColumn |= dataGridViewColumn.Visible;
                dataGridViewColumn.Visible = false;
            }

            if (hiddenVisibleColumn)
            {
                LayoutIssueColumns();
            }

            // Recorded only after all columns are applied, so saves triggered from now on write to
            // the new project.
            mIssueGridColumnStateCurrentProject = projectId;
            mIssueGridSuspendColumnStateSave = false;
        }
    }
}
