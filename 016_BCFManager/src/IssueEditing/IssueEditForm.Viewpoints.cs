/*
 * Manages the viewpoint and snapshot image attached to an issue comment. The paste, browse, edit,
 * clear and new-viewpoint handlers update currentImage and the preview. They also set the shared
 * flags bViewpointPresent, bSnapshotPresent, bSnapshotReplaced, bViewpointChanged,
 * bSnapshotChanged, bViewpointDeleted and sViewpointGuid, then refresh the controls. Later,
 * SaveComment (for a new comment) or SaveViewpointChanges (for an existing one) reads those flags
 * to decide whether to apply the view, link a viewpoint by GUID, write the PNG snapshot or remove
 * the viewpoint.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Bindings;
using Configuration;
using Entities;
using Interop.Streams;

namespace IssueEditing
{
	internal partial class IssueEditForm : Form
	{
		/// <summary>
		/// Walks the comments from FindOldestComment through NextOldestComment. Each comment that
		/// has a viewpoint overwrites pComm and sViewpointGuid, so the last one visited wins. With
		/// no comments, both fields stay as they were.
		/// </summary>
		private void LoadCommentViewpoint(NativeObject issue)
		{
			uint parameter = 0u;
			if (!issue.FindOldestComment(ref parameter))
			{
				return;
			}
			do
			{
				if (issue.GetCommentByIndex(parameter).HasViewPoint())
				{
					pComm = issue.GetCommentByIndex(parameter);
					sViewpointGuid = pComm.GetViewPointGuid();
				}
			}
			while (issue.NextOldestComment(ref parameter));
		}

		/// <summary>
		/// The GUID is cleared only after a snapshot was actually taken, so SaveComment builds a
		/// new viewpoint instead of linking the old one. The controls are refreshed either way.
		/// </summary>
		private void ResetViewpointState(object sender, EventArgs e)
		{
			if (PromptAndCreateSnapshot())
			{
				bSnapshotReplaced = false;
				bViewpointPresent = true;
				bSnapshotPresent = true;
				bViewpointChanged = true;
				bSnapshotChanged = true;
				sViewpointGuid = "";
			}
			UpdateSnapshotControls();
		}

		/// <summary>
		/// Returns true only when the clipboard holds an image and the preview ends up non-null.
		/// Any exception is swallowed and gives false.
		/// </summary>
		private bool TryLoadSnapshotPreview()
		{
			bool result = false;
			try
			{
				if (Clipboard.ContainsImage())
				{
					currentImage = Clipboard.GetImage();
					pictPreview.Image = currentImage;
					AppSettings.CenterImageInPictureBox(ref pictPreview);
					if (pictPreview.Image != null)
					{
						result = true;
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// The flags change only when BrowseSnapshot reports success.
		/// </summary>
		private void RefreshSnapshotFlags(object sender, EventArgs e)
		{
			if (BrowseSnapshot())
			{
				bSnapshotReplaced = true;
				bSnapshotPresent = true;
				bSnapshotChanged = true;
			}
			UpdateSnapshotControls();
		}

		/// <summary>
		/// On failure a message is shown and all flags keep their previous values.
		/// </summary>
		private void OnPasteSnapshot(object sender, EventArgs e)
		{
			if (!TryLoadSnapshotPreview())
			{
				MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_ERROR_PASTING_SNAPSHOT), ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			bSnapshotReplaced = true;
			bSnapshotPresent = true;
			bSnapshotChanged = true;
			UpdateSnapshotControls();
		}

		private void OnSnapshotUpdated(object sender, EventArgs e)
		{
			if (EditSnapshotImage())
			{
				bSnapshotReplaced = true;
				bSnapshotPresent = true;
				bSnapshotChanged = true;
			}
			UpdateSnapshotControls();
		}

		/// <summary>
		/// Setting bViewpointDeleted with bViewpointPresent false is what makes
		/// SaveViewpointChanges remove an existing viewpoint.
		/// </summary>
		private void OnClearSnapshot(object sender, EventArgs e)
		{
			currentImage = null;
			pictPreview.Image = null;
			pictPreview.Refresh();
			bSnapshotReplaced = false;
			bSnapshotPresent = false;
			bSnapshotChanged = true;
			bViewpointDeleted = true;
			bViewpointPresent = false;
			bViewpointChanged = true;
			sViewpointGuid = "";
			UpdateSnapshotControls();
		}

		/// <summary>
		/// Does nothing when the issue forbids creating comments, or when the trimmed text is empty
		/// and neither a viewpoint nor a snapshot is present. For example, a viewpoint with an
		/// empty GUID gets a new child viewpoint, the view and the snapshot. A linked GUID only has
		/// its snapshot rewritten when bSnapshotReplaced is set.
		/// </summary>
		private void SaveComment(ref NativeObject issue, string path)
		{
			if (!issue.IsOperationAllowed(Filters.IssueOperation.operationIssueCreateComment))
			{
				return;
			}
			try
			{
				if (txtComment.Text.Trim().Length <= 0 && !bViewpointPresent && !bSnapshotPresent)
				{
					return;
				}
				NativeWrapper comment = issue.CreateComment();
				comment.SetText(txtComment.Text.Trim());
				if (bViewpointPresent)
				{
					if (string.IsNullOrEmpty(sViewpointGuid))
					{
						NativeProxy viewpoint = comment.GetFirstChild();
						ApplyViewpoint(ref viewpoint);
						WriteSnapshot(ref viewpoint, path);
					}
					else
					{
						comment.SetViewPointGuid(sViewpointGuid);
						if (bSnapshotReplaced)
						{
							NativeProxy viewpoint = comment.GetViewPoint();
							WriteSnapshot(ref viewpoint, path);
						}
					}
				}
				else if (bSnapshotPresent)
				{
					NativeProxy viewpoint = comment.GetFirstChild();
					WriteSnapshot(ref viewpoint, path);
				}
			}
			catch (Exception ex)
			{
				AppSettings.LogException(ex);
			}
		}

		/// <summary>
		/// The text is always rewritten. The viewpoint work runs only when bViewpointChanged is
		/// set, and removal happens only when no viewpoint is present and deletion was flagged.
		/// </summary>
		private void SaveViewpointChanges(ref NativeWrapper comment, string path)
		{
			NativeWrapper target = comment;
			target.SetText(txtComment.Text.Trim());
			if (bViewpointChanged)
			{
				if (bViewpointPresent)
				{
					try
					{
						NativeProxy viewpoint = target.HasViewPoint() ? target.GetViewPoint() : target.GetFirstChild();
						ApplyViewpoint(ref viewpoint);
					}
					catch (Exception ex)
					{
						AppSettings.LogException(ex);
					}
				}
				else if (target.HasViewPoint() && bViewpointDeleted)
				{
					try
					{
						target.RemoveViewPoint();
					}
					catch (Exception ex)
					{
						AppSettings.LogException(ex);
					}
				}
			}
			if (bSnapshotChanged && bSnapshotPresent)
			{
				try
				{
					// HasViewPoint is checked again here because ApplyViewpoint above may already
					// have created the viewpoint.
					NativeProxy viewpoint = comment.HasViewPoint() ? comment.GetViewPoint() : comment.GetFirstChild();
					WriteSnapshot(ref viewpoint, path);
				}
				catch (Exception ex)
				{
					AppSettings.LogException(ex);
				}
			}
		}

		/// <summary>
		/// Encodes currentImage as PNG bytes into the viewpoint's item stream, then deletes the
		/// temporary snapshot file in path. A failed deletion is logged on its own, so the written
		/// data is unaffected. Any failure while writing, including a null currentImage, is logged.
		/// </summary>
		private void WriteSnapshot(ref NativeProxy viewpoint, string path)
		{
			NativeStream snapshot = viewpoint.GetItem();
			try
			{
				MemoryStream memoryStream = new MemoryStream();
				currentImage.Save(memoryStream, ImageFormat.Png);
				byte[] array = memoryStream.ToArray();
				snapshot.Write(array, (uint)array.Length);
				if (File.Exists(Path.Combine(path, AppSettings.FILE_SNAPSHOT)))
				{
					try
					{
						File.Delete(Path.Combine(path, AppSettings.FILE_SNAPSHOT));
					}
					catch (Exception ex)
					{
						AppSettings.LogException(ex);
					}
				}
			}
			catch (Exception ex2)
			{
				AppSettings.LogException(ex2);
			}
		}

		private void ApplyViewpoint(ref NativeProxy viewpoint)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				string text = "";
				// Called without prompting only to refresh twoD, whose inverse is passed to
				// mSetView.
				mOkToSetView(ref text, ref twoD, false);
				mSetView(!twoD, viewpoint, chckSaveColored.Checked);
				Cursor.Current = Cursors.Default;
			}
			catch (Exception ex)
			{
				AppSettings.LogException(ex);
			}
		}

		/// <summary>
		/// If mOkToSetView refuses, the user may still continue after a Yes/No question.
		/// completeViewpointWhenDone records which path was taken, and tookSnapshot whether the
		/// image was produced.
		/// </summary>
		private bool PromptAndCreateSnapshot()
		{
			bool result = false;
			string viewpointGuid = "";
			bool flag = false;
			if (mOkToSetView(ref viewpointGuid, ref twoD, true))
			{
				flag = true;
				completeViewpointWhenDone = true;
			}
			else
			{
				DialogResult dialogResult = MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_NEW_VIEWPOINT_ERROR), ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					flag = true;
					completeViewpointWhenDone = false;
				}
			}
			if (!flag)
			{
				return result;
			}
			if (!mCreateSnapshot(mPicturePath))
			{
				tookSnapshot = false;
				return result;
			}
			tookSnapshot = true;
			try
			{
				// Reads the file mCreateSnapshot wrote to mPicturePath, the same name
				// WriteSnapshot later deletes.
				using (FileStream fileStream = new FileStream(Path.Combine(mPicturePath, AppSettings.FILE_SNAPSHOT), FileMode.Open, FileAccess.Read))
				{
					// Image.FromStream keeps reading from its source stream, so an image loaded
					// inside this using block can fail to draw or save once the FileStream is
					// disposed; a copy that does not depend on the stream is kept instead.
					Image image;
					using (Image source = Image.FromStream(fileStream))
					{
						image = new Bitmap(source);
					}
					currentImage = image;
					pictPreview.Image = image;
					AppSettings.CenterImageInPictureBox(ref pictPreview);
					pictPreview.Refresh();
					result = true;
				}
			}
			catch (Exception ex)
			{
				AppSettings.LogException(ex);
				tookSnapshot = false;
				MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_ERROR_CREATING_SNAPSHOT), ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			return result;
		}
	}
}
