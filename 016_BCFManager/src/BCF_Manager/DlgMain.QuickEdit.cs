/*
 * Handles the quick-edit actions of the issue list: selection changes, bulk status and owner
 * changes, quick comments with optional snapshots, the capture menu, and issue deletion. Most
 * handlers read the selected issues and their indices, taking the tile-view or list-view selection
 * depending on AppSettings._isTileView. They then either pass the selection to a commandFactory
 * command run through BeginUrlRequest, or change the issues directly. After a direct change the
 * code either syncs the changes or calls ReloadIssues to refresh rows, shown indexes and the list.
 * _issueDataIssueIndex holds the focused issue, and ucIssueDetails supplies the selected comment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Configuration;
using ActionCatalog;
using Commands;
using DataAccess;
using Bindings;
using ImageSnapshots;
using BCF_Manager.IssueModels;

namespace BCF_Manager
{
  public partial class DlgMain : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Reads the selected comment index before raising SelectionFromIssueChanged, then zooms to the
    /// focused issue and that comment.
    /// </summary>
    private void OnIssueSelectionChanged(object sender, EventArgs e)
    {
      uint curItemId = GetSelectedCommentIndex(ucIssueDetails);
      if (SelectionFromIssueChanged != null)
      {
        RaiseEvent(SelectionFromIssueChanged, sender, e);
      }
      ZoomTo(_issueDataIssueIndex, curItemId);
    }

    /// <summary>
    /// Copies both lists and returns at once when there are no issues. Rows are always updated and
    /// indexes always shown; the flags add optional steps. Because rebuildList defaults to true,
    /// callers that omit it always end with RefreshIssueView(true), even when refreshView already
    /// refreshed the view once.
    /// </summary>
    private void ReloadIssues(IList<NativeObject> issues, IList<uint> issueIndices, bool updateQuickEdit = false, bool refreshView = false, bool refreshDetails = false, bool rebuildList = true)
    {
      var listQuickView = issues.ToList();
      var itemIds = issueIndices.ToList();
      if (listQuickView.Count == 0) return;
      UpdateIssueRows(listQuickView, itemIds);
      if (updateQuickEdit)
      {
        ucQuickEditIssues.Issues = issues;
      }
      if (refreshView)
      {
        RefreshIssueView();
      }
      if (refreshDetails)
      {
        ucIssueDetails.RefreshDetails();
      }
      ShowIssueIndexes(itemIds);
      if (rebuildList)
      {
        RefreshIssueView(true);
      }
    }

    private void OnChangeIssueStatus(object sender, ChangeIssueStatusEventArgs e)
    {
      List<NativeObject> listsQuickView = GetSelectedIssues(true);
      List<uint> itemIds;
      if (AppSettings._isTileView) itemIds = GetSelectedTileIssueIndices();
      else itemIds = GetSelectedIssueIndices();
      // The status is not changed here; the new status and comment from the event args go into a
      // command that BeginUrlRequest runs.
      BeginUrlRequest(commandFactory.CreateIssueSearchCommand(this, listsQuickView, itemIds, GetNewStatus(e), (string)GetStatusComment(e)));
    }

    private void OnChangeIssueOwner(object sender, ChangeIssueOwnerEventArgs e)
    {
      List<NativeObject> listsQuickView = GetSelectedIssues(true);
      List<uint> itemIds;
      if (AppSettings._isTileView) itemIds = GetSelectedTileIssueIndices();
      else itemIds = GetSelectedIssueIndices();
      // Analytics are tracked only for a real assignment, not for unassigning, but the command is
      // sent in both cases.
      if (!IsUnassigned(e))
      {
        TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.QuickAssignTo);
      }
      BeginUrlRequest(commandFactory.CreateSelectionCommand(this, listsQuickView, itemIds, GetOwnerIndex(e), IsUnassigned(e)));
    }

    private void OnAddQuickComment(object sender, AddQuickCommentEventArgs e)
    {
      List<NativeObject> listsQuickView = GetSelectedIssues(true);
      // Nothing happens when no issue is selected or the comment text is empty.
      if (listsQuickView.Count == 0) return;
      if (GetStringLength(GetQuickComment(e)) == 0) return;
      List<uint> itemIds;
      if (AppSettings._isTileView) itemIds = GetSelectedTileIssueIndices();
      else itemIds = GetSelectedIssueIndices();
      bool commentAdded = false;
      // With a snapshot, one image is turned into bytes once and then attached to every selected
      // issue; without one, SnapshotIO adds only the text.
      if (ShouldIncludeSnapshot(e))
      {
        string extractPath = GetExtractPath();
        byte[] snapshotBytes = null;
        bool viewSwitched = false;
        bool snapshotLinked = false;
        try
        {
          // OpenImage reads a file the user picks, CaptureOrPasteImage encodes the clipboard
          // image, and LinkObjects reads the stored snapshot after confirming a view switch. Any
          // other mode, or LinkObjects without a model, leaves snapshotBytes null, so the method
          // returns at the null check below.
          switch (AppSettings.viewpointCaptureMode)
          {
            case ViewpointCaptureMode.OpenImage:
              extractPath = BrowseForImageFile();
              snapshotBytes = SnapshotIO.ReadSnapshotBytes(extractPath, true);
              break;
            case ViewpointCaptureMode.CaptureOrPasteImage:
              if (!ClipboardContainsImage())
              {
                MessageBox.Show(GetLocalizedText(AppSettings.TEXT_ERROR_PASTING_SNAPSHOT), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
              }
              Image im = (Image)GetClipboardImage();
              // The nested finally blocks dispose the stream and the clipboard image even if Save
              // throws.
              try
              {
                MemoryStream ms = new MemoryStream();
                try
                {
                  im.Save(ms, GetPngFormat());
                  snapshotBytes = ms.ToArray();
                }
                finally
                {
                  if (ms != null) ms.Dispose();
                }
              }
              finally
              {
                if (im != null) im.Dispose();
              }
              break;
            case ViewpointCaptureMode.LinkObjects:
              if (App_Interface.hasModel)
              {
                String tempCustomMessage = String.Empty;
                // ConfirmViewSwitch fills the message and viewSwitched by reference; viewSwitched
                // is later passed negated to SyncViewPointState.
                if (!ConfirmViewSwitch(ref tempCustomMessage, ref viewSwitched, true))
                {
                  MessageBox.Show(tempCustomMessage, sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  return;
                }
                if (FileExists(extractPath) && File.Exists(extractPath + AppSettings.FILE_SNAPSHOT))
                {
                  using (FileStream snapshotFileStream = new FileStream(extractPath + AppSettings.FILE_SNAPSHOT, FileMode.Open, FileAccess.Read))
                  {
                    // Re-encodes the stored image as PNG so that every capture mode produces PNG
                    // bytes.
                    var snapshotImage = Image.FromStream(snapshotFileStream);
                    MemoryStream snapshotStream = new MemoryStream();
                    snapshotImage.Save(snapshotStream, GetPngFormat());
                    snapshotBytes = snapshotStream.ToArray();
                    snapshotStream.Close();
                    snapshotImage.Dispose();
                  }
                  snapshotLinked = true;
                }
                else
                {
                  MessageBox.Show(GetLocalizedText(AppSettings.TEXT_ERROR_CREATING_SNAPSHOT), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  return;
                }
              }
              break;
          }
        }
        catch (Exception ex)
        {
          // Any capture failure is logged, reported, and clears the bytes, so no comment is added.
          SaveAutoSyncSetting(ex);
          MessageBox.Show(GetLocalizedText(AppSettings.TEXT_ERROR_CREATING_SNAPSHOT), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          snapshotBytes = null;
        }
        if (snapshotBytes == null) return;
        // Each issue is tried on its own. A failure is logged and the loop moves on, so
        // commentAdded is true if at least one issue succeeded.
        foreach (NativeObject item in listsQuickView)
        {
          try
          {
            var viewpoint = GetIssueFields(item);
            ApplyCommentText(viewpoint, GetQuickComment(e));
            var addedViewPoint = (NativeProxy)GetCommandTarget(viewpoint);
            // View state is synced only when a model exists and the image came from LinkObjects.
            if (App_Interface.hasModel & snapshotLinked)
            {
              SyncViewPointState(!viewSwitched, addedViewPoint, AppSettings.saveComponentColor);
            }
            // Writes the whole byte array to the current history entry of the new viewpoint.
            WriteBytesChunk(GetHistoryCurrent(addedViewPoint), snapshotBytes, (uint)snapshotBytes.Length);
            commentAdded = true;
          }
          catch (Exception ex)
          {
            SaveAutoSyncSetting(ex);
          }
        }
      }
      else if (SnapshotIO.TryAddCommentToItems(listsQuickView, GetQuickComment(e)))
      {
        commentAdded = true;
      }
      // Analytics, reselection, sync or reload, and clearing the input run only after a comment
      // was actually added.
      if (!commentAdded) return;
      TrackAnalyticsEvent(AppLabels.IssueComments, CommandLabels.QuickCommentSent);
      SelectIssues(listsQuickView);
      if (CanSyncIssues())
      {
        SyncIssueChanges(listsQuickView, itemIds, false);
      }
      else
      {
        // Only rebuildList is set, so the reload updates rows and indexes and rebuilds the list
        // without touching quick edit or details.
        ReloadIssues(listsQuickView, itemIds, false, false, false, true);
      }
      ReloadDetails(ucIssueDetails);
      ClearQuickComment(ucQuickComment);
      // With a single issue, the comments page is opened so the new comment is visible.
      if (listsQuickView.Count == 1)
      {
        SetActiveDetailPage(ucIssueDetails, UcIssueDetails.DetailPage.CommentsPage);
      }
    }

    private void OnCaptureMenuOpening(object sender, EventArgs e)
    {
      // The clone menu is built lazily, the first time it is empty; it then opens just below the
      // sender control.
      if (ctxMenu_VPCaptureViewpoint_QCClone.Items.Count == 0)
      {
        AttachCloneMenu(ctxMenu_VPCaptureViewpoint_QCClone, tsSplitButton_VPCaptureViewpoint);
      }
      Control control = sender as Control;
      if (control == null) return;
      ctxMenu_VPCaptureViewpoint_QCClone.Show(control, new Point(0, control.Height));
    }

    private void OnRefreshRequested(object sender, EventArgs e)
    {
      UpdateIssueDetails();
    }

    private void OnIssueKeyDown(object sender, KeyEventArgs e)
    {
      // Enter opens the focused issue.
      if (e.KeyCode == Keys.Return) OpenIssue(_issueDataIssueIndex);
    }

    private void OnCreateSectionBoxClick(object sender, EventArgs e)
    {
      TrackAnalyticsEvent(AppLabels.Settings, CommandLabels.CreateSectionBox);
      ApplyBoundingBox();
    }

    private void OnRemoveIssueClick(object sender, EventArgs e)
    {
      TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.RemoveIssue);
      DeleteSelectedIssues();
    }

    internal void DeleteSelectedIssues()
    {
      List<uint> listRemoveItemIds;
      if (AppSettings._isTileView) listRemoveItemIds = GetSelectedTileIssueIndices();
      else listRemoveItemIds = GetSelectedIssueIndices();
      string question;
      // More than one index uses the plural confirmation text.
      if (listRemoveItemIds.Count > 1)
        question = GetLocalizedText(AppSettings.TEXT_DELETE_ISSUES_QUESTION);
      else
        question = GetLocalizedText(AppSettings.TEXT_DELETE_ISSUE_QUESTION);
      bool dataModelUpdataed = false;
      // Every selected index must exist in the data model. A missing index, or any exception while
      // reading the model, leaves the flag false, and the error is shown before the user is asked
      // anything.
      try
      {
        BcfProject dataModel = (BcfProject)ReadValue(AppSettings.mDataModel);
        dataModelUpdataed = true;
        foreach (uint itemId in listRemoveItemIds)
        {
          if (!ContainsIndex(dataModel, itemId)) { dataModelUpdataed = false; break; }
        }
      }
      catch (Exception)
      {
      }
      if (!dataModelUpdataed)
      {
        MessageBox.Show(GetLocalizedText(AppSettings.ERROR_TEXT_COULD_NOT_DELETE_ISSUE), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      if (MessageBox.Show(question, sMessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
      {
        return;
      }
      // Sorted highest first, so {2, 5, 3} becomes {5, 3, 2}. If a removal shifts later positions,
      // the indices still waiting to be deleted keep pointing at the right issues.
      listRemoveItemIds = listRemoveItemIds.OrderByDescending(p => p).ToList();
      foreach (uint itemId in listRemoveItemIds)
      {
        // uint.MaxValue entries are skipped, and deletion stops at the first failure. The grid is
        // still refreshed for whatever was removed.
        if (itemId == uint.MaxValue) continue;
        if (!TryDeleteIssue(itemId)) break;
      }
      try
      {
        // After deletion the grid is refilled and selection resets to the first row; errors here
        // are logged, not shown.
        FillIssueGrid();
        RefreshIssueView();
        SelectIssue(0);
        SelectIssueRow(0);
        RefreshIssueView(true);
        UpdateIssueView(true);
      }
      catch (Exception ex)
      {
        SaveAutoSyncSetting(ex);
      }
    }

    /// <summary>
    /// Deletes the selected comment of the focused issue, then rebuilds the list and refocuses that
    /// issue.
    /// </summary>
    private void RestoreSelectedIssue()
    {
      NativeObject listViewFocused = GetIssueByIndex(_issueDataIssueIndex);
      if (listViewFocused == null) return;
      uint curItemId = GetSelectedCommentIndex(ucIssueDetails);
      GetCommentsSelectedIndex(ucIssueDetails);
      // uint.MaxValue means no comment is selected; nothing is deleted unless the item is also
      // ready.
      if (curItemId == uint.MaxValue) return;
      if (!IsItemReady(listViewFocused, curItemId)) return;
      DeleteComment(curItemId);
      RebuildIssueList(true);
      FocusIssue(_issueDataIssueIndex);
    }
  } // class DlgMain
}

///////////////////////////////////////////////////////////////////////////////////////////////////
///    End of File: DlgMain.cs
///////////////////////////////////////////////////////////////////////////////////////////////////
