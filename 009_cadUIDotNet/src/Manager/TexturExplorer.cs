/*
 * Hosts an embedded WebView2 browser for three texture sites (mtextur, ambientCG, Poly Haven),
 * catches their .zip downloads, unpacks each one in TempDir and hands the folder name to the host
 * through the SetImportMaterial event. Navigation events decide which site prefix is whitelisted
 * and whether the hierarchy combo is shown. Each completed navigation rebuilds the in-page
 * download notifications. On Poly Haven, the first completed navigation also writes the site's
 * download preferences into localStorage. The downloadInfos list is shared by the
 * download-starting, state-changed and progress handlers and by the notification code, which keys
 * page elements by each download's file name. Extracted folders the user chose to keep go into
 * tempFolders and are deleted when the form closes.
 */
using CutilDotNet;
using CutilDotNet.Translation;
using CutilDotNet.Helper;
using CutilDotNet.Util;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Forms;
using utilUIDotNet.UserControls;
using utilUIDotNet.Util;
using utilUIDotNet.Controls;
using System.Drawing;
using Microsoft.Web.WebView2.Core;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Linq;
using static CutilDotNet.Translation.TrtMsg;
using System.IO.Compression;

namespace cadUIDotNet.Manager
{
    public class TexturExplorer: FormChild
    {
        /// <summary>
        /// Record for one running .zip download. FileName is the URL's file name without extension.
        /// It is the duplicate-check key and the suffix of the notification element ids. KeepFiles
        /// captures the checkbox state when the download starts, so later clicks do not affect it.
        /// </summary>
        public class DownloadInfo
        {
            public CoreWebView2DownloadOperation DownloadOperation { get; set; }
            public string InfoPage { get; set; }
            public string InfoId { get; set; }
            public string FileName { get; set; }
            public bool KeepFiles { get; set; }
        }

