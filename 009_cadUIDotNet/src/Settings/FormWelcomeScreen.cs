/*
 * Implements a welcome window for a CAD host: tabs for recently used files, project templates,
 * courses and updates, a news browser, and buttons and combo boxes for choosing or creating a
 * project. The host sets paths, language, version and a Branche, then calls Init and AdjustSize.
 * Init reads the Branche's WelcomeScreenInitSettings to decide which pages, buttons and header
 * parts exist. User actions never open anything directly; they hide the form and raise one of the
 * DotNetCallbackEventHandler events. Whether the form closes or shows again then depends on the
 * Handled flag and error parameter the host writes back into the args. Closing only hides the
 * form; it is disposed through DisposeAfterHide or DisposeWelcomeScreen.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using cadUIDotNet.Properties;
using CutilDotNet.Util;
using CutilDotNet.Types;
using CutilDotNet.Helper;
using CutilDotNet.InternetUpdate;
using CutilDotNet.Translation;
using utilUIDotNet;
using static utilUIDotNet.utilUI;
using utilUIDotNet.Util;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Settings {
    public class FormWelcomeScreen : FormChild {

        /// <summary>
        /// A 540 by 540 square passed through DpiScale, so at a scale factor of 1.5 it would come
        /// out near 810 by 810.
        /// </summary>
        public static Size EliteThumbSize {
            get {
                return DpiScale.ScaledSize(new Size(540, 540));
            }
        }

        /// <summary>
        /// Project location, group and active project, read when the form becomes visible to fill
        /// both project combo boxes.
        /// </summary>
        private ProjectData project;

        /// <summary>
        /// Updated from VisibleChanged and OnClosing, so it reflects whether the window is shown
        /// rather than whether it still exists.
        /// </summary>
        private bool isVisible;
        /// <summary>
        /// Set by the first AdjustSize call so that later calls do not grow the form a second time.
        /// </summary>
        private bool isAdjusted;
        /// <summary>
        /// Stays false until the first InitProject, so selection changes made while the designer
        /// sets up the combo boxes do not raise project events.
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// Each page stays null unless its Init method runs; the methods below check for null
        /// before using a page.
        /// </summary>
        private UserControlWelcomePageUpdate tabPageUpdate;
        private UserControlWelcomePageRecentlyUsedFiles tabPageRecentlyUsedFiles;
        private UserControlWelcomePageCourses tabPageCourses;
        private UserControlWelcomePageTemplate tabPageTemplate;

        /// <summary>
        /// Indexes into ImageList for the large tile images, filled by InitImages and chosen by
        /// GetThumbnailFromExtension when tile is true.
        /// </summary>
        public int ImageDxf { get; set; }
        public int ImageDwg { get; set; }
        public int ImageElite { get; set; }
        public int ImageIfc { get; set; }
        public int ImagePdf { get; set; }
        public int ImagePixel { get; set; }
        public int ImageUnknown { get; set; }
        public int ImageVector { get; set; }
        public int ImageInterfaces { get; set; }
        public int ImageSketchup { get; set; }

        /// <summary>
        /// Both lists start from utilUI.ResourceImageList; InitImages adds its bitmaps through
        /// ImageList.
        /// </summary>
        public ResourceImageList ImageList { get; set; } = utilUI.ResourceImageList;
        public ResourceImageList ImageListThumbs { get; set; } = utilUI.ResourceImageList;

        /// <summary>
        /// Indexes into ImageList for the small list icons, used by GetThumbnailFromExtension when
        /// tile is false.
        /// </summary>
        public int IconDxf { get; set; }
        public int IconDwg { get; set; }
        public int IconElite { get; set; }
        public int IconIfc { get; set; }
        public int IconPdf { get; set; }
        public int IconPixel { get; set; }
        public int IconUnknown { get; set; }
        public int IconVector { get; set; }
        public int IconInterfaces { get; set; }
        public int IconSketchup { get; set; }

        /// <summary>
        /// Set to a scaled 224 square in the constructor, which is the size the tile images are
        /// built at, then recomputed from the content width in Init.
        /// </summary>
        public Size ThumbSize { get; set; }
        /// <summary>
        /// Taken from the sample files button height in AdjustControls, so the icons match the
        /// header buttons.
        /// </summary>
        public Size SquareIconSize { get; set; }

        /// <summary>
        /// True whenever DPI scaling is not 1.0; InitImages then starts from the 48-pixel icon
        /// resources instead of the default ones.
        /// </summary>
        public bool UseHDPIImages { get; set; }

        public Branche Branche { get; private set; }

        public Color TabControlBackColor { get; set; }
        public Color TabControlForeColor { get; set; }

        /// <summary>
        /// Builds the Branche from the host's identifiers; call it before Init, because Init reads
        /// the Branche's settings, logo and paths.
        /// </summary>
        public void SetBranche(string br, string module, bool isViewerAr) {
            Branche = BrancheFactory.GetBranche(br, module, isViewerAr);
        }

        public bool UseUnicodeFileSelect { get; set; }
        /// <summary>
        /// Encoding code placed into file and template callback args: UTF-16LE when
        /// UseUnicodeFileSelect is set, otherwise the host's default OS encoding.
        /// </summary>
        public ushort GetEncoding() {
            return UseUnicodeFileSelect ? DotNetCallbackArgsParamString.UT_ET_UTF16LE : DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT;
        }

        public event DotNetCallbackEventHandler OpenSampleFiles;
        public event DotNetCallbackEventHandler SetOpenFile;
        public event DotNetCallbackEventHandler SetOpenProject;
        public event DotNetCallbackEventHandler SetOpenHelp;
        public event DotNetCallbackEventHandler SetOpenTemplate;
        public event DotNetCallbackEventHandler ClearRecentlyUsedFiles;
        public event DotNetCallbackEventHandler DisposeAfterHide;
        public event DotNetCallbackEventHandler DoEndCad;

        public string InstallPathU { get; set; }
        /// <summary>
        /// Reports NotActive when no update page was created, so OnFormClosing can raise
        /// DisposeAfterHide in that case.
        /// </summary>
        public eDownloadStatus DownloadStatus() {
            return tabPageUpdate?.DownloadStatus ?? eDownloadStatus.NotActive;
        }
        /// <summary>
        /// Returns an empty string instead of null when there is no update page.
        /// </summary>
        public string GetUpdateExePath() {
            return tabPageUpdate?.GetUpdateExePath() ?? "";
        }

        public string Language { get; set; }
        public string Area { get; set; }
        public string EliteVersion { get; set; }
        public string SystemString { get; set; }
        public bool IsVisible {
            get {
                return isVisible;
            }
        }
        public bool UseTestPage { get; set; }

        public ProjectData Project {
            get {
                return project;
            }
        }

        public string TempPath { get; set; }
        public string TemplatePath { get; set; }

        /// <summary>
        /// Set to half the DPI scale factor in AdjustControls.
        /// </summary>
        private double scaleFactor = 1.0;
        /// <summary>
        /// Rounds half up: with scaleFactor 0.75, a value of 10 gives 7.5 + 0.5 = 8.
        /// </summary>
        private int ScaleValue(int value) {
            return (int)(value * scaleFactor + 0.5);
        }
        
        public FormWelcomeScreen() {
            // Custom painting with double buffering, so the owner-drawn panels do not flicker.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.DoubleBuffer |
                     ControlStyles.OptimizedDoubleBuffer,
                     true);

            // Must be set before InitImages, because every tile bitmap is scaled to ThumbSize at
            // that moment.
            ThumbSize = DpiScale.ScaledSize(new Size(224, 224));
            InitializeComponent();
            SetToolTips();
            // AdjustControls must run before InitImages, because it sets SquareIconSize and
            // UseHDPIImages, and InitImages reads both.
            AdjustControls();

            InitImages();

            // some initialisation, should be overwritten by EliteCAD
            InstallPathU = @"C:\Program Files\EliteSuite\ELITECAD14AR\u";

            Branche = new AR();
            Language = "de";
            Area = "at";
            EliteVersion = "1400";
            SystemString = "";

            project = new ProjectData();

            // Overrides the 10000 ms timeout set in InitializeComponent.
            NewsBrowser.TimeOut = 5000;
            UseUnicodeFileSelect = false;
            SetIconFromResource("elitelogo_gray_");
        }

        private void SetToolTips() {
            // Delays are in milliseconds; ShowAlways keeps tips working when the form is not the
            // active window.
            controlTip.AutoPopDelay = 5000;
            controlTip.InitialDelay = 250;
            controlTip.ReshowDelay = 500;
            controlTip.ShowAlways = true;
            controlTip.SetToolTip(controlFlatButtonProjectNew, TrtMsg.Get(TrtMsg.Group.AR, 976, "Neues Projekt erstellen"));
            controlTip.SetToolTip(controlComboBoxProject, TrtMsg.Get(TrtMsg.Group.CAD, 5505, "Projekt"));
            controlTip.SetToolTip(controlComboBoxProjectGroup, TrtMsg.Get(TrtMsg.Group.CAD, 10656, "Projektgruppe"));
            controlTip.SetToolTip(controlFlatButtonSampleFiles, TrtMsg.Get(TrtMsg.Group.CAD, 10307, "Beispielprojekte"));
            controlTip.SetToolTip(controlFlatButtonHotline, TrtMsg.Get(TrtMsg.Group.CAD, 11519, "Hotline"));
            controlTip.SetToolTip(controlFlatButtonInnovations, TrtMsg.Get(TrtMsg.Group.CAD, 10790, "Neuerungen"));
            controlTip.SetToolTip(controlFlatButtonHelp, TrtMsg.Get(TrtMsg.Group.CAD, 2032, "Hilfe"));
        }

        /// <summary>
        /// Order matters: the thumb size needs the designer width, the logo must be in place before
        /// InitFromBranche can call AdjustHeader, and the size limits are taken last, after
        /// SetNewsBrowser may have made the form shorter.
        /// </summary>
        public void Init() {
            CalculateThumbSize();
            SetLogoAsBackgroundImage();
            InitFromBranche();
            SetSizeBoundaries();
        }

        /// <summary>
        /// Fixes the width at the current size and allows the height to grow up to the full virtual
        /// screen height.
        /// </summary>
        private void SetSizeBoundaries() {
            MinimumSize = Size;
            MaximumSize = new Size(MinimumSize.Width, SystemInformation.VirtualScreen.Height);
        }

        private void CalculateThumbSize() {
            // Fits three thumbs across the content panel after padding, a vertical scroll bar and
            // four gaps; a width of 702, padding 6, a 17-pixel scroll bar and gaps of 2 give (702
            // - 6 - 17 - 8) / 3 = 223.
            int thumb = (controlPanelContent.Size.Width - controlPanelContent.Padding.Horizontal - SystemInformation.VerticalScrollBarWidth - DpiScale.ScaledValue(2) * 4) / 3;
            ThumbSize = new Size(thumb, thumb);
        }

        private void SetLogoAsBackgroundImage() {
            // A logo wider than the title panel is scaled down with its aspect ratio kept; a 900
            // by 150 logo in a 702-wide panel gives factor 0.78 and height (int)(117 + 0.5) = 117.
            var logo = new BranchLogoAdapter(Branche).GetLogo(Language);
            int width = logo.Width;
            int height = logo.Height;
            if (controlPanelTitle.Width < width) {
                double factor = (double)controlPanelTitle.Width / width;
                int d = (int)(height * factor + 0.5);
                // If the scaled height rounds to zero, the logo keeps its own size instead of
                // collapsing.
                if (d > 0) {
                    height = d;
                    width = controlPanelTitle.Width;
                }
            }
            controlPanelTitle.BackgroundImage = DpiScale.ScaledBitmap(logo, new Size(width, height));
        }

        private void InitFromBranche() {
            // The hotline target is stored in the button's Tag and read back by
            // ControlFlatButtonHotline_Click.
            SetHotline(Resources.URL_hotline);
            // The recently used files page is always created; the order of the calls below sets
            // the order of the tabs.
            InitPageRecentlyUsedFiles(Branche.WelcomeScreenInitSettings.InitPageRecentlyUsedFilesTiles);

            if (Branche.WelcomeScreenInitSettings.InitPageTemplate) {
                InitPageTemplate();
            }

            SetNewsBrowser(Branche.WelcomeScreenInitSettings.NewsBrowserVisible);

            if (Branche.WelcomeScreenInitSettings.PageCoursesHeader != null) {
                InitPageCourses(Branche.WelcomeScreenInitSettings.PageCoursesHeader, Branche.WelcomeScreenInitSettings.PageCoursesUseTiles);
            }

            SetProjectControlsVisible(Branche.WelcomeScreenInitSettings.ProjectControlsVisible);
            SetInnovationsVisible(Branche.WelcomeScreenInitSettings.InnovationsVisible);

            if (Branche.WelcomeScreenInitSettings.HeaderText != null) {
                SetHeaderText(Branche.WelcomeScreenInitSettings.HeaderText);
            }

            SetSampleFilesVisible(Branche.WelcomeScreenInitSettings.SampleFilesVisible);

            // AdjustHeader reads the title's BackgroundImage, so it has to follow
            // SetLogoAsBackgroundImage from Init.
            if (Branche.WelcomeScreenInitSettings.AdjustHeader) {
                AdjustHeader();
            }

            if (Branche.WelcomeScreenInitSettings.InitPageUpdate) {
                InitPageUpdate();
            }

            CenterBackgroundImage(true);
        }

        private void InitImages() {
            // Tiles are built from the 540-pixel resources scaled to the ThumbSize in effect at
            // construction time; each AddBitmap call returns the index stored in the matching
            // property.
            ImageUnknown = ImageList.AddBitmap("WelcomeScreenImageUnknown", DpiScale.ScaledBitmap(Resources.UNKNOWN540, ThumbSize), Colors.TransparencyImage, false);
            ImageElite = ImageList.AddBitmap("WelcomeScreenImageElite", DpiScale.ScaledBitmap(Resources.ELITE540, ThumbSize), Colors.TransparencyImage, false);
            ImagePdf = ImageList.AddBitmap("WelcomeScreenImagePdf", DpiScale.ScaledBitmap(Resources.PDF540, ThumbSize), Colors.TransparencyImage, false);
            ImageDxf = ImageList.AddBitmap("WelcomeScreenImageDxf", DpiScale.ScaledBitmap(Resources.DXF540, ThumbSize), Colors.TransparencyImage, false);
            ImageDwg = ImageList.AddBitmap("WelcomeScreenImageDwg", DpiScale.ScaledBitmap(Resources.DWG540, ThumbSize), Colors.TransparencyImage, false);
            ImageIfc = ImageList.AddBitmap("WelcomeScreenImageIfc", DpiScale.ScaledBitmap(Resources.IFC540, ThumbSize), Colors.TransparencyImage, false);
            ImageVector = ImageList.AddBitmap("WelcomeScreenImageVector", DpiScale.ScaledBitmap(Resources.VECTOR540, ThumbSize), Colors.TransparencyImage, false);
            ImagePixel = ImageList.AddBitmap("WelcomeScreenImagePixel", DpiScale.ScaledBitmap(Resources.IMAGE540, ThumbSize), Colors.TransparencyImage, false);
            ImageInterfaces = ImageList.AddBitmap("WelcomeScreenImageInterfaces", DpiScale.ScaledBitmap(Resources.INTERFACES540, ThumbSize), Colors.TransparencyImage, false);
            ImageSketchup = ImageList.AddBitmap("WelcomeScreenImageSketchup", DpiScale.ScaledBitmap(Resources.SKP540, ThumbSize), Colors.TransparencyImage, false);
            
            // Icons come from the 48-pixel resources when UseHDPIImages is set and from the
            // smaller default ones otherwise, and are scaled to the header button size.
            IconUnknown = ImageList.AddBitmap("WelcomeScreenIconUnknown", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.UNKNOWN48 : Resources.UNKNOWN, SquareIconSize), Colors.TransparencyImage, false);
            IconElite = ImageList.AddBitmap("WelcomeScreenIconElite", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.ELITE48 : Resources.ELITE, SquareIconSize), Colors.TransparencyImage, false);
            IconPdf = ImageList.AddBitmap("WelcomeScreenIconPdf", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.PDF48 : Resources.PDF, SquareIconSize), Colors.TransparencyImage, false);
            IconDxf = ImageList.AddBitmap("WelcomeScreenIconDxf", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.DXF48 : Resources.DXF, SquareIconSize), Colors.TransparencyImage, false);
            IconDwg = ImageList.AddBitmap("WelcomeScreenIconDwg", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.DWG48 : Resources.DWG, SquareIconSize), Colors.TransparencyImage, false);
            IconIfc = ImageList.AddBitmap("WelcomeScreenIconIfc", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.IFC48 : Resources.IFC, SquareIconSize), Colors.TransparencyImage, false);
            IconVector = ImageList.AddBitmap("WelcomeScreenIconVector", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.VECTOR48 : Resources.VECTOR, SquareIconSize), Colors.TransparencyImage, false);
            IconPixel = ImageList.AddBitmap("WelcomeScreenIconPixel", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.IMAGE48 : Resources.IMAGE, SquareIconSize), Colors.TransparencyImage, false);
            IconInterfaces = ImageList.AddBitmap("WelcomeScreenIconInterfaces", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.INTERFACES48 : Resources.INTERFACES, SquareIconSize), Colors.TransparencyImage, false);
            IconSketchup = ImageList.AddBitmap("WelcomeScreenIconSketchup", DpiScale.ScaledBitmap(UseHDPIImages ? Resources.SKP48 : Resources.SKP, SquareIconSize), Colors.TransparencyImage, false);
        }

        private void AdjustControls() {
            scaleFactor = DpiScale.ScaleFactor / 2;

            // The header buttons are made square at their own height; d is how much wider each has
            // to get.
            SquareIconSize = new Size(controlFlatButtonSampleFiles.Height, (controlFlatButtonSampleFiles.Height));
            int d = (controlFlatButtonSampleFiles.Height - controlFlatButtonSampleFiles.Width);
            // All four buttons are anchored right, so each is moved left by the width gained by
            // itself and the buttons to its right. With d = 4, the hotline moves 4, help 8,
            // innovations 12 and sample files 16, which keeps the right edge and the gaps
            // unchanged.
            if (d > 0) {
                controlFlatButtonSampleFiles.Size = SquareIconSize;
                controlFlatButtonInnovations.Size = SquareIconSize;
                controlFlatButtonHelp.Size = SquareIconSize;
                controlFlatButtonHotline.Size = SquareIconSize;
                controlFlatButtonSampleFiles.Location = new Point(controlFlatButtonSampleFiles.Location.X - 4 * d, controlFlatButtonSampleFiles.Location.Y);
                controlFlatButtonInnovations.Location = new Point(controlFlatButtonInnovations.Location.X - 3 * d, controlFlatButtonInnovations.Location.Y);
                controlFlatButtonHelp.Location = new Point(controlFlatButtonHelp.Location.X- 2 * d, controlFlatButtonHelp.Location.Y);
                controlFlatButtonHotline.Location = new Point(controlFlatButtonHotline.Location.X - d, controlFlatButtonHotline.Location.Y);
            }

            UseHDPIImages = (DpiScale.ScaleFactor != 1.0);

            controlFlatButtonSampleFiles.Image = (Bitmap)ImageList.GetBitmap("sample_files_", SquareIconSize);
            controlFlatButtonInnovations.Image = (Bitmap)ImageList.GetBitmap("innovations_", SquareIconSize);
            controlFlatButtonHelp.Image = (Bitmap)ImageList.GetBitmap("help_welcome_", SquareIconSize);
            controlFlatButtonHotline.Image = (Bitmap)ImageList.GetBitmap("hotline_", SquareIconSize);

            // A missing project icon is ignored, leaving the button without an image.
            try {
                controlFlatButtonProjectNew.Image = (Bitmap)ImageList.GetBitmap("arproj_new_", SquareIconSize);
            } catch (Exception) { }

            // Designer positions saved as reference points for UpdateProjectVisibilityAndPosition
            // and AdjustSize, which place the combo boxes relative to them.
            posProject = controlComboBoxProject.Location;
            posProjectGroup = controlComboBoxProjectGroup.Location;
            posProjectNew = controlFlatButtonProjectNew.Location;

            // Gives the news browser a width to height ratio of about 2.783 and changes the footer
            // by the same amount. At width 694 the target is 249, equal to the designer height, so
            // nothing changes; at width 800 the target is 287, so y is -38 and both controls grow
            // by 38.
            int y = NewsBrowser.Height - (int)(NewsBrowser.Width / 2.783);

            NewsBrowser.Height -= y;
            controlPanelFooter.Height -= y;
        }

        private Point posProject;
        private Point posProjectGroup;
        private Point posProjectNew;
        private bool preventProjectEvent;

        /// <summary>
        /// Makes the header taller when the logo is taller than the title panel, and moves the
        /// project row down by the same amount so it stays below the logo.
        /// </summary>
        public void AdjustHeader() {
            int diff = controlPanelTitle.BackgroundImage.Height - controlPanelTitle.Height;
            if (diff > 0) {
                controlPanelHeader.Height += diff;
                controlPanelTitle.Height += diff;
                controlPanelProjectAndButtons.Location = new Point(controlPanelProjectAndButtons.Location.X, controlPanelProjectAndButtons.Location.Y + diff);
            }
        }

        /// <summary>
        /// Vertically centers the combo boxes against the taller new-project button: a 28-pixel
        /// button and a 24-pixel combo box give y = (int)(2 + 0.5) = 2.
        /// </summary>
        public void AdjustSize() {
            if (isAdjusted) {
                return;
            }

            int y = (int)((controlFlatButtonProjectNew.Height - controlComboBoxProject.Height) / 2.0 + 0.5);
            if (y > 0) {
                posProject.Y += y;
                posProjectGroup.Y += y;
                controlComboBoxProjectGroup.Location = posProjectGroup;
                UpdateProjectVisibilityAndPosition();
            }

            // Grows the form so the files page fits two rows of thumbs plus its margins and
            // footer; thumbs of 223, margin 6, footer 30 and a current page height of 250 add 446
            // + 6 + 30 - 250 = 232 pixels. The result becomes the new minimum size.
            if (tabPageRecentlyUsedFiles != null) {
                int height = ThumbSize.Height*2 + tabPageRecentlyUsedFiles.Margin.Vertical + tabPageRecentlyUsedFiles.GetFooterHeight() - tabPageRecentlyUsedFiles.Size.Height;
                Height += height;
                MinimumSize = Size;
            }

            CenterOnPrimaryScreen();
            isAdjusted = true;
        }

        /// <summary>
        /// Wraps plain text in a paragraph and fills the templatePage resource with alignment, back
        /// and fore colors, font size, font family and text, in that order; "Hello" becomes
        /// "&lt;p&gt;Hello&lt;/p&gt;" inside the template.
        /// </summary>
        public string TextToHtml(string text, HorizontalAlignment alignment = HorizontalAlignment.Left) {
            if (text == null) {
                text = "";
            }
            string html = "";
            // Text with any tag in it is taken as HTML and left unwrapped; null and empty text
            // stay empty.
            if (!string.IsNullOrEmpty(text) && !Regex.IsMatch(text, "<(.|\n)*?>")) {
                text = string.Format("<p>{0}</p>", text);
            }
            string templatePage = Resources.templatePage;
            // If formatting the template throws, the method returns an empty string.
            try {
                html = string.Format(templatePage, alignment.ToString(), ColorTranslator.ToHtml(BackColor), ColorTranslator.ToHtml(ForeColor), Font.SizeInPoints, Font.FontFamily.Name, text);
            } catch(Exception) { }
            return html;
        }

        /// <summary>
        /// The default page is set up first, so the browser has a page to fall back to if the news
        /// URL cannot be loaded within TimeOut.
        /// </summary>
        public void SetNewsUrl() {
            SetDefaultNewsPage();
            Uri url = ControlWebClient.MakeUri(Branche.GetNewsUrl(Language, UseTestPage), UriKind.RelativeOrAbsolute);
            NewsBrowser.WhitelistString = "//welcome.elitecad";
            NewsBrowser.Url = url;
        }

        /// <summary>
        /// Image paths under the install folder are mapped to the "picpath" virtual path. With
        /// InstallPathU "D:\inst" and version "1400", the folder "D:\inst\1400\cad\glob\dflt\"
        /// becomes "picpath/" inside the image string before it is formatted into the
        /// defaultNewsPage resource.
        /// </summary>
        public void SetDefaultNewsPage() {
            string image = Branche.GetDefaultNewsPageImage(InstallPathU, EliteVersion);

            string path = string.Format(@"{0}\{1}\cad\glob\dflt\", InstallPathU, EliteVersion);

            NewsBrowser.AddVirtualPath("picpath", path);
            image = image.Replace(path, "picpath/");
            image = image.Replace("file", "https");
            NewsBrowser.DefaultPage = string.Format(Resources.defaultNewsPage, image);
        }

        /// <summary>
        /// When the Branche supplies its own help file, only that file is opened, and only if it
        /// exists; otherwise the host gets the link through SetOpenHelp. Trailing backslashes are
        /// trimmed from the install path first.
        /// </summary>
        public void OpenHelp(string link) {
            string fileName = null;
            if (Branche.UseCustomHelp(InstallPathU.TrimEnd(new char[] { '\\' }), EliteVersion, ref fileName)) {
                if (File.Exists(fileName)) {
                    FileHelper.StartProcess(fileName);
                }
            } else if (SetOpenHelp != null) {
                SetOpenHelp(this, new OpenHelpCallbackArgs(link));
            }
        }

        public void CallClearRecentlyUsedFiles() {
            if (ClearRecentlyUsedFiles != null) ClearRecentlyUsedFiles(this, new DotNetCallbackArgs());
        }

        /// <summary>
        /// Switches to the update tab and refreshes its information; does nothing when no update
        /// page was created.
        /// </summary>
        public void ShowPageUpdate() {
            if (tabPageUpdate != null) {
                controlTabControlWelcome.TabPageVisible = controlTabControlWelcome.GetPageIndex(tabPageUpdate);
                tabPageUpdate.DisplayUpdateInformation();
            }
        }

        /// <summary>
        /// Picks the first tab to show: recently used files if it has entries or there is no
        /// courses page, then templates if they have entries, then courses. If none of these
        /// applies, the tab stays as it was.
        /// </summary>
        public void ShowPageStart() {
            if ((tabPageRecentlyUsedFiles != null) && 
                (tabPageRecentlyUsedFiles.HasItems() || (tabPageCourses == null))) {
                controlTabControlWelcome.TabPageVisible = controlTabControlWelcome.GetPageIndex(tabPageRecentlyUsedFiles);
            } else if ((tabPageTemplate != null) && tabPageTemplate.HasItems()) {
                controlTabControlWelcome.TabPageVisible = controlTabControlWelcome.GetPageIndex(tabPageTemplate);
            } else if (tabPageCourses != null) {
                controlTabControlWelcome.TabPageVisible = controlTabControlWelcome.GetPageIndex(tabPageCourses);
            }
        }

        /// <summary>
        /// The form is hidden before the host opens the project and closed afterwards, whatever the
        /// result; Close only hides it because of OnClosing.
        /// </summary>
        private void PageProject_SetOpenProject(object sender, DotNetCallbackArgs args) {
            if (SetOpenProject != null) {
                Hide();
                SetOpenProject(sender, args);
                Close();
            }
        }

        /// <summary>
        /// The form is shown again when the host did not handle the file or reported a nonzero
        /// error code, and closed when the file opened.
        /// </summary>
        private void PageProject_SetOpenFile(object sender, DotNetCallbackArgs args) {
            if (SetOpenFile != null) {
                Hide();
                SetOpenFile(sender, args);
                if (!args.Handled || (args.Handled && args.GetErrTypeParam() != null && (args.GetErrTypeParam()).Value != 0)) {
                    Show();
                } else {
                    Close();
                }
            }
        }

        /// <summary>
        /// Uses the same show-or-close rule as PageProject_SetOpenFile, for templates.
        /// </summary>
        private void PageProject_SetOpenTemplate(object sender, DotNetCallbackArgs args) {
            if (SetOpenTemplate != null) {
                Hide();
                SetOpenTemplate(sender, args);
                if (!args.Handled || (args.Handled && args.GetErrTypeParam() != null && (args.GetErrTypeParam()).Value != 0)) {
                    Show();
                } else {
                    Close();
                }
            }
        }

        /// <summary>
        /// Unlike files and templates, the form is closed after the sample files callback whatever
        /// the result.
        /// </summary>
        private void PageProject_OpenSampleFiles(object sender, EventArgs e) {
            if (OpenSampleFiles != null) {
                Hide();
                OpenSampleFiles(sender, new DotNetCallbackArgs());
                Close();
            }
        }

        public void CallDoEndCad() {
            if (DoEndCad != null) {
                DoEndCad(this, new DotNetCallbackArgs());
            }
        }

        /// <summary>
        /// Every time the form appears, the project lists, recently used files and templates are
        /// reloaded from disk and a start tab is chosen, so changes made while it was hidden are
        /// picked up.
        /// </summary>
        private void FormWelcomeScreen_VisibleChanged(object sender, EventArgs e) {
            if (Visible) {
                isVisible = true;
                InitProject();
                UpdateMRUFiles();
                UpdateTemplateFiles();
                ShowPageStart();
            } else {
                isVisible = false;
            }
        }

        /// <summary>
        /// The file name is built from the translated "innovations" text, the Branche path and the
        /// first two characters of EliteVersion; version "1400" and Branche path "X" give
        /// "&lt;text&gt;_X14.pdf". EliteVersion needs at least two characters, or Substring throws.
        /// </summary>
        public void ControlFlatButtonInnovations_Click(object sender, EventArgs e) {
            string br = Branche.GetBranchePath();
            string vers = EliteVersion.Substring(0, 2);
            string shortName = String.Format("{0}_{1}{2}.pdf", TrtMsg.Get(TrtMsg.Group.CAD, 10790, "Neuerungen"), br, vers);
            string fallback = String.Format("Innovations_{0}{1}.pdf", br, vers);

            string fileName = GetDocumentFromBranchPath(shortName, fallback);
            if (File.Exists(fileName)) {
                FileHelper.StartProcess(fileName);
            }
        }

        /// <summary>
        /// Looks in the folder for the current language first and uses the English folder with the
        /// fallback name if the file is missing there. For English, or when neither exists, the
        /// returned path may not exist, so callers check File.Exists. An empty InstallPathU gives
        /// an empty string.
        /// </summary>
        private string GetDocumentFromBranchPath(string fileName, string fallback) {
            if (string.IsNullOrEmpty(InstallPathU)) {
                return "";
            }

            string path = "";
            string br = Branche.GetBranchePath();
            path = string.Format(@"{0}\{1}\doc\{2}\{3}\{4}", InstallPathU.TrimEnd('\\'), EliteVersion, Language, br, fileName);

            if (!File.Exists(path) && Language != "en") {
                path = string.Format(@"{0}\{1}\doc\en\{2}\{3}", InstallPathU.TrimEnd('\\'), EliteVersion, br, fallback);
            }
            return path;
        }

        /// <summary>
        /// Returns the path to the project templates document, found the same way as the
        /// innovations document.
        /// </summary>
        public String GetTemplateReadme() {
            String shortName = TrtMsg.Get(TrtMsg.Group.CAD, 11646, "Projektvorlagen") + ".pdf";
            String fallBack = "Project templates.pdf";
            return GetDocumentFromBranchPath(shortName, fallBack);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
        }

        /// <summary>
        /// Cancelling here turns every close request, including the Close calls above, into a hide,
        /// so the form and its pages keep their state.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            e.Cancel = true;
            isVisible = false;
            Hide();
        }

        /// <summary>
        /// Lets the host dispose the form after closing, unless an update download is still
        /// running; DownloadStatus also returns NotActive when there is no update page.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);
            if ((DisposeAfterHide != null) && (DownloadStatus() != eDownloadStatus.Active)) {
                DisposeAfterHide(this, new DotNetCallbackArgs());
            }
        }

        /// <summary>
        /// Explicit disposal, needed because closing only hides the form.
        /// </summary>
        public void DisposeWelcomeScreen() {
            Dispose(true);
        }

        /// <summary>
        /// Each page is created, its open event is routed to the form's hide, call and close logic,
        /// it is added as a tab, and then initialised; the tab title strings are passed on
        /// unchanged.
        /// </summary>
        public void InitPageRecentlyUsedFiles(bool useTiles) {
            tabPageRecentlyUsedFiles = new UserControlWelcomePageRecentlyUsedFiles(this, useTiles);
            tabPageRecentlyUsedFiles.SetOpenFile += new DotNetCallbackEventHandler(PageProject_SetOpenFile);
            controlTabControlWelcome.AddPage(tabPageRecentlyUsedFiles, "CAD#5238#Zuletzt geöffnete Dateien", DockStyle.Fill);
            tabPageRecentlyUsedFiles.Init();
        }

        public void InitPageUpdate() {
            tabPageUpdate = new UserControlWelcomePageUpdate(this);
            controlTabControlWelcome.AddPage(tabPageUpdate, "CAD#7224#Internetupdate", DockStyle.Fill);
        }

        public void InitPageTemplate() {
            tabPageTemplate = new UserControlWelcomePageTemplate(this, true);
            tabPageTemplate.SetOpenTemplate += new DotNetCallbackEventHandler(PageProject_SetOpenTemplate);
            controlTabControlWelcome.AddPage(tabPageTemplate, "CAD#11646#Projektvorlagen", DockStyle.Fill);
            tabPageTemplate.Init();
        }

        public void InitPageCourses(string header, bool useTiles) {
            tabPageCourses = new UserControlWelcomePageCourses(this, useTiles);
            controlTabControlWelcome.AddPage(tabPageCourses, header, DockStyle.Fill);
            tabPageCourses.Init();
        }

        public void SetHeaderText(string text) {
            Text = text;
        }

        /// <summary>
        /// A hidden news browser gives its height back by shrinking both the footer and the form,
        /// so call this before SetSizeBoundaries, which freezes the size.
        /// </summary>
        public void SetNewsBrowser(bool visible) {
            if (visible) {
                SetNewsUrl();
            } else {
                NewsBrowser.Visible = visible;
                var s = controlPanelFooter.ClientSize;
                s.Height -= NewsBrowser.Height;
                controlPanelFooter.ClientSize = s;
                Height -= NewsBrowser.Height;
            }
        }

        public void CenterBackgroundImage(bool center) {
            controlPanelTitle.BackgroundImageLayout = (center) ? ImageLayout.Center : ImageLayout.None;
        }

        /// <summary>
        /// preventProjectEvent stops SelectedIndexChanged from opening a project while the lists
        /// are refilled and the saved group and active project are selected.
        /// </summary>
        private void InitProject() {
            UpdateProjectVisibilityAndPosition();
            preventProjectEvent = true;

            string path = Project.Path;
            ComboBox cb = controlComboBoxProjectGroup;
            // The group list always starts with an empty entry, so "no group" can be chosen.
            int count = InsertProject(cb, path, true);

            // With a group set, projects are listed from path\group instead of the base path.
            if (!string.IsNullOrEmpty(Project.Group)) {
                path = string.Format(@"{0}\{1}", path, Project.Group);
                cb.SelectedItem = Project.Group;
            }
            cb = controlComboBoxProject;
            count = InsertProject(cb, path, false);
            if (!string.IsNullOrEmpty(Project.Act) && (count > 0)) {
                cb.SelectedItem = Project.Act;
            }

            preventProjectEvent = false;
            isInitialized = true;
        }

        private void UpdateMRUFiles() {
            if (tabPageRecentlyUsedFiles != null) {
                tabPageRecentlyUsedFiles.UpdateExplorerContent();
            }
        }

        private void UpdateTemplateFiles() {
            if (tabPageTemplate != null) {
                tabPageTemplate.UpdateExplorerContent();
            }
        }

        /// <summary>
        /// Without groups, the project combo box takes the group combo box's place and the
        /// new-project button moves left by the group combo box's width, so no gap is left.
        /// </summary>
        private void UpdateProjectVisibilityAndPosition() {
            if (Project.UseGroup()) {
                controlComboBoxProject.Location = posProject;
                controlFlatButtonProjectNew.Location = posProjectNew;
                controlComboBoxProjectGroup.Visible = true;
            } else {
                controlComboBoxProject.Location = posProjectGroup;
                controlFlatButtonProjectNew.Location = new Point(posProjectNew.X - controlComboBoxProjectGroup.Size.Width, posProjectNew.Y);
                controlComboBoxProjectGroup.Visible = false;
            }
        }

        /// <summary>
        /// Fills a combo box with folder names from projectPath. A folder that has a "conf"
        /// subfolder counts as a project, any other folder as a group. With folders A (has conf)
        /// and B (no conf), group mode lists "" and "B", and project mode lists only "A". Returns
        /// the number of entries, 0 when the path is empty or missing, except that group mode still
        /// adds the empty entry when the folder exists.
        /// </summary>
        private int InsertProject(ComboBox comboBox, string projectPath, bool insertGroup) {
            if ((comboBox == null) || (comboBox.Items == null)) {
                return 0;
            }

            ComboBox.ObjectCollection items = comboBox.Items;
            if (items.Count > 0) {
                items.Clear();
            }

            if (!string.IsNullOrEmpty(projectPath) && System.IO.Directory.Exists(projectPath)) {
                string[] path = System.IO.Directory.GetDirectories(projectPath);
                if (insertGroup) {
                    items.Add("");
                }
                foreach (string item in path) {
                    if ((insertGroup && ! System.IO.Directory.Exists(item + @"\conf"))
                        || ((!insertGroup && System.IO.Directory.Exists(item + @"\conf")))) {
                        items.Add(Path.GetFileName(item));
                    }
                }
            }

            return items.Count;
        }

        /// <summary>
        /// Asks the host for a new project with an empty name and NewProject set to true. The form
        /// is only hidden and is not closed here.
        /// </summary>
        private void ControlFlatButtonProjectNew_Click(object sender, EventArgs e) {
            if (SetOpenProject != null) {
                Hide();
                SetOpenProject(sender, new OpenProjectCallbackArgs("", true));
            }
        }

        private void ControlFlatButtonHotline_Click(object sender, EventArgs e) {
            string hotline = controlFlatButtonHotline.Tag as string;
            if (!string.IsNullOrEmpty(hotline)) {
                FileHelper.StartProcess(hotline);
            }
        }

        private void ControlFlatButtonSampleFiles_Click(object sender, EventArgs e) {
            PageProject_OpenSampleFiles(sender, e);
        }

        private void ControlFlatButtonHelp_Click(object sender, EventArgs e) {
            OpenHelp("CONTENT_CAD");
        }

        /// <summary>
        /// Both combo boxes share this handler. A group change only refills the project list. A
        /// project change that differs from Act opens "group\project": group "G" and project "P"
        /// give "G\P", and an empty group gives "\P".
        /// </summary>
        private void ControlComboBoxProject_SelectedIndexChanged(object sender, EventArgs e) {
            ComboBox cb = sender as ComboBox;
            if (!isInitialized || preventProjectEvent || (cb == null)) {
                return;
            }

            if (cb == controlComboBoxProjectGroup && controlComboBoxProject.Visible) {
                string path = Project.Path;
                if (!string.IsNullOrEmpty(cb.Text)) {
                    path = string.Format(@"{0}\{1}", Project.Path, cb.Text);
                }
                InsertProject(controlComboBoxProject, path, false);
            } else if (!Project.Act.Equals(cb.Text)) {
                string name = cb.Text;
                if (cb == controlComboBoxProject) {
                    name = string.Format(@"{0}\{1}", controlComboBoxProjectGroup.Text, name);
                }
                PageProject_SetOpenProject(sender, new OpenProjectCallbackArgs(name));
            }
        }

        public void SetProjectControlsVisible(bool visible) {
            controlComboBoxProject.Visible = visible;
            controlComboBoxProjectGroup.Visible = visible;
            controlFlatButtonProjectNew.Visible = visible;
        }

        public void SetHotline(string hotline) {
            controlFlatButtonHotline.Tag = hotline;
        }



        public void SetSampleFilesVisible(bool visible) {
            controlFlatButtonSampleFiles.Visible = visible;
        }

        /// <summary>
        /// When innovations is hidden, the sample files button moves into its slot so no gap is
        /// left in the button row.
        /// </summary>
        public void SetInnovationsVisible(bool visible) {
            controlFlatButtonInnovations.Visible = visible;

            if (!visible) {
                controlFlatButtonSampleFiles.Location = controlFlatButtonInnovations.Location;
            }
        }

        /// <summary>
        /// Owner draw for both combo boxes: the background is filled, the selected item gets a
        /// rounded highlight inset by one pixel, and the text is drawn at the item's top-left
        /// corner. Index -1 means no item, so nothing is drawn.
        /// </summary>
        private void ControlCombobox_DrawItem(object sender, DrawItemEventArgs e) {
            if (e.Index < 0) {
                return;
            }
            ComboBox cb = sender as ComboBox;
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(cb.BackColor)) {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
                Rectangle r = e.Bounds;
                r.Inflate(-1, -1);

                Brush bgBrush = utilUI.Brushes.HighlightBrush(r, Colors.evnedexRedHighlight);
                try {
                    Draw.RoundFilledRect(e.Graphics, Colors.evnedexRed, bgBrush, r);
                } finally {
                    if (bgBrush != null) {
                        bgBrush.Dispose();
                    }
                }
            } else {
                e.Graphics.FillRectangle(new SolidBrush(cb.BackColor), e.Bounds);
            }
            e.Graphics.DrawString(cb.Items[e.Index].ToString(), e.Font, new SolidBrush(cb.ForeColor), new Point(e.Bounds.X, e.Bounds.Y));
        }

        /// <summary>
        /// Maps the text after the last dot, lowercased, to an image index: tile picks the large
        /// image and otherwise the small icon. "plan.DWG" gives the DWG entry. A name without a
        /// dot, or an extension not listed, gives the unknown entry.
        /// </summary>
        public int GetThumbnailFromExtension(string filename, bool tile) {
            int i = tile ? ImageUnknown : IconUnknown;
            int idx = filename.LastIndexOf(".");
            if (idx >= 0) {
                string extension = filename.Substring(idx).ToLower();
                if (extension.CompareTo(".d") == 0) {
                    i = tile ? ImageElite : IconElite;
                } else if (extension.CompareTo(".pdf") == 0) {
                    i = tile ? ImagePdf : IconPdf;
                } else if (extension.CompareTo(".dxf") == 0) {
                    i = tile ? ImageDxf : IconDxf;
                } else if (extension.CompareTo(".dwg") == 0) {
                    i = tile ? ImageDwg : IconDwg;
                } else if (extension.CompareTo(".ifc") == 0) {
                    i = tile ? ImageIfc : IconIfc;
                } else if (extension.CompareTo(".svg") == 0) {
                    i = tile ? ImageVector : IconVector;
                } else if (extension.CompareTo(".jpg") == 0 || extension.CompareTo(".png") == 0 || extension.CompareTo(".bmp") == 0 || extension.CompareTo(".tif") == 0) {
                    i = tile ? ImagePixel : IconPixel;
                } else if (extension.CompareTo(".step") == 0 || extension.CompareTo(".stp") == 0 || extension.CompareTo(".x_t") == 0 ||
                           extension.CompareTo(".x_b") == 0 || extension.CompareTo(".igs") == 0 || extension.CompareTo(".sat") == 0 ||
                           extension.CompareTo(".model") == 0 || extension.CompareTo(".catpart") == 0 || extension.CompareTo(".3ds") == 0 ||
                           extension.CompareTo(".iam") == 0 || extension.CompareTo(".ipt") == 0 || extension.CompareTo(".prt") == 0 ||
                           extension.CompareTo(".sldprt") == 0 || extension.CompareTo(".mi") == 0 || extension.CompareTo(".vda") == 0 ||
                           extension.CompareTo(".ili") == 0 || extension.CompareTo(".shp") == 0 || extension.CompareTo(".ipt") == 0) {
                    i = tile ? ImageInterfaces : IconInterfaces;
                } else if (extension.CompareTo(".skp") == 0) {
                    i = tile ? ImageSketchup : IconSketchup;
                }
            }

            return i;
        }

        /// <summary>
        /// Designer-created controls; the layout code in AdjustControls, AdjustSize and
        /// SetInnovationsVisible relies on their designer positions.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ControlPanel controlPanelContent;
        private ControlPanel controlPanelHeader;
        private ControlPanel controlPanelFooter;
        private ControlPanel controlPanelTitle;
        private TabControlWelcomeScreen controlTabControlWelcome;
        private UserControlWebBrowser NewsBrowser;
        private ControlPanel controlPanelProjectAndButtons;
        private ControlFlatButton controlFlatButtonHelp;
        private ControlFlatButton controlFlatButtonProjectNew;
        private ComboBox controlComboBoxProject;
        private ControlFlatButton controlFlatButtonSampleFiles;
        private ControlFlatButton controlFlatButtonHotline;
        private ControlFlatButton controlFlatButtonInnovations;
        private ComboBox controlComboBoxProjectGroup;
        private ToolTip controlTip;

        /// <summary>
        /// Disposes the designer container, which holds the tooltip and the tab control, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header is docked top, footer bottom and content fill. Controls added later are docked
        /// first, so the content panel, added first, takes the space left between the other two.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            controlPanelHeader = new ControlPanel();
            controlPanelTitle = new ControlPanel();
            controlPanelProjectAndButtons = new ControlPanel();
            controlFlatButtonHelp = new ControlFlatButton();
            controlFlatButtonProjectNew = new ControlFlatButton();
            controlComboBoxProject = new ComboBox();
            controlFlatButtonSampleFiles = new ControlFlatButton();
            controlFlatButtonHotline = new ControlFlatButton();
            controlFlatButtonInnovations = new ControlFlatButton();
            controlComboBoxProjectGroup = new ComboBox();
            controlPanelContent = new ControlPanel();
            controlTabControlWelcome = new TabControlWelcomeScreen(components);
            controlPanelFooter = new ControlPanel();
            NewsBrowser = new UserControlWebBrowser();
            controlTip = new ToolTip(components);
            controlPanelHeader.SuspendLayout();
            controlPanelProjectAndButtons.SuspendLayout();
            controlPanelContent.SuspendLayout();
            controlPanelFooter.SuspendLayout();
            SuspendLayout();
            // 
            // controlPanelHeader
            // 
            controlPanelHeader.BorderColor = Color.Transparent;
            controlPanelHeader.BorderStyle = utilUIDotNet.Controls.BorderStyle.Rounded;
            controlPanelHeader.Controls.Add(controlPanelTitle);
            controlPanelHeader.Controls.Add(controlPanelProjectAndButtons);
            controlPanelHeader.Dock = DockStyle.Top;
            controlPanelHeader.Location = new Point(0, 0);
            controlPanelHeader.Margin = new Padding(0);
            controlPanelHeader.Name = "controlPanelHeader";
            controlPanelHeader.Size = new Size(702, 139);
            controlPanelHeader.TabIndex = 4;
            // 
            // controlPanelTitle
            // 
            controlPanelTitle.BorderColor = Color.Empty;
            controlPanelTitle.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            controlPanelTitle.Dock = DockStyle.Top;
            controlPanelTitle.Location = new Point(0, 0);
            controlPanelTitle.Name = "controlPanelTitle";
            controlPanelTitle.Size = new Size(702, 103);
            controlPanelTitle.TabIndex = 24;
            // 
            // controlPanelProjectAndButtons
            // 
            controlPanelProjectAndButtons.BorderColor = Color.Empty;
            controlPanelProjectAndButtons.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            controlPanelProjectAndButtons.Controls.Add(controlFlatButtonHelp);
            controlPanelProjectAndButtons.Controls.Add(controlFlatButtonProjectNew);
            controlPanelProjectAndButtons.Controls.Add(controlComboBoxProject);
            controlPanelProjectAndButtons.Controls.Add(controlFlatButtonSampleFiles);
            controlPanelProjectAndButtons.Controls.Add(controlFlatButtonHotline);
            controlPanelProjectAndButtons.Controls.Add(controlFlatButtonInnovations);
            controlPanelProjectAndButtons.Controls.Add(controlComboBoxProjectGroup);
            controlPanelProjectAndButtons.Location = new Point(0, 103);
            controlPanelProjectAndButtons.Margin = new Padding(3, 2, 3, 2);
            controlPanelProjectAndButtons.Name = "controlPanelProjectAndButtons";
            controlPanelProjectAndButtons.Size = new Size(702, 36);
            controlPanelProjectAndButtons.TabIndex = 51;
            // 
            // controlFlatButtonHelp
            // 
            controlFlatButtonHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            controlFlatButtonHelp.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            controlFlatButtonHelp.HorizontalOffset = 0;
            controlFlatButtonHelp.Image = null;
            controlFlatButtonHelp.Location = new Point(644, 6);
            controlFlatButtonHelp.Name = "controlFlatButtonHelp";
            controlFlatButtonHelp.Size = new Size(24, 24);
            controlFlatButtonHelp.TabIndex = 56;
            controlFlatButtonHelp.TextAlign = HorizontalAlignment.Center;
            controlFlatButtonHelp.TransparentColor = Color.Empty;
            controlFlatButtonHelp.Click += new EventHandler(ControlFlatButtonHelp_Click);
            // 
            // controlFlatButtonProjectNew
            // 
            controlFlatButtonProjectNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            controlFlatButtonProjectNew.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            controlFlatButtonProjectNew.HorizontalOffset = 0;
            controlFlatButtonProjectNew.Image = null;
            controlFlatButtonProjectNew.Location = new Point(416, 6);
            controlFlatButtonProjectNew.Name = "controlFlatButtonProjectNew";
            controlFlatButtonProjectNew.Size = new Size(24, 24);
            controlFlatButtonProjectNew.TabIndex = 53;
            controlFlatButtonProjectNew.TransparentColor = Color.Empty;
            controlFlatButtonProjectNew.Click += new EventHandler(ControlFlatButtonProjectNew_Click);
            // 
            // controlComboBoxProject
            // 
            controlComboBoxProject.DrawMode = DrawMode.OwnerDrawFixed;
            controlComboBoxProject.DropDownStyle = ComboBoxStyle.DropDownList;
            controlComboBoxProject.FlatStyle = FlatStyle.Flat;
            controlComboBoxProject.FormattingEnabled = true;
            controlComboBoxProject.Location = new Point(171, 6);
            controlComboBoxProject.Name = "controlComboBoxProject";
            controlComboBoxProject.Size = new Size(240, 24);
            controlComboBoxProject.TabIndex = 52;
            controlComboBoxProject.DrawItem += new DrawItemEventHandler(ControlCombobox_DrawItem);
            controlComboBoxProject.SelectedIndexChanged += new EventHandler(ControlComboBoxProject_SelectedIndexChanged);
            // 
            // controlFlatButtonSampleFiles
            // 
            controlFlatButtonSampleFiles.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            controlFlatButtonSampleFiles.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            controlFlatButtonSampleFiles.HorizontalOffset = 0;
            controlFlatButtonSampleFiles.Image = null;
            controlFlatButtonSampleFiles.Location = new Point(588, 6);
            controlFlatButtonSampleFiles.Name = "controlFlatButtonSampleFiles";
            controlFlatButtonSampleFiles.Size = new Size(24, 24);
            controlFlatButtonSampleFiles.TabIndex = 54;
            controlFlatButtonSampleFiles.TextAlign = HorizontalAlignment.Center;
            controlFlatButtonSampleFiles.TransparentColor = Color.Empty;
            controlFlatButtonSampleFiles.Click += new EventHandler(ControlFlatButtonSampleFiles_Click);
            // 
            // controlFlatButtonHotline
            // 
            controlFlatButtonHotline.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            controlFlatButtonHotline.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            controlFlatButtonHotline.HorizontalOffset = 0;
            controlFlatButtonHotline.Image = null;
            controlFlatButtonHotline.Location = new Point(672, 6);
            controlFlatButtonHotline.Name = "controlFlatButtonHotline";
            controlFlatButtonHotline.Size = new Size(24, 24);
            controlFlatButtonHotline.TabIndex = 57;
            controlFlatButtonHotline.TextAlign = HorizontalAlignment.Center;
            controlFlatButtonHotline.TransparentColor = Color.Empty;
            controlFlatButtonHotline.Click += new EventHandler(ControlFlatButtonHotline_Click);
            // 
            // controlFlatButtonInnovations
            // 
            controlFlatButtonInnovations.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            controlFlatButtonInnovations.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            controlFlatButtonInnovations.HorizontalOffset = 0;
            controlFlatButtonInnovations.Image = null;
            controlFlatButtonInnovations.Location = new Point(616, 6);
            controlFlatButtonInnovations.Name = "controlFlatButtonInnovations";
            controlFlatButtonInnovations.Size = new Size(24, 24);
            controlFlatButtonInnovations.TabIndex = 55;
            controlFlatButtonInnovations.TextAlign = HorizontalAlignment.Center;
            controlFlatButtonInnovations.TransparentColor = Color.Empty;
            controlFlatButtonInnovations.Click += new EventHandler(ControlFlatButtonInnovations_Click);
            // 
            // controlComboBoxProjectGroup
            // 
            controlComboBoxProjectGroup.DrawMode = DrawMode.OwnerDrawFixed;
            controlComboBoxProjectGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            controlComboBoxProjectGroup.FlatStyle = FlatStyle.Flat;
            controlComboBoxProjectGroup.FormattingEnabled = true;
            controlComboBoxProjectGroup.Location = new Point(6, 6);
            controlComboBoxProjectGroup.Name = "controlComboBoxProjectGroup";
            controlComboBoxProjectGroup.Size = new Size(160, 24);
            controlComboBoxProjectGroup.TabIndex = 51;
            controlComboBoxProjectGroup.DrawItem += new DrawItemEventHandler(ControlCombobox_DrawItem);
            controlComboBoxProjectGroup.SelectedIndexChanged += new EventHandler(ControlComboBoxProject_SelectedIndexChanged);
            // 
            // controlPanelContent
            // 
            controlPanelContent.BorderColor = Color.Transparent;
            controlPanelContent.BorderStyle = utilUIDotNet.Controls.BorderStyle.Rounded;
            controlPanelContent.Controls.Add(controlTabControlWelcome);
            controlPanelContent.Dock = DockStyle.Fill;
            controlPanelContent.Location = new Point(0, 139);
            controlPanelContent.Margin = new Padding(0);
            controlPanelContent.Name = "controlPanelContent";
            controlPanelContent.Padding = new Padding(3, 0, 3, 0);
            controlPanelContent.Size = new Size(702, 277);
            controlPanelContent.TabIndex = 3;
            // 
            // controlTabControlWelcome
            // 
            controlTabControlWelcome.Dock = DockStyle.Fill;
            controlTabControlWelcome.Font = new Font("Segoe UI", 9F);
            controlTabControlWelcome.Location = new Point(3, 0);
            controlTabControlWelcome.Margin = new Padding(3, 2, 3, 2);
            controlTabControlWelcome.Name = "controlTabControlWelcome";
            controlTabControlWelcome.SelectedIndex = 0;
            controlTabControlWelcome.Size = new Size(696, 277);
            controlTabControlWelcome.SizeMode = TabSizeMode.Fixed;
            controlTabControlWelcome.TabIndex = 44;
            controlTabControlWelcome.TabPageVisible = -1;
            // 
            // controlPanelFooter
            // 
            controlPanelFooter.BorderColor = Color.Empty;
            controlPanelFooter.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            controlPanelFooter.Controls.Add(NewsBrowser);
            controlPanelFooter.Dock = DockStyle.Bottom;
            controlPanelFooter.Location = new Point(0, 416);
            controlPanelFooter.Margin = new Padding(3, 2, 3, 2);
            controlPanelFooter.Name = "controlPanelFooter";
            controlPanelFooter.Size = new Size(702, 254);
            controlPanelFooter.TabIndex = 0;
            // 
            // NewsBrowser
            // 
            NewsBrowser.AllowDrop = true;
            NewsBrowser.AllowNavigation = false;
            NewsBrowser.AllowWebBrowserDrop = false;
            NewsBrowser.AutomaticallyAdjustZoom = ControlWebBrowser.eAutoZoom.Both;
            NewsBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            NewsBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            NewsBrowser.Font = new Font("Segoe UI", 9F);
            NewsBrowser.IsWebBrowserContextMenuEnabled = false;
            NewsBrowser.Location = new Point(4, 0);
            NewsBrowser.Margin = new Padding(0);
            NewsBrowser.Name = "NewsBrowser";
            NewsBrowser.IsStatusbarEnabled = false;
            NewsBrowser.ScrollBarsEnabled = false;
            NewsBrowser.Size = new Size(694, 249);
            NewsBrowser.TabIndex = 44;
            NewsBrowser.TimeOut = 10000;
            NewsBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // FormWelcomeScreen
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(702, 670);
            Controls.Add(controlPanelContent);
            Controls.Add(controlPanelHeader);
            Controls.Add(controlPanelFooter);
            DoubleBuffered = true;
            Location = new Point(0, 0);
            Margin = new Padding(5, 8, 5, 8);
            MaximizeBox = false;
            Name = "FormWelcomeScreen";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "CAD#10302#Willkommen bei ELITECAD!";
            VisibleChanged += new EventHandler(FormWelcomeScreen_VisibleChanged);
            controlPanelHeader.ResumeLayout(false);
            controlPanelProjectAndButtons.ResumeLayout(false);
            controlPanelContent.ResumeLayout(false);
            controlPanelFooter.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Project location passed in by the host through Set; InitProject and the combo box
        /// handler read it.
        /// </summary>
        public class ProjectData {
            private string path;
            private string group;
            private string act;
            private bool useGroup;

            public string Path {
                get {
                    return path;
                }
            }

            /// <summary>
            /// Returns an empty string when groups are off, so callers can test it with
            /// IsNullOrEmpty without checking UseGroup.
            /// </summary>
            public string Group {
                get {
                    if (useGroup) {
                        return group;
                    } else {
                        return "";
                    }
                }
            }

            public string Act {
                get {
                    return act;
                }
            }

            public bool UseGroup() {
                return useGroup;
            }

            public ProjectData() { }

            /// <summary>
            /// Trailing backslashes are trimmed so later joins with "\" do not double them:
            /// "D:\proj\\" becomes "D:\proj". path must not be null, because TrimEnd is called on
            /// it.
            /// </summary>
            public void Set(string path, string group, string act, bool useGroup) {
                this.path = path.TrimEnd(new char[] { '\\' });
                this.group = group;
                this.act = act;
                this.useGroup = useGroup;
            }
        }

        /// <summary>
        /// Parameters are named "ProjectName" and "NewProject"; the name always uses the default OS
        /// encoding, unlike the file and template args.
        /// </summary>
        public class OpenProjectCallbackArgs : DotNetCallbackArgs {
            public OpenProjectCallbackArgs(string name, bool newProject = false)
                : base() {
                AddParam(new DotNetCallbackArgsParamString("ProjectName", name, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
                AddParam(new DotNetCallbackArgsParamBool("NewProject", newProject));
            }
        }

        public class OpenHelpCallbackArgs : DotNetCallbackArgs {
            public OpenHelpCallbackArgs(string link)
                : base() {
                AddParam(new DotNetCallbackArgsParamString("link", link, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            }
        }

        /// <summary>
        /// The encoding comes from the caller, normally GetEncoding, so UTF-16LE is used when
        /// UseUnicodeFileSelect is set.
        /// </summary>
        public class OpenFileCallbackArgs : DotNetCallbackArgs {
            public OpenFileCallbackArgs(string name, ushort encoding)
                : base() {
                AddParam(new DotNetCallbackArgsParamString("FileName", name, encoding));
            }
        }

        public class OpenTemplateCallbackArgs : DotNetCallbackArgs {
            public OpenTemplateCallbackArgs(string name, ushort encoding)
                : base() {
                AddParam(new DotNetCallbackArgsParamString("Template", name, encoding));
            }
        }

        /// <summary>
        /// Simple EventArgs that carries a file name.
        /// </summary>
        public class ProcessFileEventArgs : EventArgs {
            public string FileName { get; }

            public ProcessFileEventArgs(string name) : base() {
                this.FileName = name;
            }
        }
    }
}
