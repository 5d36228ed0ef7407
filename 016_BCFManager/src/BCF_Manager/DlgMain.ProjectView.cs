/*
 * Resets and repopulates the project view of the main control. RefreshProjectView clears the unzip
 * folder, sort state, title, issue grid, tile cache, detail panels and filter, then repaints;
 * RefreshIssues does the data and panel part of that reset on its own. The remaining helpers turn
 * project data into display values: the data-model value list, one grid row per issue, column
 * titles by index, and issue numbers padded to twelve characters. Exceptions from deleting files
 * and building rows go to SaveAutoSyncSetting instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using Interop.Descriptors;
using NativeCollections;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        private void RefreshProjectView(bool refreshToolbar = false, bool deleteUnzipFolder = true)
        {
            // Deletes the whole unzip folder recursively. Callers that still need the extracted
            // files pass false.
            if (deleteUnzipFolder)
            {
                try
                {
                    if (Directory.Exists(AppSettings.sUnzipPath))
                    {
                        Directory.Delete(AppSettings.sUnzipPath, true);
                    }
                }
                catch (Exception exc)
                {
                    // A failed delete is passed to SaveAutoSyncSetting, and the view reset below
                    // still runs.
                    SaveAutoSyncSetting(exc);
                }
            }

            InitializeSortState();
            lblProjectTitle.Text = string.Empty;
            ToolTip1.SetToolTip(lblProjectTitle, string.Empty);
            this.Text = (string)WrapIntValue(16166);
            UpdateToolbarState();
            RefreshIssueList();
            DisableViewpointButtons();
            RefreshIssues();
            ClearFilterText();

            // The tile list size is set to zero before its cache is dropped, so the virtual list
            // asks for no items from the discarded cache.
            lvIssueTiles.VirtualListSize = 0;
            cacheTiles = null;
            UpdateZoomMessageVisibility();
            Refresh();

            // This second UpdateToolbarState call happens after the issue list and filter have
            // been reset.
            if (refreshToolbar)
            {
                UpdateToolbarState();
            }
        }

        private void RefreshIssues()
        {
            // Both the backing DataTable and the grid's row count are cleared, so the grid keeps
            // no rows pointing at removed data.
            dataTable.Rows.Clear();
            dgvIssues.RowCount = 0;
            ClearTileCache();
            ucIssueDetails.Issues = null;
            ucIssuesTitle.Issues = null;
            ucQuickEditIssues.Issues = null;
            ucQuickIssueInfo.Issue = null;
            ucSelectNotifiedUsers.Issues = null;
            ClearQuickComment(ucQuickComment);
        }

        private void ClearFilterText()
        {
            FilterText = string.Empty;
        }

        private string[] GetDataModelValues()
        {
            // Stays null when no data model is loaded, so callers get null rather than an empty
            // array.
            string[] valueArray = null;
            BcfProject project = (BcfProject)ReadValue(AppSettings.mDataModel);

            if (project != null)
            {
                uint count = GetMinKey(project);
                List<string> valueList = new List<string>();

                for (uint i = 0; i < count; i++)
                {
                    NativeDescriptor descriptor = (NativeDescriptor)FetchEntry(project, i);
                    // Prefers the GetWrappedItems value and falls back to ReadNextEntry. An entry
                    // where both are empty is skipped, so the result can be shorter than count.
                    if ((string)GetWrappedItems(descriptor) != string.Empty)
                    {
                        valueList.Add((string)GetWrappedItems(descriptor));
                    }
                    else if ((string)ReadNextEntry(descriptor) != string.Empty)
                    {
                        valueList.Add((string)ReadNextEntry(descriptor));
                    }

                }
                valueArray = valueList.ToArray();
            }
            return valueArray;

        }

        private void SaveIssueRecord(NativeObject issue, uint i, bool unused)
        {
            if (issue == null)
            {
                return;
            }
            try
            {
                // The row is added only after AssembleIssueRow succeeds, so a failure leaves no
                // partly filled row in the table.
                DataRow dataRow = dataTable.NewRow();
                AssembleIssueRow(dataRow, issue, i);
                dataTable.Rows.Add(dataRow);
            }
            catch (Exception exc)
            {
                SaveAutoSyncSetting(exc);
            }
        }

        /// <summary>
        /// Maps each element's position in the field collection to its title, for example positions
        /// 0, 1 and 2 for a three-element field.
        /// </summary>
        private IDictionary<uint, string> BuildColumnMap(BcfProject project, FieldDefinitions.FieldIds fieldId)
        {
            Dictionary<uint, string> extensionDictionary = new Dictionary<uint, string>();
            NativeCollectionBase extensions = project.GetFieldById(fieldId);

            for (uint i = 0; i < extensions.GetLength(); i++)
            {
                extensionDictionary.Add(i, extensions.GetElement(i).GetTitle());
            }
            return extensionDictionary;
        }

        private string GetColumnText(BcfProject project, FieldDefinitions.FieldIds fieldId, uint iIndex)
        {
            IDictionary<uint, string> extensionDict = BuildColumnMap(project, fieldId);

            string extensionValue = string.Empty;
            // An index past the end of the field collection gives an empty string. The map is
            // rebuilt on every call.
            if (!extensionDict.TryGetValue(iIndex, out extensionValue))
            {
                return string.Empty;
            }
            return extensionValue;
        }

        private string FormatIssueNumber(int number)
        {
            string formatted = number.ToString();
            string hash = "#";
            if (formatted.Substring(0, 1) == (string)WrapIntValue(21880))
            {
                hash = (string)WrapIntValue(21886);
                formatted = formatted.Substring(1, formatted.Length - 1);
            }
            string text = "00000000000";
            // Pads to twelve characters. For 42, twelve minus two gives ten, so "#000000000" is
            // taken and "#00000000042" is returned.
            formatted = (hash + text).Substring(0, 12 - formatted.Length) + formatted;
            return formatted;
        }
    }
}
