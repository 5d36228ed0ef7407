/*
 * Keeps the issue filter form and a presenter in step in both directions. RefreshFilterPanel reads
 * a hint bit set from its event args and, for each set bit, rebuilds or re-reads only the matching
 * control: the saved filter list and its selection, the deadline days, the dropdowns, the
 * checkboxes, and the delete, reset and save buttons. Dropdowns are filled through FillDropdown,
 * which pulls item count, items and the current selection from the presenter by a UIDropDownId
 * index. In the other direction, each control's event handler pushes the new value back. Dropdowns
 * go through SaveDropdownSelection and checkboxes through SaveCheckBoxState, both keyed by the
 * same ids, while the saved filter buttons and list call into the controller.
 */
namespace BCF_Manager {
    using System;
    using System.Windows.Forms;

    public partial class IssueFilterView : Form {

        #region Controller Call Backs

        /// <summary>
        /// Each block below tests one bit of the hint and runs only if that bit is set. A hint
        /// carrying only FILTER_PRIORITY refills cmbPriorities and leaves every other control as it
        /// was. The blocks are independent, except that the saved filter list must be filled before
        /// its selection is restored, which their order guarantees.
        /// </summary>
        void RefreshFilterPanel(RefreshIssueFilterPanelEventArgs e) {
            ShowMainDialog(this);
            // The hint is read as a bit set of UIRefreshHintFlag, and each test against a mask
            // with > 0 is true when any bit of that mask is set.
            UIRefreshHintFlag flag = (UIRefreshHintFlag)GetRefreshHint(e);

            //Fill filter "saved filters" combobox
            if( ( flag & UIRefreshHintFlag.FILTER_SAVED_FILTERS ) > 0 ) {
                // The "none" entry always comes first and carries ITEM_NO_SELECTION. Each saved
                // filter carries its loop index i, so its value equals its position in the
                // presenter's list. For example, three titles give none, 0, 1 and 2.
                // OnSavedFilterSelectionChanged relies on this when it passes first to
                // GetSavedFilterGuidAt.
                DropdownItemPair none = new DropdownItemPair( ITEM_NO_SELECTION, "" );
                // Clearing drops the old entries and the current selection, so the list is rebuilt
                // from scratch on every saved filters refresh.
                cmbSavedFilters.Items.Clear();
                cmbSavedFilters.Items.Add(none);
                // The presenter's count is asked again on each pass of the condition; with a count
                // of zero only the none entry remains.
                for( UInt32 i = 0; i < GetSavedFilterCount(this._presenter); i++ ) {
                    DropdownItemPair item = new DropdownItemPair( i, (String)GetSavedFilterNameAt(this._presenter, i) );
                    this.cmbSavedFilters.Items.Add( item );
                }
            }

            //Select Filter from dropdown
            if( ( flag & ( UIRefreshHintFlag.FILTER_SAVED_FILTERS | UIRefreshHintFlag.FILTER_SELECT ) ) > 0 ) {
                // This block runs on either bit. A freshly filled list therefore gets its
                // selection restored, and a FILTER_SELECT hint alone can move the selection
                // without refilling the list.
                String selectedGuid = (String)GetSelectedFilterGuid( this._presenter );
                DropdownItemPair selected = new DropdownItemPair( ITEM_NO_SELECTION, "" );
                // The selected GUID is matched against each saved filter to find its title, and
                // that title is then looked up among the combo entries by display text. If no GUID
                // matches, selected stays the none pair and the none entry is chosen below.
                for( UInt32 i = 0; i < GetSavedFilterCount(this._presenter); i++ ) {
                    if( (String)GetSavedFilterGuidAt( this._presenter, i ) == selectedGuid ) {
                        String title = (String)GetSavedFilterNameAt(this._presenter, i);
                        foreach( DropdownItemPair item in cmbSavedFilters.Items ) {
                            // Matching is by text, so where two saved filters share a title the
                            // first combo entry with that title is taken. The break leaves only
                            // the inner loop; the outer loop keeps scanning the GUIDs.
                            if( (String)GetPairSecond( item ) == title ) {
                                selected = item;
                                break;
                            }
                        }
                    }
                }
                // The final pick compares first values. If the match found above has first 1, the
                // entry with first 1 is selected; for the none pair the compared value is
                // ITEM_NO_SELECTION.
                foreach( DropdownItemPair item in cmbSavedFilters.Items ) {
                    if( item.first == selected.first ) {
                        cmbSavedFilters.SelectedItem = item;
                    }
                }
            }

            //Filter deadline date
            if( ( flag & UIRefreshHintFlag.FILTER_DEADLINE_DATE ) > 0 ) {
                // The presenter's deadline value is handed to the picker helper as a day count
                // cast to int.
                SetDeadlinePickerDays(this.dateTimePicker, (int)ReadDeadlineDays(this._presenter));
            }

            //Filter deadline operator
            if (( flag & UIRefreshHintFlag.FILTER_DEADLINE_OPERATOR) > 0) {
                // The operator and value dropdowns for deadline and priority have separate hint
                // bits, so each can refresh on its own.
                FillDropdown(cmbDeadlineOperator, UIDropDownId.DeadlineOperator);
            }

            //Fill filter type dropdown
            if( ( flag & UIRefreshHintFlag.FILTER_TYPE ) > 0 ) {
                FillDropdown( cmbType, UIDropDownId.IssueType);
            }

            //Fill area dropdown
            if ((flag & UIRefreshHintFlag.FILTER_AREA) > 0) {
                FillDropdown(cmbArea, UIDropDownId.Area);
            }

            //Fill filter milestone dropdown
            if( ( flag & UIRefreshHintFlag.FILTER_MILESTONE ) > 0 ) {
                FillDropdown( cmbMilestone, UIDropDownId.Milestone);
            }

            //Filter label dropdown
            if( ( flag & UIRefreshHintFlag.FILTER_LABEL ) > 0 ) {
                FillDropdown( cmbLabel, UIDropDownId.Label);
            }

            //Filter priority operator
            if (( flag & UIRefreshHintFlag.FILTER_PRIORITY_OPERATOR) > 0) {
                FillDropdown(cmbPriorityOperator, UIDropDownId.PriorityOperator);
            }

            //Filter priority dropdown
            if( ( flag & UIRefreshHintFlag.FILTER_PRIORITY ) > 0 ) {
                FillDropdown( cmbPriorities, UIDropDownId.Priority);
            }

            //Fill filter assigned to dropdown
            if( ( flag & UIRefreshHintFlag.FILTER_ASSIGNED_TO ) > 0 ) {
                FillDropdown( cmbAssignedTo, UIDropDownId.AssignedTo);
            }

            //Fill filter created by dropdown
            if( ( flag & UIRefreshHintFlag.FILTER_CREATEDBY ) > 0 ) {
                FillDropdown( cmbCreatedBy, UIDropDownId.CreatedBy);
            }

            //Fill filter approval dropdown
            if (( flag & UIRefreshHintFlag.FILTER_APPROVAL ) > 0) {
                FillDropdown(cmbApproval, UIDropDownId.Approval);
            }

            //Filter custom label 1 dropdown
            if ((flag & UIRefreshHintFlag.FILTER_CUSTOMLABEL_1) > 0) {
                FillDropdown(cmbCustom1, UIDropDownId.CustomLabel1);
            }

            //Filter custom label 2 dropdown
            if ((flag & UIRefreshHintFlag.FILTER_CUSTOMLABEL_2) > 0) {
                FillDropdown(cmbCustom2, UIDropDownId.CustomLabel2);
            }

            //Filter show active checkbox
            if( ( flag & UIRefreshHintFlag.SHOW_ACTIVE ) > 0 ) {
                // Each checkbox takes both its ticked state and its enabled state from the
                // presenter, keyed by its UICheckBoxId value cast to UInt32.
                this.chkShowActive.Checked = ReadCheckBoxState(this._presenter, (UInt32)UICheckBoxId.ActiveIssues);
                this.chkShowActive.Enabled = IsCheckBoxEnabledById( this._presenter, (UInt32)UICheckBoxId.ActiveIssues );
            }

            //Filter show resolved checkbox
            if( ( flag & UIRefreshHintFlag.SHOW_RESOLVED ) > 0 ) {
                this.chkShowResolved.Checked = ReadCheckBoxState(this._presenter, (UInt32)UICheckBoxId.ResolvedIssues);
                this.chkShowResolved.Enabled = IsCheckBoxEnabledById( this._presenter, (UInt32)UICheckBoxId.ResolvedIssues );
            }

            //Filter show closed checkbox
            if( ( flag & UIRefreshHintFlag.SHOW_CLOSED ) > 0 ) {
                this.chkShowClosed.Checked = ReadCheckBoxState(this._presenter, (UInt32)UICheckBoxId.ClosedIssues);
                this.chkShowClosed.Enabled = IsCheckBoxEnabledById( this._presenter, (UInt32)UICheckBoxId.ClosedIssues );
            }

            //Filter agenda "hide invisible for all" checkbox
            if( ( flag & UIRefreshHintFlag.HIDE_INVISIBLE_FOR_ALL ) > 0 ) {
                this.chkHideInvisibleForAll.Checked = ReadCheckBoxState(this._presenter, (UInt32)UICheckBoxId.HideIssuesNotVisibleForAll);
                this.chkHideInvisibleForAll.Enabled = IsCheckBoxEnabledById( this._presenter, (UInt32)UICheckBoxId.HideIssuesNotVisibleForAll );
            }

            //Filter show to approve checkbox
            if ((flag & UIRefreshHintFlag.SHOW_TO_APPROVE) > 0) {
                this.chkShowToApprove.Checked = ReadCheckBoxState(this._presenter, (UInt32)UICheckBoxId.IssuesIHaveToApprove);
                this.chkShowToApprove.Enabled = IsCheckBoxEnabledById( this._presenter, (UInt32)UICheckBoxId.IssuesIHaveToApprove );
            }

            // delete button state
            if( ( flag & UIRefreshHintFlag.DELETE_FILTER ) > 0 ) {
                // Button enabled states are read fresh from the presenter; nothing here derives
                // them from the other controls.
                this.btnDelete.Enabled = IsDeleteEnabled(this._presenter);
            }

            //Reset button state
            if( ( flag & UIRefreshHintFlag.RESET_FILTER ) > 0 ) {
                this.btnReset.Enabled = IsResetEnabled(this._presenter);
            }

            //Save button state
            if( ( flag & UIRefreshHintFlag.SAVE_FILTER ) > 0 ) {
                this.btnSave.Enabled = IsSaveEnabled(this._presenter);
            }

            ShowMessageDialog(this);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds one combo from the presenter's list for the given id and restores its
        /// selection. The selection and the count are read before Clear, so the presenter's choice
        /// survives even though Clear empties the combo's own selection. With a count of zero the
        /// combo keeps whatever items it had, but its enabled state is still updated.
        /// </summary>
        void FillDropdown( ComboBox c, UIDropDownId e) {
            if( c == null ) {
                return;
            }

            // The enum value doubles as the presenter's dropdown index.
            UInt32 index = (UInt32)e;
            UInt32 selectedItem = GetDropdownSelection(this._presenter, index);
            UInt32 count = GetDropdownItemCount(this._presenter, index);

            if( count > 0 ) {
                c.Items.Clear();

                for( UInt32 i = 0; i < count; i++) {
                    DropdownItemPair item = (DropdownItemPair)FetchDropdownItem(this._presenter, index, i);
                    c.Items.Add( item );
                    // DisplayMember is set from a looked-up value on every pass, so each added
                    // pair shows the member that value names.
                    c.DisplayMember = LookupValueById( 16810 );

                    // Selection is matched on the pair's first value. With a presenter selection
                    // of 2 and items whose first values are 0, 1 and 2, the third item is
                    // selected. If several items share the value, the last one stays selected; if
                    // none matches, the combo has no selection after the Clear above.
                    if( selectedItem == item.first ) {
                        c.SelectedItem = item;
                    }
                }
            }

            // Availability is applied even when no items were loaded.
            c.Enabled = IsDropdownAvailable( this._presenter, index );
        }

        /// <summary>
        /// Hands the chosen pair's first value, not its text or its position, to the presenter
        /// under the dropdown's id.
        /// </summary>
        void SaveDropdownSelection( object sender, UIDropDownId type ) {
            DropdownItemPair item = ((ComboBox)sender).SelectedItem as DropdownItemPair;
            ApplyDropdownSelection(this._presenter, (UInt32)type, item.first);
        }

        /// <summary>
        /// A null sender is ignored; otherwise the box's current Checked value is stored under the
        /// given id.
        /// </summary>
        void SaveCheckBoxState( object sender, UICheckBoxId type ) {
            if( sender == null ) {
                return;
            }
            CheckBox check = sender as CheckBox;
            SetCheckBoxState(this._presenter, (UInt32)type, check.Checked);
        }
        #endregion

        #region Events

        /// <summary>
        /// The filter is persisted only when the naming dialog returns OK, so cancelling leaves the
        /// controller untouched. The entered name is passed along with a true flag.
        /// </summary>
        private void OnSaveFilterClicked(object sender, EventArgs e) {
            SaveIssueFilterDialog dialog = new SaveIssueFilterDialog();
            if( dialog.ShowDialog() == DialogResult.OK ) {
                PersistFilterProject(this._controller, GetEnteredFilterName(dialog), true);
            }
        }

        /// <summary>
        /// Takes the GUID of the filter currently selected in the presenter and hands it to the
        /// controller's RemoveProjectFilter.
        /// </summary>
        private void OnFilterNameChanged(object sender, EventArgs e) {
            String selectFilter = (String)GetSelectedFilterGuid(_presenter);
            RemoveProjectFilter(_controller, selectFilter);
        }

        /// <summary>
        /// Calls the controller's ResetFilterToDefaults and does nothing else.
        /// </summary>
        private void OnApplyFilterClicked(object sender, EventArgs e) {
            ResetFilterToDefaults(this._controller);
        }

        private void OnSavedFilterSelectionChanged(object sender, EventArgs e) {
            // this function is called when the selection in the savedFilter dropDown changes
            DropdownItemPair savedFilter = cmbSavedFilters.SelectedItem as DropdownItemPair;
            // SelectedItem is null when the list has just been cleared or nothing is picked, and
            // in that case nothing is done.
            if( savedFilter != null ) {
                // the none item restores the default filter
                if( savedFilter.first == ITEM_NO_SELECTION ) {
                    ClearFilterSelection(this._presenter);
                }
                else {
                    // first is the list index assigned when the dropdown was filled, so it maps
                    // straight to the presenter's saved-filter index.
                    String selectName = (String)GetSavedFilterGuidAt( this._presenter, savedFilter.first );
                    // selectName holds the saved filter's GUID, and that GUID is what the
                    // controller receives.
                    ChooseProjectFilter(this._controller, selectName);
                }
            }
        }

        /// <summary>
        /// Each dropdown handler below only forwards its combo and its own UIDropDownId to
        /// SaveDropdownSelection. Wiring a handler to the wrong combo would store that combo's
        /// value under the wrong id.
        /// </summary>
        private void CmbAssignedToSelectedIndexChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection( sender, UIDropDownId.AssignedTo );
        }

