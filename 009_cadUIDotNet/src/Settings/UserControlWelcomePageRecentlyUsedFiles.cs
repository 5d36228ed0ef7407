/*
 * Lists the recently opened files that are stored as registry values under the current user's key
 * for the parent form's version and branch. UpdateExplorerContent reads those values, decodes each
 * path and adds one list item per file that still exists, keeping the full path in the item's Tag.
 * Double click raises SetOpenFile with that path, the context menu reveals the file in Explorer,
 * and the special button deletes the stored values, reloads the list and tells the parent form.
 * GetRegistryKey is the one shared route to the registry, used read-only for listing and writable
 * for clearing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;

namespace cadUIDotNet.Settings
{
    public class UserControlWelcomePageRecentlyUsedFiles : UserControlWelcomePageExplorer
    {
        /// <summary>
        /// Raised on double click with the selected path and the parent form's encoding; with no
        /// handler attached, double click does nothing.
        /// </summary>
        public event CutilDotNet.Util.DotNetCallbackEventHandler SetOpenFile;

        // constructor
        public UserControlWelcomePageRecentlyUsedFiles(FormWelcomeScreen parentForm, bool useTiles)
            : base(parentForm, useTiles)
        {
            // The inherited special button is shown here as the clean-up button, and its click
            // clears the recent-file values.
            this.controlFlatButtonSpecial.Visible = true;
            this.controlFlatButtonSpecial.Image = parentForm.ImageList.GetBitmap("clean_up_", this.parentForm.SquareIconSize);
        }

        // tooltips
        protected override void SetToolTips()
        {
            base.SetToolTips();
            this.controlTip.SetToolTip(this.controlFlatButtonSpecial, CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.Std, 11661, "Zuletzt geöffnete Dateien bereinigen"));
        }

        /// <summary>
        /// Returns null when there is no parent form or when OpenSubKey finds no such key, so
        /// callers must check the result. The branch is lower-cased and "viewer" is mapped to
        /// "gbr": Branche Viewer gives "viewer", then "gbr", so it reads the same list as that
        /// branch.
        /// </summary>
        private RegistryKey GetRegistryKey(bool writable)
        {
            if (this.parentForm == null)
                return null;

            string branchName = this.parentForm.Branche.ToString().ToLower();
            if (branchName.ToLower() == "viewer")
                branchName = "gbr";

            string registryLocation = string.Format(@"Software\EVNEDEX\ELITECAD\{0}\{1}", this.parentForm.EliteVersion, branchName);
            return Registry.CurrentUser.OpenSubKey(registryLocation, writable);
        }

        public override void UpdateExplorerContent()
        {
            // The base refresh runs first, and one item is then appended for each usable
            // recent-file value.
            base.UpdateExplorerContent();

            if (this.parentForm == null)
                return;

            RegistryKey key = this.GetRegistryKey(false);
            if (key == null)
                return;

            // prüfe ob unicode genutzt wird
            bool useUnicode = parentForm.UseUnicodeFileSelect;
            // Names are matched by prefix, so "RecentArg" also matches "RecentArgW" names in
            // non-unicode mode; a value that is not a string becomes null through the as-cast and
            // is skipped.
            List<string> valueNames = key.GetValueNames().Where(s => s.StartsWith(useUnicode ? "RecentArgW" : "RecentArg")).ToList();
            foreach (string valueName in valueNames)
            {
                string filePath = null;

                if (useUnicode)
                {
                    // If the value is not binary, byteValue is null, GetString throws, the empty
                    // catch swallows it, and filePath stays null, so the entry is skipped.
                    byte[] byteValue = key.GetValue(valueName, null, RegistryValueOptions.None) as byte[];
                    try
                    {
                        UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
                        // RecentArgW are encoded as unicode
                        filePath = unicodeEncoding.GetString(byteValue).TrimEnd(new char[] { '\0' });

                        // Falls back to the matching non-unicode value when the decoded path does
                        // not exist, e.g. "RecentArgW3" is replaced with "RecentArg3".
                        if (filePath == null || !File.Exists(filePath))
                            filePath = key.GetValue(valueName.Replace("RecentArgW", "RecentArg")) as string;
                    }
                    catch
                    {
                    }
                }
                else
                    filePath = key.GetValue(valueName) as string;
                // Only paths that exist now are listed; any other value is dropped without notice.
                if (filePath != null && File.Exists(filePath))
                {
                    try
                    {
                        string fileName = Path.GetFileName(filePath);
                        string description = "";
                        // The thumbnail index comes from the extension; in tile mode the file
                        // itself may supply a replacement thumbnail and a description.
                        int thumb = this.parentForm.GetThumbnailFromExtension(filePath, this.UseTiles);
                        if (this.UseTiles)
                            this.GetThumbnailAndDescriptionFromEliteFile(filePath, ref thumb, out description);

                        ListViewItem item = new ListViewItem(fileName, thumb);
                        // The tooltip is the path alone, or the path with the description on a
                        // second line.
                        item.ToolTipText = string.IsNullOrEmpty(description) ? filePath : filePath + "\n" + description;
                        // The full path is stored here and read back by the double-click and
                        // open-location handlers.
                        item.Tag = filePath;
                        this.explorerListView.Items.Add(item);
                    }
                    catch (Exception){ }
                }
            }
        }

        protected override void ControlListViewCourses_DoubleClick(object sender, EventArgs e)
        {
            if (this.SetOpenFile != null)
            {
                if (this.explorerListView.SelectedItems.Count > 0 && this.parentForm != null)
                {
                    // Only the first selected item is used.
                    string filePath = this.explorerListView.SelectedItems[0].Tag.ToString();
                    // Existence is checked again because the file may have gone since the list was
                    // built; the translated message uses %s, which is turned into {0} for
                    // string.Format.
                    if (File.Exists(filePath))
                        this.SetOpenFile(sender, new FormWelcomeScreen.OpenFileCallbackArgs(filePath, this.parentForm.GetEncoding()));
                    else
                        MessageBox.Show(string.Format(CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.Std, 270, "Datei %s nicht gefunden!").Replace("%s", "{0}"), filePath), CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.Std, 3185, "Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        protected override void ControlFlatButtonSpecial_Click(object sender, EventArgs e)
        {
            RegistryKey key = this.GetRegistryKey(true);
            if (key == null)
                return;

            try
            {
                // Deletes every value whose name contains "Recent", which covers both the
                // RecentArg and RecentArgW names; the first failing delete ends the loop, and the
                // exception is swallowed.
                foreach (string value in key.GetValueNames())
                {
                    if (value.Contains("Recent"))
                        key.DeleteValue(value);
                }
            }
            catch (Exception)
            {
            }

            // Reloads the list first, then lets the parent form clear its own recent-file state.
            this.UpdateExplorerContent();
            if (this.parentForm != null)
                this.parentForm.CallClearRecentlyUsedFiles();
        }

        protected override void ListViewMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (this.explorerListView.SelectedItems.Count > 0)
                {
                    // The context menu opens only on a right click with a selection, at the click
                    // point converted to screen coordinates.
                    this.contextMenuStrip1.Show(this.explorerListView.PointToScreen(new Point(e.X, e.Y)));
                }
            }
        }

        protected override void OpenFileLocation(object sender, EventArgs e)
        {
            if (this.explorerListView.SelectedItems.Count > 0)
            {
                string filePath = this.explorerListView.SelectedItems[0].Tag.ToString();
                if (File.Exists(filePath))
                {
                    try
                    {
                        // The /select switch opens the containing folder with the file
                        // highlighted; the quotes keep paths with spaces as one argument. Launch
                        // failures are ignored.
                        Process.Start("explorer.exe", @"/select,""" + filePath + @"""");
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
