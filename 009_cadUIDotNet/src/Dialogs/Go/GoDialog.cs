using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace cadUIDotNet.Dialogs.Go
{
    /// <summary>
    /// Folder and file choice of the program. Both return 0 when the user chose and write the
    /// choice into path, else 1 with path unchanged. The dialog starts in path, or where the last
    /// choice of the same key was made.
    /// </summary>
    public static class GoDialog
    {
        private static readonly Dictionary<string, string> lastFolders = new Dictionary<string, string>();

        private static string StartFolder(string path, string key)
        {
            if (!string.IsNullOrEmpty(path))
            {
                string folder = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                    return folder;
            }
            string last;
            return key != null && lastFolders.TryGetValue(key, out last) ? last : "";
        }

        /// <param name="mustExist">Only an existing folder can be chosen (no new folder).</param>
        public static int FsGoDirSelect(string title, bool mustExist, ref string path, string key)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = title;
                dialog.ShowNewFolderButton = !mustExist;
                dialog.SelectedPath = StartFolder(path, key);
                if (dialog.ShowDialog() != DialogResult.OK)
                    return 1;
                path = dialog.SelectedPath;
            }
            if (key != null)
                lastFolders[key] = path;
            return 0;
        }

        /// <param name="mustExist">Only an existing file can be chosen.</param>
        public static int FsGoFileSelect(string title, bool mustExist, ref string path, string key)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.CheckFileExists = mustExist;
                dialog.InitialDirectory = StartFolder(path, key);
                dialog.FileName = string.IsNullOrEmpty(path) ? "" : Path.GetFileName(path);
                if (dialog.ShowDialog() != DialogResult.OK)
                    return 1;
                path = dialog.FileName;
            }
            if (key != null)
                lastFolders[key] = Path.GetDirectoryName(path);
            return 0;
        }
    }
}
