/*
 * Builds a localized, readable summary of the active issue filter, and also maps an issue
 * operation to its status text and reports which language files exist. BuildFilterInfo passes the
 * shared static filter fields into BuildFilterDescription, which adds one part per active
 * criterion through AppendFilterPart and AppendLabeledPart. Each lookup that can throw is wrapped,
 * so a failure is logged and only that criterion is missing from the text. When
 * mWS_Params.IsEnabled is false, both description methods return the all-issues text without
 * reading any filter.
 */
using System;
using System.Collections.Generic;
using DlgMain = BCF_Manager.DlgMain;

namespace Configuration
{
    internal partial class AppSettings
    {
        /// <summary>
        /// Collects the current static filter settings and the project from
        /// mDataModel.GetNextStatement(). iFilterFavoriteIdx is not passed in, because
        /// BuildFilterDescription reads it directly.
        /// </summary>
        public static string BuildFilterInfo()
        {
            if (!mWS_Params.IsEnabled)
                return (string)GetLocalizedText(TEXT_FILTERINFO_ALL_ISSUES);

            return BuildFilterDescription(bShowActive, bShowResolved, bShowClosed, bShowToApprove,
                bHideInvisibleForAll, mDataModel.GetNextStatement(), iFilterTypeIndex,
                iFilterCustom1Index, iFilterCustom2Index, iFilterPriorityIdx, filterPriorityOperator,
                sFilterAssignedToEmail,
                iFilterMilestoneIndex, iFilterAreaIndex, sFilterCreatedByEmail, sFilterApprovalEmail,
                iFilterLabelIndex, iFilterDeadline, filterDeadlineOperator);
        }

        /// <summary>
        /// Puts the resource 19110 text in front of part only when text already holds something, so
        /// the first part has no leading separator. For example, adding A to "" gives "A", and then
        /// adding B gives "A", the separator, then "B".
        /// </summary>
        private static void AppendFilterPart(ref string text, object part)
        {
            if (!IsNullOrEmptyText(text))
            {
                text = (string)ConcatStrings(text, GetResourceString(19110));
            }

            text = (string)ConcatStrings(text, part);
        }

        private static void AppendLabeledPart(ref string text, object label, object value, object quote)
        {
            AppendFilterPart(ref text, label);
            // Writes the label, then the resource 18982 text, then the value with quote on both
            // sides. The priority and deadline parts pass an empty quote because their value text
            // already has its quotes.
            text = text + GetResourceString(18982) + quote + value + quote;
        }

