/*
 * Builds the palette's whole control tree: InitializeComponent creates every control, suspends
 * layout, sets up each control and wires it to handlers kept in the other partial files, then adds
 * it to its parent and resumes layout. The upper split panel holds the issue grid and the tile
 * list, which starts hidden; the lower panel holds the viewpoint bar and the issue detail
 * controls. Grid columns come from CreateIssueColumn, and OnIssueCellValueNeeded fills their cells
 * from dataTable by column name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Configuration;
using SplitterPaint;
using ToolStripActivation;

namespace BCF_Manager
{
    /// <summary>
    /// The palette's controls and their layout: issue list (grid or tiles) above, the selected
    /// issue's details below, tool bars for project, filter and viewpoints. Written from the
    /// controls, helpers and handlers the other partial files use.
    /// </summary>
    public partial class DlgMain
    {
        /// <summary>
        /// Passed as the container of the tooltip, the image list and both context menus.
        /// </summary>
        private IContainer components;
        private ToolTip ToolTip1;
        private ImageList ilToolStripImages;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;

        private ToolStrip tsMain;
        private ToolStripSplitButton tsSplitButton_Open;
        private ToolStripButton tsButton_NewOfflineProject;
        private ToolStripButton tsButton_Save;
        private ToolStripSplitButton tsSplitButton_Connect;
        private ToolStripSplitButton tsSplitButton_Publish;
        internal ToolStripMenuItem tsMenuItem_AutoSync;
        private ToolStripMenuItem tsmi_DiscardAndReloadProject;
        private ToolStripButton tsButton_NewVersion;
        private ToolStripButton tsButton_ShowIDSPalette;
        private ToolStripButton tsButton_ImportIssues;
        private ToolStripButton tsButton_AddIssue;
        private ToolStripButton tsButton_EditIssue;
        private ToolStripButton tsButton_DeleteIssue;
        private ToolStripDropDownButton tsDropDownButton_View;
        private ToolStripMenuItem tsMenuItem_View_List;
        private ToolStripMenuItem tsMenuItem_View_Tile_Small;
        private ToolStripMenuItem tsMenuItem_View_Tile_Medium;
        private ToolStripMenuItem tsMenuItem_View_Tile_Large;
        private ToolStripButton tsButton_Large;
        private ToolStripButton tsButton_Small;
        private ToolStripDropDownButton tsDropDownButton_Misc;
        private ToolStripMenuItem tsDropDownButton_Misc_Settings;
        private ToolStripMenuItem tsDropDownButton_Misc_Info;
        private ToolStripMenuItem tsDropDownButton_Misc_Help;

        private Panel panelTop;
        private Label lblProjectOnlineStatus;
        private Label lblProjectTitle;
        private Label lblFilterInfo;
        private ToolStrip tsFilterBar;
        private ToolStripTextBox tsTextBox_DisplayFilter;
        private ToolStripDropDownButton tsDropDownButton_Filter;
        private ToolStripMenuItem tsMenuItemFilter;
        private ToolStripMenuItem tsMenuItemFavoritesRed;
        private ToolStripMenuItem tsMenuItemFavoritesYellow;
        private ToolStripMenuItem tsMenuItemFavoritesGreen;
        private ToolStripMenuItem tsMenuItemResetFilter;

        /// <summary>
        /// Splits horizontally: the issue list sits above with at least 120 px, the details below
        /// with at least 150 px, and the splitter starts 300 px from the top.
        /// </summary>
        private DividerSplitContainer splitContainer1;
        /// <summary>
        /// Grid and tile list are both docked Fill in the same panel; the tile list starts hidden,
        /// and since it is virtual, it gets its items through OnRetrieveVirtualItem.
        /// </summary>
        internal DataGridView dgvIssues;
        internal ListView lvIssueTiles;
        private PictureBox pbIssueTile;
        private ProgressBar pbIssuePublish;
        private ContextMenuStrip ctxIssueGridColumnSelect;
        private ToolStripSeparator tsSeparator_ColumnContextBottom;
        private ToolStripMenuItem tsMenuItem_ColumnContextReset;
        private ToolStripMenuItem tsMenuItem_ColumnContextResize;

        private Panel panelMiddleSectionHeader;
        private UcIssuesTitle ucIssuesTitle;
        private ToolStrip tsViewpointManagement;
        private ToolStripButton tsButton_VPZoomMessage;
        private ToolStripButton tsButton_VPBoundingBox;
        private ToolStripSeparator tsSeparator_VPSeparator1;
        private ToolStripSplitButton tsSplitButton_VPCaptureViewpoint;
        private ToolStripMenuItem tsMenu_VPOpenImage;
        private ToolStripMenuItem tsMenu_VPCaptureOrPasteImage;
        private ToolStripMenuItem tsMenu_VPSaveCameraPropertiesOnly;
        private ToolStripMenuItem tsMenu_VPSaveAutoVisibleHidden;
        private ToolStripMenuItem tsMenu_VPSaveVisible;
        private ToolStripMenuItem tsMenu_VPSaveHidden;
        private ToolStripMenuItem tsMenu_VPSaveSelected;
        private ToolStripMenuItem tsMenu_VPSaveSelections;
        private ToolStripMenuItem tsMenu_VPSaveOverrideColors;
        private ToolStripButton tsButton_VPEditImage;
        private ToolStripButton tsButton_VPDelete;
        private ToolStripSeparator tsSeparator_VPSeparator2;
        private ToolStripSplitButton tsSplitButton_VPZoomTo;
        private ToolStripMenuItem tsMenu_VPFullZoom;
        private ToolStripMenuItem tsMenu_VPQuickZoom;
        private ToolStripMenuItem tsMenu_VPSmartZoom;
        private ToolStripButton tsButton_VPLargeView;
        private ToolStripButton tsButton_VPViewpointInfo;
        private ToolStripButton tsButton_VPMakeDefault;
        private ContextMenuStrip ctxMenu_VPCaptureViewpoint_QCClone;

        private Panel panelBottomHalf;
        internal UcIssueDetails ucIssueDetails;
        internal UcQuickEditIssues ucQuickEditIssues;
        internal UcQuickIssueInfo ucQuickIssueInfo;
        internal UcEditComment ucEditComment;
        internal UcQuickComment ucQuickComment;
        internal UcSelectNotifiedUsers ucSelectNotifiedUsers;
        private PictureBox logoPrivivex;

        /// <summary>
        /// All controls are created first, then BeginInit and SuspendLayout hold back layout while
        /// properties are set. Inner containers resume first with false, and ApplyLayout runs at
        /// the end. In each Controls.AddRange the Fill control comes first, so it docks last and
        /// takes the space the edge controls leave; of two Top controls the later one sits higher,
        /// which puts tsMain above panelTop.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ToolTip1 = new ToolTip(components);
            ilToolStripImages = new ImageList(components);
            openFileDialog = new OpenFileDialog { Filter = "BCF (*.bcfzip;*.bcf)|*.bcfzip;*.bcf" };
            saveFileDialog = new SaveFileDialog { Filter = "BCF 2.1 (*.bcfzip)|*.bcfzip|BCF 2.0 (*.bcfzip)|*.bcfzip" };

            tsMain = new ActivatingToolStrip();
            tsSplitButton_Open = new ToolStripSplitButton();
            tsButton_NewOfflineProject = new ToolStripButton();
            tsButton_Save = new ToolStripButton();
            tsSplitButton_Connect = new ToolStripSplitButton();
            tsSplitButton_Publish = new ToolStripSplitButton();
            tsMenuItem_AutoSync = new ToolStripMenuItem();
            tsmi_DiscardAndReloadProject = new ToolStripMenuItem();
            tsButton_NewVersion = new ToolStripButton();
            tsButton_ImportIssues = new ToolStripButton();
            tsButton_AddIssue = new ToolStripButton();
            tsButton_EditIssue = new ToolStripButton();
            tsButton_DeleteIssue = new ToolStripButton();
            tsDropDownButton_View = new ToolStripDropDownButton();
            tsMenuItem_View_List = new ToolStripMenuItem();
            tsMenuItem_View_Tile_Small = new ToolStripMenuItem();
            tsMenuItem_View_Tile_Medium = new ToolStripMenuItem();
            tsMenuItem_View_Tile_Large = new ToolStripMenuItem();
            tsButton_Large = new ToolStripButton();
            tsButton_Small = new ToolStripButton();
            tsDropDownButton_Misc = new ToolStripDropDownButton();
            tsDropDownButton_Misc_Settings = new ToolStripMenuItem();
            tsDropDownButton_Misc_Info = new ToolStripMenuItem();
            tsDropDownButton_Misc_Help = new ToolStripMenuItem();

            panelTop = new Panel();
            lblProjectOnlineStatus = new Label();
            lblProjectTitle = new Label();
            lblFilterInfo = new Label();
            tsFilterBar = new ActivatingToolStrip();
            tsTextBox_DisplayFilter = new ToolStripTextBox();
            tsDropDownButton_Filter = new ToolStripDropDownButton();
            tsMenuItemFilter = new ToolStripMenuItem();
            tsMenuItemFavoritesRed = new ToolStripMenuItem();
            tsMenuItemFavoritesYellow = new ToolStripMenuItem();
            tsMenuItemFavoritesGreen = new ToolStripMenuItem();
            tsMenuItemResetFilter = new ToolStripMenuItem();

            splitContainer1 = new DividerSplitContainer();
            dgvIssues = new DataGridView();
            lvIssueTiles = new ListView();
            pbIssueTile = new PictureBox();
            pbIssuePublish = new ProgressBar();
            ctxIssueGridColumnSelect = new ContextMenuStrip(components);
            tsSeparator_ColumnContextBottom = new ToolStripSeparator();
            tsMenuItem_ColumnContextReset = new ToolStripMenuItem();
            tsMenuItem_ColumnContextResize = new ToolStripMenuItem();

            panelMiddleSectionHeader = new Panel();
            ucIssuesTitle = new UcIssuesTitle();
            tsViewpointManagement = new ActivatingToolStrip();
            tsButton_VPZoomMessage = new ToolStripButton();
            tsButton_VPBoundingBox = new ToolStripButton();
            tsSeparator_VPSeparator1 = new ToolStripSeparator();
            tsSplitButton_VPCaptureViewpoint = new ToolStripSplitButton();
            tsMenu_VPOpenImage = new ToolStripMenuItem();
            tsMenu_VPCaptureOrPasteImage = new ToolStripMenuItem();
            tsMenu_VPSaveCameraPropertiesOnly = new ToolStripMenuItem();
            tsMenu_VPSaveAutoVisibleHidden = new ToolStripMenuItem();
            tsMenu_VPSaveVisible = new ToolStripMenuItem();
            tsMenu_VPSaveHidden = new ToolStripMenuItem();
            tsMenu_VPSaveSelected = new ToolStripMenuItem();
            tsMenu_VPSaveSelections = new ToolStripMenuItem();
            tsMenu_VPSaveOverrideColors = new ToolStripMenuItem();
            tsButton_VPEditImage = new ToolStripButton();
            tsButton_VPDelete = new ToolStripButton();
            tsSeparator_VPSeparator2 = new ToolStripSeparator();
            tsSplitButton_VPZoomTo = new ToolStripSplitButton();
            tsMenu_VPFullZoom = new ToolStripMenuItem();
            tsMenu_VPQuickZoom = new ToolStripMenuItem();
            tsMenu_VPSmartZoom = new ToolStripMenuItem();
            tsButton_VPLargeView = new ToolStripButton();
            tsButton_VPViewpointInfo = new ToolStripButton();
            tsButton_VPMakeDefault = new ToolStripButton();
            ctxMenu_VPCaptureViewpoint_QCClone = new ContextMenuStrip(components);

            panelBottomHalf = new Panel();
            ucIssueDetails = new UcIssueDetails();
            ucQuickEditIssues = new UcQuickEditIssues();
            ucQuickIssueInfo = new UcQuickIssueInfo();
            ucEditComment = new UcEditComment();
            ucQuickComment = new UcQuickComment();
            ucSelectNotifiedUsers = new UcSelectNotifiedUsers();
            logoPrivivex = new PictureBox();

            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)dgvIssues).BeginInit();
            ((ISupportInitialize)pbIssueTile).BeginInit();
            ((ISupportInitialize)logoPrivivex).BeginInit();
            tsMain.SuspendLayout();
            tsFilterBar.SuspendLayout();
            tsViewpointManagement.SuspendLayout();
            panelTop.SuspendLayout();
            panelMiddleSectionHeader.SuspendLayout();
            panelBottomHalf.SuspendLayout();
            SuspendLayout();

            ilToolStripImages.ColorDepth = ColorDepth.Depth32Bit;
            ilToolStripImages.ImageSize = new Size(16, 16);

            // main tool bar
            tsMain.Dock = DockStyle.Top;
            tsMain.GripStyle = ToolStripGripStyle.Hidden;
            tsMain.Name = "tsMain";
            tsMain.Items.AddRange(new ToolStripItem[] {
                tsSplitButton_Open, tsButton_NewOfflineProject, tsButton_Save, tsSplitButton_Connect, tsSplitButton_Publish,
                tsButton_NewVersion, tsButton_ImportIssues, tsButton_AddIssue, tsButton_EditIssue, tsButton_DeleteIssue,
                tsDropDownButton_View, tsButton_Large, tsButton_Small, tsDropDownButton_Misc });
            foreach (ToolStripItem item in tsMain.Items)
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsSplitButton_Open.ButtonClick += OnInfoRequested;
            tsSplitButton_Open.DropDownItemClicked += OnRecentFileClicked;
            tsButton_NewOfflineProject.Click += OnNewProjectRequested;
            tsButton_Save.Click += InitializeCommands;
            tsSplitButton_Connect.ButtonClick += OnConnectRequested;
            tsSplitButton_Connect.DropDownItemClicked += OnRecentProjectClicked;
            tsSplitButton_Publish.ButtonClick += OnSynchronizeClicked;
            tsSplitButton_Publish.DropDownItems.AddRange(new ToolStripItem[] { tsMenuItem_AutoSync, tsmi_DiscardAndReloadProject });
            tsMenuItem_AutoSync.Click += RunAlternateCommandClick;
            tsmi_DiscardAndReloadProject.Click += OnDiscardClick;
            tsButton_NewVersion.Click += OnJaltaTraLinkClicked;
            tsButton_ImportIssues.Click += OnImportIssuesClicked;
            tsButton_AddIssue.Click += OnAddIssueClick;
            tsButton_AddIssue.EnabledChanged += UpdateAddIssueButton;
            tsButton_EditIssue.Click += OnEditIssueClick;
            tsButton_EditIssue.EnabledChanged += UpdateEditIssueButton;
            tsButton_DeleteIssue.Click += OnRemoveIssueClick;
            tsButton_DeleteIssue.EnabledChanged += UpdateDeleteIssueButton;
            tsDropDownButton_View.DropDownItems.AddRange(new ToolStripItem[] { tsMenuItem_View_List, tsMenuItem_View_Tile_Small, tsMenuItem_View_Tile_Medium, tsMenuItem_View_Tile_Large });
            tsMenuItem_View_List.Click += OnIssuesMenuClick;
            tsMenuItem_View_Tile_Small.Click += OnIssuesMenuClick;
            tsMenuItem_View_Tile_Medium.Click += OnIssuesMenuClick;
            tsMenuItem_View_Tile_Large.Click += OnIssuesMenuClick;
            tsButton_Large.Click += OnIssuesButtonClick;
            tsButton_Small.Click += OnIssuesButtonClick;
            tsDropDownButton_Misc.DropDownItems.AddRange(new ToolStripItem[] { tsDropDownButton_Misc_Settings, tsDropDownButton_Misc_Info, tsDropDownButton_Misc_Help });
            tsDropDownButton_Misc_Settings.Click += OnSettingsClick;
            tsDropDownButton_Misc_Info.Click += OnInfoButtonClick;
            tsDropDownButton_Misc_Help.Click += OnHelpClicked;

            // project title and filter bar
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 28;
            panelTop.Resize += OnFilterBarResized;
            lblProjectOnlineStatus.Location = new Point(2, 6);
            lblProjectOnlineStatus.Size = new Size(18, 18);
            lblProjectTitle.AutoEllipsis = true;
            lblProjectTitle.Location = new Point(22, 7);
            lblProjectTitle.Size = new Size(200, 16);
            lblFilterInfo.AutoEllipsis = true;
            lblFilterInfo.Location = new Point(226, 7);
            lblFilterInfo.Size = new Size(100, 16);
            tsFilterBar.Dock = DockStyle.Right;
            tsFilterBar.GripStyle = ToolStripGripStyle.Hidden;
            tsFilterBar.Items.AddRange(new ToolStripItem[] { tsTextBox_DisplayFilter, tsDropDownButton_Filter });
            tsTextBox_DisplayFilter.KeyDown += OnFilterKeyDown;
            tsDropDownButton_Filter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsDropDownButton_Filter.DropDownItems.AddRange(new ToolStripItem[] { tsMenuItemFilter, tsMenuItemFavoritesRed, tsMenuItemFavoritesYellow, tsMenuItemFavoritesGreen, tsMenuItemResetFilter });
            tsDropDownButton_Filter.MouseDown += UpdateFilterMenuChecks;
            tsMenuItemFilter.Click += RefreshIssueView;
            tsMenuItemFavoritesRed.Click += FilterFavoriteRed;
            tsMenuItemFavoritesYellow.Click += FilterFavoriteYellow;
            tsMenuItemFavoritesGreen.Click += FilterFavoriteGreen;
            tsMenuItemResetFilter.Click += ResetIssueFilter;
            panelTop.Controls.AddRange(new Control[] { lblProjectOnlineStatus, lblProjectTitle, lblFilterInfo, tsFilterBar });

            // issue list (grid or tiles) above, details below
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1MinSize = 120;
            splitContainer1.Panel2MinSize = 150;
            splitContainer1.SplitterDistance = 300;
            splitContainer1.SplitterMoved += OnSplitterMoved;
            splitContainer1.SplitterMoving += OnSplitterMoving;

            dgvIssues.AllowUserToAddRows = false;
            dgvIssues.AllowUserToDeleteRows = false;
            dgvIssues.AllowUserToOrderColumns = true;
            dgvIssues.AllowUserToResizeRows = false;
            dgvIssues.AutoGenerateColumns = false;
            dgvIssues.BackgroundColor = GetWhiteColor();
            dgvIssues.BorderStyle = BorderStyle.None;
            dgvIssues.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvIssues.Dock = DockStyle.Fill;
            dgvIssues.ReadOnly = true;
            SetGridColor(dgvIssues, GetControlLightColor());
            SetRowHeadersVisible(dgvIssues, false);
            SetGridSelectionMode(dgvIssues, DataGridViewSelectionMode.FullRowSelect);
            SetShowCellErrors(dgvIssues, false);
            SetShowRowErrors(dgvIssues, false);
            dgvIssues.Columns.AddRange(new DataGridViewColumn[] {
                CreateIssueColumn(new DataGridViewImageColumn(), AppSettings.ISSUE_COLUMNNAME_TOPUBLISH, true),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_NR, true),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_MODIFIEDON, true),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_TITLE, true),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_ASSIGNEDTO, true),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_STATUS, true),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_AUTHOR, false),
                CreateIssueColumn(new DataGridViewImageColumn(), AppSettings.ISSUE_COLUMNNAME_FAVORITES, true),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_AREA, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_TYPE, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_LABELS, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_MILESTONE, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_DEADLINE, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_PRIORITY, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_VISIBLEFOR, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_APPROVAL, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT1, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT2, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), AppSettings.ISSUE_COLUMNNAME_INDEX, false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), (string)WrapIntValue(20506), false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), (string)WrapIntValue(20476), false),
                CreateIssueColumn(new DataGridViewTextBoxColumn(), (string)WrapIntValue(20532), false) });
            SetColumnAutoSizeMode(dgvIssues.Columns[AppSettings.ISSUE_COLUMNNAME_TITLE], DataGridViewAutoSizeColumnMode.Fill);
            BindCellClick(dgvIssues, new DataGridViewCellEventHandler(OnIssueGridCellClick));
            BindCellClick(dgvIssues, new DataGridViewCellEventHandler(OnIssueCellClick2));
            BindCellMouseClick(dgvIssues, new DataGridViewCellMouseEventHandler(HandleIssueCellClick));
            BindCellValueNeeded(dgvIssues, new DataGridViewCellValueEventHandler(OnIssueCellValueNeeded));
            BindColumnHeaderMouseClick(dgvIssues, new DataGridViewCellMouseEventHandler(OnIssueGridCellMouseDown));
            BindCurrentCellDirtyStateChanged(dgvIssues, new EventHandler(CommitPendingEdits));
            BindDataBindingComplete(dgvIssues, new DataGridViewBindingCompleteEventHandler(OnIssuesDataBindingComplete));
            BindSortCompare(dgvIssues, new DataGridViewSortCompareEventHandler(OnIssueSortCompare));
            dgvIssues.KeyDown += OnIssueKeyDown2;
            dgvIssues.KeyDown += HandleDeleteKeyDown;
            dgvIssues.MouseDown += HandleIssueTilesMouseDown;

            lvIssueTiles.Dock = DockStyle.Fill;
            lvIssueTiles.BorderStyle = BorderStyle.None;
            lvIssueTiles.OwnerDraw = true;
            lvIssueTiles.VirtualMode = true;
            lvIssueTiles.Visible = false;
            lvIssueTiles.View = View.LargeIcon;
            lvIssueTiles.DrawItem += DrawIssueTile;
            lvIssueTiles.RetrieveVirtualItem += OnRetrieveVirtualItem;
            lvIssueTiles.VirtualItemsSelectionRangeChanged += OnIssueTilesVirtualSelectionChanged;
            lvIssueTiles.MouseDown += OnIssuesMouseDown;
            lvIssueTiles.MouseDown += HandleTileMouseDown;
            lvIssueTiles.MouseClick += HandleTileClick;
            lvIssueTiles.KeyDown += OnIssuesKeyDown;
            lvIssueTiles.KeyDown += HandleDeleteKeyDown;
            lvIssueTiles.Resize += OnTileViewLayout;

            pbIssueTile.Size = new Size(160, 120);
            pbIssueTile.Visible = false;
            pbIssuePublish.Dock = DockStyle.Bottom;
            pbIssuePublish.Height = 8;
            pbIssuePublish.Visible = false;
            splitContainer1.Panel1.Controls.AddRange(new Control[] { dgvIssues, lvIssueTiles, pbIssueTile, pbIssuePublish });

            ctxIssueGridColumnSelect.Items.AddRange(new ToolStripItem[] { tsSeparator_ColumnContextBottom, tsMenuItem_ColumnContextReset, tsMenuItem_ColumnContextResize });
            ctxIssueGridColumnSelect.Opening += OnColumnMenuOpening;
            BindDropDownClosing(ctxIssueGridColumnSelect, new ToolStripDropDownClosingEventHandler(OnColumnMenuClosing));
            ctxIssueGridColumnSelect.ItemClicked += OnColumnMenuItemClicked;

            // viewpoint tool bar of the selected issue
            panelMiddleSectionHeader.Dock = DockStyle.Top;
            panelMiddleSectionHeader.Height = 30;
            panelMiddleSectionHeader.Resize += CenterViewpointManagement;
            ucIssuesTitle.Dock = DockStyle.Fill;
            tsViewpointManagement.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tsViewpointManagement.AutoSize = true;
            tsViewpointManagement.Dock = DockStyle.None;
            tsViewpointManagement.GripStyle = ToolStripGripStyle.Hidden;
            tsViewpointManagement.Items.AddRange(new ToolStripItem[] {
                tsButton_VPZoomMessage, tsButton_VPBoundingBox, tsSeparator_VPSeparator1, tsSplitButton_VPCaptureViewpoint,
                tsButton_VPEditImage, tsButton_VPDelete, tsSeparator_VPSeparator2, tsSplitButton_VPZoomTo,
                tsButton_VPLargeView, tsButton_VPViewpointInfo, tsButton_VPMakeDefault });
            foreach (ToolStripItem item in tsViewpointManagement.Items)
            {
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                BindToolStripVisibleChanged(item, new EventHandler(UpdateViewpointToolbarState));
            }
            tsViewpointManagement.ItemClicked += OnMenuItemClicked;
            tsButton_VPZoomMessage.Click += ShowZoomMessages;
            tsButton_VPBoundingBox.Click += OnCreateSectionBoxClick;
            tsSplitButton_VPCaptureViewpoint.ButtonClick += OnCaptureViewpointClicked;
            tsSplitButton_VPCaptureViewpoint.DropDownOpened += OnCaptureMenuOpened;
            BindDropDownMenuOpening(tsSplitButton_VPCaptureViewpoint.DropDown, new CancelEventHandler(OnCaptureMenuOpening));
            tsSplitButton_VPCaptureViewpoint.DropDownItems.AddRange(new ToolStripItem[] {
                tsMenu_VPOpenImage, tsMenu_VPCaptureOrPasteImage, tsMenu_VPSaveCameraPropertiesOnly, tsMenu_VPSaveAutoVisibleHidden,
                tsMenu_VPSaveVisible, tsMenu_VPSaveHidden, tsMenu_VPSaveSelected, new ToolStripSeparator(), tsMenu_VPSaveSelections, tsMenu_VPSaveOverrideColors });
            tsButton_VPEditImage.Click += OnRefreshIssueClicked;
            tsButton_VPDelete.Click += OnSaveIssueClicked;
            tsSplitButton_VPZoomTo.ButtonClick += OnZoomToIssueClicked;
            tsSplitButton_VPZoomTo.DropDownItems.AddRange(new ToolStripItem[] { tsMenu_VPFullZoom, tsMenu_VPQuickZoom, tsMenu_VPSmartZoom });
            tsButton_VPLargeView.Click += ucIssueDetails_SnapshotZoom;
            tsButton_VPViewpointInfo.Click += RefreshIssueDetails;
            tsButton_VPMakeDefault.Click += OnSetDefaultViewpointClicked;
            ctxMenu_VPCaptureViewpoint_QCClone.ItemClicked += OnContextMenuItemClicked;
            panelMiddleSectionHeader.Controls.AddRange(new Control[] { tsViewpointManagement, ucIssuesTitle });

            // details of the selected issues
            panelBottomHalf.Dock = DockStyle.Fill;
            ucIssueDetails.Dock = DockStyle.Fill;
            BindIssueCommentsSelectionChanged(ucIssueDetails, new EventHandler(OnRefreshRequested));
            BindIssueCommentDoubleClick(ucIssueDetails, new EventHandler(OnIssueSelectionChanged));
            BindIssueCommentsKeyDown(ucIssueDetails, new KeyEventHandler(OnIssueKeyDown));
            ucQuickEditIssues.Dock = DockStyle.Top;
            BindChangeIssueStatus(ucQuickEditIssues, new ChangeIssueStatusEventHandler(OnChangeIssueStatus));
            BindChangeIssueOwner(ucQuickEditIssues, new ChangeIssueOwnerEventHandler(OnChangeIssueOwner));
            ucQuickIssueInfo.Dock = DockStyle.Top;
            BindQuickIssueLargeSnapshotClick(ucQuickIssueInfo, new EventHandler(OnNavigateToIssue));
            BindQuickIssueViewpointInfoClick(ucQuickIssueInfo, new EventHandler(OnDownloadAllComponentsClicked));
            ucEditComment.Dock = DockStyle.Top;
            ucEditComment.Visible = false;
            ucEditComment.Load += ucEditComment_Load;
            BindSaveCommentTextChanges(ucEditComment, new EventHandler(OnEditCommentRequested));
            BindEditCommentLargeSnapshotClick(ucEditComment, new EditCommentShowLargeSnapshotEventHandler(OnEditCommentShowLargeSnapshot));
            BindEditCommentViewpointInfoClick(ucEditComment, new EventHandler(OnDownloadRequested));
            BindEditCommentTakeSnapshotClick(ucEditComment, new EditCommentTakeSnapshotEventHandler(OnEditCommentTakeSnapshot));
            ucQuickComment.Dock = DockStyle.Bottom;
            BindAddQuickComment(ucQuickComment, new AddQuickCommentEventHandler(OnAddQuickComment));
            BindCameraDropDownClick(ucQuickComment, new EventHandler(OnCaptureMenuOpening));
            ucSelectNotifiedUsers.Dock = DockStyle.Bottom;
            BindNotifiableUsersSelectionChanged(ucSelectNotifiedUsers, new EventHandler(SaveNotifiedUsers));
            panelBottomHalf.Controls.AddRange(new Control[] { ucIssueDetails, ucEditComment, ucQuickIssueInfo, ucQuickEditIssues, ucSelectNotifiedUsers, ucQuickComment });
            splitContainer1.Panel2.Controls.AddRange(new Control[] { panelBottomHalf, panelMiddleSectionHeader });

            logoPrivivex.Dock = DockStyle.Bottom;
            logoPrivivex.Height = 24;
            logoPrivivex.SizeMode = PictureBoxSizeMode.Zoom;
            logoPrivivex.Image = (Image)GetJaltaTraLogo();
            BindControlClick(logoPrivivex, new EventHandler(OnJaltaTraLinkClicked));

            // this
            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            Controls.AddRange(new Control[] { splitContainer1, panelTop, tsMain, logoPrivivex });
            Name = "DlgMain";
            Size = new Size(AppSettings.DEFAULT_MAIN_WINDOW_WIDTH, AppSettings.DEFAULT_MAIN_WINDOW_HEIGHT);
            Load += OnControlLoad;

            panelBottomHalf.ResumeLayout(false);
            panelMiddleSectionHeader.ResumeLayout(false);
            panelMiddleSectionHeader.PerformLayout();
            panelTop.ResumeLayout(false);
            tsViewpointManagement.ResumeLayout(false);
            tsViewpointManagement.PerformLayout();
            tsFilterBar.ResumeLayout(false);
            tsFilterBar.PerformLayout();
            tsMain.ResumeLayout(false);
            tsMain.PerformLayout();
            FinishInit(logoPrivivex);
            FinishInit(pbIssueTile);
            FinishInit(dgvIssues);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            FinishInit(splitContainer1);
            splitContainer1.ResumeLayout(false);
            ResumeControlLayout(this, false);
            ApplyLayout(this);
        }

        /// <summary>A grid column that shows the data column of the same name.</summary>
        private static DataGridViewColumn CreateIssueColumn(DataGridViewColumn column, string name, bool visible)
        {
            // The name and the DataPropertyName are the same string, so lookups such as
            // Columns[ISSUE_COLUMNNAME_TITLE] and the dataTable lookup in OnIssueCellValueNeeded
            // both work.
            SetColumnName(column, name);
            column.DataPropertyName = name;
            column.HeaderText = name;
            column.Visible = visible;
            // Clicking a header does not sort by itself; a sort happens only when code starts one.
            column.SortMode = DataGridViewColumnSortMode.Programmatic;
            return column;
        }

        /// <summary>The grid runs in virtual mode: each cell shows the value of its row in the issue table.</summary>
        private void OnIssueCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Skips header cells (index −1) and any grid row beyond the rows dataTable currently
            // holds.
            if (e.RowIndex < 0 || e.RowIndex >= dataTable.Rows.Count)
                return;
            // A grid column whose name dataTable lacks gets no value, so its cell stays empty.
            string column = dgvIssues.Columns[e.ColumnIndex].DataPropertyName;
            if (dataTable.Columns.Contains(column))
                e.Value = dataTable.Rows[e.RowIndex][column];
        }

        private void OnEditIssueClick(object sender, EventArgs e)
        {
            // The selected issues are edited only when HasPendingChanges returns true.
            if (HasPendingChanges())
                EditSelectedIssues();
        }
    }
}
