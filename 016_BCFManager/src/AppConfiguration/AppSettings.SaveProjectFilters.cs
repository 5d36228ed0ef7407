/*
 * Saves the recent-projects list of issue filter states into a settings store. It also holds two
 * separate helpers: one sizes a list container to its widest item text, and one pulls an integer
 * code out of a message with a regular expression. SaveProjectFilters first deletes per-slot keys
 * for every slot up to MAX_MRU_PROJECT. It then writes one key set for each entry in MRUs_Project.
 * Each key path is built from the shared sApplicationPrefixSettings prefix, a resource-string name
 * and a 1-based slot number. The two helpers do not touch the MRU fields.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace AppConfiguration
{
    internal partial class AppSettings
    {
        /// <summary>
        /// Rewrites the stored MRU project list under settingsKey. The caller supplies the key
        /// object, and it is passed unchanged to every delete and write call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveProjectFilters(object settingsKey)
        {
            // Clearing runs over the full capacity rather than the current list count. So when the
            // list shrinks, say from 5 entries to 3, slots 4 and 5 lose the values these keys
            // held.
            for (int slot = 0; slot < MAX_MRU_PROJECT; slot++)
            {
                // Stored slot numbers are 1-based, so loop slot 0 produces the suffix "1".
                string index = (slot + 1).ToString();
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71132), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71174), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71218), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71270), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71320), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71370), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71420), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71474), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71524), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71582), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71654), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71702), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71760), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71810), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71858), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71912), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71966), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72016), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72108), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72226), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72282), index), false);
                DeleteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72388), index), false);
            }

            // Entries are written in list order, so position 0 becomes slot 1, matching the
            // numbering the delete loop uses. The count is read again on each pass.
            for (int position = 0; position < GetCollectionCount(MRUs_Project); position++)
            {
                IssueFilterState entry = MRUs_Project[position];
                string index = (position + 1).ToString();
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71132), index), entry.sService);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71174), index), entry.sUsername);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71218), index), entry.sRefreshToken);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71270), index), entry.sProjectName);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71320), index), entry.sProjectGuid);
                // Booleans are stored as the integers 1 or 0, not as bool values.
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71370), index), entry.bShowActive ? 1 : 0);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71420), index), entry.bShowResolved ? 1 : 0);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71474), index), entry.bShowClosed ? 1 : 0);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71524), index), entry.bShowToApprove ? 1 : 0);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71582), index), entry.bHideInvisibleForAll ? 1 : 0);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71654), index), entry.iAreaFilterIndex);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71702), index), entry.iMilestoneFilterIndex);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71760), index), entry.iLabelFilterIndex);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71810), index), entry.iTypeFilterIndex);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71858), index), entry.iCustom1FilterIndex);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71912), index), entry.iCustom2FilterIndex);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71966), index), entry.sAssignedToFilterEmail);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72016), index), entry.sCreatedByFilterEmail);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72064), index), entry.sApprovalFilterEmail);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72108), index), entry.iPriorityFilterIdx);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72164), index), entry.priorityFilterOperator);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72226), index), entry.iFilterFavoriteIdx);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72282), index), entry.iDeadlineFilter);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72326), index), entry.deadlineFilterOperator);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72388), index), entry.sSessionId);
                WriteSettingValue(settingsKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72436), index), entry.bIsBcfApiService ? 1 : 0);
            }
        }

        /// <summary>
        /// Sets the container width to fit its widest item text plus 20 units of padding, with
        /// minWidth as the starting floor. For example, minWidth 0 and items measuring 45 and 120
        /// give 120 + 20 = 140. An empty container gives minWidth + 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MeasureItems(ref ItemContainer container, int minWidth = 0)
        {
            int maxWidth = minWidth;
            // The enumerator is walked by hand so that the finally block can dispose of it, the
            // same cleanup a foreach loop performs.
            IEnumerator enumerator = (IEnumerator)GetItemsEnumerator(GetContainerItems(container));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    object item = GetCurrentItem(enumerator);
                    // WorkItem entries are measured by the text GetWorkItemText returns. Any other
                    // item is measured by its ToString result, so a null item throws
                    // NullReferenceException there.
                    WorkItem workItem = item as WorkItem;
                    Size size;
                    if (workItem == null)
                        size = MeasureTextSize(item.ToString(), GetContainerFont(container));
                    else
                        size = MeasureTextSize(GetWorkItemText(workItem), GetContainerFont(container));
                    // Only the widest width is kept, and heights are ignored.
                    if (size.Width > maxWidth)
                        maxWidth = size.Width;
                }
            }
            finally
            {
                // Not every enumerator implements IDisposable, so disposal happens only when the
                // cast succeeds. Because it sits in finally, it runs even if measuring throws.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
            // The padding of 20 is added once after the loop, not once per item.
            SetContainerWidth(container, maxWidth + 20);
        }

        /// <summary>
        /// Returns the integer captured by the first group of srxExceptionCode in message. It
        /// returns -1 when the pattern does not match, or when any step throws, for example on
        /// group text that ParseInteger rejects. Callers cannot tell these two failure cases apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ParseExceptionCode(object message)
        {
            try
            {
                // Group 1 holds the captured code, while group 0 would be the whole matched text.
                Match match = (Match)MatchPattern(srxExceptionCode, message);
                if (IsMatchSuccess(match))
                    return ParseInteger(GetGroupValue(GetGroupAt(GetMatchGroups(match), 1)));
            }
            catch (Exception)
            {
            }
            // Reached both after a failed match and after a swallowed exception.
            return -1;
        }
    }
}
