/*
 * Fills the issue edit form's two custom select combo boxes and two custom text boxes from the
 * project's field definitions and the issues being edited. LoadCustomFieldControls sets the four
 * captions, runs CollectCustomFieldValues once per select field, copies the first issue's text
 * values and finally calls UpdateCustomFieldVisibility. CollectCustomFieldValues turns the field's
 * elements into LabelEntry items and binds them sorted. It then selects the entry holding the
 * current value, and may set sEnumError when a publish error marks that value as no longer
 * available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using FieldDefinitions;
using FieldValues;
using IssueCodes;
using LabelSorting;
using Messaging;
using Native.Handles.Secondary;
using NativeCollections;

namespace IssueEditing
{
	internal partial class IssueEditForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CollectCustomFieldValues(Session session, ref BcfProject project, bool editExisting, ref List<NativeObject> issues, FieldIds fieldId, NativeCollectionBase field, ComboBox comboBox)
		{
			List<LabelEntry> entries = new List<LabelEntry>();
			// Cleared before the empty-field return, so a field with no elements leaves an empty
			// combo box.
			comboBox.Items.Clear();
			bool singleIssue = issues.Count == 1;
			bool mandatory = project.GetFieldById(fieldId).IsReadOnly();
			bool valueMadeUnavailable = false;
			// The unavailable-value check applies only when editing exactly one existing issue,
			// and only when its active error targets the code for this particular field.
			if (editExisting & singleIssue)
			{
				bool select1Unavailable = fieldId == FieldIds.fieldIdCustomSelect1 && issues[0].HasActiveError() && issues[0].GetActiveError().GetTarget() == PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1;
				bool select2Unavailable = fieldId == FieldIds.fieldIdCustomSelect2 && issues[0].HasActiveError() && issues[0].GetActiveError().GetTarget() == PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2;
				valueMadeUnavailable = issues[0].HasActiveError() && (select1Unavailable | select2Unavailable);
			}

			uint valueCount = field.GetLength();
			if (valueCount <= 0u)
			{
				return;
			}

			int firstSortedIndex = 0;
			// The default index comes from GetCapacity; on a field that is not read-only,
			// uint.MaxValue is replaced by 0.
			uint defaultIndex = field.GetCapacity();
			if (!field.IsReadOnly() && defaultIndex == uint.MaxValue)
			{
				defaultIndex = 0u;
			}
			// Entry positions are element indexes, so the stored value or the default is compared
			// directly with the loop index below.
			uint selectedIndex = (editExisting && issues[0].HasCustomSelectField(fieldId)) ? issues[0].GetCustomSelectFieldValueById(fieldId) : defaultIndex;

			for (uint index = 0u; index < valueCount; index++)
			{
				NativeRecordHandle value = field.GetElement(index);
				string caption = value.GetTitle();
				// Elements with an empty caption are never listed, so they cannot be selected.
				if (string.IsNullOrEmpty(caption))
				{
					continue;
				}

				// With several issues the mandatory skip and the error text are bypassed; elements
				// that are not ready are kept only when they match the selected index.
				if (issues.Count > 1)
				{
					if (value.IsReady() || index == selectedIndex)
					{
						entries.Add(new LabelEntry(caption, index, ""));
						if (index == 0u)
						{
							firstSortedIndex = 1;
						}
					}
					continue;
				}

				if (valueMadeUnavailable && selectedIndex == index)
				{
					sEnumError = PRIVIVEX.Localization.GetText(AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, new object[] { field.GetName(), caption });
				}

				if (value.IsReady() || index == selectedIndex)
				{
					// For a single issue with mandatory set, element 0 is dropped, so
					// firstSortedIndex stays 0 and every entry is sorted.
					if (mandatory && index == 0u)
					{
						continue;
					}
					entries.Add(new LabelEntry(caption, index, ""));
					if (index == 0u)
					{
						firstSortedIndex = 1;
					}
				}
			}

			LabelEntry[] sortedEntries = entries.ToArray();
			// Entry 0, when present, stays pinned first and only the rest is reordered. For
			// example, indexes 0,2,1 keep 0 at the top, and 2 and 1 are ordered by LabelComparer.
			entries.Skip(firstSortedIndex).Take(entries.Count - firstSortedIndex).OrderBy(entry => entry, new LabelComparer()).ToArray().CopyTo(sortedEntries, firstSortedIndex);
			comboBox.DataSource = sortedEntries;
			comboBox.DisplayMember = ResourceLookup.ResourceLookup.GetString(34170);
			comboBox.ValueMember = ResourceLookup.ResourceLookup.GetString(34184);

			int position = 0;
			// Reset so that nothing is selected when no entry matches selectedIndex.
			comboBox.SelectedIndex = -1;
			foreach (LabelEntry entry in comboBox.Items)
			{
				if (entry.Index == selectedIndex)
				{
					// A failed selection is logged instead of thrown, and the scan goes on.
					try
					{
						comboBox.SelectedIndex = position;
						return;
					}
					catch (Exception ex)
					{
						AppSettings.LogException(ex);
					}
				}
				position++;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadCustomFieldControls(Session session, ref BcfProject project, bool editExisting, ref List<NativeObject> issues)
		{
			NativeCollectionBase customSelect1 = project.GetFieldById( FieldIds.fieldIdCustomSelect1);
			NativeCollectionBase customSelect2 = project.GetFieldById( FieldIds.fieldIdCustomSelect2);
			NativeCollectionBase customText1 = project.GetFieldById( FieldIds.fieldIdCustomText1);
			NativeCollectionBase customText2 = project.GetFieldById( FieldIds.fieldIdCustomText2);

			// An empty field name falls back to the localized default caption.
			customField1Label.Text = customSelect1.GetName() == string.Empty ? (string)GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_ONE) : customSelect1.GetName();
			customField2Label.Text = customSelect2.GetName() == string.Empty ? (string)GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_TWO) : customSelect2.GetName();
			customField3Label.Text = customText1.GetName() == string.Empty ? (string)GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_THREE) : customText1.GetName();
			customField4Label.Text = customText2.GetName() == string.Empty ? (string)GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_FOUR) : customText2.GetName();
			CollectCustomFieldValues(session, ref project, editExisting, ref issues, FieldIds.fieldIdCustomSelect1, customSelect1, customField1ComboBox);
			CollectCustomFieldValues(session, ref project, editExisting, ref issues, FieldIds.fieldIdCustomSelect2, customSelect2, customField2ComboBox);

			// Text values come only from the first issue. With no issues, the text boxes keep
			// their previous contents.
			if (issues.Count > 0 && issues[0] != null)
			{
				customField3TextBox.Text = (issues[0].HasCustomTextField(FieldIds.fieldIdCustomText1) ? issues[0].GetCustomTextFieldValueById(FieldIds.fieldIdCustomText1) : "");
				customField4TextBox.Text = (issues[0].HasCustomTextField(FieldIds.fieldIdCustomText2) ? issues[0].GetCustomTextFieldValueById(FieldIds.fieldIdCustomText2) : "");
			}
			// Runs last, after every control has been filled.
			UpdateCustomFieldVisibility(project, ref issues);
		}
	}
}
