/*
 * Static helpers on AppSettings that commit and check editable records, look up entries in item
 * collections by position or name, turn a team member's role into localized text, and crop or
 * scale images for picture boxes. CommitEntry runs ValidateEntry once CommitEdit succeeds, and
 * ValidateEntry keeps the caller's pendingEntries dictionary, keyed by each record's GetKey(), in
 * step with whether the record still has changes. GetRoleDisplayName finds a record in mDataModel
 * through FindIndexOfRecord. CenterImageInPictureBox and ResizeImageToFit work out a crop
 * rectangle and pass it to CropBitmap, while RenderScaledImage and CreateThumbnail fit the whole
 * image onto a white canvas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AppConfiguration
{
    internal partial class AppSettings
    {
        #region Public Statics - Common

        /// <summary>
        /// Commits the pending edit and then validates the record with notification on. If
        /// CommitEdit throws, a localized error box is shown, the exception is handled, and
        /// validation is skipped, so the result is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CommitEntry(object entry, Dictionary<string, Models.EditableRecord> pendingEntries)
        {
            bool success = true;
            try
            {
                ((Models.EditableRecord)entry).CommitEdit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_ERROR_INTERNAL, MessageCatalog.StringTable.GetString(0x11b7e)), MessageCatalog.StringTable.GetString(0x3f48), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                HandleException(ex);
                success = false;
            }
            if (success)
            {
                success = ValidateEntry(entry, pendingEntries, true);
            }
            return success;
        }

        /// <summary>
        /// Returns true only when the refreshed record has changes and IsValid passes. An invalid
        /// record goes to ReportInvalidEntry, which is passed notify, and the method returns false.
        /// A record with no changes is marked unchanged and its key is removed from pendingEntries,
        /// and the result stays true. Any exception is handled and gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ValidateEntry(object entry, Dictionary<string, Models.EditableRecord> pendingEntries, bool notify = true)
        {
            bool success = true;
            try
            {
                ((Models.EditableRecord)entry).Refresh();
                if (((Models.EditableRecord)entry).HasChanges())
                {
                    bool valid = ((Models.EditableRecord)entry).IsValid();

                    if (!valid)
                    {
                        // The valid case returns at once, so a valid changed record keeps its
                        // entry in pendingEntries.
                        ReportInvalidEntry(entry, pendingEntries, notify);
                    }
                    if (valid)
                    {
                        return true;
                    }
                    success = false;
                }
                else
                {
                    ((Models.EditableRecord)entry).SetChanged(false);
                    // The ContainsKey check makes a missing key a no-op before the record's key is
                    // removed.
                    if (pendingEntries.ContainsKey(((Models.EditableRecord)entry).GetKey()))
                    {
                        pendingEntries.Remove(((Models.EditableRecord)entry).GetKey());
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Takes the running assembly's location, reads its path details and returns the details
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LoadStoredText()
        {
            return (string)GetDetailsText(ReadPathDetails(GetAssemblyLocation(GetCurrentAssembly())));
        }

        /// <summary>
        /// Returns the directory that holds the running assembly's file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LoadStoredValue()
        {
            return (string)GetDirectoryOfPath(GetAssemblyLocation(GetCurrentAssembly()));
        }

        /// <summary>
        /// A null collection gives false. The scan stops at the first item for which IsItemFlagged
        /// is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasMatchingItem(object items)
        {
            bool found = false;
            if (items != null)
            {
                uint count = GetItemCount(items);
                for (uint index = 0; index < count; index++)
                {
                    if (IsItemFlagged(GetItemAt(items, index)))
                    {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Keys are positions 0 to count-1, each mapped to that record's name. For example, records
        /// named A and B give {0: A, 1: B}. A null argument gives an empty dictionary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDictionary<uint, string> ItemsToDictionary(object records)
        {
            Dictionary<uint, string> result = new Dictionary<uint, string>();
            if (records != null)
            {
                uint count = ((Storage.RecordCollection)records).GetCount();
                for (uint index = 0; index < count; ++index)
                {
                    result[index] = ((Storage.RecordCollection)records).GetItem(index).GetName();
                }
            }
            return result;
        }

        /// <summary>
        /// Falls back to the item name when the display text is empty. preferDisplayText is not
        /// read here. The item lookup and cast happen before the try block, so failures there reach
        /// the caller. A failure inside the try block is logged, and the method returns an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetItemText(object items, uint index, bool preferDisplayText = true)
        {
            Serialization.ItemReference item = (Serialization.ItemReference)GetItemAt(items, index);
            string text = string.Empty;
            try
            {
                text = (string)GetItemDisplayText(item);
                if (text == string.Empty)
                {
                    text = (string)GetItemName(item);
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return text;
        }

        /// <summary>
        /// Matches names without regard to case by lowering both the search name and each item
        /// name. It returns the text of the first match, or an empty string when nothing matches or
        /// an exception is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FindItemTextByName(object items, object name, bool preferDisplayText = true)
        {
            string text = string.Empty;
            name = ToLowerText(name);
            try
            {
                uint index = 0;
                // The item count is read again on every pass of the loop.
                while (index < GetItemCount(items))
                {
                    if ((string)ToLowerText(GetItemName(GetItemAt(items, index))) == (string)name)
                    {
                        text = GetItemText(items, index, preferDisplayText);
                        break;
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return text;
        }

        /// <summary>
        /// Searches the records of mDataModel for a name that is exactly equal, with case counted.
        /// It returns defaultIndex when nothing matches, and also when an exception occurs, which
        /// is swallowed without logging.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint FindIndexOfRecord(object name, uint defaultIndex = uint.MaxValue)
        {
            uint result = defaultIndex;
            try
            {
                Storage.RecordCollection records = (Storage.RecordCollection)GetRecords(mDataModel);
                uint count = GetItemCount(records);
                for (uint index = 0; index < count; index++)
                {
                    if ((string)GetItemName(GetItemAt(records, index)) == (string)name)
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

        #endregion

        #region Public Statics - Methods

        /// <summary>
        /// Maps the member's role to one of four localized labels. Any other role, or an exception
        /// (which is logged), leaves the result as an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRoleDisplayName(object memberName)
        {
            string roleName = string.Empty;
            try
            {
                // If the name is not found, the index is uint.MaxValue, and the item lookup then
                // depends on how GetItemAt handles that index.
                uint index = FindIndexOfRecord(memberName, uint.MaxValue);
                Teams.TeamMemberRole role = GetMemberRole(GetItemAt(GetRecords(mDataModel), index));
                switch (role)
                {
                    case Teams.TeamMemberRole.teamMemberRoleProjectLeader:
                        roleName = (string)GetLocalizedText(UI_TMR_PROJECT_LEADER);
                        break;
                    case Teams.TeamMemberRole.teamMemberRoleEditor:
                        roleName = (string)GetLocalizedText(UI_TMR_EDITOR);
                        break;
                    case Teams.TeamMemberRole.teamMemberRoleViewer:
                        roleName = (string)GetLocalizedText(UI_TMR_VIEWER);
                        break;
                    case Teams.TeamMemberRole.teamMemberRoleReviewer:
                        roleName = (string)GetLocalizedText(UI_TMR_REVIEWER);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return roleName;
        }

        #endregion

        #region Image Conversion

        /// <summary>
        /// The data must be a byte array. The MemoryStream is left open because GDI+ images loaded
        /// from a stream need that stream for their lifetime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image ImageFromBytes(object data)
        {
            return Image.FromStream(new MemoryStream((byte[])data));
        }

        /// <summary>
        /// Replaces the box's image with a centered crop that has the box's aspect ratio, in source
        /// pixels. Example: for a 200x100 box and a 400x400 image, 2/1 &gt; 1 gives scale 400/200 =
        /// 2, so the crop is 400x200 at (0,100). For a 100x200 box and the same image, the ratio is
        /// 0.5, scale = 400/200 = 2, and the crop is 200x400 at (100,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CenterImageInPictureBox(ref PictureBox pictureBox)
        {
            try
            {
                Size boxSize = pictureBox.Size;
                double boxRatio = (double)boxSize.Width / boxSize.Height;
                double imageRatio = (double)pictureBox.Image.Width / pictureBox.Image.Height;
                double scale;
                if (boxRatio / imageRatio > 1)
                {
                    scale = (double)pictureBox.Image.Width / boxSize.Width;
                }
                else
                {
                    scale = (double)pictureBox.Image.Height / boxSize.Height;
                }
                double width = scale * boxSize.Width;
                double height = scale * boxSize.Height;
                double left = (pictureBox.Image.Width - width) / 2;
                double top = (pictureBox.Image.Height - height) / 2;
                Rectangle area = new Rectangle(new Point((int)left, (int)top), new Size((int)width, (int)height));
                // If the crop fails, CropBitmap returns null and the box's image becomes null.
                // Failures before this point are logged and leave the image unchanged.
                pictureBox.Image = CropBitmap((Bitmap)pictureBox.Image, area);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// Uses the same centered-crop arithmetic as CenterImageInPictureBox, but returns the
        /// result. The crop has targetSize's aspect ratio at source resolution and is not scaled
        /// down to targetSize. Any failure is logged and gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image ResizeImageToFit(object image, Size targetSize)
        {
            try
            {
                Image source = (Image)image;
                double targetRatio = (double)targetSize.Width / targetSize.Height;
                double sourceRatio = (double)source.Width / source.Height;
                double scale;
                if (targetRatio / sourceRatio > 1)
                {
                    scale = (double)source.Width / targetSize.Width;
                }
                else
                {
                    scale = (double)source.Height / targetSize.Height;
                }
                double width = scale * targetSize.Width;
                double height = scale * targetSize.Height;
                double left = (source.Width - width) / 2;
                double top = (source.Height - height) / 2;
                Rectangle area = new Rectangle(new Point((int)left, (int)top), new Size((int)width, (int)height));
                return CropBitmap((Bitmap)image, area);
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Copies the area of the source into a new bitmap of exactly that size, drawn at the
        /// origin. A zero or negative size makes the Bitmap constructor throw, and that exception
        /// is logged and gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap CropBitmap(object image, Rectangle area)
        {
            try
            {
                Bitmap result = new Bitmap(area.Width, area.Height);
                Graphics graphics = Graphics.FromImage(result);
                Rectangle target = new Rectangle(new Point(0, 0), new Size(area.Width, area.Height));
                graphics.DrawImage((Image)image, target, area, GraphicsUnit.Pixel);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Letterboxes the image into a box-sized 24-bit bitmap on white, keeping its aspect ratio,
        /// and replaces the box's image with it. The smaller of the two ratios wins, and the
        /// leftover space is split evenly on the other axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RenderScaledImage(ref PictureBox pictureBox)
        {
            int boxWidth = pictureBox.Width;
            int boxHeight = pictureBox.Height;
            Image source = (Image)pictureBox.Image;
            int sourceWidth = source.Width;
            int sourceHeight = source.Height;
            int sourceX = 0, sourceY = 0, targetX = 0, targetY = 0;
            float scale;
            float widthRatio = (float)boxWidth / (float)sourceWidth;
            float heightRatio = (float)boxHeight / (float)sourceHeight;
            // Example: for a 300x200 box and a 600x600 image, widthRatio is 0.5 and heightRatio is
            // about 0.333. The height ratio wins, so the image is drawn at about 200x200 with
            // targetX = (300 - 200) / 2 = 50, leaving white bands 50 px wide on each side.
            if (heightRatio < widthRatio)
            {
                scale = heightRatio;
                targetX = Convert.ToInt32((boxWidth - sourceWidth * scale) / 2f);
            }
            else
            {
                scale = widthRatio;
                targetY = Convert.ToInt32((boxHeight - sourceHeight * scale) / 2f);
            }
            int targetWidth = (int)(sourceWidth * scale);
            int targetHeight = (int)(sourceHeight * scale);
            Bitmap result = new Bitmap(boxWidth, boxHeight, PixelFormat.Format24bppRgb);
            // Copying the source DPI keeps the new bitmap's physical size consistent with the
            // original when it is displayed or printed.
            result.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            Graphics graphics = Graphics.FromImage(result);
            // Clearing to white fills the bars that the scaled image does not cover, since a new
            // 24-bit bitmap would otherwise show black there.
            graphics.Clear(Color.White);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(source, new Rectangle(targetX, targetY, targetWidth, targetHeight), new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight), GraphicsUnit.Pixel);
            graphics.Dispose();
            pictureBox.Image = result;
        }

        /// <summary>
        /// Works like RenderScaledImage but returns a new width x height bitmap and leaves the
        /// source untouched. Example: a 400x200 source into 100x100 gives widthRatio 0.25 and
        /// heightRatio 0.5. The width ratio wins, so the image is drawn at 100x50 with targetY =
        /// (100 - 50) / 2 = 25, leaving white bands above and below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image CreateThumbnail(object image, int width, int height)
        {
            Image source = (Image)image;
            int sourceWidth = source.Width;
            int sourceHeight = source.Height;
            int sourceX = 0, sourceY = 0, targetX = 0, targetY = 0;
            float scale;
            float widthRatio = (float)width / (float)sourceWidth;
            float heightRatio = (float)height / (float)sourceHeight;
            if (heightRatio < widthRatio)
            {
                scale = heightRatio;
                targetX = Convert.ToInt32((width - sourceWidth * scale) / 2f);
            }
            else
            {
                scale = widthRatio;
                targetY = Convert.ToInt32((height - sourceHeight * scale) / 2f);
            }
            int targetWidth = (int)(sourceWidth * scale);
            int targetHeight = (int)(sourceHeight * scale);
            Bitmap thumbnail = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            thumbnail.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            Graphics graphics = Graphics.FromImage(thumbnail);
            graphics.Clear(Color.White);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(source, new Rectangle(targetX, targetY, targetWidth, targetHeight), new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight), GraphicsUnit.Pixel);
            graphics.Dispose();
            return thumbnail;
        }

        #endregion
    }
}
