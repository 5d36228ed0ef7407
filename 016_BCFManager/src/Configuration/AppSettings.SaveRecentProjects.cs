/*
 * Static helpers of the settings class. One writes the in-memory list of recent projects into a
 * registry key, one widens a themed combo box to fit its widest item, and one pulls an integer
 * code out of a string with a shared regular expression. The registry writer first clears every
 * numbered slot up to the fixed maximum and then writes one numbered slot per list entry, so the
 * key always ends up matching the current list.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FieldValues;
using Microsoft.Win32;
using ThemedControls;

namespace Configuration
{
    internal partial class AppSettings
    {
        /// <summary>
        /// Expects an open, writable RegistryKey passed as an object. A non-null object of any
        /// other type makes the cast throw before anything is written. Value names are the shared
        /// settings prefix plus a field name and a one-based slot number.
        /// </summary>
        private static void SaveMruProjects2(object c)
        {
            RegistryKey key = (RegistryKey)c;
            // Clears all slots, not just the used ones, so a list that has shrunk leaves no stale
            // higher slots behind. Passing false to DeleteValue makes a missing value a no-op
            // instead of an exception.
            for (int e = 0; e < MAX_MRU_PROJECT; e++)
            {
                key.DeleteValue(sApplicationPrefixSettings + "MRUProjectGuid_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUUsername_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRURefreshToken_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUProject_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUProjectGuidNo_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUShowActive_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUShowResolved_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUShowClosed_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUShowToApprove_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUHideInvisibleForAll_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUAreaFilter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUMilestoneFilter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRULabelFilter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUTypeFilter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUCustom1Filter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUCustom2Filter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUAssignedToFilter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUCreatedByFilter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUPriorityFilter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUFilterFavorite_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUDeadlineFilter_" + (e + 1), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRUSessionId_" + (e + 1), false);
            }
            // Entry r is written to slot r + 1. For example, with two entries, index 0 goes to
            // names ending "_1" and index 1 to names ending "_2". Slots 3 and up stay empty from
            // the delete pass above.
            int r = 0;
            while (r < MRUs_Project.Count)
            {
                key.SetValue(sApplicationPrefixSettings + "MRUProjectGuid_" + (r + 1), MRUs_Project[r].sService);
                // Booleans are stored as the integers 1 and 0, not as strings.
                key.SetValue(sApplicationPrefixSettings + "MRUBcfApiServices_" + (r + 1), MRUs_Project[r].bIsBcfApiService ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRUPriorityFilter_" + (r + 1), MRUs_Project[r].iPriorityFilterIdx);
                key.SetValue(sApplicationPrefixSettings + "MRUDeadlineFilter_" + (r + 1), MRUs_Project[r].iDeadlineFilter);
                key.SetValue(sApplicationPrefixSettings + "MRUTypeFilter_" + (r + 1), MRUs_Project[r].iTypeFilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRULabelFilter_" + (r + 1), MRUs_Project[r].iLabelFilterIndex);
                // RegistryKey.SetValue rejects a null value. Each string field written here must
                // therefore be non-null, or the method stops partway with the earlier slots
                // already written.
                key.SetValue(sApplicationPrefixSettings + "MRUAssignedToFilter_" + (r + 1), MRUs_Project[r].sAssignedToFilterEmail);
                key.SetValue(sApplicationPrefixSettings + "MRUApprovalFilter_" + (r + 1), MRUs_Project[r].sApprovalFilterEmail);
                key.SetValue(sApplicationPrefixSettings + "MRUUsername_" + (r + 1), MRUs_Project[r].sUsername);
                key.SetValue(sApplicationPrefixSettings + "MRUCreatedByFilter_" + (r + 1), MRUs_Project[r].sCreatedByFilterEmail);
                key.SetValue(sApplicationPrefixSettings + "MRUAreaFilter_" + (r + 1), MRUs_Project[r].iAreaFilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRUCustom1Filter_" + (r + 1), MRUs_Project[r].iCustom1FilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRUCustom2Filter_" + (r + 1), MRUs_Project[r].iCustom2FilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRUMilestoneFilter_" + (r + 1), MRUs_Project[r].iMilestoneFilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRUShowResolved_" + (r + 1), MRUs_Project[r].bShowResolved ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRUShowClosed_" + (r + 1), MRUs_Project[r].bShowClosed ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRUShowToApprove_" + (r + 1), MRUs_Project[r].bShowToApprove ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRUShowActive_" + (r + 1), MRUs_Project[r].bShowActive ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRUHideInvisibleForAll_" + (r + 1), MRUs_Project[r].bHideInvisibleForAll ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRUProject_" + (r + 1), MRUs_Project[r].sProjectName);
                key.SetValue(sApplicationPrefixSettings + "MRUProjectGuidNo_" + (r + 1), MRUs_Project[r].sProjectGuid);
                key.SetValue(sApplicationPrefixSettings + "MRURefreshToken_" + (r + 1), MRUs_Project[r].sRefreshToken);
                key.SetValue(sApplicationPrefixSettings + "MRUSessionId_" + (r + 1), MRUs_Project[r].sSessionId);
                key.SetValue(sApplicationPrefixSettings + "MRUFilterFavorite_" + (r + 1), MRUs_Project[r].iFilterFavoriteIdx);
                key.SetValue(sApplicationPrefixSettings + "MRUDeadlineFilterOperator_" + (r + 1), MRUs_Project[r].deadlineFilterOperator);
                key.SetValue(sApplicationPrefixSettings + "MRUPriorityFilterOperator_" + (r + 1), MRUs_Project[r].priorityFilterOperator);
                r++;
            }
        }

        /// <summary>
        /// Sets the box width to the widest measured item text in the box's font plus a 20-pixel
        /// margin. The optional second argument is a minimum text width.
        /// </summary>
        public static void MeasureItems(ref BorderedComboBox c, int e = 0)
        {
            // Starts from the given minimum, so an empty item list gives a width of e + 20.
            int num = e;

            foreach (object item in c.Items)
            {
                // LabelEntry items are measured by their Label text, and all other items by
                // ToString. This only works if those strings are what the box displays.
                LabelEntry labelEntry = item as LabelEntry;
                Size size;
                if (labelEntry != null)
                    size = TextRenderer.MeasureText(labelEntry.Label, c.Font);
                else
                    size = TextRenderer.MeasureText(item.ToString(), c.Font);

                int width = size.Width;

                if (width > num)
                    num = width;
            }
            // For example, with e = 0 and the widest item measuring 85 pixels, the width becomes
            // 105. With e = 120 and every item narrower, it becomes 140.
            c.Width = num + 20;
        }

        /// <summary>
        /// Returns the integer in the first capture group of srxExceptionCode when the string
        /// matches, and -1 otherwise.
        /// </summary>
        public static int BfToInt(object c)
        {
            try
            {
                // A non-string argument fails the cast, a null string makes Match throw, and a
                // captured number too large for int makes Parse throw. The empty catch swallows
                // each of these, so each ends in -1.
                Match m = srxExceptionCode.Match((string)c);
                if (m.Success)
                    return int.Parse(m.Groups[1].ToString());
            }
            catch (Exception)
            {
            }
            // Reached when there is no match or an exception was swallowed. Callers cannot tell a
            // real code of -1 from a failure.
            return -1;
        }
    }
}
