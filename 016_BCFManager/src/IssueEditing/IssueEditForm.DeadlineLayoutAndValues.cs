/*
 * Keeps the deadline picker, its value label and the stored deadline string in step, lays out the
 * header status, footer buttons and required-field stars, and reads the current selections back
 * from the edit controls. The deadline handlers format the picker date as yyyy-MM-dd and compare
 * it with GetMilestoneDeadline. ValidateDeadline and OnDeadlineTextChanged clear sCurrentDeadline
 * when the two match. Footer layout walks the buttons right to left, right-aligning each visible
 * one against a running edge. The value getters catch cast and index failures and return a default
 * of -1, 0 or null.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Drawing;
using Configuration;

namespace IssueEditing
{
	internal partial class IssueEditForm : Form
	{       
        #region Methods

        #region Event Handlers

        #region btnDeadline events
        /// <summary>
        /// Stores the picker date even when it equals the milestone deadline, unlike
        /// ValidateDeadline; only the clear button depends on the comparison and is disabled when
        /// the two strings match.
        /// </summary>
        private void OnSaveDeadlineClick(object sender, EventArgs e)
		{
			DateTime deadlineDate = dtpDeadline.Value;
			string currentDeadline = string.Format("{0:yyyy-MM-dd}", deadlineDate);
			sCurrentDeadline = currentDeadline;
			string milestoneDeadline = GetMilestoneDeadline();
			btnClearDeadline.Enabled = currentDeadline != milestoneDeadline;
			UpdateButtonStates();
		}

        private void ValidateDeadline(object sender, EventArgs e)
		{
			DateTime deadlineDate = dtpDeadline.Value;
			string currentDeadline = string.Format("{0:yyyy-MM-dd}", deadlineDate);
			string milestoneDeadline = GetMilestoneDeadline();
			// A date that only repeats the milestone deadline is stored as an empty string, so no
			// separate deadline is kept.
			if (currentDeadline != milestoneDeadline)
			{
				sCurrentDeadline = currentDeadline;
			}
			else
			{
				sCurrentDeadline = "";
			}
			// Runs only after sCurrentDeadline has been updated above.
			RefreshDeadline(null);
        }

		private void RefreshDeadlineState(object sender, EventArgs e)
		{
			// A disabled picker leaves the value, layout and focus untouched.
			if (!dtpDeadline.Enabled)
			{
				return;
			}
			// An empty label means no deadline is shown yet, so the picker is seeded with the
			// current date before it is laid out.
			if (string.IsNullOrEmpty(lblDeadlineValue.Text))
			{
				dtpDeadline.Value = DateTime.Now;
			}
			LayoutDeadlineRow(false);
			dtpDeadline.Focus();
		}
        #endregion

        #region dtpDeadline events
        private void OnDeadlineValueChanged(object sender, EventArgs e)
		{
			// Only records that the value changed; it does no other work.
			deadlineValueChanged = true;
		}

		private void OnDeadlineTextChanged(object sender, EventArgs e)
		{
			// Repeats the ValidateDeadline comparison, but only while the label is visible and
			// empty, after seeding the picker with the current date.
			if (lblDeadlineValue.Visible && lblDeadlineValue.Text == "")
			{
				dtpDeadline.Value = DateTime.Now;
				string currentDeadline = string.Format("{0:yyyy-MM-dd}", dtpDeadline.Value);
				string milestoneDeadline = GetMilestoneDeadline();
				if (currentDeadline != milestoneDeadline)
				{
					sCurrentDeadline = currentDeadline;
				}
				else
				{
					sCurrentDeadline = "";
				}
			}
			LayoutDeadlineRow(false);
			UpdateButtonStates();
		}
		#endregion

		#endregion

		#region Layout

		private void LayoutFormControls()
		{
			// The form and the comment snapshot group shrink by the same 23 pixels while
			// chckSaveColored is hidden, so their bottoms stay in step.
			Height -= 23;
			chckSaveColored.Visible = false;
			grpCommentSnapshot.Height -= 23;

			// The status label is placed first, then the footer buttons, then the star markers.
			this.LayoutIssueStatus();
			this.LayoutFooterButtons();
			this.UpdateRequiredFieldMarkers();
		}

		private void UpdateRequiredFieldMarkers()
		{
			PlaceStarLabel(lblTitleStar, lblTitle);
			PlaceStarLabel(lblTypeStar, lblType);
			PlaceStarLabel(lblAreaStar, lblArea);
			PlaceStarLabel(lblMilestoneStar, lblMilestone);
			PlaceStarLabel(lblLabelsStar, lblLabels);
			PlaceStarLabel(lblPriorityStar, lblPriority);
			PlaceStarLabel(lblAssignedToStar, lblAssignedTo);
			PlaceStarLabel(lblDeadlineStar, lblDeadline);
			PlaceStarLabel(customField1Star, customField1Label);
			PlaceStarLabel(customField2Star, customField2Label);
			PlaceStarLabel(customField3Star, customField3Label);
			PlaceStarLabel(customField4Star, customField4Label);
		}

		private void LayoutFooterButtons()
		{
			// The running edge starts one pixel past the group's right edge. For example, a group
			// at X=10 with Width=400 gives right=411.
			int right = 0;
			int width = 0;
			AccumulateControlBounds(grpCommentSnapshot, ref right, ref width);
			right++;

			right = LayoutButton(btnCancel, right);
			right = LayoutButton(btnSetDisapproved, right);
			right = LayoutButton(btnSetApproved, right);
			right = LayoutButton(btnSetReopen, right);
			right = LayoutButton(btnSetClosed, right);
			right = LayoutButton(btnSetActive, right);
			right = LayoutButton(btnResolveAndClose, right);
			right = LayoutButton(btnSetResolved, right);
			right = LayoutButton(btnOk, right);
			// The mandatory-fields label is placed last, to the left of every visible button; it
			// is hidden only afterwards, so hiding it moves no button.
			right = LayoutButton(lblMandatoryFields, right);

			if (copyToDoStatus == AppSettings.IssueEditAction.AddComment ||
				copyToDoStatus == AppSettings.IssueEditAction.EditComment)
			{
				lblMandatoryFields.Visible = false;
				lblMandatoryFieldsStar.Visible = false;
			}

			// The star is positioned one pixel left of the label by its measured text width, even
			// when both are hidden.
			Size starSize = TextRenderer.MeasureText(lblMandatoryFieldsStar.Text, lblMandatoryFieldsStar.Font);
			int starWidth = starSize.Width;
			lblMandatoryFieldsStar.Location = new Point(lblMandatoryFields.Location.X - starWidth - 1, lblMandatoryFields.Location.Y);
		}

		private void LayoutIssueStatus()
		{
			int spacing = 5;
			// The favorites icon sits between the help button and the status label only when it
			// has an image; otherwise the status label takes its place.
			if (pbFavorites.Image != null)
			{
				pbFavorites.Visible = true;
				pbFavorites.Location = new Point(btnHelp.Location.X + btnHelp.Width + spacing, btnHelp.Location.Y + 5);
				lblIssueStatus.Location = new Point(pbFavorites.Location.X + pbFavorites.Width + spacing, pbFavorites.Location.Y);
			}
			else
			{
				pbFavorites.Visible = false;
				lblIssueStatus.Location = new Point(btnHelp.Location.X + btnHelp.Width + spacing, btnHelp.Location.Y + 5);
			}
		}

		private void AccumulateControlBounds(Control control, ref int right, ref int width)
		{
			// Overwrites both values with the control's right edge and width; nothing is added to
			// what was passed in.
			right = control.Location.X + control.Width;
			width = control.Width;
		}

		private int LayoutButton(Control control, int right)
		{
			int result = right;
			// A hidden control keeps its position and takes up no space in the row.
			if (!control.Visible)
			{
				return result;
			}
			int controlRight = 0;
			int controlWidth = 0;
			AccumulateControlBounds(control, ref controlRight, ref controlWidth);
			// Shifts the control so its right edge lands on right, then moves the edge left by its
			// width plus an 8-pixel gap. With right=411 and a control at X=300 with Width=75,
			// offset=36, X becomes 336 and 328 is returned.
			int offset = right - controlRight;
			control.Location = new Point(control.Location.X + offset, control.Location.Y);
			result -= controlWidth;
			result -= 8;
			return result;
		}
		#endregion

        #region Get Property values
        private string GetSubject()
        {
            return (String)this.txtSubjectTopic.Text;
        }

        private string GetDescription()
        {
            // Windows line breaks are replaced with AppSettings.NORMAL_LF before the text is
            // returned.
            return (String)this.txtDescription.Text.Replace(AppSettings.WINDOWS_LF, AppSettings.NORMAL_LF);
        }

        private uint GetVisibilityValue()
        {
            UInt32 index = 0;
            if (this.cmbVisibility.Items.Count > 0)
            {
                try
                {
                    // With no selection a boxed 0u is cast; a selected item that is not a boxed
                    // uint throws, and 0 is returned.
                    index = (UInt32)(this.cmbVisibility.SelectedItem ?? (object)0u);
                }
                catch (System.Exception ex) { }
            }
            return index; 
        }

        private int GetTypeValue()
        {
            // -1 is returned when the list is empty, when SelectedIndex is -1 and the indexer
            // throws, or when the item is not a LabelEntry.
            int index = -1;
            if (this.cmbType.Items.Count > 0)
            {
                try
                {
                    index = (int)((FieldValues.LabelEntry)this.cmbType.Items[this.cmbType.SelectedIndex]).Index;
                }
                catch (System.Exception ex) { }
            }
            return index;
        }

        /// <summary>
        /// Does the same lookup as GetTypeValue and GetAreaValue for any combo box passed in.
        /// </summary>
        private int GetComboBoxValue(ComboBox comboBox)
        {
            int index = -1;
            if (comboBox.Items.Count > 0)
            {
                try
                {
                    index = (int)((FieldValues.LabelEntry)comboBox.Items[comboBox.SelectedIndex]).Index;
                }
                catch (System.Exception ex) { }
            }
            return index;
        }

        private int GetAreaValue()
        {
            int index = -1;
            if (this.cmbArea.Items.Count > 0)
            {
                try
                {
                    index = (int)((FieldValues.LabelEntry)this.cmbArea.Items[this.cmbArea.SelectedIndex]).Index;
                }
                catch (System.Exception ex) { }
            }
            return index;
        }

        private uint GetMilestoneValue()
        {
            // The default is 0 rather than -1 because the result is unsigned.
            UInt32 index = 0;
            if (this.cmbMilestone.Items.Count > 0)
            {
                try
                {
                    index = ((FieldValues.LabelEntry)this.cmbMilestone.Items[this.cmbMilestone.SelectedIndex]).Index;
                }
                catch (System.Exception ex) { }
            }
            return index;
        }

        private uint GetPriorityValue()
        {
            UInt32 index = 0;
            if (this.cmbPriority.Items.Count > 0)
            {
                try
                {
                    // Unboxing a null or non-UInt32 selection throws, and the catch leaves 0.
                    index = (UInt32)this.cmbPriority.SelectedItem;
                }
                catch (System.Exception ex) { }
            }
            return index;
        }

        private FieldValues.LabelEntry GetAssignedToValue()
        {
            FieldValues.LabelEntry user = null;
            // Checking SelectedIndex first avoids the exception path when nothing is selected;
            // other failures are written to debug output and null is returned.
            if (this.cmbAssignedTo.Items.Count > 0 && this.cmbAssignedTo.SelectedIndex != -1)
            {
                try
                {
                    user = (FieldValues.LabelEntry)this.cmbAssignedTo.Items[this.cmbAssignedTo.SelectedIndex];
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                }
            }
            return user;
        }
        #endregion

        #endregion
    }
}
