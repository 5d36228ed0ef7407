/*
 * Image and menu handlers for the main issue control. The four image actions (modified image,
 * opened file, clipboard paste and snapshot file) each return early unless CanEditIssue passes and
 * a comment is selected. Each then loads image data into a small saver object and hands that
 * object's method to SaveIssueDetails as a CommandHandler, so the save reads the data the handler
 * filled in. The menu handlers write zoom and viewpoint capture choices into static AppSettings
 * fields and then call ResetSessionState. Several handlers pass caught exceptions to
 * SaveAutoSyncSetting instead of rethrowing.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using ActionCatalog;
using Commands;
using Configuration;
using ImageSnapshots;


namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region Modified image

        private void ApplyImageModification()
        {
            if (!CanEditIssue())
                return;

            // GetSelectedCommentIndex returns uint.MaxValue when no comment is selected, and the
            // whole action is skipped in that case.
            if (GetSelectedCommentIndex(ucIssueDetails) == uint.MaxValue)
                return;

            // The cursor is reset after the try/catch, so it returns to default both on success
            // and after a handled exception.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                IssueImageState imageState = new IssueImageState();
                uint commentIndex = GetSelectedCommentIndex(ucIssueDetails);

                // The out argument writes the bytes straight into imageState's field.
                // SaveIssueDetails runs only when TryGetSnapshotBytes returns true, and the bound
                // SaveModifiedImage reads that same instance.
                if (SnapshotIO.TryGetSnapshotBytes(GetIssueRecordAt(GetIssueByIndex(_issueDataIssueIndex), commentIndex), out imageState.modifiedImageData))
                    SaveIssueDetails(new CommandHandler(imageState.SaveModifiedImage));
            }
            catch (Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Open image

        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is cancelled or when
        /// CheckFileExists rejects the chosen path.
        /// </summary>
        private string BrowseForImageFile()
        {
            string fileName;
            string emptyString = string.Empty;
            OpenFileDialog dlg = null;
            try
            {
                dlg = new OpenFileDialog();
                dlg.FileName = emptyString;
                // The filter string is the localized description joined directly to the pattern
                // constant.
                dlg.Filter = GetLocalizedText(AppSettings.TEXT_FILTER_IMAGE_FILES) + AppSettings.FILTER_IMAGE_FILES;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    fileName = dlg.FileName;
                }
                else
                {
                    fileName = string.Empty;
                }
            }
            finally
            {
                // Disposing in finally releases the dialog even if ShowDialog throws.
                if (dlg != null)
                    dlg.Dispose();
            }
            return CheckFileExists(fileName) ? fileName : string.Empty;
        }

        private void OpenImageFile()
        {
            // The saver is created before the guards run, and it is simply dropped when a guard
            // returns.
            ImageFileSaver imageSaver = new ImageFileSaver();

            if (!CanEditIssue())
                return;

            if (GetSelectedCommentIndex(ucIssueDetails) != uint.MaxValue)
            {
                imageSaver.imageFileName = BrowseForImageFile();
                // A cancelled dialog gives an empty string, and that goes through the same
                // CheckFileExists test before any save.
                if (CheckFileExists(imageSaver.imageFileName))
                    SaveIssueDetails(new CommandHandler(imageSaver.SaveImageFile));
            }
        }
        #endregion

        #region Paste image

        private void PasteClipboardImage()
        {
            ClipboardImageSaver imageSaver = new ClipboardImageSaver();

            if (!CanEditIssue())
                return;

            if (GetSelectedCommentIndex(ucIssueDetails) == uint.MaxValue)
                return;

            if (Clipboard.ContainsImage())
            {
                imageSaver.clipboardImage = Clipboard.GetImage();
                // The handler uses the Image object held in imageSaver.clipboardImage.
                SaveIssueDetails(new CommandHandler(imageSaver.SaveClipboardImage));

                // The image is disposed only after SaveIssueDetails returns, so it is valid for
                // the command only while that call runs.
                Image clipboardImage = imageSaver.clipboardImage;
                if (clipboardImage != null)
                    clipboardImage.Dispose();
            }
            else
            {
                ShowMessageBox(GetLocalizedText(AppSettings.TEXT_ERROR_PASTING_SNAPSHOT), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Save snapshot

        private void SaveSnapshot()
        {
            ImageArraySaver cSnap = new ImageArraySaver();
            string folderName, viewName;

            // Hands this control to the saver as its Dialog.
            cSnap.Dialog = this;

            if (!CanEditIssue())
                return;

            if (GetSelectedCommentIndex(ucIssueDetails) == uint.MaxValue)
                return;

            folderName = GetExtractPath();
            viewName = string.Empty;
            // Is2D starts false, and ConfirmViewSwitch may overwrite it through the ref argument
            // before the save.
            cSnap.Is2D = false;

            // A false result from ConfirmViewSwitch cancels the snapshot.
            if (!ConfirmViewSwitch(ref viewName, ref cSnap.Is2D, true))
                return;

            // FileExists is checked on the folder here. CheckFileExists is used below for the
            // snapshot file itself.
            if (!FileExists(folderName))
                return;

            // The snapshot path is folderName and the file-name constant joined as-is, with no
            // separator added here.
            if (CheckFileExists(String.Concat(folderName, AppSettings.FILE_SNAPSHOT)))
            {
                // Cleared before reading, so no earlier array is carried into this save.
                cSnap.imageArray = null;
                try
                {
                    using (FileStream fs = new FileStream(String.Concat(folderName, AppSettings.FILE_SNAPSHOT), FileMode.Open, FileAccess.Read))
                    {
                        using (Image img = Image.FromStream(fs))
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {

                                // Whatever format Image.FromStream decoded is re-encoded as PNG.
                                // The nested using blocks close the file before SaveIssueDetails
                                // runs.
                                img.Save(ms, ImageFormat.Png);
                                cSnap.imageArray = ms.ToArray();
                            }
                        }
                    }
                    SaveIssueDetails(new CommandHandler(cSnap.SaveImageArray));
                }
                catch (Exception ex)
                {
                    // A failure while reading, converting or saving is logged and then reported
                    // with the snapshot error text.
                    SaveAutoSyncSetting(ex);
                    ShowMessageBox(GetLocalizedText(AppSettings.TEXT_ERROR_CREATING_SNAPSHOT), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        #endregion

        #region Zoom and viewpoint menus

        /// <summary>
        /// Only the full zoom and quick zoom items change zoomToMode. Any other clicked item leaves
        /// it unchanged but still triggers ResetSessionState.
        /// </summary>
        private void OnZoomMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == tsMenu_VPFullZoom)
            {
                TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.FullZoomSelected);
                AppSettings.zoomToMode = ZoomToMode.FullZoom;
            }
            else if (e.ClickedItem == tsMenu_VPQuickZoom)
            {
                TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.QuickZoomSelected);
                AppSettings.zoomToMode = ZoomToMode.QuickZoom;
            }
            ResetSessionState();
        }

        /// <summary>
        /// Open-image and capture/paste items set only the capture mode. The five save items set
        /// LinkObjects mode and choose the component option stored in sLinkObjects.
        /// </summary>
        private void OnViewpointMenuItemClicked2(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == tsMenu_VPOpenImage)
            {
                AppSettings.viewpointCaptureMode = ViewpointCaptureMode.OpenImage;
            }
            else if (e.ClickedItem == tsMenu_VPCaptureOrPasteImage)
            {
                AppSettings.viewpointCaptureMode = ViewpointCaptureMode.CaptureOrPasteImage;
            }
            else if (e.ClickedItem == tsMenu_VPSaveCameraPropertiesOnly)
            {
                AppSettings.viewpointCaptureMode = ViewpointCaptureMode.LinkObjects;
                AppSettings.sLinkObjects = AppSettings.COMPONENT_OPTION_NONE;
            }
            else if (e.ClickedItem == tsMenu_VPSaveAutoVisibleHidden)
            {
                AppSettings.viewpointCaptureMode = ViewpointCaptureMode.LinkObjects;
                AppSettings.sLinkObjects = AppSettings.COMPONENT_OPTION_AUTO;
            }
            else if (e.ClickedItem == tsMenu_VPSaveVisible)
            {
                AppSettings.viewpointCaptureMode = ViewpointCaptureMode.LinkObjects;
                AppSettings.sLinkObjects = AppSettings.COMPONENT_OPTION_VISIBLE;
            }
            else if (e.ClickedItem == tsMenu_VPSaveHidden)
            {
                AppSettings.viewpointCaptureMode = ViewpointCaptureMode.LinkObjects;
                AppSettings.sLinkObjects = AppSettings.COMPONENT_OPTION_HIDDEN;
            }
            else if (e.ClickedItem == tsMenu_VPSaveSelected)
            {
                AppSettings.viewpointCaptureMode = ViewpointCaptureMode.LinkObjects;
                AppSettings.sLinkObjects = AppSettings.COMPONENT_OPTION_SELECTED;
            }
            else if (e.ClickedItem == tsMenu_VPSaveSelections)
            {
                // The save-selections item only copies its Checked state into bSaveSelected and
                // leaves the capture mode and link option as they were.
                AppSettings.bSaveSelected = tsMenu_VPSaveSelections.Checked;
            }
            ResetSessionState();
        }
        #endregion

        #region SplitterControl_SplitterMoved
        private void OnSplitterMoved(object sender, EventArgs e)
        {
            // Redraws the split container after each splitter move.
            RedrawControl(splitContainer1);

        }
        #endregion

        #region Import issues

        private void OnImportIssuesClicked(object sender, EventArgs e)
        {
            // The import stops here whenever HasPendingChanges returns false.
            if (!HasPendingChanges())
                return;

            // With the service parameters enabled, issues are imported directly. Otherwise the
            // user is asked whether to connect first.
            if (AppSettings.mWS_Params.IsEnabled)
            {
                try
                {
                    RunImportIssues();
                }
                catch (Exception ex)
                {
                    SaveAutoSyncSetting(ex);
                }
            }
            else
            {
                // On Yes, connects with manual project selection and a default filter state. No
                // import runs in this call.
                if (ShowMessageBox(PRIVIVEX.Localization.GetText(AppSettings.TEXT_NO_CLASH_ISSUE_MESSAGE, new object[] { AppSettings.runningApp }), WrapIntValue(16166), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    ConnectToServer(AppSettings.ProjectSelectionMode.Manual, false, default(AppSettings.ProjectFilterState));
            }
        }

        private void RefreshIssueDetails(object sender, EventArgs e)
        {
            // Reloads all components for the current issue index and selected comment.
            DownloadAllComponents(_issueDataIssueIndex, GetSelectedCommentIndex(ucIssueDetails));
        }
        #endregion

        #region Button help click

        private void OnHelpClicked(object sender, EventArgs e)
        {
            string languageCode;

            TrackAnalyticsEvent(AppLabels.Miscellaneous, CommandLabels.Help);

            languageCode = (string)GetLanguageCode();

            // The help URL is the base text, the language code and the help path joined without
            // separators.
            string url = String.Concat(AppSettings.TEXT_URL_JALTATRA_COM, languageCode, AppSettings.TEXT_WEBSITE_HELP);

            try
            {
                // Set UseShellExecute to true,
                // so that the shell will launch with the specified URL
                ProcessStartInfo sInfo = new ProcessStartInfo(url);
                // UseShellExecute lets the shell open the URL with its default handler instead of
                // treating it as an executable. A failure is only logged.
                sInfo.UseShellExecute = true;

                // Start a new process
                Process.Start(sInfo);
            }
            catch (Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }
        }
        #endregion

        #region Zoom messages

        /// <summary>
        /// Clears the visible flag and the stored messages, and hides the zoom message button,
        /// whatever state they were in.
        /// </summary>
        private void UpdateZoomMessageVisibility()
        {
            bZoomMessageVisible = false;
            AppSettings.lZoomMessages.Clear();
            tsButton_VPZoomMessage.Visible = false;
        }

        private void ShowZoomMessages(object sender, EventArgs e)
        {
            string message;
            int i;

            // An empty list shows no message box.
            if (AppSettings.lZoomMessages.Count > 0)
            {
                message = string.Empty;
                for (i = 0; i < AppSettings.lZoomMessages.Count; i++)
                {
                    message += AppSettings.lZoomMessages[i].sMessage;
                    // The separator goes only between entries. For messages A, B and C the text is
                    // A, separator, B, separator, C, with nothing after C.
                    if (i < AppSettings.lZoomMessages.Count - 1)
                        message += WrapIntValue(22642);
                }
                ShowMessageBox(message, WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        /// <summary>
        /// Builds the context menu from commandFactory with this control and passes the result to
        /// BeginUrlRequest.
        /// </summary>
        private void InitializeCommands(object sender, EventArgs e)
        {
            BeginUrlRequest(BuildContextMenu(commandFactory, this));
        }
    }
}
