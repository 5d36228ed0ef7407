/*
 * Static helpers for three jobs: closing a native item and dropping it from an open-items
 * dictionary, resolving names and role labels by walking indexed entries, and cropping or
 * letterboxing images. The lookups share one pattern: get a count from DlgMain.GetMinKey, fetch
 * each entry with DlgMain.FetchEntry, and compare with AreEqual. FindItemName delegates to
 * GetItemNameAt, and GetRoleLabel delegates to FindItemIndex, which reads its project from
 * mDataModel. CenterImageInPictureBox and CropToSize crop to a target aspect ratio through
 * CropBitmap, while FitImageToPictureBox and ResizeImage scale to fit and pad with the canvas
 * color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using DataAccess;
using Interop.Descriptors;
using TeamRoles;
using DlgMain = BCF_Manager.DlgMain;

namespace Configuration
{
	internal partial class AppSettings
	{
		/// <summary>
		/// Closes the item before inspecting it. With no active error, the item is excluded from
		/// publishing, its guid is removed from openItems, and true is returned. With an error, a
		/// deleted item returns true silently, while any other item goes to ShowPublishFailure and
		/// yields false. A failed cast or any other exception is handed to HandleIgnoredException
		/// and also yields false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool RefreshOrEvict(object item, Dictionary<string, NativeObject> openItems, bool notify = true)
		{
			bool flag = true;
			try
			{
				NativeObject nativeObject = (NativeObject)item;
				nativeObject.Close();
				if (!nativeObject.HasActiveError())
				{
					nativeObject.IncludeInPublish(false);
					if (openItems.ContainsKey(nativeObject.GetGuid()))
					{
						openItems.Remove(nativeObject.GetGuid());
					}
				}
				else
				{
					bool flag2 = nativeObject.IsDeleted();
					if (!flag2)
					{
						ShowPublishFailure(item, openItems, notify);
					}
					if (flag2)
					{
						return true;
					}
					flag = false;
				}
			}
			catch (Exception exceptionMsg)
			{
				HandleIgnoredException(exceptionMsg);
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Resolves a path from the current assembly's location, reads a setting from it, and casts
		/// the result to string, so a non-string setting throws here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetCurrentUserRole()
		{
			return (string)ReadSettingFrom(ResolvePath(GetAssemblyLocation(GetCurrentAssembly())));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetCurrentUserKey()
		{
			return (string)GetDirectoryOfPath(GetAssemblyLocation(GetCurrentAssembly()));
		}

		/// <summary>
		/// Returns true at the first entry for which IsEntryIteratorEmpty holds. A null argument or
		/// a zero count returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasMatchingItem(object items)
		{
			bool result = false;
			if (items == null)
			{
				return result;
			}
			uint count = DlgMain.GetMinKey(items);
			for (uint index = 0u; index < count; index++)
			{
				if (DlgMain.IsEntryIteratorEmpty(DlgMain.FetchEntry(items, index)))
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Keys run contiguously from 0 to the user count minus one, each mapped to that user's
		/// comment. A null project gives an empty dictionary, and a non-BcfProject argument throws
		/// because nothing here catches it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IDictionary<uint, string> ToIndexedNames(object project)
		{
			Dictionary<uint, string> result = new Dictionary<uint, string>();
			if (project != null)
			{
				for (uint num = ((BcfProject)project).GetNumberOfUsers(), num2 = 0u; num2 < num; num2++)
				{
					result[num2] = ((BcfProject)project).GetUserByIndex(num2).GetComment();
				}
			}
			return result;
		}

		/// <summary>
		/// Prefers ReadNextEntry and falls back to GetWrappedItems only when that gives an empty
		/// string. The fetch and cast sit outside the try, so their exceptions reach the caller,
		/// while read failures are logged and return the value held so far.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetItemNameAt(object items, uint index, bool notify = true)
		{
			NativeDescriptor descriptor = (NativeDescriptor)DlgMain.FetchEntry(items, index);
			string result = string.Empty;
			try
			{
				result = (string)DlgMain.ReadNextEntry(descriptor);
				if (AreEqual(result, string.Empty))
				{
					result = (string)DlgMain.GetWrappedItems(descriptor);
				}
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
			return result;
		}

		/// <summary>
		/// Both sides are lowercased, so the match ignores case. The count is re-read on every
		/// pass, and the first hit is returned through GetItemNameAt. No match or any exception
		/// returns an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FindItemName(object items, object name, bool notify = true)
		{
			string result = string.Empty;
			name = ToLowerText(name);
			try
			{
				uint index = 0u;
				while (index < DlgMain.GetMinKey(items))
				{
					if (AreEqual(ToLowerText(DlgMain.GetWrappedItems(DlgMain.FetchEntry(items, index))), name))
					{
						result = GetItemNameAt(items, index, notify);
						break;
					}
					index++;
				}
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
			return result;
		}

		/// <summary>
		/// Unlike FindItemName, this comparison is not lowercased. It returns the first matching
		/// index, otherwise defaultIndex, and any exception is swallowed so the default comes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static uint FindItemIndex(object name, uint defaultIndex = uint.MaxValue)
		{
			uint result = defaultIndex;
			try
			{
				BcfProject project = (BcfProject)DlgMain.ReadValue(mDataModel);
				uint count = DlgMain.GetMinKey(project);
				for (uint index = 0u; index < count; index++)
				{
					if (AreEqual(DlgMain.GetWrappedItems(DlgMain.FetchEntry(project, index)), name))
					{
						result = index;
						break;
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// When no entry matches, FindItemIndex's uint.MaxValue is passed to FetchEntry unchanged.
		/// Roles outside the four listed kinds, and any logged exception, give an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetRoleLabel(object name)
		{
			string result = string.Empty;
			try
			{
				uint index = FindItemIndex(name, uint.MaxValue);
				DescriptorKind role = GetMemberRole(DlgMain.FetchEntry(DlgMain.ReadValue(mDataModel), index));
				switch (role)
				{
				case DescriptorKind.teamMemberRoleViewer:
					result = (string)GetLocalizedText(UI_TMR_VIEWER);
					break;
				case DescriptorKind.teamMemberRoleEditor:
					result = (string)GetLocalizedText(UI_TMR_EDITOR);
					break;
				case DescriptorKind.teamMemberRoleProjectLeader:
					result = (string)GetLocalizedText(UI_TMR_PROJECT_LEADER);
					break;
				case DescriptorKind.teamMemberRoleReviewer:
					result = (string)GetLocalizedText(UI_TMR_REVIEWER);
					break;
				}
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
			return result;
		}

		/// <summary>
		/// Decodes encoded image bytes. There is no catch here, so invalid data makes
		/// Image.FromStream throw to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Image LoadImageFromBytes(object data)
		{
			return Image.FromStream(new MemoryStream((byte[])data));
		}

		/// <summary>
		/// Crops the box's image to the box's aspect ratio around its centre, keeping the image's
		/// own pixel size. For example, a 200x100 box and a 400x400 image give ratios 2 and 1, so
		/// scale = 400/200 = 2 and the crop is 400x200 at (0,100). Exceptions are logged and the
		/// image stays unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CenterImageInPictureBox(ref PictureBox pictureBox)
		{
			try
			{
				Size boxSize = pictureBox.Size;
				double boxRatio = (double)boxSize.Width / boxSize.Height;
				double imageRatio = (double)pictureBox.Image.Width / (double)pictureBox.Image.Height;
				double scale;
				if (boxRatio / imageRatio > 1d)
				{
					scale = (double)pictureBox.Image.Width / boxSize.Width;
				}
				else
				{
					scale = (double)pictureBox.Image.Height / boxSize.Height;
				}
				double width = scale * boxSize.Width;
				double height = scale * boxSize.Height;
				double left = (pictureBox.Image.Width - width) / 2d;
				double top = (pictureBox.Image.Height - height) / 2d;
				Rectangle area = new Rectangle(new Point((int)left, (int)top), new Size((int)width, (int)height));
				pictureBox.Image = CropBitmap((Bitmap)pictureBox.Image, area);
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		}

		/// <summary>
		/// Only the ratio of size matters, not its dimensions. For example, a 300x600 source with
		/// size 100x100 gives 1/0.5 = 2 &gt; 1, so scale = 3 and the crop is 300x300 at (0,150).
		/// Any exception is logged and returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Image CropToSize(object image, Size size)
		{
			try
			{
				Image source = (Image)image;
				double targetRatio = (double)size.Width / (double)size.Height;
				double imageRatio = (double)source.Width / (double)source.Height;
				double scale;
				if (targetRatio / imageRatio > 1d)
				{
					scale = (double)source.Width / (double)size.Width;
				}
				else
				{
					scale = (double)source.Height / (double)size.Height;
				}
				double width = scale * size.Width;
				double height = scale * size.Height;
				double left = (source.Width - width) / 2d;
				double top = (source.Height - height) / 2d;
				Rectangle area = new Rectangle(new Point((int)left, (int)top), new Size((int)width, (int)height));
				return CropBitmap((Bitmap)image, area);
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
			return null;
		}

		/// <summary>
		/// Copies area into a new bitmap of exactly that size at the origin. On failure it logs and
		/// returns the input cast to Bitmap.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Bitmap CropImage(object image, Rectangle area)
		{
			try
			{
				Bitmap bitmap = new Bitmap(area.Width, area.Height);
				Graphics graphics = Graphics.FromImage(bitmap);
				Rectangle destRect = new Rectangle(new Point(0, 0), new Size(area.Width, area.Height));
				graphics.DrawImage((Image)image, destRect, area, GraphicsUnit.Pixel);
				return bitmap;
			}
			catch (Exception ex)
			{
				LogException(ex);
				return (Bitmap)image;
			}
		}

		/// <summary>
		/// Letterboxes the image inside the box using the smaller of the two ratios. For example, a
		/// 200x100 box and a 400x400 image give scale 0.25, left = (200-100)/2 = 50, and a 100x100
		/// drawing at (50,0). The canvas is cleared first so the side bands take GetCanvasColor.
		/// The offset is rounded by Convert.ToInt32, while the draw size is truncated.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FitImageToPictureBox(ref PictureBox pictureBox)
		{
			int boxWidth = pictureBox.Width;
			int boxHeight = pictureBox.Height;
			Image image = pictureBox.Image;
			int imageWidth = image.Width;
			int imageHeight = image.Height;
			int left = 0;
			int top = 0;
			float widthRatio = (float)boxWidth / (float)imageWidth;
			float heightRatio = (float)boxHeight / (float)imageHeight;
			float scale;
			if (heightRatio < widthRatio)
			{
				scale = heightRatio;
				left = Convert.ToInt32((boxWidth - imageWidth * scale) / 2f);
			}
			else
			{
				scale = widthRatio;
				top = Convert.ToInt32((boxHeight - imageHeight * scale) / 2f);
			}
			int drawWidth = (int)(imageWidth * scale);
			int drawHeight = (int)(imageHeight * scale);
			Bitmap bitmap = new Bitmap(boxWidth, boxHeight, PixelFormat.Format24bppRgb);
			bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
			Graphics graphics = Graphics.FromImage(bitmap);
			ClearCanvas(graphics, GetCanvasColor());
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			graphics.DrawImage(image, new Rectangle(left, top, drawWidth, drawHeight), new Rectangle(0, 0, imageWidth, imageHeight), GraphicsUnit.Pixel);
			graphics.Dispose();
			pictureBox.Image = bitmap;
		}

		/// <summary>
		/// Same letterbox math as FitImageToPictureBox, but sized to width and height and returned
		/// as a new bitmap without changing the input. The 24bpp format has no alpha channel, so
		/// transparent pixels end up over the canvas color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Image ResizeImage(object image, int width, int height)
		{
			Image source = (Image)image;
			int sourceWidth = source.Width;
			int sourceHeight = source.Height;
			int left = 0;
			int top = 0;
			float widthRatio = (float)width / (float)sourceWidth;
			float heightRatio = (float)height / (float)sourceHeight;
			float scale;
			if (heightRatio < widthRatio)
			{
				scale = heightRatio;
				left = Convert.ToInt32((width - sourceWidth * scale) / 2f);
			}
			else
			{
				scale = widthRatio;
				top = Convert.ToInt32((height - sourceHeight * scale) / 2f);
			}
			int drawWidth = (int)(sourceWidth * scale);
			int drawHeight = (int)(sourceHeight * scale);
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			bitmap.SetResolution(source.HorizontalResolution, source.VerticalResolution);
			Graphics graphics = Graphics.FromImage(bitmap);
			ClearCanvas(graphics, GetCanvasColor());
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			graphics.DrawImage(source, new Rectangle(left, top, drawWidth, drawHeight), new Rectangle(0, 0, sourceWidth, sourceHeight), GraphicsUnit.Pixel);
			graphics.Dispose();
			return bitmap;
		}

		/// <summary>
		/// Compares runningApp against four resource strings: the first two give 1.2, the next two
		/// 1.1, and anything else 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float GetAppScaleFactor()
		{
			if (AreEqual(runningApp, GetResourceString(37460)))
			{
				return 1.2f;
			}
			if (AreEqual(runningApp, GetResourceString(37478)))
			{
				return 1.2f;
			}
			if (AreEqual(runningApp, GetResourceString(37496)))
			{
				return 1.1f;
			}
			if (AreEqual(runningApp, GetResourceString(37520)))
			{
				return 1.1f;
			}
			return 1f;
		}

		/// <summary>
		/// True exactly for the two runningApp values that get 1.2 in GetAppScaleFactor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UsesScaledLayout()
		{
			return AreEqual(runningApp, GetResourceString(37460)) || AreEqual(runningApp, GetResourceString(37478));
		}
	}
}