        public static string BuildFilterDescription(bool showActive, bool showResolved, bool showClosed, bool showToApprove, bool hideInvisibleForAll, object project, int typeIndex, int custom1Index, int custom2Index, int priorityIndex, OperatorType priorityOperator, object assignedToEmail, int milestoneIndex, int areaIndex, object createdByEmail, object approvalEmail, int labelIndex, int deadline, OperatorType deadlineOperator)
        {
            if (!mWS_Params.IsEnabled)
                return (string)GetLocalizedText(TEXT_FILTERINFO_ALL_ISSUES);

            string text = "";
            var quote = (string)GetLocalizedText(TEXT_QUOTE);

            // If no status is selected, the method treats all three as selected, so the status
            // list below is skipped and no status restriction is described.
            if (!(showActive || showResolved || showClosed))
            {
                showActive = true;
                showResolved = true;
                showClosed = true;
            }

            // A favorite index of 0, 1 or 2 replaces the whole description with that favorite's
            // text, and every other criterion is ignored. Any other index falls through to the
            // full description.
            switch (iFilterFavoriteIdx)
            {
                case 0:
                    return (string)GetLocalizedText(GUI_FILTER_RED_FAVORITES);

                case 1:
                    return (string)GetLocalizedText(GUI_FILTER_YELLOW_FAVORITES);

                case 2:
                    return (string)GetLocalizedText(GUI_FILTER_GREEN_FAVORITES);
            }

            // Status names are listed only when some statuses are selected but not all of them.
            if (!(showActive && showResolved && showClosed))
            {
                if (showActive)
                {
                    AppendFilterPart(ref text, GetLocalizedText(STATUS_ACTIVE));
                }

                if (showResolved)
                {
                    AppendFilterPart(ref text, GetLocalizedText(STATUS_RESOLVED));
                }

                if (showClosed)
                {
                    AppendFilterPart(ref text, GetLocalizedText(STATUS_CLOSED));
                }
            }

            // Exactly one visibility part is always added, so text is never empty after this
            // point.
            if (hideInvisibleForAll)
            {
                AppendFilterPart(ref text, GetLocalizedText(TEXT_VISIBLE_FOR_ALL));
            }
            else
            {
                AppendFilterPart(ref text, GetLocalizedText(TEXT_VISIBLE_FOR_YOU));
            }

            if (showToApprove)
            {
                AppendFilterPart(ref text, GetLocalizedText(TEXT_LIST_MESSAGE_TO_APPROVE));
            }

            // A negative index means this field is not filtered. The same convention holds for the
            // milestone, area, label and custom indexes. The cast to uint happens only after this
            // check, so a negative value never wraps around.
            if (typeIndex > -1)
            {
                try
                {
                    AppendLabeledPart(ref text, GetLocalizedText(GUI_LBL_ISSUE_TYPE), DlgMain.FindEntry(project, (uint)typeIndex), quote);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            }

            if (priorityIndex > -1)
            {
                try
                {
                    var priorityName = (string)DlgMain.ReadEntry(project, (uint)priorityIndex);
                    // The format is built from the quote and two resource texts. It is filled with
                    // the priority name and operatorText, and AppendLabeledPart then gets an empty
                    // quote so the name is not quoted twice.
                    var format = (string)ConcatFourStrings(quote, GetResourceString(38308), quote, GetResourceString(72816));
                    var operatorText = string.Empty;

                    // Only the less-or-equal and greater-or-equal operators add a suffix. Any
                    // other operator leaves operatorText empty, so the text names just the
                    // priority.
                    if (priorityOperator == OperatorType.LessThanOrEquals)
                    {
                        operatorText = (string)ConcatStrings(GetResourceString(16270), GetLocalizedText(GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER));
                    }
                    else if (priorityOperator == OperatorType.GreaterThanOrEquals)
                    {
                        operatorText = (string)ConcatStrings(GetResourceString(16270), GetLocalizedText(GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER));
                    }

                    AppendLabeledPart(ref text, GetLocalizedText(GUI_LBL_ISSUE_PRIORITY), FormatText(format, priorityName, operatorText), string.Empty);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            }

            if (!IsNullOrEmptyValue(assignedToEmail))
            {
                string assignedTo = string.Empty;

                try
                {
                    // The UNASSIGNED marker skips the project lookup and is swapped below for the
                    // localized unassigned text. If FindItemName throws, assignedTo stays empty.
                    string name = TextEquals(assignedToEmail, UNASSIGNED) ? UNASSIGNED : FindItemName(project, assignedToEmail, false);

                    assignedTo = name;

                    if (TextEquals(assignedTo, UNASSIGNED))
                        assignedTo = (string)GetLocalizedText(GUI_UNASSIGNED);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }

                // An empty result, from a failed or unmatched lookup, drops the assignee part
                // instead of showing a blank value.
                if (!IsNullOrEmptyValue(assignedTo))
                {
                    AppendLabeledPart(ref text, GetLocalizedText(GUI_LBL_ISSUE_ASSIGNED), assignedTo, quote);
                }
            }

            if (milestoneIndex > -1)
            {
                try
                {
                    AppendLabeledPart(ref text, GetLocalizedText(GUI_LBL_ISSUE_MILESTONE), DlgMain.LookupEntry(project, (uint)milestoneIndex), quote);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            }

            if (areaIndex > -1)
            {
                try
                {
                    AppendLabeledPart(ref text, GetLocalizedText(GUI_LBL_ISSUE_AREA), DlgMain.ResolveEntry(project, (uint)areaIndex), quote);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            }

            if (!IsNullOrEmptyValue(createdByEmail))
            {
                string createdBy = string.Empty;

                try
                {
                    // Same pattern as the assignee, without the unassigned case. A lookup failure
                    // or an empty name leaves the creator out.
                    createdBy = FindItemName(project, createdByEmail, false);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }

                if (!IsNullOrEmptyValue(createdBy))
                {
                    AppendLabeledPart(ref text, GetLocalizedText(GUI_LBL_ISSUE_CREATOR), createdBy, quote);
                }
            }

            if (!IsNullOrEmptyValue(approvalEmail))
            {
                string approvalBy = string.Empty;

                try
                {
                    // Resolves the approver the same way. The part is added only when a non-empty
                    // name comes back.
                    approvalBy = FindItemName(project, approvalEmail, false);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }

                if (!IsNullOrEmptyValue(approvalBy))
                {
                    AppendLabeledPart(ref text, GetLocalizedText(GUI_LBL_ISSUE_APPROVAL), approvalBy, quote);
                }
            }

            if (labelIndex > -1)
            {
                try
                {
                    AppendLabeledPart(ref text, GetLocalizedText(GUI_LBL_ISSUE_LABEL), DlgMain.LoadEntry(project, (uint)labelIndex), quote);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            }

            // A zero or negative deadline means there is no deadline filter.
            if (deadline > 0)
            {
                try
                {
                    // The deadline holds a count of days after Epoch, and it is turned into
                    // seconds by iSecondsInADay. For example, a deadline of 2 with 86400 seconds
                    // per day gives Epoch plus 172800 seconds.
                    DateTime deadlineDate = Epoch.AddSeconds(deadline * iSecondsInADay);
                    var dateText = (string)FormatValue(GetResourceString(34314), deadlineDate);
                    // The format is built the same way as for the priority part, and here it is
                    // filled with the formatted date and the before/after suffix.
                    var format = (string)ConcatFourStrings(quote, GetResourceString(38308), quote, GetResourceString(72816));
                    var operatorText = string.Empty;

                    if (deadlineOperator == OperatorType.LessThanOrEquals)
                    {
                        operatorText = (string)ConcatStrings(GetResourceString(16270), GetLocalizedText(GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE));
                    }
                    else if (deadlineOperator == OperatorType.GreaterThanOrEquals)
                    {
                        operatorText = (string)ConcatStrings(GetResourceString(16270), GetLocalizedText(GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER));
                    }

                    AppendLabeledPart(ref text, GetLocalizedText(GUI_LBL_ISSUE_DEADLINE_ON), FormatText(format, dateText, operatorText), string.Empty);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            }

            if (custom1Index > -1)
            {
                try
                {
                    // For a custom select field, the field's collection is looked up by its field
                    // id. The collection title becomes the label, and the row at the chosen index
                    // supplies the value.
                    var customField = (NativeCollections.NativeCollectionBase)DlgMain.SelectByFilter(project, FieldDefinitions.FieldIds.fieldIdCustomSelect1);
                    AppendLabeledPart(ref text, GetCollectionTitle(customField), GetItemValue(DlgMain.ReadRow(customField, (uint)custom1Index)), quote);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            }

            if (custom2Index > -1)
            {
                try
                {
                    var customField = (NativeCollections.NativeCollectionBase)DlgMain.SelectByFilter(project, FieldDefinitions.FieldIds.fieldIdCustomSelect2);
                    AppendLabeledPart(ref text, GetCollectionTitle(customField), GetItemValue(DlgMain.ReadRow(customField, (uint)custom2Index)), quote);
                }
                catch (Exception exception)
                {
                    LogException(exception);
                }
            }

            // If the favorite check did not return early, the text holds at least the visibility
            // part.
            return text;
        }

        /// <summary>
        /// Returns the query result of the first entry whose lowercased wrapped items equal the
        /// normalized, lowercased item. If an entry throws, only that entry is skipped. If getting
        /// the count throws, the search ends. With no match, or on failure, the result is an empty
        /// string.
        /// </summary>
        public static string FindMatchingItemName(object collection, object item)
        {
            string result = "";

            try
            {
                // The count from GetMinKey is read once when the loop starts, and entries are then
                // fetched by index from 0 to count minus 1.
                for (uint count = DlgMain.GetMinKey(collection), index = 0u; index < count; index++)
                {
                    try
                    {
                        if (TextEquals(ToLowerText(DlgMain.GetWrappedItems(DlgMain.FetchEntry(collection, index))), NormalizeText(ToLowerText(item))))
                        {
                            result = (string)GetQueryResult(DlgMain.FetchEntry(collection, index));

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

        public static string GetApprovalMessage(object operation)
        {
            // Positions 0, 1 and 2 map to active, resolved and closed. Any other position keeps
            // the default active text.
            uint state = GetPosition(operation);

            string result = (string)GetLocalizedText(STATUS_ACTIVE);

            switch (state)
            {
                case 0:
                    result = (string)GetLocalizedText(STATUS_ACTIVE);
                    break;

                case 1:
                    result = (string)GetLocalizedText(STATUS_RESOLVED);
                    break;

                case 2:
                    result = (string)GetLocalizedText(STATUS_CLOSED);
                    break;
            }

            // A resolved operation with an approve or disapprove action is described by its
            // approval state instead of by "resolved". An approval state not listed below keeps
            // the resolved text.
            if (state == 1u &&
                (ContainsEntry(operation, Filters.IssueOperation.operationIssueActionApprove) ||
                 ContainsEntry(operation, Filters.IssueOperation.operationIssueActionDisapprove)))
            {
                switch (GetStateSnapshot(operation))
                {
                    case Approval.ApprovalStatus.approvalStatusUnchanged:
                        result = (string)GetLocalizedText(TEXT_LIST_MESSAGE_TO_APPROVE);
                        break;

                    case Approval.ApprovalStatus.approvalStatusApproved:
                        result = (string)GetLocalizedText(TEXT_LIST_MESSAGE_APPROVED);
                        break;

                    case Approval.ApprovalStatus.approvalStatusDisapproved:
                        result = (string)GetLocalizedText(TEXT_LIST_MESSAGE_DISAPPROVED);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks whether the default language is present and whether the language in sLanguage has
        /// a file. A missing default language takes priority over the custom language result.
        /// </summary>
        public static BCF_Manager.languageStatus GetLanguageStatus()
        {
            bool defaultFound = false;
            bool languageFound = false;

            string defaultPath = BCF_Manager.SettingsLanguage.DEFAULT_LANGUAGE_PATH;

            List<string>.Enumerator enumerator = PRIVIVEX.Localization.GetLanguageCodeList(defaultPath, (string)GetResourceString(12400)).GetEnumerator();

            try
            {
                while (enumerator.MoveNext())
                {
                    // For each code in the default folder that starts with the resource 12428
                    // text, the method checks the same fixed file in the default folder. The file
                    // does not depend on the code, so every match gives the same answer. If no
                    // code matches, defaultFound stays false.
                    if (TextStartsWith(enumerator.Current, GetResourceString(12428)))
                    {
                        defaultFound = FileExists(ConcatStrings(BCF_Manager.SettingsLanguage.DEFAULT_LANGUAGE_PATH, GetResourceString(12412)));
                    }
                }
            }
            finally
            {
                // The List enumerator is a struct, so it is disposed explicitly in finally in
                // place of a foreach.
                enumerator.Dispose();
            }

            if (HasText(sLanguage))
            {
                string customPath = BCF_Manager.SettingsLanguage.CUSTOM_LANGUAGE_PATH;

                // The prefix of sLanguage decides whether its file is looked for in the custom
                // folder or in the default folder. An empty sLanguage leaves languageFound false.
                string path = TextStartsWith(sLanguage, GetResourceString(12614)) ? customPath : defaultPath;

                languageFound = FileExists(ConcatThreeStrings(path, sLanguage, GetResourceString(12400)));
            }

            if (!defaultFound)
                return BCF_Manager.languageStatus.DefaultLanguageNotFound;

            return languageFound
                ? BCF_Manager.languageStatus.CustomLanguageFound
                : BCF_Manager.languageStatus.CustomLanguageNotFound;
        }
    }
}
