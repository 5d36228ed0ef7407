/*
 * Lists the PDF and ".ehl" course files found in the training folders and opens the chosen one on
 * double click. AddTrainingPaths builds the folder list: the optional area folder comes first and
 * the base training folder is always last. UpdateExplorerContent relies on that order, because it
 * looks for missing thumbnail and description files in the last folder. Each list item keeps its
 * full file path in Tag, and the double-click handler uses that path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CutilDotNet.Helper;
using CutilDotNet.Util;

namespace cadUIDotNet.Settings
{
    public class UserControlWelcomePageCourses : UserControlWelcomePageExplorer
    {
        public UserControlWelcomePageCourses(FormWelcomeScreen parentForm, bool useTiles) : base(parentForm, useTiles)
        {
        }

        public override void UpdateExplorerContent()
        {
            base.UpdateExplorerContent();
            // Filled by AddTrainingPaths. When it returns early this stays empty and no files are
            // listed.
            List<string> directoryList = new List<string>();
            AddTrainingPaths(directoryList);
            List<string> elements = PathHelper.GetFileList(directoryList, "*.pdf");
            elements.AddRange(PathHelper.GetFileList(directoryList, "*.ehl"));
            // PDF and ".ehl" results are merged and sorted by full path, so the two kinds
            // interleave.
            elements.Sort();

            foreach (string element in elements)
            {
                try
                {
                    bool isPdf = element.EndsWith(".pdf");

                    // For "C:\T\Intro.pdf", endIndex points at the '.', startIndex is 5 and len is
                    // 5, which gives "Intro".
                    int endIndex = element.LastIndexOf('.');
                    int startIndex = element.LastIndexOf('\\') + 1;
                    int len = endIndex - startIndex;

                    // A sidecar PNG next to the file is preferred. Otherwise the name is appended
                    // as-is to the last folder, which is the base training folder.
                    string thumbname = element.Substring(0, endIndex) + ".png";
                    if (!File.Exists(thumbname))
                    {
                        thumbname = directoryList[directoryList.Count - 1] + element.Substring(startIndex, len) + ".png";
                    }

                    // The default icon depends on the file type and on tile or list mode. In tile
                    // mode an existing thumbnail replaces it below.
                    int thumbindex = isPdf ? (UseTiles ? parentForm.ImagePdf : parentForm.IconPdf) : (UseTiles ? parentForm.ImageInterfaces : parentForm.IconInterfaces);
                    string txtfile = element.Substring(0, endIndex) + ".txt";
                    if (!File.Exists(txtfile))
                    {
                        txtfile = directoryList[directoryList.Count - 1] + element.Substring(startIndex, len) + ".txt";
                    }

                    if (UseTiles)
                    {
                        if (File.Exists(thumbname))
                            thumbindex = parentForm.ImageListThumbs.AddBitmap(thumbname, new Bitmap(thumbname), Color.White, false);
                    }
                    // The return value is ignored, and whatever ends up in infos becomes the
                    // tooltip.
                    FileHelper.Read(txtfile, "\n", out string infos);
                    ListViewItem item = new ListViewItem(Path.GetFileName(element), thumbindex);
                    item.ToolTipText = infos;
                    item.Tag = element;
                    explorerListView.Items.Add(item);
                }
                catch (Exception)
                {
                }
            }
        }

        private void AddTrainingPaths(List<string> pathList)
        {
            if (pathList == null || parentForm == null || string.IsNullOrEmpty(parentForm.InstallPathU))
                return;

            // Trailing backslashes are trimmed from the install path before it is passed to
            // GetTrainingPath.
            string first = parentForm.Branche.GetTrainingPath(parentForm.InstallPathU.TrimEnd('\\'), parentForm.EliteVersion, parentForm.Language);
            pathList.Add(first);
            if (string.IsNullOrEmpty(parentForm.Area))
                return;

            string second = first + parentForm.Branche.GetSecondTrainingPath(parentForm.Language, parentForm.Area);
            // A second path equal to the first would list the same files twice, so it is not
            // added.
            if (string.IsNullOrEmpty(second) || first == second)
                return;

            // Inserted at index 0 so the base path stays last.
            pathList.Insert(0, second);
        }

        protected override void ControlListViewCourses_DoubleClick(object sender, EventArgs e)
        {
            if (explorerListView.SelectedItems.Count > 0)
            {
                string path = explorerListView.SelectedItems[0].Tag.ToString();
                // For ".ehl" items, the file's content is passed to OpenHelp, and only when the
                // read succeeds. Any other file is started as a process.
                if (path.EndsWith(".ehl"))
                {
                    if (FileHelper.Read(path, "", out string value))
                        parentForm.OpenHelp(value);
                }
                else
                {
                    FileHelper.StartProcess(path);
                }
            }
        }
    }
}
