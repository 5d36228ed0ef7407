using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ActionCatalog;
using BCF_Manager.IssueModels;
using Commands;
using Configuration;
using DataAccess;
using IssueEditing;

namespace BCF_Manager
{
	/// <summary>
	/// Control dialog main.
	/// </summary>
	public partial class DlgMain
	{
		#region Actually Methods
		/// <summary>
		/// Opens a BCF file as a project.
		/// </summary>
		/// <param name="sFilename">The BCF file name.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void OpenProject(string sFilename = "", bool bSilent = false)
        {
            BcfProject project = null;
            uint index = 0u;
            uint removedCount = 0u;
            NativeObject entry;
            if (!HasPendingChanges())
                return;
            try {
                bool saveFirst = true;
                if (!SaveOnExit(true))
                    saveFirst = false;
                if (saveFirst)
                    {
                    bool bRetVal = true;
                    string sTargetFile = string.Empty;
                    if (IsValidFileEntry(sFilename))
                        {
                        SetDialogFileName(openFileDialog, string.Empty);
                        SetDialogInitialDirectory(openFileDialog, AppSettings.sLastDirectoryUsed);
                        bRetVal = ShowFileDialog(openFileDialog) == DialogResult.OK;
                        if (bRetVal)
                            sTargetFile = (string)GetDialogFileName(openFileDialog);
                        else
                            return;
                        } 
                    else 
                        {
                        SetDialogFileName(openFileDialog, string.Empty);
                        sTargetFile = sFilename;
                        }
                    if (bRetVal)
                        {
                        AppSettings.sLastDirectoryUsed = (string)GetDirectoryPath(sTargetFile);
                        ResetSessionState();
                        bool bCurrent = AppSettings.mWS_Params.IsEnabled;
                        AppSettings.mWS_Params.IsEnabled = false;
                        SetCurrentCursor(GetWaitCursor());
                        if (!DirectoryExists(GetUnzipPath()))
                            {
                            try
                                {
                                EnsureDirectory(GetUnzipPath());
                                }
                            catch (Exception)
                                {
                                ShowMessageBox(PRIVIVEX.Localization.GetText(AppSettings.TEXT_CREATE_UNZIP_FOLDER_FAILED, GetUnzipPath()), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                                }
                            }
                        if (CheckFileExists(sTargetFile))
                            {
                            try
                                {
                                FlushPending(AppSettings.mDataModel);
                                RefreshProjectView(true, false);
                                SetPublishColumnChecked(AppSettings.mWS_Params.IsEnabled);
                                project = GetCurrentProject();
                                if (bCurrent)
                                    {
                                    RaiseDisconnected(this, EventArgs.Empty);
                                    }
                                AppSettings.ResetFilters(false);
                                TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.OpenBCF);
                                LoadDocument(project, sTargetFile);
                                index = 0u;
                                removedCount = 0u;

                                while (index < GetDocumentCount(project))
                                    {
                                    entry = (NativeObject)GetEntryAt(project, index);
                                    if (CanSaveIssueRecord(entry))
                                        {
                                        RemoveDocumentItem(project, index);
                                        removedCount++;
                                        }
                                    else
                                        {
                                        SetIssueRecordFlag(entry, true);
                                        index++;
                                        }
                                    }

                                if (removedCount > 1u)
                                    ShowMessageBox(ConcatThreeStrings(removedCount.ToString(), WrapIntValue(16270), GetLocalizedText(AppSettings.TEXT_OPEN_FILE_ISSUES_FAILED)), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else if (removedCount > 0u)
                                    ShowMessageBox(ConcatThreeStrings(removedCount.ToString(), WrapIntValue(16270), GetLocalizedText(AppSettings.TEXT_OPEN_FILE_ISSUE_FAILED)), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                SetControlText(lblProjectTitle, GetLocalizedText(AppSettings.GUI_OFFLINE));
                                SetControlToolTip(ToolTip1, lblProjectTitle, sTargetFile);
                                GetPropertyBagCount(AppSettings.mDataModel);
                                AddRecentItem(sTargetFile);
                                }
                            catch (Exception ex)
                                {
                                SaveAutoSyncSetting(ex);
                                ShowMessageBox(
                                        GetLocalizedText(AppSettings.TEXT_OPEN_FILE_INVALID),
                                        sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                RefreshProjectView(true, true);
                                iSelectedProjectIndex = -1;
                                }
                            FillIssueGrid();
                            RefreshIssueView();
                            SelectIssue(0);
                            SelectIssueRow(0);
                            RefreshIssueView(true);
                            UpdateIssueView(true);
                            ApplyColumnMenuState(GetCurrentProject());
                            }
                        else
                            {
                            CloseProject(false);
                            FillIssueGrid();
                            RefreshIssueView(true);
                            DisableViewpointButtons();
                            ApplyColumnMenuState(GetCurrentProject());
                            ShowMessageBox(
                                    GetLocalizedText(AppSettings.TEXT_OPEN_FILE_MOVED_OR_DELETED),
                                    sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        BeginUrlRequest(BuildTreeNode(commandFactory, this));
                        SetCurrentCursor(GetDefaultCursor());
                        }
                    }
                }
            catch (Exception ex)
                {
                SaveAutoSyncSetting(ex);
                }
        }

		/// <summary>
		/// Get filename of intended save.
		/// </summary>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void SelectSavePath()
        {
            string sFilename; string sPath; string sInvalidChars;
            System.Text.RegularExpressions.Regex rg;

            sFilename = (string)GetFileNameOnly(GetDialogFileName(saveFileDialog));
            sPath = string.Empty;
            if (IsNullOrEmptyText(sFilename))
                return;

            // Reject invalid characters
            sInvalidChars = new string((char[])GetInvalidNameCharList());
            rg = new System.Text.RegularExpressions.Regex((string)ConcatThreeStrings(WrapIntValue(22178), EscapeRegexText(sInvalidChars), WrapIntValue(22184)));

            sPath = (string)GetDirectoryPath(GetDialogFileName(saveFileDialog));
            if (!IsNullOrEmptyText(sPath))
                sPath = (string)ConcatStrings(sPath, Path.DirectorySeparatorChar.ToString());

            SetDialogFileName(saveFileDialog, ConcatStrings(sPath, ReplaceRegexText(rg, sFilename, WrapIntValue(22190))));
        }

		/// <summary>
		/// Determines whether a file is selected in the open file dialog.
		/// </summary>
		/// <returns>True if the open file dialog holds a file name.</returns>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private bool HasSelectedFile()
        {
            return IsNotEqualString(GetDialogFileName(openFileDialog), string.Empty);
        }

		/// <summary>
		/// Gets the filename from open file dialog.
		/// </summary>
		/// <returns>string containing the filename.</returns>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private string GetSelectedFileName()
        {
            return (string)GetFileNameOnly(GetDialogFileName(openFileDialog));
        }

		/// <summary>
		/// Creates the view snapshot for the given path.
		/// </summary>
		/// <param name="sFilePath">The path of the snapshot.</param>
		/// <returns>True if the snapshot was created.</returns>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private bool FileExists(string sFilePath)
        {
            return CreateViewSnapshot(sFilePath);
        }

		/// <summary>
		/// Determines if OK to Set View.
		/// </summary>
		/// <param name="sName">The name of object to set view on.</param>
		/// <param name="bIsOrtho">Whether the view is orthogonal.</param>
		/// <param name="bPanning">Whether the view is panned.</param>
		/// <returns></returns>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private bool ConfirmViewSwitch(ref string sName, ref bool bIsOrtho, bool bPanning = false)
        {
            return App_Interface.OkToSetView(ref sName, ref bIsOrtho, bPanning);
        }

		/// <summary>
		/// 'Add issue' click event.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event args.</param>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void OnAddIssueClick(object sender, EventArgs e)
        {
            if (HasPendingChanges())
            {
                ClearFileCache(sMessageBoxCaption);
                AddIssue();
            }
        }

		/// <summary>
		/// Gets the current project, creating the offline project first when the web service is disabled.
		/// </summary>
		/// <returns>The current project, or null on failure.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private BcfProject GetCurrentProject()
		{
			BcfProject tiv = null;
			try
			{
                if (!AppSettings.mWS_Params.IsEnabled)
                    {
                    LoadOfflineProject();
                    }
                tiv = (BcfProject)ReadValue(AppSettings.mDataModel);
                }
			catch (Exception)
			{
				tiv = null;
			}
			return tiv;
		}

		/// <summary>
		/// Creates the offline project when no project is loaded.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void LoadOfflineProject()
        {
            uint uiLastIndex;

            if (GetPropertyBagCount(AppSettings.mDataModel) > 0u)
                return;

            // set to empty
            ClearRecordDictionary(publishIssueProblems);

        try
        {
                    string pubUser = AppSettings.mWS_Params.User_email_OFFLINE;

                    AddPropertyBagEntry(AppSettings.mDataModel, pubUser, pubUser);
                    uiLastIndex = GetPropertyBagSize(AppSettings.mDataModel);
                    RemovePropertyBagEntry(AppSettings.mDataModel, uiLastIndex);

                    // set the issues row index
                    iSelectedProjectIndex = (int)uiLastIndex;

                    // as far as the GUI is concerned - offline
                    SetControlText(lblProjectTitle, GetLocalizedText(AppSettings.GUI_OFFLINE));

                }
                catch (Exception ex)
                    {
                    SaveAutoSyncSetting(ex);
                    Cursor _cursor = (Cursor)GetControlCursor(this);
                    SetControlCursor(this, GetDefaultCursor());
                    ShowMessageBox(GetLocalizedText(AppSettings.TEXT_ERROR_CREATING_OFFLINE_PROJECT), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SetControlCursor(this, _cursor);
                    }
                }

        /// <summary>
        /// Add issue.
        /// </summary>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void AddIssue()
	        {
            try
                {
                #region Persist 
                IssueEditForm issueEditForm = new IssueEditForm();
                List<NativeObject> list;
                BcfProject returnValue;

                ResetSessionId();

                bool bIssueCreated = false;
                bool bCancelled_snapshot = true;

                Image image = null;
                string publish_filepath = GetExtractPath();
                bool bOkOnActiveView = true;
                bool bOkOnce = false;
                bool bCancel = false;

                if (App_Interface.hasModel == true)
                {
                    string sVCnull = string.Empty;

                    try
                    {
                    // test whether active view
                    if (ConfirmViewSwitch(ref sVCnull, ref bCancel, false) == false)
                        {
                        switch (ShowMessageBox(GetLocalizedText(AppSettings.TEXT_NEW_VIEWPOINT_ERROR), sMessageBoxCaption,
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                            case DialogResult.Yes:
                                bOkOnActiveView = false;
                                break;

                            case DialogResult.No:
                            default:
                                return;
                            }
                        }

                    // load the latest snapshot if there is one
                    if (FileExists(publish_filepath) == true)
                        {
                            using (FileStream fs = new FileStream((string)ConcatStrings(publish_filepath, AppSettings.FILE_SNAPSHOT), FileMode.Open, FileAccess.Read))
                            {
                                using (Image loaded = (Image)LoadImageFromStream(fs))
                                    image = new Bitmap(loaded);
                                bOkOnce = true;
                            }
                        }
                        else
                        {
                        switch (ShowMessageBox(PRIVIVEX.Localization.GetText(AppSettings.TEXT_ERROR_CREATING_SNAPSHOT2, GetLocalizedText(AppSettings.GUI_YES), GetLocalizedText(AppSettings.GUI_NO)),
                                               sMessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                            case DialogResult.Yes:
                                bOkOnActiveView = false;
                                break;

                            case DialogResult.No:
                            default:
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SaveAutoSyncSetting(ex);
                    }
                }

                // get the active viewpoint (if there is one)
                BcfProject tiv = null;
                try
                {
                    tiv = GetCurrentProject();
                }
                catch (Exception ex)
                {
                    SaveAutoSyncSetting(ex);

                    ShowMessageBox(PRIVIVEX.Localization.GetText(AppSettings.TEXT_ERROR_INTERNAL, WrapIntValue(22196)), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // get the list of persons to assign to - for online
                // an online project sometimes _can have_ empty list on rightholder
                if (AppSettings.mWS_Params.IsEnabled == true)
                    if (CheckFileHelperState(tiv) == false)
                        {
                        ShowMessageBox(GetLocalizedText(AppSettings.TEXT_ERROR_NO_ASSIGNABLE_USERS), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                        }

                // create and edit the issue
                list = new List<NativeObject>() { null };
                bool bInitialEditReviewFailure = false;
                if (issueEditForm.ConfigureIssue(ref list, uint.MaxValue, ref bInitialEditReviewFailure,
                                                 AppSettings.IssueEditAction.AddIssue, publish_filepath, image,
                                                 new IssueEditForm.CreateSnapshotHandler(FileExists),
                                                 new IssueEditForm.OkToSetViewHandler(ConfirmViewSwitch),
                                                 new IssueEditForm.SetViewHandler(SyncViewPointState),
                                                 bOkOnce, bOkOnActiveView) == DialogResult.OK)
                    {
                    bCancelled_snapshot = false;
                    bIssueCreated = true;
                    returnValue = (BcfProject)GetIssueRecordName(list[0]);
                    RefreshIssueView(list[0]);

                    if (CanSyncIssues())
                    {
                        IList<uint> list_UInt32 = new List<uint>() { (uint)(GetCollectionCount(GetTableRows(dataTable)) - 1) };
                        SyncIssueChanges(list, list_UInt32, true);
                    }

                    UpdateIssueState(returnValue);
                    }

                try
                {
                    if (CheckFileExists(ConcatStrings(publish_filepath, AppSettings.FILE_SNAPSHOT)))
                    {
                        try
                        {
                            DeleteFile(ConcatStrings(publish_filepath, AppSettings.FILE_SNAPSHOT));
                        }
                        catch (Exception ex)
                        {
                            SaveAutoSyncSetting(ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    SaveAutoSyncSetting(ex);
                }

                if ((bIssueCreated == false) && (bCancelled_snapshot == false))
                {
                    ShowMessageBox(GetLocalizedText(AppSettings.TEXT_NEW_ISSUE_ERROR), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                FocusControl(dgvIssues);

                #endregion
            }
            catch (Exception ex)
                {
				SaveAutoSyncSetting(ex);
                }
        }

		/// <summary>
		/// Process artifacts after drawing
		/// </summary>
		/// <param name="issue_created_returned">returned issue</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void RefreshIssueView(NativeObject issue_created_returned)
		{
			try
			{
                BcfProject tiv = (BcfProject)ReadValue(AppSettings.mDataModel);

                ApplyIssueSelection(issue_created_returned);
                AddIssueRow(issue_created_returned, GetDocumentCount(tiv) - 1u);
                SetGridRowCount(dgvIssues, GetCollectionCount(GetTableRows(dataTable)));
				ClearGridSelection(dgvIssues);
                SetListViewVirtualSize(lvIssueTiles, GetCollectionCount(GetTableRows(dataTable)));
			    }
			catch (Exception ex)
			{
				SaveAutoSyncSetting(ex);
			}
		}
		#endregion
    }
}
#pragma warning restore IDE0017
#pragma warning restore  IDE0028
#pragma warning restore CS8601
