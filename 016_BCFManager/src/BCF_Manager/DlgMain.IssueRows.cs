/*
 * Fills one issue-list DataRow from a native topic object and prepares the dialog's tool-strip
 * images. AssembleIssueRow writes the fixed columns, then resets every optional column and fills
 * only those whose field the current project defines. It then computes the deadline from
 * Unix-epoch seconds and calls SetPublishColumns for the favorites and publish icons. Last, it
 * stores a small state code. GetModificationInfo and GetFieldForColumn are lookups with fallbacks,
 * and CreateMainDialogFlaggingImages adds two images to ilToolStripImages in a fixed order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;

namespace BCF_Manager
{

    /// <summary>
    /// User interface controler class (BCF Manager Main Dialog).
    /// </summary>

    public partial class DlgMain : UserControl
    {
        #region Main Dialog private methods

        /// <summary>
        /// Writes every column of issueRow for one topic; index is stored as given in the index
        /// column.
        /// </summary>
        void AssembleIssueRow(DataRow issueRow, NativeObject topic, uint index)
        {
            int issueNumber = GetRecordCount(topic);
            string assignedTo = GetIssueDisplayText(topic);
            string modifiedOn = string.Empty;
            ulong modifiedSecs = 0;

            GetModificationInfo(topic, ref modifiedOn, ref modifiedSecs);

            // An issue number of int.MaxValue is shown as an empty cell instead of that number.
            issueRow[AppSettings.ISSUE_COLUMNNAME_NR] = issueNumber == int.MaxValue ? string.Empty : issueNumber.ToString();
            issueRow[AppSettings.ISSUE_COLUMNNAME_MODIFIEDON] = GetSubstring(modifiedOn, 0, 10);
            issueRow[AppSettings.ISSUE_COLUMNNAME_TITLE] = GetRecordItems(topic);
            issueRow[AppSettings.ISSUE_COLUMNNAME_ASSIGNEDTO] = assignedTo;
            issueRow[AppSettings.ISSUE_COLUMNNAME_STATUS] = UnwrapValue(topic);
            issueRow[AppSettings.ISSUE_COLUMNNAME_AUTHOR] = GetIssueTextSafe(topic);
            issueRow[(string)WrapIntValue(20506)] = FormatIssueNumber(issueNumber);
            issueRow[(string)WrapIntValue(20476)] = modifiedSecs;
            issueRow[AppSettings.ISSUE_COLUMNNAME_INDEX] = index;
            issueRow[(string)WrapIntValue(20532)] = UnwrapUInt(topic);

            BcfProject project = GetCurrentProject();

            // Optional columns are first set to empty strings, so any field the project does not
            // define still ends up as an empty string rather than an unset cell.
            issueRow[AppSettings.ISSUE_COLUMNNAME_AREA] = string.Empty;
            issueRow[AppSettings.ISSUE_COLUMNNAME_TYPE] = string.Empty;
            issueRow[AppSettings.ISSUE_COLUMNNAME_LABELS] = string.Empty;
            issueRow[AppSettings.ISSUE_COLUMNNAME_MILESTONE] = string.Empty;
            issueRow[AppSettings.ISSUE_COLUMNNAME_DEADLINE] = string.Empty;
            issueRow[AppSettings.ISSUE_COLUMNNAME_PRIORITY] = string.Empty;
            issueRow[AppSettings.ISSUE_COLUMNNAME_VISIBLEFOR] = string.Empty;
            issueRow[AppSettings.ISSUE_COLUMNNAME_APPROVAL] = string.Empty;
            issueRow[AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT1] = string.Empty;
            issueRow[AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT2] = string.Empty;

            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdArea))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_AREA] = GetDataModelValue(topic);
            }
            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdType))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_TYPE] = FindEntry(project, ReadRecordId(topic));
            }
            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdLabels))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_LABELS] = BuildIssueIndexList(topic);
            }
            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdMilestone))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_MILESTONE] = LookupEntry(project, ReadRecordSize(topic));
            }
            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdDeadline))
            {
                // The deadline is parsed from the value passed through GetSubstring with a start
                // of 0 and a length of 10.
                object deadlineDate = GetSubstring(ReadRecordValue(topic), 0, 10);
                // Unix epoch in UTC; deadline seconds are added to it, and it is also the sort
                // value when no deadline is found.
                var postedOn = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                DateTime parsedDeadline = ParseDate(deadlineDate);
                string deadlineText = string.Empty;
                DateTime deadlineDateTime = postedOn;

                // A deadline after the epoch takes both its text and its seconds from the topic
                // itself. For example, ReadRecordFlags returning 86400 gives a sort value of
                // 1970-01-02 00:00 UTC.
                if (IsAfter(parsedDeadline, postedOn))
                {
                    deadlineText = (string)GetSubstring(ReadRecordName(topic), 0, 10);
                    deadlineDateTime = postedOn.AddSeconds(ReadRecordFlags(topic));
                }
                else if (IsWebServiceEnabled())
                {
                    // Otherwise, with the web service on, the deadline of the topic's milestone is
                    // used, but only when that deadline is above zero.
                    uint milestoneIndex = ReadRecordSize(topic);
                    uint milestoneDeadline = LookupRecordIndex(GetCurrentProject(), milestoneIndex);
                    if (milestoneDeadline > 0)
                    {
                        deadlineText = (string)GetRecordAt(GetCurrentProject(), milestoneIndex);
                        deadlineText = (string)GetSubstring(deadlineText, 0, 10);
                        deadlineDateTime = postedOn.AddSeconds(milestoneDeadline);
                    }
                }

                // The display column gets the text, and the separate sort column gets the
                // DateTime, so sorting does not depend on the text.
                issueRow[AppSettings.ISSUE_COLUMNNAME_DEADLINE] = deadlineText;
                issueRow[AppSettings.ISSUE_SORT_COLUMNNAME_DEADLINE] = deadlineDateTime;
            }
            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdPriority))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_PRIORITY] = ReadEntry(project, ReadRecordOffset(topic));
            }
            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdVisibility))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_VISIBLEFOR] = PeekEntry(project, ReadRecordLength(topic));
            }
            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdApprovers))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_APPROVAL] = BuildIssueLabelList(topic);
            }
            // Custom select columns need the field to be present in the project and IsDirty to be
            // true for its selected entry.
            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdCustomSelect1)
                && IsDirty(SelectByFilter(project, FieldDefinitions.FieldIds.fieldIdCustomSelect1)))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT1] = GetColumnText(project, FieldDefinitions.FieldIds.fieldIdCustomSelect1, ReadRecordByKey(topic, FieldDefinitions.FieldIds.fieldIdCustomSelect1));
            }
            if (CollectionContains(project, FieldDefinitions.FieldIds.fieldIdCustomSelect2)
                && IsDirty(SelectByFilter(project, FieldDefinitions.FieldIds.fieldIdCustomSelect2)))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT2] = GetColumnText(project, FieldDefinitions.FieldIds.fieldIdCustomSelect2, ReadRecordByKey(topic, FieldDefinitions.FieldIds.fieldIdCustomSelect2));
            }

            SetPublishColumns(topic, issueRow);

            if (IsRecordValid(topic))
            {
                issueRow[(string)WrapIntValue(21918)] = bool.TrueString;
            }

            // The state code works out as follows: status 1 gives 1 if IsRecordClosed is true and
            // 2 if not, and status 2 gives 3. Any other status gives 4 when the web service is on
            // and ReadRecordIndex equals BC_DEADLINE_PASSED; in all other cases it stays 0.
            int parentTopicDecodedState = 0;
            uint issueStatus = ReadRecordPriority(topic);

            if (issueStatus == 1u)
            {
                parentTopicDecodedState = IsRecordClosed(topic) ? 1 : 2;
            }
            else if (issueStatus == 2u)
            {
                parentTopicDecodedState = 3;
            }
            else if (AppSettings.mWS_Params.IsEnabled && ReadRecordIndex(topic) == AppSettings.BC_DEADLINE_PASSED)
            {
                parentTopicDecodedState = 4;
            }

            issueRow[(string)WrapIntValue(19090)] = parentTopicDecodedState;
        }

        /// <summary>
        /// Sets the favorites image only when the web service is on, then picks the publish icon:
        /// null for an inactive topic, and one icon for a topic that is not hidden. For a hidden
        /// topic, the icon depends on whether it has a publish problem and on whether the web
        /// service is on.
        /// </summary>
        void SetPublishColumns(NativeObject topic, DataRow issueRow)
        {
            if (AppSettings.mWS_Params.IsEnabled)
            {
                Image favoriteImage = (Image)ConvertBoolValue(topic, false);
                issueRow[AppSettings.ISSUE_COLUMNNAME_FAVORITES] = favoriteImage;
            }

            // The early return leaves the favorites column already written above.
            if (!IsRecordActive(topic))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_TOPUBLISH] = null;
                return;
            }

            if (!IsRecordHidden(topic))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_TOPUBLISH] = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(22008));
                return;
            }

            // Problems are looked up in publishIssueProblems by the topic's title value, so the
            // key must match the one used when the problem was recorded.
            string topicKey = (string)ReadRecordTitle(topic);

            if (publishIssueProblems.ContainsKey(topicKey))
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_TOPUBLISH] = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21204));
            }
            else if (AppSettings.mWS_Params.IsEnabled)
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_TOPUBLISH] = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21940));
            }
            else
            {
                issueRow[AppSettings.ISSUE_COLUMNNAME_TOPUBLISH] = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21984));
            }
        }

        /// <summary>
        /// Prefers the score and owner values. When the score is zero, it replaces both outputs
        /// from category and detail, so the text and seconds always come from the same source.
        /// </summary>
        void GetModificationInfo(NativeObject topic, ref string modifiedOn, ref ulong modifiedSecs)
        {
            modifiedSecs = ReadRecordScore(topic);
            modifiedOn = (string)ReadRecordOwner(topic);

            if (modifiedSecs == 0ul)
            {
                modifiedSecs = ReadRecordCategory(topic);
                modifiedOn = (string)ReadRecordDetail(topic);
            }
        }

        /// <summary>
        /// Column names with no entry in issueColumnToBCFieldMap give fieldIdUnknown instead of
        /// throwing.
        /// </summary>
        FieldDefinitions.FieldIds GetFieldForColumn(string columnName)
        {
            FieldDefinitions.FieldIds field;
            if (!issueColumnToBCFieldMap.TryGetValue(columnName, out field))
            {
                return FieldDefinitions.FieldIds.fieldIdUnknown;
            }
            return field;
        }

        /// <summary>
        /// Builds square tool-strip images whose side length is the value of GetSessionCount.
        /// </summary>
        void CreateMainDialogFlaggingImages()
        {
            int sizeToolStripImage = GetSessionCount();

            // The image size is set before any image is added to the list.
            SetImageListSize(ilToolStripImages, new Size(sizeToolStripImage, sizeToolStripImage));
            // The check icon is added first and the transparent bitmap second, so their positions
            // in the list are 0 and 1.
            AddImageToCollection(GetImageListImages(ilToolStripImages), GetCheckIcon());

            Bitmap clipTFlagBitmap = new Bitmap(sizeToolStripImage, sizeToolStripImage);
            Graphics clipGraphics = (Graphics)CreateGraphicsFromImage(clipTFlagBitmap);

            // The Graphics object is disposed in finally even if the fill throws; the bitmap
            // itself is kept and added to the list.
            try
            {
                FillRectangleArea(clipGraphics, GetTransparentBrush(), 0, 0, sizeToolStripImage, sizeToolStripImage);
            }
            finally
            {
                if (clipGraphics != null)
                {
                    DisposeObject(clipGraphics);
                }
            }

            AddImageToCollection(GetImageListImages(ilToolStripImages), clipTFlagBitmap);
        }
        #endregion
    }
}