        /// <summary>
        /// Event arguments for SetImportMaterial with three string parameters: "file" is the zip
        /// name without extension, "page" is one of "mtextur", "ambientcg" or "polyhaven", and "id"
        /// is the id GetAdditionalInfo cut from a URL. Page and id can be null when the site or the
        /// id marker was not recognised.
        /// </summary>
        public class ImportMaterialCallbackArgs : DotNetCallbackArgs
        {
            public ImportMaterialCallbackArgs(string file, string page, string id)
            {
                AddParam(new DotNetCallbackArgsParamString("file", file, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
                AddParam(new DotNetCallbackArgsParamString("page", page, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
                AddParam(new DotNetCallbackArgsParamString("id", id, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            }
        }

        /// <summary>
        /// Raised once for each successfully extracted download. The extracted folder is deleted
        /// right after the call unless KeepFiles was set, so a handler must read or copy the files
        /// before it returns.
        /// </summary>
        public event DotNetCallbackEventHandler SetImportMaterial;

        /// <summary>
        /// Raised by SetHierarchy with one Int32 parameter "selection", the combo index.
        /// </summary>
        public event DotNetCallbackEventHandler SelectHierarchy;

        /// <summary>
        /// Folder that receives downloads and extracted material folders. It is copied into the
        /// WebView2 profile when the browser initialises, and zip paths and the no-handler cleanup
        /// path are built from it.
        /// </summary>
        public string TempDir { get; set; }

        /// <summary>
        /// Last combo index seen, kept in step by cbHierarchy_Changed and SetComboboxHierarchy; -1
        /// means no selection.
        /// </summary>
        private int hierarchy = -1;

        private string source;
        /// <summary>
        /// Returns the last string assigned, not the page currently shown, since the browser can
        /// navigate on its own.
        /// </summary>
        public string Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
                // Assigning navigates the browser. A string that is not an absolute URI makes the
                // Uri constructor throw before navigation.
                texturDownloader.Source = new Uri(value);
            }
        }

        /// <summary>
        /// Downloads currently in progress. An entry is added when a zip download starts and
        /// removed on completion, extraction failure or interruption. RestoreDownloadNotifications
        /// keeps only the page notifications whose names appear here.
        /// </summary>
        private List<DownloadInfo> downloadInfos = new List<DownloadInfo>();
        /// <summary>
        /// Extracted folders kept at the user's request, deleted recursively in
        /// TexturExplorer_FormClosed.
        /// </summary>
        private List<string> tempFolders = new List<string>();

        private ToolTip TTHandler { get; set; } = new ToolTip();

        /// <summary>
        /// InitializeComponent has to run first, because the following lines attach handlers to
        /// controls it creates. The browser starts on a blank page; a site is loaded later through
        /// OpenTexturExplorer or Source.
        /// </summary>
        public TexturExplorer(string tempDir)
        {
            InitializeComponent();

            this.TempDir = tempDir;
            this.Text = TrtMsg.Get(TrtMsg.Group.Manager, 6703, "VisMat importieren");

            texturDownloader.Url = new System.Uri("about:blank");
            texturDownloader.OnInitialized += TexturExplorer_OnInitialized;
            texturDownloader.NavigationStarting += TexturExplorer_OnNavigationStarting;
            texturDownloader.NavigationCompleted += TexturExplorer_OnNavigationCompleted;
            texturDownloader.OnDownloadStarting += TexturExplorer_OnDownloadStarting;
            this.FormClosed += TexturExplorer_FormClosed;

            // Every icon is fetched at the DPI-scaled tool button size. A missing bitmap leaves
            // the button with the null image set by the designer.
            var logoImageList = utilUI.ResourceImageList;
            var iconBounds = utilUI.DpiScale.ScaledSize(utilUI.ToolButtonSize);
            var mtexturImage = logoImageList.GetBitmap("logo_mtextur_", iconBounds);
            if (mtexturImage != null)
                btnMtextur.Image = mtexturImage;
            var conImage = logoImageList.GetBitmap("logo_ambientcg_", iconBounds);
            if (conImage != null)
                btnAmbientCg.Image = conImage;
            var havenImage = logoImageList.GetBitmap("logo_polyhaven_", iconBounds);
            if (havenImage != null)
                btnPolyhaven.Image = havenImage;
            var prevImage = logoImageList.GetBitmap("navi_prev_", iconBounds);
            if (prevImage != null)
                btnUndo.Image = prevImage;
            var nextImage = logoImageList.GetBitmap("navi_next_", iconBounds);
            if (nextImage != null)
                btnRedo.Image = nextImage;
            var refreshImage = logoImageList.GetBitmap("clockwise_", iconBounds);
            if (refreshImage != null)
                btnRefresh.Image = refreshImage;
            var trashImage = logoImageList.GetBitmap("delete_", iconBounds);
            if (trashImage != null)
                cbxKeepFiles.Image = trashImage;

            btnUndo.TooltipText = TrtMsg.TranslateText("CAD#12685#Zurückkehren");
            btnRedo.TooltipText = TrtMsg.TranslateText("CAD#12686#Fortführen");
            btnRefresh.TooltipText = TrtMsg.TranslateText("CAD#2807#Aktualisieren");
            btnMtextur.TooltipText = TrtMsg.TranslateText("CAD#12687#mtextur");
            btnAmbientCg.TooltipText = TrtMsg.TranslateText("CAD#12688#ambientCG");
            btnPolyhaven.TooltipText = TrtMsg.TranslateText("CAD#12689#Poly Haven");
            TTHandler.SetToolTip(cbHierarchy.ComboBox, TrtMsg.TranslateText("CAD#12690#Hierarchie im VisMat-Manager"));
            // Called once here so the tooltip matches the checkbox's initial state; later changes
            // go through CbxKeepFiles_OnCheckedChanged.
            SetCheckboxTooltip();
            lbInfo.Text = TrtMsg.TranslateText("CAD#12691#Für optimale Ergebnisse, bitte .zip Dateien im 2K Format herunterladen.");

            // The item order fixes the meaning of the index sent to SelectHierarchy handlers (0 to
            // 3). Reordering or inserting items changes what each number means to the receiver.
            cbHierarchy.Items.Add(TrtMsg.TranslateText("CAD#12692#Hierarchie für jede Datei auswählen"));
            cbHierarchy.Items.Add(TrtMsg.TranslateText("CAD#12693#In absolute mtextur Materialtyp Hierarchie"));
            cbHierarchy.Items.Add(TrtMsg.TranslateText("CAD#12694#In aktuellen Ordner inkl. mtextur Materialtyp Hierarchie"));
            cbHierarchy.Items.Add(TrtMsg.TranslateText("CAD#12695#In aktuellen Ordner ohne Hierarchie"));

            if (hierarchy != -1)
                cbHierarchy.SelectedIndex = hierarchy;
            // DropDownList blocks free text, so SelectedIndex is always one of the four items or
            // -1.
            cbHierarchy.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void CbxKeepFiles_OnCheckedChanged(object sender, EventArgs e)
        {
            SetCheckboxTooltip();
        }

        /// <summary>
        /// The text follows how KeepFiles is used. Checked: the extracted folder is opened in
        /// Explorer, kept in tempFolders and deleted on close. Unchecked: it is deleted as soon as
        /// the import event returns.
        /// </summary>
        private void SetCheckboxTooltip()
        {
            var tooltip = cbxKeepFiles.Checked ? TrtMsg.TranslateText("CAD#12696#Temporäre Dateien nach dem Schließen des Dialogs löschen") : TrtMsg.TranslateText("CAD#12697#Temporäre Dateien nach dem Herunterladen löschen");
            TTHandler.SetToolTip(cbxKeepFiles, tooltip);
        }

        /// <summary>
        /// Removes every kept folder with its contents. Folders that were already removed elsewhere
        /// are skipped by the Exists check.
        /// </summary>
        private void TexturExplorer_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (string dir in tempFolders)
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Runs once CoreWebView2 exists. That is why the profile and cookies are configured here
        /// and not in the constructor. Sending the default download folder to TempDir puts any
        /// non-zip download there too, although those downloads are cancelled.
        /// </summary>
        private void TexturExplorer_OnInitialized(object sender, EventArgs e)
        {
            var profile = texturDownloader.CoreWebView2.Profile;
            profile.DefaultDownloadFolderPath = TempDir;
            profile.IsGeneralAutofillEnabled = false;

            // Page colour scheme follows the application's dark mode, read once at initialisation.
            profile.PreferredColorScheme = utilUI.Colors.IsDarkMode() ? CoreWebView2PreferredColorScheme.Dark : CoreWebView2PreferredColorScheme.Light;

            var cookieManager = texturDownloader.CoreWebView2.CookieManager;

            // Preset cookies these sites read, set before any of their pages load. The ambientCG
            // theme cookie also mirrors the application's dark mode.
            var mtexturCheck = cookieManager.CreateCookie("no_footer", "true", "www.mtextur.com", "/");
            mtexturCheck.Expires = DateTime.MinValue;
            mtexturCheck.IsSecure = true;
            cookieManager.AddOrUpdateCookie(mtexturCheck);

            var ambientCGCheck = cookieManager.CreateCookie("theme", utilUI.Colors.IsDarkMode() ? "dark" : "light", "ambientcg.com", "/");
            ambientCGCheck.Expires = DateTime.MinValue;
            cookieManager.AddOrUpdateCookie(ambientCGCheck);

            var ambientCGCategory = cookieManager.CreateCookie("reveal-category", "true", "ambientcg.com", "/");
            ambientCGCategory.Expires = DateTime.MinValue;
            cookieManager.AddOrUpdateCookie(ambientCGCategory);

            texturDownloader.Focus();
        }

        private bool polyhavenInitialized = false;
        /// <summary>
        /// Runs in the currently loaded page, so the keys land in Poly Haven's localStorage. They
        /// preselect 2k resolution, zip format, and jpg for the colour, diffuse and displacement
        /// maps, with every other map and format off. Returns early when the browser is not
        /// initialised or the script already ran for this form.
        /// </summary>
        private async void ConfigurePolyHavenSettings()
        {
            if (texturDownloader.CoreWebView2 == null)
                return;
            if (polyhavenInitialized)
                return;
            const string configurationScript = @"
             localStorage.setItem('assetPref_1_resolution',           '2k');
             localStorage.setItem('assetPref_1_format',               'zip');
             localStorage.setItem('assetPref_sel_1_blend_blend',      'false');
             localStorage.setItem('assetPref_sel_1_gltf_gltf',        'false');
             localStorage.setItem('assetPref_sel_1_AO_jpg',           'false');
             localStorage.setItem('assetPref_sel_1_AO_png',           'false');
             localStorage.setItem('assetPref_sel_1_AO_exr',           'false');
             localStorage.setItem('assetPref_sel_1_arm_jpg',          'false');
             localStorage.setItem('assetPref_sel_1_arm_png',          'false');
             localStorage.setItem('assetPref_sel_1_arm_exr',          'false');
             localStorage.setItem('assetPref_sel_1_Bump_jpg',         'false');
             localStorage.setItem('assetPref_sel_1_Bump_png',         'false');
             localStorage.setItem('assetPref_sel_1_Bump_exr',         'false');
             localStorage.setItem('assetPref_sel_1_col_1_jpg',        'true');
             localStorage.setItem('assetPref_sel_1_col_1_png',        'false');
             localStorage.setItem('assetPref_sel_1_col_1_exr',        'false');
             localStorage.setItem('assetPref_sel_1_col_2_jpg',        'true');
             localStorage.setItem('assetPref_sel_1_col_2_png',        'false');
             localStorage.setItem('assetPref_sel_1_col_2_exr',        'false');
             localStorage.setItem('assetPref_sel_1_col_3_jpg',        'true');
             localStorage.setItem('assetPref_sel_1_col_3_png',        'false');
             localStorage.setItem('assetPref_sel_1_col_3_exr',        'false');
             localStorage.setItem('assetPref_sel_1_col_01_jpg',       'true');
             localStorage.setItem('assetPref_sel_1_col_01_png',       'false');
             localStorage.setItem('assetPref_sel_1_col_01_exr',       'false');
             localStorage.setItem('assetPref_sel_1_col_02_jpg',       'true');
             localStorage.setItem('assetPref_sel_1_col_02_png',       'false');
             localStorage.setItem('assetPref_sel_1_col_02_exr',       'false');
             localStorage.setItem('assetPref_sel_1_col_03_jpg',       'true');
             localStorage.setItem('assetPref_sel_1_col_03_png',       'false');
             localStorage.setItem('assetPref_sel_1_col_03_exr',       'false');
             localStorage.setItem('assetPref_sel_1_col1_jpg',         'true');
             localStorage.setItem('assetPref_sel_1_col1_png',         'false');
             localStorage.setItem('assetPref_sel_1_col1_exr',         'false');
             localStorage.setItem('assetPref_sel_1_col2_jpg',         'true');
             localStorage.setItem('assetPref_sel_1_col2_png',         'false');
             localStorage.setItem('assetPref_sel_1_col2_exr',         'false');
             localStorage.setItem('assetPref_sel_1_col3_jpg',         'true');
             localStorage.setItem('assetPref_sel_1_col3_png',         'false');
             localStorage.setItem('assetPref_sel_1_col3_exr',         'false');
             localStorage.setItem('assetPref_sel_1_coll1_jpg',        'true');
             localStorage.setItem('assetPref_sel_1_coll1_png',        'false');
             localStorage.setItem('assetPref_sel_1_coll1_exr',        'false');
             localStorage.setItem('assetPref_sel_1_coll2_jpg',        'true');
             localStorage.setItem('assetPref_sel_1_coll2_png',        'false');
             localStorage.setItem('assetPref_sel_1_coll2_exr',        'false');
             localStorage.setItem('assetPref_sel_1_coll3_jpg',        'true');
             localStorage.setItem('assetPref_sel_1_coll3_png',        'false');
             localStorage.setItem('assetPref_sel_1_coll3_exr',        'false');
             localStorage.setItem('assetPref_sel_1_diff_polar_jpg',   'false');
             localStorage.setItem('assetPref_sel_1_diff_polar_png',   'false');
             localStorage.setItem('assetPref_sel_1_diff_polar_exr',   'false');
             localStorage.setItem('assetPref_sel_1_Diffuse_jpg',      'true');
             localStorage.setItem('assetPref_sel_1_Diffuse_png',      'false');
             localStorage.setItem('assetPref_sel_1_Diffuse_exr',      'false');
             localStorage.setItem('assetPref_sel_1_Displacement_jpg', 'true');
             localStorage.setItem('assetPref_sel_1_Displacement_png', 'false');
             localStorage.setItem('assetPref_sel_1_Displacement_exr', 'false');
             localStorage.setItem('assetPref_sel_1_Mask_jpg',         'false');
             localStorage.setItem('assetPref_sel_1_Mask_png',         'false');
             localStorage.setItem('assetPref_sel_1_Mask_exr',         'false');
             localStorage.setItem('assetPref_sel_1_Metal_jpg',        'false');
             localStorage.setItem('assetPref_sel_1_Metal_png',        'false');
             localStorage.setItem('assetPref_sel_1_Metal_exr',        'false');
             localStorage.setItem('assetPref_sel_1_nor_dx_jpg',       'false');
             localStorage.setItem('assetPref_sel_1_nor_dx_png',       'false');
             localStorage.setItem('assetPref_sel_1_nor_dx_exr',       'false');
             localStorage.setItem('assetPref_sel_1_nor_gl_jpg',       'false');
             localStorage.setItem('assetPref_sel_1_nor_gl_png',       'false');
             localStorage.setItem('assetPref_sel_1_nor_gl_exr',       'false');
             localStorage.setItem('assetPref_sel_1_normal_dx_jpg',    'false');
             localStorage.setItem('assetPref_sel_1_normal_dx_png',    'false');
             localStorage.setItem('assetPref_sel_1_normal_dx_exr',    'false');
             localStorage.setItem('assetPref_sel_1_normal_gl_jpg',    'false');
             localStorage.setItem('assetPref_sel_1_normal_gl_png',    'false');
             localStorage.setItem('assetPref_sel_1_normal_gl_exr',    'false');
             localStorage.setItem('assetPref_sel_1_ref_jpg',          'false');
             localStorage.setItem('assetPref_sel_1_ref_png',          'false');
             localStorage.setItem('assetPref_sel_1_ref_exr',          'false');
             localStorage.setItem('assetPref_sel_1_Rough_jpg',        'false');
             localStorage.setItem('assetPref_sel_1_Rough_png',        'false');
             localStorage.setItem('assetPref_sel_1_Rough_exr',        'false');
             localStorage.setItem('assetPref_sel_1_nor_polar_jpg',    'false');
             localStorage.setItem('assetPref_sel_1_nor_polar_png',    'false');
             localStorage.setItem('assetPref_sel_1_nor_polar_exr',    'false');
             localStorage.setItem('assetPref_sel_1_rough_ao_jpg',     'false');
             localStorage.setItem('assetPref_sel_1_rough_ao_png',     'false');
             localStorage.setItem('assetPref_sel_1_rough_ao_exr',     'false');
             localStorage.setItem('assetPref_sel_1_rough_polar_jpg',  'false');
             localStorage.setItem('assetPref_sel_1_rough_polar_png',  'false');
             localStorage.setItem('assetPref_sel_1_rough_polar_exr',  'false');
             localStorage.setItem('assetPref_sel_1_spec_jpg',         'false');
             localStorage.setItem('assetPref_sel_1_spec_png',         'false');
             localStorage.setItem('assetPref_sel_1_spec_exr',         'false');
             localStorage.setItem('assetPref_sel_1_translucent_jpg',  'false');
             localStorage.setItem('assetPref_sel_1_translucent_png',  'false');
             localStorage.setItem('assetPref_sel_1_translucent_exr',  'false');
      ";
            await texturDownloader.ExecuteScriptAsync(configurationScript);
            // The flag is set only after the script has finished. If the script throws, a later
            // Poly Haven navigation tries again.
            polyhavenInitialized = true;
        }

        /// <summary>
        /// Each known site prefix narrows the browser whitelist to that site, and only mtextur
        /// shows the hierarchy combo. A URI matching none of the three leaves the previous
        /// whitelist and combo state unchanged.
        /// </summary>
        private void TexturExplorer_OnNavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            if (e.Uri.StartsWith("https://www.mtextur.com"))
            {
                texturDownloader.WhitelistString = "https://www.mtextur.com";
                cbHierarchy.Enabled = true;
                cbHierarchy.Visible = true;
            }
            else if (e.Uri.StartsWith("https://ambientcg.com"))
            {
                texturDownloader.WhitelistString = "https://ambientcg.com";
                cbHierarchy.Enabled = false;
                cbHierarchy.Visible = false;
            }
            else if (e.Uri.StartsWith("https://polyhaven.com"))
            {
                texturDownloader.WhitelistString = "https://polyhaven.com";
                cbHierarchy.Enabled = false;
                cbHierarchy.Visible = false;
            }
        }

        /// <summary>
        /// Each new document starts without the notification elements, so they are rebuilt from
        /// downloadInfos after every navigation. The Poly Haven check uses the control's Source,
        /// which reflects the page actually loaded.
        /// </summary>
        private void TexturExplorer_OnNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            RestoreDownloadNotifications();
            if (texturDownloader.Source.ToString().StartsWith("https://polyhaven.com"))
            {
                ConfigurePolyHavenSettings();
            }
        }

        /// <summary>
        /// Accepts only .zip downloads, taking them out of the browser's own handling. The key is
        /// the URL path's file name without extension; for example, a path ending in Wood01.zip
        /// gives "Wood01". A second download with the same key is cancelled while the first is
        /// still listed.
        /// </summary>
        private void TexturExplorer_OnDownloadStarting(object sender, CoreWebView2DownloadStartingEventArgs e)
        {
            string file = Path.GetFileNameWithoutExtension(new Uri(e.DownloadOperation.Uri).LocalPath);
            if (downloadInfos.Any(di => di.FileName == file))
            {
                e.Cancel = true;
                return;
            }
            // Compared exactly, so an upper-case ".ZIP" extension takes the rejection branch.
            if (Path.GetExtension(e.ResultFilePath).Equals(".zip"))
            {
                // Handled hides WebView2's default download UI. The result path keeps the
                // browser's file name but moves it directly into TempDir, which the extraction
                // step relies on.
                e.Handled = true;
                e.ResultFilePath = Path.Combine(TempDir, Path.GetFileName(e.ResultFilePath));
                CoreWebView2DownloadOperation downloadOperation = e.DownloadOperation;
                DownloadInfo info = new DownloadInfo()
                {
                    DownloadOperation = downloadOperation,
                    FileName = file,
                    KeepFiles = cbxKeepFiles.Checked
                };
                // Site and id have to be read now, from the page the user is on, before later
                // navigation changes the browser URL.
                GetAdditionalInfo(info);
                string notificationString = TrtMsg.Get(Group.Manager, 11815, "Herunterladen") + ": " + info.FileName;
                ShowDownloadStartNotification(notificationString, file);
                // The record is listed before the handlers are attached, because both handlers
                // find it by its DownloadOperation reference.
                downloadInfos.Add(info);

                downloadOperation.StateChanged += TexturExplorer_DownloadStateChanged;
                downloadOperation.BytesReceivedChanged += TexturExplorer_BytesReceivedChanged;
            }
            else
            {
                e.Cancel = true;
                string message = TrtMsg.Get(Group.Manager, 1475, "Fehler") + ": " + TrtMsg.Get(Group.Manager, 12700, "Keine .zip Datei");
                ShowDownloadFailedNotification(message, file);
            }
        }

        /// <summary>
        /// Completed downloads are extracted next to the zip, into a folder named after it; for
        /// example, TempDir\Wood01.zip becomes TempDir\Wood01. Interrupted downloads show a failure
        /// notice. Other states, such as in-progress, are ignored.
        /// </summary>
        private void TexturExplorer_DownloadStateChanged(object sender, object e)
        {
            var sendObject = sender as CoreWebView2DownloadOperation;
            var downloadInfo = downloadInfos.FirstOrDefault(di => di.DownloadOperation == sendObject);

            if (sendObject.State == CoreWebView2DownloadState.Completed)
            {
                CoreWebView2DownloadOperation downloadOperation = sendObject;
                string zipFile = downloadOperation.ResultFilePath;
                string zipDir = Path.Combine(Path.GetDirectoryName(zipFile), Path.GetFileNameWithoutExtension(zipFile));
                // An earlier folder with the same name is removed first, because extracting over
                // existing files fails.
                if (Directory.Exists(zipDir))
                    Directory.Delete(zipDir, true);
                try
                {
                    ZipFile.ExtractToDirectory(zipFile, zipDir);
                }
                catch (InvalidDataException)
                {
                    string failMessage = TrtMsg.Get(Group.Manager, 11815, "Herunterladen") + ": " + downloadInfo.FileName + "\n" + TrtMsg.Get(Group.Manager, 11416, "fehlgeschlagen");
                    ShowDownloadFailedNotification(failMessage, downloadInfo.FileName);
                    downloadInfos.Remove(downloadInfo);
                    return;
                }
                // After extraction only the folder remains; the archive itself is no longer
                // needed.
                File.Delete(zipFile);

                if (downloadInfo.KeepFiles)
                {
                    try
                    {
                        // Opening the folder for the user is best effort; any failure to start
                        // Explorer is swallowed.
                        Process.Start("explorer.exe", zipDir);
                    }
                    catch (Exception) { }
                }

                // Passes the result file's name, not the URL-derived FileName. ImportMaterial's
                // fallback rebuilds TempDir plus this name, which equals zipDir because the zip
                // was placed directly in TempDir.
                ImportMaterial(Path.GetFileNameWithoutExtension(zipFile), downloadInfo);
                RemoveDownloadProgress(downloadInfo.FileName);
                // The import event has already returned at this point, so deleting the folder now
                // is what "delete after download" means.
                if (downloadInfo.KeepFiles)
                {
                    tempFolders.Add(zipDir);
                }
                else
                {
                    if (Directory.Exists(zipDir))
                        Directory.Delete(zipDir, true);
                }
                downloadInfos.Remove(downloadInfo);
            }
            else if (sendObject.State == CoreWebView2DownloadState.Interrupted)
            {
                string message = TrtMsg.Get(Group.Manager, 11815, "Herunterladen") + ": " + downloadInfo.FileName + "\n" + TrtMsg.Get(Group.Manager, 11416, "fehlgeschlagen");
                ShowDownloadFailedNotification(message, downloadInfo.FileName);
                downloadInfos.Remove(downloadInfo);
            }
        }

        /// <summary>
        /// Progress in percent; for example, 750 of 1000 bytes gives 75. Nothing is drawn while the
        /// server has not reported a total size.
        /// </summary>
        private void TexturExplorer_BytesReceivedChanged(object sender, object e)
        {
            var sendObject = sender as CoreWebView2DownloadOperation;
            var downloadInfo = downloadInfos.FirstOrDefault(di => di.DownloadOperation == sendObject);

            if (!sendObject.TotalBytesToReceive.HasValue)
                return;
            double percent = (double)sendObject.BytesReceived / (double)sendObject.TotalBytesToReceive.Value * 100;
            UpdateDownloadProgress(percent, downloadInfo.FileName);
        }

        #region DownloadNotification

        /// <summary>
        /// Makes a value safe to place inside a quoted JavaScript string literal; null becomes an
        /// empty string. Backslashes are doubled first so the backslashes added by the later
        /// replacements are not doubled again. For example, it's becomes it\'s.
        /// </summary>
        private static string EscapeForScript(string value)
        {
            if (value == null)
                return "";
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Creates the fixed 300-pixel-wide box in the bottom-right corner that every notification
        /// is appended to. It is created at most once per document.
        /// </summary>
        private async Task EnsureNotificationContainerExists()
        {
            if (texturDownloader.CoreWebView2 == null)
                return;
            const string script = @"
         if (!document.getElementById('notificationContainer'))
        {
            var container = document.createElement('div');
            container.id = 'notificationContainer';
            container.style.position = 'fixed';
            container.style.bottom = '20px';
            container.style.right = '20px';
            container.style.width = '300px';
            document.body.appendChild(container);
         }
      ";
            await texturDownloader.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Adds a blue box holding the message and a progress bar. The ids are built from the file
        /// name (downloadNotification_, progress_), which is how UpdateDownloadProgress and
        /// RemoveDownloadProgress find the elements. If a box with that id already exists, nothing
        /// is added, so repeated calls from RestoreDownloadNotifications do not duplicate it.
        /// </summary>
        private async void ShowDownloadStartNotification(string message, string fileName)
        {
            if (texturDownloader.CoreWebView2 == null)
                return;
            fileName = EscapeForScript(fileName);
            message = EscapeForScript(message);
            await EnsureNotificationContainerExists();

            string script = $@"
        if (!document.getElementById('downloadNotification_{fileName}'))
        {{
           var notification = document.createElement('div');
           notification.id = 'downloadNotification_{fileName}';
           notification.style.marginTop = '10px';
           notification.style.padding = '10px 20px';
           notification.style.backgroundColor = '#2196F3'; // Blau
           notification.style.color = 'white';
           notification.style.borderRadius = '5px';
           notification.style.boxShadow = '0 2px 4px rgba(0, 0, 0, 0.2)';
           notification.innerHTML = '{message}<br><div id=""progressBar_{fileName}"" style=""width: 100%; background-color: #ddd; margin-top: 10px;""><div id=""progress_{fileName}"" style=""width: 0%; height: 10px; background-color: #4CAF50;""></div></div>';
           document.getElementById('notificationContainer').appendChild(notification);
        }}
   ";
            await texturDownloader.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// The percent is floored, so 99.9 shows as 99; a full bar only comes from
        /// RemoveDownloadProgress. Nothing happens if the bar element is missing.
        /// </summary>
        private async void UpdateDownloadProgress(double progress, string fileName)
        {
            if (texturDownloader.CoreWebView2 == null)
                return;
            fileName = EscapeForScript(fileName);
            int progressInt = (int)Math.Floor(progress);
            string script = $@"
         var progressBar = document.getElementById('progress_{fileName}');
         if (progressBar)
            progressBar.style.width = '{progressInt}%';
   ";
            await texturDownloader.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Fills the bar, removes the box one second later, then resyncs all notifications with
        /// downloadInfos.
        /// </summary>
        private async void RemoveDownloadProgress(string fileName)
        {
            if (texturDownloader.CoreWebView2 == null)
                return;
            fileName = EscapeForScript(fileName);
            string script = $@"
        var progressBar = document.getElementById('progress_{fileName}');
         if (progressBar)
            progressBar.style.width = '{100}%';
       var notification = document.getElementById('downloadNotification_{fileName}');
       if (notification)
         setTimeout(function() {{ notification.remove(); }}, 1000);
      ";
            await texturDownloader.ExecuteScriptAsync(script);
            RestoreDownloadNotifications();
        }

        /// <summary>
        /// If a box for this file exists, it turns red and its text is replaced; otherwise a new
        /// red box is created. Either way the box is removed after five seconds. innerText is used
        /// here, so the message is shown as plain text.
        /// </summary>
        private async void ShowDownloadFailedNotification(string message, string fileName)
        {
            if (texturDownloader.CoreWebView2 == null)
                return;
            fileName = EscapeForScript(fileName);
            message = EscapeForScript(message);
            await EnsureNotificationContainerExists();

            string script = $@"
      var notification = document.getElementById('downloadNotification_{fileName}');
       if (notification)
        {{
          notification.style.backgroundColor = '#f44336'; // Rot
          notification.innerText = '{message}';
          setTimeout(function() {{ document.getElementById('notificationContainer').removeChild(notification); }}, 5000);
       }}
        else
        {{
          var newNotification = document.createElement('div');
          newNotification.id = 'downloadNotification_{fileName}';
          newNotification.style.marginTop = '10px';
          newNotification.style.padding = '10px 20px';
          newNotification.style.backgroundColor = '#f44336'; // Rot
          newNotification.style.color = 'white';
          newNotification.style.borderRadius = '5px';
          newNotification.style.boxShadow = '0 2px 4px rgba(0, 0, 0, 0.2)';
          newNotification.innerText = '{message}';
          document.getElementById('notificationContainer').appendChild(newNotification);
          setTimeout(function() {{ document.getElementById('notificationContainer').removeChild(newNotification); }}, 5000);
       }}
      ";
            await texturDownloader.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Removes every notification whose id suffix matches no listed download, then re-adds a
        /// start notification and its progress for each unfinished download. With downloads "A" and
        /// "B", the page condition becomes 'A' != id &amp;&amp; 'B' != id. With none, it is true,
        /// which clears every notification, including red failure notices that are still showing.
        /// </summary>
        private async void RestoreDownloadNotifications()
        {
            if (texturDownloader.CoreWebView2 == null)
                return;
            // Holds the same list object, not a copy, so the loop below sees any changes made to
            // downloadInfos meanwhile.
            List<DownloadInfo> downloadInfosTemp = downloadInfos;

            string script = $@"
      var container = document.getElementById('notificationContainer');
      if (container)
        {{
          var notifications = container.children;
          for (var i = notifications.length - 1; i >= 0; i--)
          {{
            var notification = notifications[i];
            var id = notification.id.replace('downloadNotification_', '');
            if ({(downloadInfosTemp.Count == 0 ? "true" : string.Join(" && ", downloadInfosTemp.Select(di => "'" + EscapeForScript(di.FileName) + "' != id")))})
            {{
              notification.remove();
            }}
          }}
       }}
   ";
            await texturDownloader.ExecuteScriptAsync(script);
            foreach (DownloadInfo downloadInfo in downloadInfosTemp)
            {
                // Percent of bytes received, for example 300 of 1200 bytes gives 25. An unknown
                // total size gives 0.
                double percent = downloadInfo.DownloadOperation.TotalBytesToReceive.HasValue
                    ? (double)downloadInfo.DownloadOperation.BytesReceived / (double)downloadInfo.DownloadOperation.TotalBytesToReceive.Value * 100
                    : 0;
                // Downloads at 100% are waiting for extraction and RemoveDownloadProgress, so they
                // are not redrawn.
                if (percent < 100)
                {
                    string notificationString = TrtMsg.Get(Group.Manager, 11815, "Herunterladen") + ": " + downloadInfo.FileName;
                    ShowDownloadStartNotification(notificationString, downloadInfo.FileName);
                    UpdateDownloadProgress(percent, downloadInfo.FileName);
                }
            }
        }

        #endregion

        /// <summary>
        /// Both help paths open the same manual topic. Marking the event handled or cancelled stops
        /// the default WinForms help processing.
        /// </summary>
        private void TexturExplorer_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ManualHelper.CallManualHelp("MATERIAL_ONLINE");
            hlpevent.Handled = true;
        }

        private void TexturExplorer_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ManualHelper.CallManualHelp("MATERIAL_ONLINE");
            e.Cancel = true;
        }

        /// <summary>
        /// The site buttons pass a bare site key, so OpenTexturExplorer loads that site's start
        /// page without a search term.
        /// </summary>
        private void btnMtextur_Click(object sender, EventArgs e)
        {
            OpenTexturExplorer("mtextur");
        }

        private void btnAmbientCg_Click(object sender, EventArgs e)
        {
            OpenTexturExplorer("ambientcg");
        }

        private void btnPolyhaven_Click(object sender, EventArgs e)
        {
            OpenTexturExplorer("polyhaven");
        }

        /// <summary>
        /// Guarded by CanGoBack and CanGoForward, so clicking at either end of the history does
        /// nothing.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (texturDownloader.CanGoBack)
                texturDownloader.GoBack();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            if (texturDownloader.CanGoForward)
                texturDownloader.GoForward();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            texturDownloader.Reload();
        }

        /// <summary>
        /// Handlers are notified before the field is updated, so during the callback hierarchy
        /// still holds the previous index.
        /// </summary>
        private void cbHierarchy_Changed(object sender, EventArgs e)
        {
            SetHierarchy(cbHierarchy.SelectedIndex);
            hierarchy = cbHierarchy.SelectedIndex;
        }

        /// <summary>
        /// Without a subscriber, the extracted folder TempDir\file is deleted straight away, so
        /// unhandled downloads leave no material folder behind.
        /// </summary>
        public void ImportMaterial(string file, DownloadInfo downloadInfo)
        {
            if (SetImportMaterial != null)
                SetImportMaterial(this, new ImportMaterialCallbackArgs(file, downloadInfo.InfoPage, downloadInfo.InfoId));
            else
            {
                string dir = Path.Combine(TempDir, file);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void SetHierarchy(int selection)
        {
            if (SelectHierarchy != null)
            {
                DotNetCallbackArgs dotNetCallbackArgs = new DotNetCallbackArgs();
                dotNetCallbackArgs.AddParam(new DotNetCallbackArgsParamInt32("selection", selection));
                SelectHierarchy(this, dotNetCallbackArgs);
            }
        }

        /// <summary>
        /// Accepts "site" or "site|search". For example, "polyhaven|rock_01" opens that asset,
        /// while "ambientcg" opens the material list. The search term is used only when there are
        /// exactly two parts; three or more parts load the start page. The site is chosen by
        /// substring, checking mtextur, then ambientcg, then polyhaven.
        /// </summary>
        public void OpenTexturExplorer(string args)
        {
            List<string> argsList = new List<string>();
            if (args.Contains("|"))
            {
                argsList.AddRange(args.Split('|'));
            }
            else
            {
                argsList.Insert(0, args);
            }

            if (argsList.Count() >= 1)
            {
                string search = "";
                if (argsList.Count() == 2)
                {
                    search = argsList[1];
                }
                string lang = Cutil.HD_LA;
                if (argsList[0].Contains("mtextur"))
                {
                    // Maps the application language to an mtextur locale: "de" becomes "de-CH",
                    // "ne" becomes "nl", and fr, it, en and es pass through. Any other value,
                    // including empty, falls back to "en", so a locale query is always added. With
                    // "de" and no search, the result is the elitecad page with ?locale=de-CH.
                    if (lang == "de") { lang = "de-CH"; }
                    else if (lang == "ne") { lang = "nl"; }
                    else if (lang == "da") { lang = "dk"; }
                    else if (lang == "po") { lang = "pt"; }
                    else if (lang != "fr" && lang != "it" && lang != "en" && lang != "es") { lang = "en"; }
                    var localeIsEmpty = string.IsNullOrWhiteSpace(lang);
                    var localeStart = localeIsEmpty ? "" : "?locale=";
                    if (string.IsNullOrWhiteSpace(search))
                        Source = "https://www.mtextur.com/elitecad" + localeStart + lang;
                    else
                        Source = "https://www.mtextur.com/materials/" + search + localeStart + lang;
                }
                else if (argsList[0].Contains("ambientcg"))
                {
                    if (string.IsNullOrWhiteSpace(search))
                        Source = "https://ambientcg.com/list?type=material";
                    else
                        Source = "https://ambientcg.com/a/" + search;
                }
                else if (argsList[0].Contains("polyhaven"))
                {
                    // Maps the language to a Poly Haven path segment. English and unsupported
                    // codes become empty, so there is no segment; supported ones get a trailing
                    // slash. For example, "gr" becomes "el/" and the start page path becomes
                    // el/textures.
                    if (lang == "en") { lang = ""; }
                    else if (lang == "ne") { lang = "nl"; }
                    else if (lang == "po") { lang = "pt-BR"; }
                    else if (lang == "gr") { lang = "el"; }
                    else if (lang == "ua") { lang = "uk"; }
                    else if (lang != "de" && lang != "en" && lang != "es" && lang != "fr" && lang != "it" && lang != "pl" && lang != "ru") { lang = ""; }
                    if (!string.IsNullOrWhiteSpace(lang))
                        lang += '/';
                    if (string.IsNullOrWhiteSpace(search))
                        Source = "https://polyhaven.com/" + lang + "textures";
                    else
                        Source = "https://polyhaven.com/" + lang + "a/" + search;
                }
            }
        }

        /// <summary>
        /// Overrides the whitelist directly. The next navigation to one of the three known sites
        /// replaces it again.
        /// </summary>
        public void Whitelist(string expression)
        {
            texturDownloader.WhitelistString = expression;
        }

        /// <summary>
        /// Sets the combo from outside and records the index, so the form reflects a hierarchy
        /// chosen elsewhere.
        /// </summary>
        public void SetComboboxHierarchy(int selection)
        {
            cbHierarchy.SelectedIndex = selection;
            hierarchy = selection;
        }

        /// <summary>
        /// Works out page and id from the current browser URL. Only for mtextur is the download URI
        /// parsed instead, cut after "/zip/" up to the last '?'; for example, /zip/12345?t=1 gives
        /// "12345". For ambientCG the id follows "/view?id=", and for Poly Haven it follows "/a/",
        /// with nothing cut after it. An unknown site leaves both values null. A missing marker
        /// sets the page but leaves the id null.
        /// </summary>
        private void GetAdditionalInfo(DownloadInfo downloadInfo)
        {
            string url = texturDownloader.Url.ToString();
            string extractionPath;
            string textToCut = "";
            if (url.Contains("mtextur"))
            {
                url = downloadInfo.DownloadOperation.Uri;
                downloadInfo.InfoPage = "mtextur";
                extractionPath = "/zip/";
                textToCut = "?";
            }
            else if (url.Contains("ambientcg"))
            {
                downloadInfo.InfoPage = "ambientcg";
                extractionPath = "/view?id=";
            }
            else if (url.Contains("polyhaven"))
            {
                downloadInfo.InfoPage = "polyhaven";
                extractionPath = "/a/";
            }
            else
            {
                return;
            }
            int index = url.IndexOf(extractionPath);

            if (index != -1)
            {
                downloadInfo.InfoId = url.Substring(index + extractionPath.Length).Trim();
                if (!string.IsNullOrWhiteSpace(textToCut))
                {
                    index = downloadInfo.InfoId.LastIndexOf(textToCut);
                    if (index != -1)
                    {
                        downloadInfo.InfoId = downloadInfo.InfoId.Remove(index, downloadInfo.InfoId.Length - index);
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns cbxKeepFiles, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a row of 32-pixel buttons across the top (navigation, the three sites
        /// and the keep-files toggle), the info label and the hierarchy combo. Below them, the
        /// browser fills the form from y=41 at 75% zoom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.texturDownloader = new utilUIDotNet.Controls.ControlWebBrowser();
            this.btnMtextur = new utilUIDotNet.Controls.ControlButton();
            this.btnAmbientCg = new utilUIDotNet.Controls.ControlButton();
            this.btnPolyhaven = new utilUIDotNet.Controls.ControlButton();
            this.btnUndo = new utilUIDotNet.Controls.ControlButton();
            this.btnRedo = new utilUIDotNet.Controls.ControlButton();
            this.btnRefresh = new utilUIDotNet.Controls.ControlButton();
            this.lbInfo = new utilUIDotNet.Controls.ControlLabel();
            this.cbHierarchy = new utilUIDotNet.UserControls.UserControlComboBox();
            this.cbxKeepFiles = new utilUIDotNet.Controls.Basic.ControlCheckBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.texturDownloader)).BeginInit();
            this.SuspendLayout();
            // 
            // texturDownloader
            // 
            this.texturDownloader.AllowExternalDrop = false;
            this.texturDownloader.AllowNavigation = false;
            this.texturDownloader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.texturDownloader.DefaultBackgroundColor = System.Drawing.Color.White;
            this.texturDownloader.Location = new System.Drawing.Point(0, 41);
            this.texturDownloader.Name = "texturDownloader";
            this.texturDownloader.Size = new System.Drawing.Size(1100, 759);
            this.texturDownloader.TabIndex = 0;
            this.texturDownloader.ZoomFactor = 0.75D;
            // 
            // btnMtextur
            // 
            this.btnMtextur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMtextur.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.btnMtextur.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMtextur.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMtextur.Image = null;
            this.btnMtextur.Label = "";
            this.btnMtextur.Location = new System.Drawing.Point(143, 6);
            this.btnMtextur.Name = "btnMtextur";
            this.btnMtextur.Size = new System.Drawing.Size(32, 32);
            this.btnMtextur.TabIndex = 1;
            this.btnMtextur.TooltipText = "mtextur";
            this.btnMtextur.UseVisualStyleBackColor = false;
            this.btnMtextur.Click += new System.EventHandler(this.btnMtextur_Click);
            // 
            // btnAmbientCg
            // 
            this.btnAmbientCg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAmbientCg.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.btnAmbientCg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAmbientCg.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAmbientCg.Image = null;
            this.btnAmbientCg.Label = "";
            this.btnAmbientCg.Location = new System.Drawing.Point(181, 6);
            this.btnAmbientCg.Name = "btnAmbientCg";
            this.btnAmbientCg.Size = new System.Drawing.Size(32, 32);
            this.btnAmbientCg.TabIndex = 2;
            this.btnAmbientCg.TooltipText = "ambientCG";
            this.btnAmbientCg.UseVisualStyleBackColor = false;
            this.btnAmbientCg.Click += new System.EventHandler(this.btnAmbientCg_Click);
            // 
            // btnPolyhaven
            // 
            this.btnPolyhaven.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPolyhaven.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.btnPolyhaven.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPolyhaven.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPolyhaven.Image = null;
            this.btnPolyhaven.Label = "";
            this.btnPolyhaven.Location = new System.Drawing.Point(219, 6);
            this.btnPolyhaven.Name = "btnPolyhaven";
            this.btnPolyhaven.Size = new System.Drawing.Size(32, 32);
            this.btnPolyhaven.TabIndex = 3;
            this.btnPolyhaven.TooltipText = "Poly Haven";
            this.btnPolyhaven.UseVisualStyleBackColor = false;
            this.btnPolyhaven.Click += new System.EventHandler(this.btnPolyhaven_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.btnUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUndo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnUndo.Image = null;
            this.btnUndo.Label = "";
            this.btnUndo.Location = new System.Drawing.Point(10, 6);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(32, 32);
            this.btnUndo.TabIndex = 4;
            this.btnUndo.TooltipText = "";
            this.btnUndo.UseVisualStyleBackColor = false;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRedo.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.btnRedo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRedo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRedo.Image = null;
            this.btnRedo.Label = "";
            this.btnRedo.Location = new System.Drawing.Point(48, 6);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(32, 32);
            this.btnRedo.TabIndex = 5;
            this.btnRedo.TooltipText = "";
            this.btnRedo.UseVisualStyleBackColor = false;
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Default;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRefresh.Image = null;
            this.btnRefresh.Label = "";
            this.btnRefresh.Location = new System.Drawing.Point(86, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(32, 32);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.TooltipText = "";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lbInfo
            // 
            this.lbInfo.AllowDrop = true;
            this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lbInfo.Location = new System.Drawing.Point(306, 6);
            this.lbInfo.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(426, 30);
            this.lbInfo.Style = utilUIDotNet.Controls.ControlLabelStyle.Default;
            this.lbInfo.TabIndex = 7;
            this.lbInfo.Text = "Infotext";
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbInfo.TooltipText = "";
            this.lbInfo.WordWrap = true;
            // 
            // cbHierarchy
            // 
            this.cbHierarchy.AllowDrop = true;
            this.cbHierarchy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHierarchy.DropDownHeight = 106;
            this.cbHierarchy.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbHierarchy.Location = new System.Drawing.Point(741, 12);
            this.cbHierarchy.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbHierarchy.Name = "cbHierarchy";
            this.cbHierarchy.ReadOnly = false;
            this.cbHierarchy.SelectedIndex = -1;
            this.cbHierarchy.Size = new System.Drawing.Size(346, 20);
            this.cbHierarchy.TabIndex = 8;
            this.cbHierarchy.UseWhiteBackground = true;
            this.cbHierarchy.SelectedIndexChanged += new System.EventHandler(this.cbHierarchy_Changed);
            // 
            // cbxKeepFiles
            // 
            this.cbxKeepFiles.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbxKeepFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxKeepFiles.Location = new System.Drawing.Point(257, 6);
            this.cbxKeepFiles.Name = "cbxKeepFiles";
            this.cbxKeepFiles.Size = new System.Drawing.Size(32, 32);
            this.cbxKeepFiles.TabIndex = 9;
            this.cbxKeepFiles.UseVisualStyleBackColor = false;
            this.cbxKeepFiles.CheckedChanged += new System.EventHandler(this.CbxKeepFiles_OnCheckedChanged);
            // 
            // TexturExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 800);
            this.Controls.Add(this.cbxKeepFiles);
            this.Controls.Add(this.cbHierarchy);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnPolyhaven);
            this.Controls.Add(this.btnAmbientCg);
            this.Controls.Add(this.btnMtextur);
            this.Controls.Add(this.texturDownloader);
            this.DoubleBuffered = true;
            this.FormState = utilUIDotNet.Forms.ConfigState.Normal;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 500);
            this.Name = "TexturExplorer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.TexturExplorer_HelpButtonClicked);
            this.HelpRequested += new HelpEventHandler(this.TexturExplorer_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.texturDownloader)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container passed to cbxKeepFiles at construction and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Browser wrapper whose CoreWebView2 stays null until initialisation completes. Every
        /// script-running method checks for that and does nothing until then.
        /// </summary>
        private utilUIDotNet.Controls.ControlWebBrowser texturDownloader;
        private utilUIDotNet.Controls.ControlButton btnMtextur;
        private utilUIDotNet.Controls.ControlButton btnAmbientCg;
        private utilUIDotNet.Controls.ControlButton btnPolyhaven;
        private utilUIDotNet.Controls.ControlButton btnUndo;
        private utilUIDotNet.Controls.ControlButton btnRedo;
        private utilUIDotNet.Controls.ControlButton btnRefresh;
        private utilUIDotNet.Controls.ControlLabel lbInfo;
        private utilUIDotNet.UserControls.UserControlComboBox cbHierarchy;
        private utilUIDotNet.Controls.Basic.ControlCheckBox cbxKeepFiles;
        #endregion
    }
}
