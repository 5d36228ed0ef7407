using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Configuration;
using ActionCatalog;
using Commands;
using BCF_Manager.IssueModels;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        #region Functions

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Loads the image from a file and displays a preview.
        private bool BrowseSnapshot()
        {
            bool bLoadImageResult = false;

            string sImageFileName = "";

            OpenFileDialog dlgImage = new OpenFileDialog();

            // Display the open dialog box
            dlgImage.FileName = "";
            dlgImage.Filter = AppSettings.TEXT_FILTER_IMAGE_FILES + AppSettings.FILTER_IMAGE_FILES;

            if (dlgImage.ShowDialog() == DialogResult.OK) // ok button was pressed
            {
                // Set before the image is loaded and cleared again on either failure path, so it
                // stays true only when a file was chosen.
                this.tookSnapshot = true;

                sImageFileName = dlgImage.FileName;
                if (!string.IsNullOrEmpty(sImageFileName) && File.Exists(sImageFileName))
                {
                    try
                    {
                        // Loads the contents of the image to preview area (doesn't lock the file)
                        System.Drawing.Image imgLoad = null;
                        bool bImageLoaded = false;
                        // Only the preview is loaded in this block; any failure other than
                        // undecodable data is caught by the outer handler, which also clears
                        // tookSnapshot.
                        using (System.IO.FileStream iStreamLoad = new System.IO.FileStream(sImageFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                        {
                            try
                            {
                                using (System.Drawing.Image imgDecoded = System.Drawing.Image.FromStream(iStreamLoad))
                                    imgLoad = new System.Drawing.Bitmap(imgDecoded);
                                bImageLoaded = true;
                            }
                            catch (ArgumentException exceptionImage)
                            {
                                // Image.FromStream throws ArgumentException when the file is not a
                                // readable image; this is reported with its own message, separate
                                // from the general load error.
                                this.tookSnapshot = false;
                                AppSettings.LogException(exceptionImage);
                                AppSettings.ShowMessage(AppSettings.TEXT_ERROR_READING_SNAPSHOT, ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }

                        }

                        if (bImageLoaded == true)
                        {
                            // Two separate bitmap copies are made here. currentImage and the
                            // preview then do not share an instance with imgLoad.
                            currentImage = new System.Drawing.Bitmap(imgLoad);
                            pictPreview.Image = new Bitmap(imgLoad);
                            AppSettings.CenterImageInPictureBox(ref pictPreview);

                            pictPreview.Refresh();

                            bLoadImageResult = true;
                        }

                    }
                    catch (Exception exception)
                    {
                        this.tookSnapshot = false;
                        AppSettings.LogException(exception);
                        AppSettings.ShowMessage(AppSettings.TEXT_ERROR_LOADING_SNAPSHOT, ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            // True only when a file was chosen and decoded; a cancelled dialog returns false and
            // leaves tookSnapshot unchanged.
            return bLoadImageResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Picture Edit
        private bool EditSnapshotImage()
        {
            bool bResult = false;
            try
            {
                // Try to load image from memory as it may not existt if we loaded it from the file path;
                if (this.currentImage == null && this.currentSnapshot != null)
                {
                    // Only the snapshot's image or its thumbnail can be turned into a bitmap; any
                    // other kind of snapshot leaves currentImage null, and the method then returns
                    // false.
                    if (this.currentSnapshot.HasData()) // Image
                    {
                        uint uiLengthImage = this.currentSnapshot.GetPosition();
                        // The buffer is sized from the length the library reports, so the same
                        // length is passed to the read call that fills it.
                        Byte[] imageBytesArray = new Byte[uiLengthImage];
                        this.currentSnapshot.Read(imageBytesArray, uiLengthImage);

                        MemoryStream memoryStream = new MemoryStream(imageBytesArray);
                        this.currentImage = System.Drawing.Image.FromStream(memoryStream); // Doesn't lock file
                    }
                    else if (this.currentSnapshot.IsAtEnd()) // Thumbnail
                    {
                        uint uiLengthImage = this.currentSnapshot.GetLength();
                        Byte[] imageBytesArray = new Byte[uiLengthImage];
                        this.currentSnapshot.Append(imageBytesArray, uiLengthImage);

                        MemoryStream memoryStream = new MemoryStream(imageBytesArray);
                        this.currentImage = System.Drawing.Image.FromStream(memoryStream); // Doesn't lock file
                    }
                }

                // We may have tried to load the image from the above: either from the image or the thumbnail
                if (this.currentImage != null)
                {
                    // Save the image to the temp file
                    System.Drawing.Image imementoOriginator = this.currentImage; // Image which we want to restore (memento) to
                    // unique temp file name
                    var sTempFileName = CreateNewGuid().ToString();
                    string sSnapshotTempFilePath = string.Concat(AppSettings.sSnapshotTempPath, sTempFileName, ResourceLookup.ResourceLookup.GetString(34232));
                    // Makes sure the temp folder exists before saving.
                    Directory.CreateDirectory(AppSettings.sSnapshotTempPath);
                    imementoOriginator.Save(sSnapshotTempFilePath, ImageFormat.Jpeg);

                    DateTime dtTempFile = DateTime.Now;
                    bool bFileExist = File.Exists(sSnapshotTempFilePath);
                    if (bFileExist)
                    {
                        // The baseline time is the file's own UTC write time, because the check
                        // after the editor closes compares against File.GetLastWriteTimeUtc;
                        // DateTime.Now above is local time and only a placeholder.
                        dtTempFile = File.GetLastWriteTimeUtc(sSnapshotTempFilePath);

                        // Invoke the respective image editor
                        Process procImageEditor = new Process();
                        try
                        {
                            // The path is wrapped in quotes so that a temp path containing spaces
                            // is passed as a single argument.
                            procImageEditor.StartInfo.FileName = string.Concat(ResourceLookup.ResourceLookup.GetString(34244), sSnapshotTempFilePath, ResourceLookup.ResourceLookup.GetString(34244));
                            procImageEditor.StartInfo.Verb = ResourceLookup.ResourceLookup.GetString(34250);
                            procImageEditor.Start();
                        }
                        catch (Exception)
                        {
                            // In case an exception is thrown then eat up and try to launch regular editor
                            procImageEditor = new Process();
                            // If the editor verb cannot be started, the file is passed to
                            // explorer.exe, which opens it with the default handler for its type.
                            procImageEditor.StartInfo.FileName = "explorer.exe";
                            procImageEditor.StartInfo.Arguments = string.Concat(ResourceLookup.ResourceLookup.GetString(34244), sSnapshotTempFilePath, ResourceLookup.ResourceLookup.GetString(34244));
                            procImageEditor.Start();

                        }

                        Cursor.Current = Cursors.WaitCursor;

                        // Blocks the UI thread, polling every 500 ms until the editor process
                        // exits, so the form does not repaint or respond while the image is being
                        // edited.
                        while (!procImageEditor.HasExited)
                            System.Threading.Thread.Sleep(500);

                        Cursor.Current = Cursors.Default;

                        // if the file was modified then load it up into memory and restore memoento to it
                        if (File.Exists(sSnapshotTempFilePath) && (dtTempFile < File.GetLastWriteTimeUtc(sSnapshotTempFilePath)))
                        {
                            // The image is decoded from a read-only stream, so the temp file is
                            // not held open once the stream is closed.
                            using (System.IO.FileStream iStreamLoad = new System.IO.FileStream(sSnapshotTempFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                            {
                                using (System.Drawing.Image imgDecoded = System.Drawing.Image.FromStream(iStreamLoad))
                                    imementoOriginator = new System.Drawing.Bitmap(imgDecoded); // doesn't lock file

                                // Save the temp image into memory 
                                currentImage = imementoOriginator;

                                // Display the current image
                                this.pictPreview.Image = imementoOriginator;
                                AppSettings.CenterImageInPictureBox(ref this.pictPreview);
                                this.pictPreview.Refresh();
                            }

                            bResult = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppSettings.LogException(exception);
                AppSettings.ShowMessage(AppSettings.TEXT_ERROR_EDITING_SNAPSHOT, ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return bResult;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Edit the current issue
        private void OnEditIssueClick(object sender, EventArgs e)
        {
            // Publish event
            if (copyToDoStatus == AppSettings.IssueEditAction.EditIssue)
                BCF_Manager.SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.EditIssue);

            // Editing cancels any pending resolve-and-close request.
            bResolveAndClose = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Update GUI
        private void UpdateActionButtons(bool bImageDeleted, NativeObject uiIssueOperations)
        {
            // Status UI (Button Availability)
            var oldStatus = uiIssueOperations.GetStatus(); /* uIssueStatus */
            // The status values are 0 = active, 1 = resolved and 2 = closed, going by the trailing
            // comments. Reactivate is also hidden whenever the image was deleted.
            btnSetActive.Visible = (oldStatus == 1 && bImageDeleted == false && uiIssueOperations.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeStatus, 0)); // Resolved (Can only go Active from Resolved)
            btnSetReopen.Visible = (oldStatus == 2 && uiIssueOperations.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeStatus, 0)); // Closed
            btnSetResolved.Visible = (oldStatus == 0 && uiIssueOperations.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeStatus, (uint)eIssueStatus._IssueStatusResolved)); // Active
            btnSetClosed.Visible = (oldStatus == 1 && uiIssueOperations.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeStatus, (uint)eIssueStatus._IssueStatusClosed));
            // Resolve-and-close goes straight from active to closed, so it needs permission for
            // the Closed target status rather than Resolved.
            btnResolveAndClose.Visible = (oldStatus == 0 && uiIssueOperations.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeStatus, (uint)eIssueStatus._IssueStatusClosed));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool UpdateApprovalButtons(NativeObject uiIssueOperations)
        {
            bool bIsOperationActionDisapproveEnable = false;

            // To work around D-01068 by hiding the Approve/Disapprove buttons if features disabled
            if (!AppSettings.mWS_Params.IsEnabled)
            {
                btnSetApproved.Visible = false;
                btnSetDisapproved.Visible = false;
            }
            else
            {
                // Both approval buttons are shown together when either operation is allowed. Each
                // one is then enabled only if its own operation is allowed, so a user with just
                // one right sees the other button greyed out.
                if (uiIssueOperations.IsOperationAllowed( Filters.IssueOperation.operationIssueActionApprove))
                    bIsOperationActionDisapproveEnable = true;
                else
                    bIsOperationActionDisapproveEnable = uiIssueOperations.IsOperationAllowed( Filters.IssueOperation.operationIssueActionDisapprove);

                btnSetApproved.Visible = bIsOperationActionDisapproveEnable;
                btnSetApproved.Enabled = uiIssueOperations.IsOperationAllowed( Filters.IssueOperation.operationIssueActionApprove);
                btnSetDisapproved.Visible = bIsOperationActionDisapproveEnable;
                btnSetDisapproved.Enabled = uiIssueOperations.IsOperationAllowed( Filters.IssueOperation.operationIssueActionDisapprove);
            }
            // Returns whether the approval buttons are visible, and always false when the feature
            // is disabled.
            return bIsOperationActionDisapproveEnable;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Reactivate the current issue
        private void OnReactivateClick(object sender, EventArgs e)
        {
            // Publish event
            BCF_Manager.SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.ReactivateIssue);

            // Save new status
            SetNewStatus((uint)eIssueStatus._IssueStatusActive);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Resolve the current issue
        private void OnResolveClick(object sender, EventArgs e)
        {
            // Publish event
            BCF_Manager.SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.ResolveIssue);

            // Save new status
            SetNewStatus((uint)eIssueStatus._IssueStatusResolved);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Resolve and Close the current issue
        private void OnResolveAndCloseClick(object sender, EventArgs e)
        {
            // Publish event
            BCF_Manager.SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.ResolveAndCloseIssue);

            // Save new status
            SetNewStatus((uint)eIssueStatus._IssueStatusClosed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Close the current issue
        private void OnCloseClick(object sender, EventArgs e)
        {
            // Publish event
            BCF_Manager.SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.CloseIssue);

            // Save new status
            SetNewStatus((uint)eIssueStatus._IssueStatusClosed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Re-open the current issue
        private void OnReopenClick(object sender, EventArgs e)
        {
            // Publish event
            BCF_Manager.SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.ReopenIssue);

            // Save new status
            SetNewStatus((uint)eIssueStatus._IssueStatusActive);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Approve the current issue
        private void OnApproveClick(object sender, EventArgs e)
        {
            // Publish event
            BCF_Manager.SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.ApproveIssue);

            // Save new approval state
            SetApprovalMessage((string)AppSettings.TEXT_LIST_MESSAGE_APPROVED);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Disapprove the current issue
        private void OnDisapproveClick(object sender, EventArgs e)
        {
            // Publish event
            BCF_Manager.SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.RejectIssue);

            // Save new approval state
            SetApprovalMessage((string)AppSettings.TEXT_LIST_MESSAGE_DISAPPROVED);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // A "wrapper" setter for changing new status.
        private void SetNewStatus(uint uNewStatus)
        {
            // The new status is only recorded here; nothing in this method writes it back to the
            // issue.
            newStatus = uNewStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // A "wrapper" setter for changing new approvalStatus.
        private void SetApprovalMessage(string sApprovalStatus)
        {
            newApprovalStatus = sApprovalStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Refresh the button states.
        private void OnRefreshClick(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeControls()
        {
        }

        #endregion
    }
}
