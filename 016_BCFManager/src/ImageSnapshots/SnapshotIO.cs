/*
 * Adds trimmed text comments to issue objects, and moves PNG snapshot bytes between image files,
 * in-memory images and native stream nodes. On the write side, a file path is first validated by
 * IsValidImageFile and read by ReadSnapshotBytes, while an Image is encoded to PNG; both then go
 * to TryWriteSnapshot. On the read side, TryGetSnapshotBytes passes a node's viewpoint to
 * TryRenderSnapshot. That method opens the image in an external program and returns bytes only if
 * the file was rewritten. Most failures go through AppSettings.HandleIgnoredException and become
 * false or null rather than being thrown.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Bindings;
using Configuration;
using Entities;
using Filters;
using Interop.Streams;

namespace ImageSnapshots
{
	internal static class SnapshotIO
	{
		/// <summary>
		/// The casts on issue and comment sit outside the try, so issue must be a NativeObject and
		/// comment a string. The stored text is the trimmed form, and blank text is rejected before
		/// any native call.
		/// </summary>
		public static bool TryAddComment(object issue, object comment)
		{
			if (!((NativeObject)issue).IsOperationAllowed(IssueOperation.operationIssueCreateComment))
			{
				return false;
			}

			string text = ((string)comment).Trim();

			if (text.Length == 0)
			{
				return false;
			}

			try
			{
				((NativeObject)issue).CreateComment().SetText(text);

				return true;
			}
			catch (Exception ex)
			{
				AppSettings.HandleIgnoredException(ex);
				return false;
			}
		}

		/// <summary>
		/// Checking for blank text up front avoids walking the issues at all. The |= makes the
		/// result true if any single issue accepted the comment; for example, three issues with one
		/// allowing comments gives true.
		/// </summary>
		public static bool TryAddCommentToItems(IEnumerable<NativeObject> issues, object comment)
		{
			if (((string)comment).Trim().Length == 0)
			{
				return false;
			}

			bool added = false;

			try
			{
				foreach (NativeObject issue in issues)
				{
					added |= TryAddComment(issue, comment);
				}
			}
			catch (Exception ex)
			{
				AppSettings.HandleIgnoredException(ex);
			}

			return added;
		}

		public static bool TryWriteSnapshotFile(object node, object fileName, bool showErrors = true)
		{
			byte[] data = ReadSnapshotBytes(fileName, showErrors);

			// Null covers a missing file, an undecodable image and a failed read alike.
			if (data == null)
			{
				return false;
			}

			return TryWriteSnapshot(node, data, true);
		}

		public static bool TryWriteImageSnapshot(object node, object image, bool showErrors = true)
		{
			try
			{
				using (MemoryStream stream = new MemoryStream())
				{
					((Image)image).Save(stream, ImageFormat.Png);

					// Returns false when storing fails, so PNG encoding alone does not count
					// as success.
					if (!TryWriteSnapshot(node, stream.ToArray(), showErrors))
					{
						return false;
					}
				}

				return true;
			}
			catch (Exception ex)
			{
				AppSettings.HandleIgnoredException(ex);
				return false;
			}
		}

		public static bool TryWriteSnapshot(object node, object data, bool showErrors = true)
		{
			// Data must be a byte array, and empty input is rejected before the node is cast or
			// touched.
			if (data == null || ((Array)data).Length == 0)
			{
				return false;
			}

			try
			{
				NativeWrapper wrapper = (NativeWrapper)node;

				NativeProxy snapshot;

				// With a viewpoint present, the bytes go into a duplicate viewpoint; otherwise
				// they go into the node's first child.
				if (wrapper.HasViewPoint())
				{
					snapshot = (NativeProxy)wrapper.CreateDuplicateViewPoint();
				}
				else
				{
					snapshot = (NativeProxy)wrapper.GetFirstChild();
				}

				((NativeStream)snapshot.GetItem()).Write((byte[])data, (uint)((Array)data).Length);

				return true;
			}
			catch (Exception ex)
			{
				if (showErrors)
				{
					AppSettings.HandleIgnoredException(ex);
				}

				return false;
			}
		}

		public static byte[] ReadSnapshotBytes(object fileName, bool showErrors = true)
		{
			if (!IsValidImageFile(fileName, true, PRIVIVEX.Localization.GetText(AppSettings.TEXT_ERROR_READING_SNAPSHOT)))
			{
				return null;
			}

			try
			{
				return File.ReadAllBytes((string)fileName);
			}
			catch (Exception ex)
			{
				AppSettings.HandleIgnoredException(ex);
				return null;
			}
		}

		/// <summary>
		/// Validity is tested by decoding with Image.FromFile and disposing at once. A missing file
		/// fails silently. A decode failure is logged and shows a message box only when showErrors
		/// is set and the message is not blank.
		/// </summary>
		public static bool IsValidImageFile(object fileName, bool showErrors = true, string errorMessage = null)
		{
			if (!File.Exists((string)fileName))
			{
				return false;
			}

			try
			{
				using (Image image = Image.FromFile((string)fileName))
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				if (showErrors)
				{
					AppSettings.HandleIgnoredException(ex);

					if (!string.IsNullOrWhiteSpace(errorMessage))
					{
						MessageBox.Show(errorMessage, ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Only nodes with a viewpoint proceed; any exception is swallowed, leaving data null and
		/// the result false.
		/// </summary>
		public static bool TryGetSnapshotBytes(this object node, out byte[] data)
		{
			data = null;

			try
			{
				if (((NativeWrapper)node).HasViewPoint())
				{
					return TryRenderSnapshot(((NativeWrapper)node).GetViewPoint(), out data);
				}
			}
			catch (Exception)
			{
			}

			return false;
		}

		public static bool TryRenderSnapshot(this object snapshot, out byte[] data)
		{
			data = null;

			try
			{
				NativeProxy proxy = (NativeProxy)snapshot;

				if (!proxy.HasSnapshot())
				{
					return false;
				}

				NativeStream stream = (NativeStream)proxy.GetItem();

				byte[] buffer = null;

				// The buffer is sized from the stream's position or length. If neither branch
				// applies, it stays null and the method returns false.
				if (stream.HasData())
				{
					buffer = new byte[(int)stream.GetPosition()];

					stream.Read(buffer, (uint)buffer.Length);
				}
				else if (stream.IsAtEnd())
				{
					buffer = new byte[(int)stream.GetLength()];

					stream.Append(buffer, (uint)buffer.Length);
				}

				if (buffer == null)
				{
					return false;
				}

				Image image;

				using (MemoryStream memory = new MemoryStream(buffer))
				using (Image decoded = Image.FromStream(memory))
				{
					// Copying into a new Bitmap lets the image outlive the MemoryStream, which
					// GDI+ otherwise needs kept open.
					image = new Bitmap(decoded);
				}

				// A fresh Guid gives each call its own temporary file.
				string tempFile = string.Concat(AppSettings.sSnapshotTempPath, Guid.NewGuid().ToString(ResourceLookup.ResourceLookup.GetString(39172)), ResourceLookup.ResourceLookup.GetString(34232));

				Directory.CreateDirectory(AppSettings.sSnapshotTempPath);

				image.Save(tempFile, ImageFormat.Png);

				image.Dispose();

				if (!File.Exists(tempFile))
				{
					return false;
				}

				// The write time is taken after saving, so a later, newer time shows that the
				// launched program rewrote the file.
				DateTime savedTime = File.GetLastWriteTimeUtc(tempFile);

				string quotedFile = string.Concat(ResourceLookup.ResourceLookup.GetString(34244), tempFile, ResourceLookup.ResourceLookup.GetString(34244));

				Process process = new Process();

				process.StartInfo.FileName = quotedFile;

				process.StartInfo.Verb = ResourceLookup.ResourceLookup.GetString(34250);

				// If the first launch throws, the process is nulled so that the fallback below
				// starts a second program with the quoted file as its argument.
				try
				{
					process.Start();
				}
				catch (Exception)
				{
					process.Dispose();

					process = null;
				}

				if (process == null)
				{
					process = new Process();

					process.StartInfo.FileName = ResourceLookup.ResourceLookup.GetString(34262);

					process.StartInfo.Arguments = quotedFile;

					try
					{
						process.Start();
					}
					catch (Exception)
					{
						process.Dispose();

						process = null;
					}
				}

				if (process != null)
				{
					// This blocks the calling thread, polling every 250 ms until the program
					// exits.
					while (!process.HasExited)
					{
						Thread.Sleep(0);
						Thread.Sleep(250);
					}

					// A file closed without saving keeps its old write time, so data stays null
					// and the method returns false.
					if (File.Exists(tempFile) && File.GetLastWriteTimeUtc(tempFile) > savedTime)
					{
						using (Image edited = Image.FromFile(tempFile))
						{
							using (MemoryStream result = new MemoryStream())
							{
								edited.Save(result, ImageFormat.Png);
								data = result.ToArray();
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return data != null;
		}
	}
}
