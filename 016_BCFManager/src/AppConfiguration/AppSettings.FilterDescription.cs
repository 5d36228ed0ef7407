using System;
using System.Runtime.CompilerServices;

namespace AppConfiguration
{
	internal partial class AppSettings
	{
		/// <summary>
		/// Returns a scale factor for the host application named by runningApp: 1.2 or 1.1 for the
		/// listed hosts, otherwise 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float GetUiScale()
		{
			if (AppConfiguration.AppSettings.runningApp.Equals(AppConfiguration.AppSettings.GetResourceString(37296)) || AppConfiguration.AppSettings.runningApp.Equals(AppConfiguration.AppSettings.GetResourceString(37314)))
			{
				return 1.2f;
			}
			if (AppConfiguration.AppSettings.runningApp.Equals(AppConfiguration.AppSettings.GetResourceString(37332)) || AppConfiguration.AppSettings.runningApp.Equals(AppConfiguration.AppSettings.GetResourceString(37356)))
			{
				return 1.1f;
			}
			return 1f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsSpecialApp()
		{
			// Covers the same two hosts that get the 1.2 scale; keep both lists in step.
			return AppConfiguration.AppSettings.runningApp.Equals(AppConfiguration.AppSettings.GetResourceString(37296)) || AppConfiguration.AppSettings.runningApp.Equals(AppConfiguration.AppSettings.GetResourceString(37314));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetFilterInfo()
		{
			// With filtering disabled the summary is just the all-issues text, whatever the stored
			// filter values are.
			if (!AppConfiguration.AppSettings.mWS_Params.IsEnabled)
			{
				return (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.TEXT_FILTERINFO_ALL_ISSUES);
			}
			return AppConfiguration.AppSettings.BuildFilterText(AppConfiguration.AppSettings.bShowActive, AppConfiguration.AppSettings.bShowResolved, AppConfiguration.AppSettings.bShowClosed, AppConfiguration.AppSettings.bShowToApprove, AppConfiguration.AppSettings.bHideInvisibleForAll, AppConfiguration.AppSettings.GetProjectSettings(AppConfiguration.AppSettings.mDataModel), AppConfiguration.AppSettings.iFilterTypeIndex, AppConfiguration.AppSettings.iFilterCustom1Index, AppConfiguration.AppSettings.iFilterCustom2Index, AppConfiguration.AppSettings.iFilterPriorityIdx, AppConfiguration.AppSettings.filterPriorityOperator, AppConfiguration.AppSettings.sFilterAssignedToEmail, AppConfiguration.AppSettings.iFilterMilestoneIndex, AppConfiguration.AppSettings.iFilterAreaIndex, AppConfiguration.AppSettings.sFilterCreatedByEmail, AppConfiguration.AppSettings.sFilterApprovalEmail, AppConfiguration.AppSettings.iFilterLabelIndex, AppConfiguration.AppSettings.iFilterDeadline, AppConfiguration.AppSettings.filterDeadlineOperator);
		}

		/// <summary>
		/// Separates parts with a delimiter only when text already holds something, so the summary
		/// never starts with a separator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AppendLabel(ref string text, object label)
		{
			if (string.IsNullOrEmpty(text))
			{
				text = (string)AppConfiguration.AppSettings.ConcatStrings(text, label);
				return;
			}
			text = (string)AppConfiguration.AppSettings.ConcatStrings(text, AppConfiguration.AppSettings.GetResourceString(19144));
			text = (string)AppConfiguration.AppSettings.ConcatStrings(text, label);
		}

		/// <summary>
		/// Appends the label, a separator and then the value wrapped in quote; pass an empty quote
		/// when the value is already quoted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AppendFilterPart(ref string text, object label, object value, object quote)
		{
			AppConfiguration.AppSettings.AppendLabel(ref text, label);
			text = string.Concat(new string[]
			{
				text,
				(string)AppConfiguration.AppSettings.GetResourceString(19016),
				(string)quote,
				(string)value,
				(string)quote
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildFilterText(bool showActive, bool showResolved, bool showClosed, bool showToApprove, bool hideInvisibleForAll, object project, int typeIndex, int custom1Index, int custom2Index, int priorityIdx, OperatorType priorityOperator, object assignedToEmail, int milestoneIndex, int areaIndex, object createdByEmail, object approvalEmail, int labelIndex, int deadline, OperatorType deadlineOperator)
		{
			// Repeats the check from GetFilterInfo so direct callers also get the all-issues text
			// when filtering is disabled.
			if (!AppConfiguration.AppSettings.mWS_Params.IsEnabled)
			{
				return (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.TEXT_FILTERINFO_ALL_ISSUES);
			}
			string text = "";
			string quote = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.TEXT_QUOTE);
			// Having no status selected is treated the same as having all selected, so the status
			// part is then omitted rather than left empty.
			if (!showActive && !showResolved && !showClosed)
			{
				showActive = true;
				showResolved = true;
				showClosed = true;
			}
			// A favourites filter replaces the whole summary: indices 0, 1 and 2 return only the
			// favourites text, ignoring every other filter; any other index falls through.
			switch (AppConfiguration.AppSettings.iFilterFavoriteIdx)
			{
			case 0:
				text = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_FILTER_RED_FAVORITES);
				return text;
			case 1:
				text = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_FILTER_YELLOW_FAVORITES);
				return text;
			case 2:
				text = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_FILTER_GREEN_FAVORITES);
				return text;
			}
			// Status labels are listed only when some but not all statuses are shown; all three
			// together means no status restriction.
			if (!(showActive && showResolved && showClosed))
			{
				if (showActive)
				{
					AppConfiguration.AppSettings.AppendLabel(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.STATUS_ACTIVE));
				}
				if (showResolved)
				{
					AppConfiguration.AppSettings.AppendLabel(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.STATUS_RESOLVED));
				}
				if (showClosed)
				{
					AppConfiguration.AppSettings.AppendLabel(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.STATUS_CLOSED));
				}
			}
			// Exactly one visibility label is always added, so the summary is never empty once the
			// favourites check is passed.
			if (!hideInvisibleForAll)
			{
				AppConfiguration.AppSettings.AppendLabel(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.TEXT_VISIBLE_FOR_YOU));
			}
			else
			{
				AppConfiguration.AppSettings.AppendLabel(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.TEXT_VISIBLE_FOR_ALL));
			}
			if (showToApprove)
			{
				AppConfiguration.AppSettings.AppendLabel(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.TEXT_LIST_MESSAGE_TO_APPROVE));
			}
			// An index of -1 (or any negative value) means the filter is off; the value is cast to
			// uint only after this check, so no negative value reaches the lookup.
			if (typeIndex > -1)
			{
				// Each filter part is wrapped on its own so a failed lookup is logged and drops
				// only that part, leaving the rest of the summary intact.
				try
				{
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_TYPE), AppConfiguration.AppSettings.GetEntryByIndex(project, (uint)typeIndex), quote);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
			}
			if (priorityIdx > -1)
			{
				try
				{
					string priorityName = (string)AppConfiguration.AppSettings.GetItemByIndex(project, (uint)priorityIdx);
					string format = (string)AppConfiguration.AppSettings.JoinFourStrings(quote, AppConfiguration.AppSettings.GetResourceString(38144), quote, AppConfiguration.AppSettings.GetResourceString(72588));
					string suffix = string.Empty;
					// Any operator other than the two inclusive ones leaves the suffix empty,
					// giving a plain equality text.
					if (priorityOperator == OperatorType.LessThanOrEquals)
					{
						suffix = (string)AppConfiguration.AppSettings.ConcatStrings(AppConfiguration.AppSettings.GetResourceString(16304), AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER));
					}
					else if (priorityOperator == OperatorType.GreaterThanOrEquals)
					{
						suffix = (string)AppConfiguration.AppSettings.ConcatStrings(AppConfiguration.AppSettings.GetResourceString(16304), AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER));
					}
					// The quote argument is empty here because the format string already places
					// quotes around the priority name.
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_PRIORITY), AppConfiguration.AppSettings.FormatThreeArgs(format, priorityName, suffix), string.Empty);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
			}
			// The people filters are skipped when IsValidValue returns true for the email; the
			// name is appended under the same test.
			if (!AppConfiguration.AppSettings.IsValidValue(assignedToEmail))
			{
				string assignedName = string.Empty;
				try
				{
					string userName;
					// UNASSIGNED is passed through without a user lookup and is then shown with
					// its translated label.
					if (object.Equals(assignedToEmail, AppConfiguration.AppSettings.UNASSIGNED))
					{
						userName = AppConfiguration.AppSettings.UNASSIGNED;
					}
					else
					{
						userName = AppConfiguration.AppSettings.GetUserNameByEmail(project, assignedToEmail, false);
					}
					assignedName = userName;
					if (object.Equals(assignedName, AppConfiguration.AppSettings.UNASSIGNED))
					{
						assignedName = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_UNASSIGNED);
					}
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
				if (!AppConfiguration.AppSettings.IsValidValue(assignedName))
				{
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_ASSIGNED), assignedName, quote);
				}
			}
			if (milestoneIndex > -1)
			{
				try
				{
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_MILESTONE), AppConfiguration.AppSettings.GetValueAt(project, (uint)milestoneIndex), quote);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
			}
			if (areaIndex > -1)
			{
				try
				{
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_AREA), AppConfiguration.AppSettings.GetNameAt(project, (uint)areaIndex), quote);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
			}
			if (!AppConfiguration.AppSettings.IsValidValue(createdByEmail))
			{
				string creatorName = string.Empty;
				try
				{
					creatorName = AppConfiguration.AppSettings.GetUserNameByEmail(project, createdByEmail, false);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
				if (!AppConfiguration.AppSettings.IsValidValue(creatorName))
				{
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_CREATOR), creatorName, quote);
				}
			}
			if (!AppConfiguration.AppSettings.IsValidValue(approvalEmail))
			{
				string approverName = string.Empty;
				try
				{
					approverName = AppConfiguration.AppSettings.GetUserNameByEmail(project, approvalEmail, false);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
				if (!AppConfiguration.AppSettings.IsValidValue(approverName))
				{
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_APPROVAL), approverName, quote);
				}
			}
			if (labelIndex > -1)
			{
				try
				{
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_LABEL), AppConfiguration.AppSettings.GetTitleAt(project, (uint)labelIndex), quote);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
			}
			// Zero or a negative deadline means no deadline filter.
			if (deadline > 0)
			{
				try
				{
					// The deadline is stored as a whole day count from Epoch; for example 2
					// becomes Epoch plus 2 * iSecondsInADay seconds. The product is computed in
					// int before the cast to double, so a large day count can overflow before
					// conversion.
					DateTime dateTime = AppConfiguration.AppSettings.Epoch.AddSeconds((double)(deadline * AppConfiguration.AppSettings.iSecondsInADay));
					string dateText = (string)AppConfiguration.AppSettings.FormatMessage(AppConfiguration.AppSettings.GetResourceString(34150), dateTime);
					string format = (string)AppConfiguration.AppSettings.JoinFourStrings(quote, AppConfiguration.AppSettings.GetResourceString(38144), quote, AppConfiguration.AppSettings.GetResourceString(72588));
					string suffix = string.Empty;
					if (deadlineOperator == OperatorType.LessThanOrEquals)
					{
						suffix = (string)AppConfiguration.AppSettings.ConcatStrings(AppConfiguration.AppSettings.GetResourceString(16304), AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE));
					}
					else if (deadlineOperator == OperatorType.GreaterThanOrEquals)
					{
						suffix = (string)AppConfiguration.AppSettings.ConcatStrings(AppConfiguration.AppSettings.GetResourceString(16304), AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER));
					}
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.GUI_LBL_ISSUE_DEADLINE_ON), AppConfiguration.AppSettings.FormatThreeArgs(format, dateText, suffix), string.Empty);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
			}
			if (custom1Index > -1)
			{
				try
				{
					CustomFields.CustomFieldValue customField = (CustomFields.CustomFieldValue)AppConfiguration.AppSettings.ApplyAction(project, CustomFieldIds.fieldIdCustomSelect1);
					// For custom select fields the label comes from the field itself rather than
					// from a fixed translation.
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.GetFirstEntry(customField), AppConfiguration.AppSettings.ReadCount(AppConfiguration.AppSettings.GetEntryAt(customField, (uint)custom1Index)), quote);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
			}
			if (custom2Index > -1)
			{
				try
				{
					CustomFields.CustomFieldValue customField2 = (CustomFields.CustomFieldValue)AppConfiguration.AppSettings.ApplyAction(project, CustomFieldIds.fieldIdCustomSelect2);
					AppConfiguration.AppSettings.AppendFilterPart(ref text, AppConfiguration.AppSettings.GetFirstEntry(customField2), AppConfiguration.AppSettings.ReadCount(AppConfiguration.AppSettings.GetEntryAt(customField2, (uint)custom2Index)), quote);
				}
				catch (Exception ex)
				{
					AppConfiguration.AppSettings.LogException(ex);
				}
			}
			return text;
		}

		/// <summary>
		/// Returns the name of the first item whose lower-cased key equals the lower-cased,
		/// normalized key, or an empty string if none matches or reading fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FindMatchingValue(object items, object key)
		{
			string result = "";
			try
			{
				uint count = AppConfiguration.AppSettings.GetCount(items);
				for (uint i = 0U; i < count; i += 1U)
				{
					// A failure on one item is swallowed so the search continues with the next
					// item.
					try
					{
						if (object.Equals(AppConfiguration.AppSettings.ToLowerText(AppConfiguration.AppSettings.GetKey(AppConfiguration.AppSettings.GetItemAt(items, i))), AppConfiguration.AppSettings.NormalizeText(AppConfiguration.AppSettings.ToLowerText(key))))
						{
							result = (string)AppConfiguration.AppSettings.ReadName(AppConfiguration.AppSettings.GetItemAt(items, i));
							break;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Builds the status text for an issue event; unknown status values fall back to the active
		/// text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetApprovalMessage(object issueEvent)
		{
			string result;
			uint status = AppConfiguration.AppSettings.ReadSize(issueEvent);
			switch (status)
			{
			case 0U:
				result = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.STATUS_ACTIVE);
				break;
			case 1U:
				result = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.STATUS_RESOLVED);
				break;
			case 2U:
				result = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.STATUS_CLOSED);
				break;
			default:
				result = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.STATUS_ACTIVE);
				break;
			}
			// Only status 1 combined with an approve or disapprove action switches to approval
			// wording; any other approval status keeps the resolved text.
			if (status == 1U && (AppConfiguration.AppSettings.ContainsOption(issueEvent, IssueWorkflow.IssueAction.operationIssueActionApprove) || AppConfiguration.AppSettings.ContainsOption(issueEvent, IssueWorkflow.IssueAction.operationIssueActionDisapprove)))
			{
				switch (AppConfiguration.AppSettings.GetApprovalStatus(issueEvent))
				{
				case Approval.ApprovalStatus.approvalStatusUnchanged:
					result = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.TEXT_LIST_MESSAGE_TO_APPROVE);
					break;
				case Approval.ApprovalStatus.approvalStatusApproved:
					result = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.TEXT_LIST_MESSAGE_APPROVED);
					break;
				case Approval.ApprovalStatus.approvalStatusDisapproved:
					result = (string)AppConfiguration.AppSettings.Translate(AppConfiguration.AppSettings.TEXT_LIST_MESSAGE_DISAPPROVED);
					break;
				}
			}
			return result;
		}
	}
}
