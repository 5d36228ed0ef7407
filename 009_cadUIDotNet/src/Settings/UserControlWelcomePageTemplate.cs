/*
 * Lists the "*.d" template files in the form's template folder and hands the selected one to
 * subscribers of SetOpenTemplate. Each entry gets its thumbnail and description from the template
 * file. When no entry was added, a single item built from the form's template readme is shown
 * instead. Double-clicking opens PDFs directly, raises SetOpenTemplate for other existing files,
 * and reports missing files in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CutilDotNet.Translation;
using CutilDotNet.Util;

namespace cadUIDotNet.Settings
{
    public class UserControlWelcomePageTemplate : UserControlWelcomePageExplorer
    {
        /// <summary>
        /// Without a subscriber, double-clicking does nothing.
        /// </summary>
        public event DotNetCallbackEventHandler SetOpenTemplate;

        public UserControlWelcomePageTemplate(FormWelcomeScreen parentForm, bool useTiles) : base(parentForm, useTiles)
        {
        }

        public override void UpdateExplorerContent()
        {
            base.UpdateExplorerContent();
            if (parentForm == null)
                return;

            try
            {
                if (!string.IsNullOrEmpty(parentForm.TemplatePath) && Directory.Exists(parentForm.TemplatePath))
                {
                    foreach (string path in Directory.GetFiles(parentForm.TemplatePath, "*.d"))
                    {
                        string templateName = Path.GetFileName(path);
                        // Files whose names start with "~$" are skipped.
                        if (templateName.StartsWith("~$"))
                            continue;

                        try
                        {
                            int imageIndex = UseTiles ? parentForm.ImageElite : parentForm.IconElite;
                            // May replace the default icon index with a thumbnail index and supply
                            // a description.
                            GetThumbnailAndDescriptionFromEliteFile(path, ref imageIndex, out string description);
                            ListViewItem item = new ListViewItem(templateName, imageIndex);
                            // Without a description, the name minus its extension is used, e.g.
                            // "Plan.d" becomes "Plan".
                            item.ToolTipText = string.IsNullOrEmpty(description) ? templateName.Remove(templateName.LastIndexOf(@".")) : description;
                            item.Tag = path;
                            explorerListView.Items.Add(item);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            if (explorerListView.Items.Count == 0)
            {
                string readme = parentForm.GetTemplateReadme();
                if (!string.IsNullOrEmpty(readme))
                {
                    ListViewItem item = new ListViewItem(TrtMsg.Get(TrtMsg.Group.Global, 11646, @"Projektvorlagen"), UseTiles ? parentForm.ImagePdf : parentForm.IconPdf);
                    item.ToolTipText = readme;
                    // Tooltip and Tag both hold the string returned by GetTemplateReadme. On
                    // double click it goes through the same File.Exists and ".pdf" checks as a
                    // template path.
                    item.Tag = readme;

                    explorerListView.Items.Add(item);
                }
            }
        }

        protected override void ControlListViewCourses_DoubleClick(object sender, EventArgs e)
        {
            if (SetOpenTemplate != null && explorerListView.SelectedItems.Count > 0 && parentForm != null)
            {
                string path = explorerListView.SelectedItems[0].Tag.ToString();
                if (File.Exists(path))
                {
                    if (path.EndsWith(".pdf"))
                    {
                        CutilDotNet.Helper.FileHelper.StartProcess(path);
                    }
                    else
                    {
                        // Passes the template path and the form's encoding to subscribers.
                        SetOpenTemplate.Invoke(sender, new FormWelcomeScreen.OpenTemplateCallbackArgs(path, parentForm.GetEncoding()));
                    }
                }
                else
                {
                    // The message uses a "%s" placeholder, which is rewritten to "{0}" so
                    // string.Format can insert the path.
                    MessageBox.Show(string.Format(TrtMsg.Get(TrtMsg.Group.Global, 270, @"Datei %s nicht gefunden!").Replace("%s", "{0}"), path), TrtMsg.Get(TrtMsg.Group.Global, 3185, @"Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
