using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace utilUIDotNet.UserControls.Basic
{
    /// <summary>
    /// Thumbnails of the files of a folder (FolderName, FileFilter such as "*.d;*.png") or of a
    /// given file list. The thumbnails are made one by one on the idle ticks (OnIdle); each item's
    /// Tag is the file's path. The host may reject files (OnValidateFile) and give tool tips.
    /// </summary>
    public class ControlFileListView : ListView
    {
        public delegate void ToolTipChangedEventHandler(ControlFileListView item, string file, out string text);
        public delegate void ValidateFileEventHandler(string file, out bool isValid);

        public event ToolTipChangedEventHandler OnSetToolTipText;
        public event ValidateFileEventHandler OnValidateFile;

        private static readonly HashSet<string> ImageExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff" };
        private readonly ImageList thumbnails = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        private readonly Queue<ListViewItem> pending = new Queue<ListViewItem>();
        private string folderName = "";
        private int thumbNailSize = 80;

        public ControlFileListView()
        {
            View = View.LargeIcon;
            LargeImageList = thumbnails;
            thumbnails.ImageSize = new Size(thumbNailSize, thumbNailSize);
        }

        /// <summary>Side of a thumbnail in pixels.</summary>
        public int ThumbNailSize
        {
            get { return thumbNailSize; }
            set
            {
                thumbNailSize = Math.Max(16, Math.Min(256, value));
                thumbnails.ImageSize = new Size(thumbNailSize, thumbNailSize);
                ReLoadItems();
            }
        }

        /// <summary>Space between the thumbnails.</summary>
        public Size Spacing { get; set; } = new Size(5, 25);

        /// <summary>File patterns shown, separated by ';' (empty: all files).</summary>
        public string FileFilter { get; set; } = "";

        /// <summary>False stops the loading of thumbnails.</summary>
        public bool CanLoad { get; set; } = true;

        /// <summary>The folder shown; empty shows nothing (or the list given to LoadItems).</summary>
        public string FolderName
        {
            get { return folderName; }
            set
            {
                folderName = value ?? "";
                ReLoadItems();
            }
        }

        /// <summary>Shows the given files.</summary>
        public void LoadItems(List<string> files)
        {
            BeginUpdate();
            Items.Clear();
            thumbnails.Images.Clear();
            pending.Clear();
            foreach (string file in files ?? new List<string>())
                AddFile(file);
            EndUpdate();
        }

        /// <summary>Reads the folder anew.</summary>
        public void ReLoadItems()
        {
            List<string> files = new List<string>();
            if (folderName.Length > 0 && Directory.Exists(folderName))
            {
                string[] patterns = string.IsNullOrEmpty(FileFilter) ? new[] { "*" } : FileFilter.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string pattern in patterns)
                {
                    try
                    {
                        files.AddRange(Directory.GetFiles(folderName, pattern.Trim()));
                    }
                    catch (Exception)
                    {
                        // An unreadable folder shows no files.
                    }
                }
                files.Sort(StringComparer.OrdinalIgnoreCase);
            }
            LoadItems(files);
        }

        private void AddFile(string file)
        {
            bool valid = true;
            OnValidateFile?.Invoke(file, out valid);
            if (!valid)
                return;
            ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(file)) { Tag = file };
            if (OnSetToolTipText != null)
            {
                string text;
                OnSetToolTipText(this, file, out text);
                item.ToolTipText = text;
            }
            Items.Add(item);
            pending.Enqueue(item);
        }

        /// <summary>Makes the next waiting thumbnail.</summary>
        public void OnIdle()
        {
            if (!CanLoad || pending.Count == 0 || IsDisposed)
                return;
            ListViewItem item = pending.Dequeue();
            if (item.ListView != this)
                return;
            thumbnails.Images.Add(MakeThumbnail((string)item.Tag));
            item.ImageIndex = thumbnails.Images.Count - 1;
        }

        private Bitmap MakeThumbnail(string file)
        {
            Bitmap thumbnail = new Bitmap(thumbNailSize, thumbNailSize);
            try
            {
                using (Graphics g = Graphics.FromImage(thumbnail))
                {
                    Image image = ImageExtensions.Contains(Path.GetExtension(file)) ? Image.FromFile(file) : Icon.ExtractAssociatedIcon(file)?.ToBitmap();
                    using (image)
                    {
                        if (image != null)
                        {
                            double factor = Math.Min((double)thumbNailSize / image.Width, (double)thumbNailSize / image.Height);
                            int w = Math.Max(1, (int)(image.Width * factor)), h = Math.Max(1, (int)(image.Height * factor));
                            g.DrawImage(image, (thumbNailSize - w) / 2, (thumbNailSize - h) / 2, w, h);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A file without a readable picture keeps the empty thumbnail.
            }
            return thumbnail;
        }
    }
}