        private void OnIssueTypeChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection( sender, UIDropDownId.IssueType );
        }

        private void OnAreaChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection(sender, UIDropDownId.Area);
        }

        private void OnMilestoneChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection( sender, UIDropDownId.Milestone );
        }

        private void OnCreatedByChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection( sender, UIDropDownId.CreatedBy );
        }

        private void OnApprovalChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection(sender, UIDropDownId.Approval);
        }

        private void OnLabelChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection( sender, UIDropDownId.Label );
        }

        private void OnPriorityChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection( sender, UIDropDownId.Priority );
        }

        private void OnPriorityOperatorChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection(sender, UIDropDownId.PriorityOperator);
        }

        private void OnDeadlineOperatorChanged(object sender, EventArgs e) {
            this.SaveDropdownSelection(sender, UIDropDownId.DeadlineOperator);
        }

        private void OnCustomLabel1Changed(object sender, EventArgs e) {
            this.SaveDropdownSelection(sender, UIDropDownId.CustomLabel1);
        }

        private void OnCustomLabel2Changed(object sender, EventArgs e) {
            this.SaveDropdownSelection(sender, UIDropDownId.CustomLabel2);
        }

        /// <summary>
        /// The checkbox handlers follow the same pattern, forwarding their UICheckBoxId through
        /// SaveCheckBoxState.
        /// </summary>
        private void OnActiveIssuesChanged(object sender, EventArgs e) {
            this.SaveCheckBoxState(sender, UICheckBoxId.ActiveIssues);
        }

        private void OnResolvedIssuesChanged(object sender, EventArgs e) {
            this.SaveCheckBoxState(sender, UICheckBoxId.ResolvedIssues);
        }

        private void OnClosedIssuesChanged(object sender, EventArgs e) {
            this.SaveCheckBoxState(sender, UICheckBoxId.ClosedIssues);
        }

        private void OnHideNotVisibleChanged(object sender, EventArgs e) {
            this.SaveCheckBoxState(sender, UICheckBoxId.HideIssuesNotVisibleForAll);
        }

        private void OnIssuesToApproveChanged(object sender, EventArgs e) {
            this.SaveCheckBoxState(sender, UICheckBoxId.IssuesIHaveToApprove);
        }
        #endregion
    }
}
