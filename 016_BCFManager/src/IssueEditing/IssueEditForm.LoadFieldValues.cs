/*
 * Loads field values for a selection of issue items into the edit form's controls. Most methods
 * read a value from the first item, store it in a small filter object and use Matches with All to
 * check whether every item holds the same value. When they agree, the shared value is shown and
 * kept in a field or ref parameter. Otherwise the control is cleared or a sentinel is stored.
 * Every method except LoadAssignedUser reads items[0] unconditionally, so it needs a non-empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using FieldDefinitions;
using FieldValues;
using Approvers;

namespace IssueEditing
{
	internal partial class IssueEditForm : Form
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadAssignedUser(ref List<NativeObject> items, ref BcfProject project)
		{
			// uint.MaxValue marks that the items have no common assigned user.
			uint noUser = uint.MaxValue;
			// All returns true on an empty list, so an empty list exits here before items[0] is
			// read.
			if (items.All(DelegateCache.PredicateHost.IsNotArchivedItem))
			{
				this.cmbAssignedTo.Text = AppSettings.GUI_UNASSIGNED;
				return;
			}
			if (items[0].HasOwner())
			{
				AssigneeFilter assignee = new AssigneeFilter();
				assignee.assigned = items[0].GetOwnerIndex();
				// The first item's owner index is kept only if every item matches it: owners 3,3,3
				// give 3, while 3,3,5 give the sentinel.
				this.uiOrgUserIndex = items.All(assignee.Matches) ? assignee.assigned : noUser;
			}
			else
			{
				this.uiOrgUserIndex = noUser;
			}
			if (this.uiOrgUserIndex != noUser)
			{
				this.sOrgUser = AppSettings.GetItemNameAt(project, this.uiOrgUserIndex, true);
				this.cmbAssignedTo.Text = this.sOrgUser;
			}
			else
			{
				// Resetting the text and setting SelectedIndex to -1 leaves the combo box showing
				// no user.
				this.cmbAssignedTo.ResetText();
				this.cmbAssignedTo.SelectedIndex = -1;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadApprovers(ref List<NativeObject> items)
		{
			ApprovalState approval = new ApprovalState();
			approval.numberOfApprovers = items[0].GetNumberOfApprovers();
			List<string> firstApprovers = new List<string>();
			for (uint i = 0u; i < approval.numberOfApprovers; i++)
			{
				Approvers.BC_Approver approver = items[0].GetApproverByIndex(i);
				firstApprovers.Add(approver.m_pUser.GetVersion());
			}
			// Each approver list is sorted before comparison, so b,a and a,b count as the same set
			// of approvers.
			firstApprovers.Sort();
			bool sameApprovers = true;
			if (items.All(approval.Matches))
			{
				foreach (NativeObject item in items)
				{
					List<string> itemApprovers = new List<string>();
					for (uint j = 0u; j < approval.numberOfApprovers; j++)
					{
						Approvers.BC_Approver itemApprover = item.GetApproverByIndex(j);
						itemApprovers.Add(itemApprover.m_pUser.GetVersion());
					}
					itemApprovers.Sort();
					sameApprovers = firstApprovers.SequenceEqual(itemApprovers);
					if (!sameApprovers)
					{
						break;
					}
				}
				if (sameApprovers)
				{
					// When every item has the same sorted approver list, the parameterless
					// overload shows those approvers.
					this.LoadApprovers();
					return;
				}
			}
			// When the items differ, both selection collections are cleared and the approver text
			// is emptied.
			SelectionStates.SelectionState[] states = this.currentSelectedApprovers;
			for (int s = 0; s < states.Length; s++)
			{
				states[s].Selected = false;
			}
			for (int k = 0; k < this.originalSelectedApprovers.Count; k++)
			{
				this.originalSelectedApprovers[k] = false;
			}
			this.txtApprovers.Text = string.Empty;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadDeadline(ref List<NativeObject> items)
		{
			DeadlineFilter filter = new DeadlineFilter();
			DateTime deadline;
			// Only the first 10 characters of each deadline are compared; Substring throws if the
			// string is shorter.
			filter.deadline = items[0].GetDeadline().Substring(0, 10);
			this.lblDeadlineValue.Text = string.Empty;
			if (filter.deadline.Equals(AppSettings.NO_DEADLINE))
			{
				return;
			}
			if (!items.All(filter.Matches))
			{
				this.lblDeadlineValue.Text = string.Empty;
				return;
			}
			// The date must parse exactly with DATE_DMY_FORMAT under the invariant culture;
			// otherwise the label stays empty.
			if (!DateTime.TryParseExact(filter.deadline, AppSettings.DATE_DMY_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out deadline))
			{
				return;
			}
			// Setting DateTimePicker.Value throws for a date outside its MinDate and MaxDate, and
			// the catch then clears the label.
			try
			{
				this.dtpDeadline.Value = deadline.Date;
				if (filter.deadline != AppSettings.NO_DEADLINE)
				{
					this.lblDeadlineValue.Text = string.Format("", deadline);
					this.LayoutDeadlineRow(true);
				}
			}
			catch (Exception)
			{
				this.lblDeadlineValue.Text = string.Empty;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadCustomSelect(ref List<NativeObject> items, FieldIds field, ComboBox comboBox, ref int selected)
		{
			SelectionState state = new SelectionState();
			state.@field = field;
			if (!items[0].HasCustomSelectField(state.@field))
			{
				return;
			}
			// int.MaxValue marks mixed values; the early return above leaves selected unchanged.
			int noSelection = int.MaxValue;
			state.customselect = (int)items[0].GetCustomSelectFieldValueById(state.@field);
			selected = items.All(state.Matches) ? state.customselect : noSelection;
			if (selected != noSelection)
			{
				this.SelectComboIndex(comboBox, (uint)selected);
			}
			else
			{
				comboBox.ResetText();
				comboBox.SelectedIndex = -1;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectComboIndex(ComboBox comboBox, uint id)
		{
			// Matches on LabelEntry.Index, not position: entries with Index 4,7,9 and id 7 select
			// position 1. If no entry matches, SelectedIndex stays -1.
			int index = 0;
			comboBox.SelectedIndex = -1;
			foreach (LabelEntry entry in comboBox.Items)
			{
				if (entry.Index == id)
				{
					try
					{
						comboBox.SelectedIndex = index;
						return;
					}
					catch (Exception ex)
					{
						// A failed selection is printed and the search moves on to later entries.
						Console.WriteLine(ex);
					}
				}
				index++;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadApproverText(ref List<NativeObject> items, FieldIds field, TextBox textBox, ref string text)
		{
			TextFilter filter = new TextFilter();
			filter.@field = field;
			if (!items[0].HasCustomTextField(filter.@field))
			{
				return;
			}
			filter.customtext = items[0].GetCustomTextFieldValueById(filter.@field);
			// If the first item lacks the field, the method has already returned, leaving text and
			// the text box unchanged.
			text = items.All(filter.Matches) ? filter.customtext : string.Empty;
			textBox.Text = text;
		}
	}
}
