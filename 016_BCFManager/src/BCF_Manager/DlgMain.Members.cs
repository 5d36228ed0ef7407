/*
 * Declares the shared state, events and helper members of the issue panel's partial class. Most
 * members are thin static forwarders: they take plain object arguments, cast them to a control,
 * grid, tool strip, issue detail control, favourites or native project type, and make one call or
 * read or write one property. The instance members hold the panel's own logic. Closing the project
 * asks to keep changes and then synchronizes or saves a BCF file. Recent-project and recent-file
 * clicks are deferred to a one-tick timer. Selection, scrolling, column-menu marks and row text
 * colours follow the current issue, and tile thumbnails are decoded once per tile position and
 * cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BCF_Manager.ControlExtension;
using BCF_Manager.IssueModels;
using Bindings;
using Configuration;
using DataAccess;
using Entities;
using FavoriteItems;
using Interop.Descriptors;
using Events;
using Messaging;
using IdsPalette;
using Native.Handles.Secondary;
using NativeCollections;

namespace BCF_Manager
{
    /// <summary>
    /// Members of DlgMain that its partial files use and none holds, written from their call
    /// sites: the panel's state, its events, forwards to the controls, to the settings and to the
    /// native project proxies.
    /// </summary>
    public partial class DlgMain
    {
        #region State

        /// <summary>
        /// Backs Instance. Being static, it holds one panel for the whole process, whichever panel
        /// last stored itself here.
        /// </summary>
        private static DlgMain _instance;
        /// <summary>
        /// Static like _instance, so this loading flag is shared by every panel in the process, not
        /// kept per panel.
        /// </summary>
        private static bool bIssuesLoading;
        private static bool bZoomMessageVisible;

        private AutoSyncState autoSyncState;
        private CommandFactory commandFactory;
        /// <summary>
        /// Thumbnails keyed by item index, the position of a row in dataTable, not by issue index.
        /// OnRetrieveVirtualItem fills it, and ClearTileCache and RefreshTilesForIssues dispose and
        /// remove entries. An entry therefore belongs to a position in the list and not to an
        /// issue.
        /// </summary>
        private Dictionary<int, Image> tileThumbnailCache;
        /// <summary>
        /// Reset to null by ClearTileCache together with firstCacheItem.
        /// </summary>
        private object cacheTiles;
        /// <summary>
        /// Reset to -1 by ClearTileCache, so -1 marks a cache with no first item.
        /// </summary>
        private int firstCacheItem;
        private bool mSetupFormInProgress;
        private int _virtualStartIndex;
        private int _virtualEndIndex;
        private bool _hasVirtualSelection;
        private int _lastIssueInRange;
        private int _firstIssueInRange;
        private int _firstDisplayedScrollingRowIndex;
        private string _filterText;
        private bool _skipSearchingComments;
        private bool bFilterOnText;
        private uint _issueIndexToJumpTo;
        private bool _jumpToItem;
        /// <summary>
        /// uint.MaxValue is the "no issue" value: HasSelectedIssue treats the panel as having no
        /// issue data while this field still holds it.
        /// </summary>
        private uint _issueDataIssueIndex = uint.MaxValue;
        internal DataTable dataTable;
        /// <summary>
        /// Maps an item index (row or tile position) to the issue index in the project.
        /// _dictIssueIndexToItemIndex below holds the same pairs in the other direction, so both
        /// must change together.
        /// </summary>
        internal Dictionary<int, uint> _dictItemIndexToIssueIndex;
        internal Dictionary<uint, int> _dictIssueIndexToItemIndex;
        private Dictionary<string, FieldDefinitions.FieldIds> issueColumnToBCFieldMap;
        private HashSet<string> issueColumnsNotPersist;
        private string mIssueGridColumnStateCurrentProject;
        private string[] mIssueGridColumnsDefaultVisible;
        private bool mIssueGridSuspendColumnStateSave;
        private bool bIssueGridColumnStructureChanged;
        private bool bResetIssueGridColumnsVisibility;
        private bool bResizeIssueGridColumns;
        private bool bKeepIssueGridColumnSelectVisible;
        private bool bIssueColumnSelectEscapeKeyPressed;
        private bool bSetupIssuelistDone;
        internal Dictionary<string, NativeObject> publishIssueProblems;
        private Dictionary<string, AnchorStyles> tmpAnchorStorage;
        /// <summary>
        /// While suspended, lvIssueTiles_SelectedIndexChanged skips RefreshIssueViews, so selection
        /// changes made by code do not trigger a refresh of the views.
        /// </summary>
        private SuspendCounter dgvIssues_SelectionChangedSuspend;
        private FormWindowState LastWindowState;
        private int iMarginHorizontal;
        private int iMarginVertical;
        private int iTileWidth;
        private int iTileHeight;
        private Graphics ellipseGraphics;
        private Dictionary<string, ColumnLayout> IssueGridColumnLayoutInfo;
        private static uint MIN_ISSUE_COLUMN_WIDTH_PX;
        private bool addIssueEnabled;
        private bool editIssueEnabled;
        private bool deleteIssueEnabled;
        private Label lblProgress;
        private ProgressBar pbVisibleComponents;
        private int iSelectedProjectIndex;
        private string sMessageBoxCaption;
        private int iInitialDialogWidth;
        private int iInitialDialogHeight;
        private IssueSection mActiveSection;
        private bool _robotModeActive;
        private bool _arrowsPressed;
        private bool _listCellClicked;
        private bool _tilesClicked;
        private bool _lastItemVisible;
        private ListViewItem _lastItem;
        private ListViewItem hoveredItem;
        private bool _dgvIssuesSizeChangedIgnore;
        internal DataGridViewColumn newColumn;
        private DataGridViewColumn oldColumn;
        private DataGridViewColumn previousSortedColumn;
        private ListSortDirection direction;
        /// <summary>
        /// Menu entries for the issue fields: modified date, assignee, status, author, favourites,
        /// area, type, labels, milestone, deadline, priority, visibility, approval and two custom
        /// selections.
        /// </summary>
        private ToolStripMenuItem tsMenu_IssueModifiedOn, tsMenu_IssueAssignedTo, tsMenu_IssueStatus, tsMenu_IssueAuthor, tsMenu_IssueFavorites, tsMenu_IssueArea,
            tsMenu_IssueType, tsMenu_IssueLabels, tsMenu_IssueMilestone, tsMenu_IssueDeadline, tsMenu_IssuePriority, tsMenu_IssueVisibleFor, tsMenu_IssueApproval,
            tsMenu_IssueCustomSelect1, tsMenu_IssueCustomSelect2;
        private PaletteForm dlgIDSPalette;
        private EventHandler disconnectedHandler;
        private EventHandler synchronizedHandler;
        private Color col;
        private Color colIssueStatusActive;
        private Color colIssueStatusDue;
        private Color colIssueStatusToApprove;
        private Color colIssueStatusResolved;
        private Color colIssueStatusClosed;
        /// <summary>
        /// These brushes and colours are read from SystemColors when the panel is constructed. A
        /// later change of system colours is not picked up by an existing panel.
        /// </summary>
        private readonly SolidBrush ColorSelected = new SolidBrush(SystemColors.Highlight);
        private readonly SolidBrush ColorSelectedNonActive = new SolidBrush(SystemColors.ControlLight);
        private readonly Color ColorSelectedText = SystemColors.HighlightText;
        private readonly Color ColorSelectedTextNonActive = SystemColors.ControlText;
        private readonly SolidBrush ColorBrush = new SolidBrush(SystemColors.ControlText);
        private readonly Brush WhiteBrush = Brushes.White;
        private readonly Pen BlackPen = Pens.Black;

        /// <summary>The panel the host opened last; the IDS palette follows its connection.</summary>
        internal static DlgMain Instance => _instance;

        #endregion

        #region Events

        /// <summary>
        /// The three enabled-state events below carry the add, edit and delete permissions that
        /// addIssueEnabled, editIssueEnabled and deleteIssueEnabled hold.
        /// </summary>
        internal event AddIssueEnabledHandler AddIssueEnabledChanged;
        internal event EditIssueEnabledHandler EditIssueEnabledChanged;
        internal event DeleteIssueEnabledHandler DeleteIssueEnabledChanged;
        internal event IssuePanelClickedHandler IssuePanelClicked;
        internal event SplitterMovedHandler SplitterMoved;
        internal event SelectionChangedHandler SelectionFromIssueChanged;
        /// <summary>
        /// The only public event in this group. It is raised by OnConnected, while disconnection
        /// goes through the disconnectedHandler field instead of an event.
        /// </summary>
        public event EventHandler Connected;

        /// <summary>
        /// The null-conditional call makes raising without subscribers a no-op.
        /// </summary>
        internal void OnConnected(EventArgs e) => Connected?.Invoke(this, e);

        /// <summary>
        /// Raises disconnection through the stored delegate field, so only the handler assigned to
        /// disconnectedHandler is called, and nothing if it is null.
        /// </summary>
        internal void OnDisconnected(EventArgs e) => disconnectedHandler?.Invoke(this, e);

        #endregion
    
        #region Strings and messages

        /// <summary>
        /// Looks up a resource string by its numeric id. The result is typed object, and callers
        /// cast it to string, as BRANCH_IS_DELETED and Error do.
        /// </summary>
        internal static object WrapIntValue(int id) => ResourceLookup.ResourceLookup.GetString(id);

        /// <summary>
        /// The key must be a string or null. Any other object makes the cast throw
        /// InvalidCastException before the localization lookup runs.
        /// </summary>
        internal static string GetLocalizedText(object key) => PRIVIVEX.Localization.GetText((string)key);

        internal static bool IsNullOrEmptyText(object c) => string.IsNullOrEmpty((string)c);

        /// <summary>
        /// String equality with ==: ordinal and case-sensitive, and two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object c, object e) => (string)c == (string)e;

        internal static bool IsNotEqualString(object c, object e) => (string)c != (string)e;

        /// <summary>
        /// Unlike AreStringsEqual, case is ignored: "Open" and "OPEN" are equal here, while
        /// AreStringsEqual says they differ.
        /// </summary>
        internal static bool EqualsText(object c, object e) => string.Equals((string)c, (string)e, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// string.Concat treats a null argument as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        internal static object ConcatThreeStrings(object c, object e, object g) => string.Concat((string)c, (string)e, (string)g);

        /// <summary>
        /// Null becomes empty, and a range running past the end is cut at the end. With
        /// "abcdefghij" (length 10): start 0, length 4 gives "abcd". Start 8, length 4 reaches 12,
        /// past the end, so Substring(8) gives "ij". Start 12 becomes Min(12, 10) = 10 and gives
        /// "". A negative start still throws.
        /// </summary>
        internal static object GetSubstring(object c, int start, int length)
        {
            // Shorter texts are returned whole, so an empty date stays empty.
            string text = (string)c ?? string.Empty;
            return text.Length <= start + length ? text.Substring(Math.Min(start, text.Length)) : text.Substring(start, length);
        }

        /// <summary>
        /// Null throws NullReferenceException here, unlike GetSubstring, which turns null into an
        /// empty string.
        /// </summary>
        internal static int GetStringLength(object c) => ((string)c).Length;

        internal static object GetExceptionMessage(object c) => ((Exception)c).Message;

        /// <summary>
        /// Shown without an owner window. AskSaveConfirmation below passes an owner instead.
        /// </summary>
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show((string)text, (string)caption, buttons, icon);

        /// <summary>Failures the panel goes on after are written to the log.</summary>
        internal static void SaveAutoSyncSetting(object exception) => AppSettings.LogException(exception);

        /// <summary>
        /// Hands the message and its order to AppSettings.AddZoomMessage; nothing is removed.
        /// </summary>
        internal static void RemoveListEntryAt(object message, int order) => AppSettings.AddZoomMessage(message, order);

        /// <summary>
        /// Returns the connect error text that AppSettings builds from the message and the service.
        /// </summary>
        internal static object ResolveImage(object message, object service) => AppSettings.GetConnectErrorMessage(message, service);

        internal static object GetLanguageCode() => SettingsLanguage.GetUrlApplicationLanguageCode();

        internal static void LoadLanguageFile(object file, object language, object defaultFile) =>
            PRIVIVEX.Localization.LoadLanguageTextFile((string)file, (string)language, (string)defaultFile);

        /// <summary>
        /// Starts the process described by a ProcessStartInfo; any other object makes the cast
        /// throw.
        /// </summary>
        internal static void StartProcess(object startInfo) => Process.Start((ProcessStartInfo)startInfo);

        internal static object GetApplicationClientId() => App_Interface.GetApplicationClientId();

        internal static object GetAccessToken() => App_Interface.GetToken();

        /// <summary>
        /// The current user is identified by the e-mail address stored in the web-service
        /// parameters.
        /// </summary>
        internal static object GetCurrentUserName() => AppSettings.mWS_Params.User_email;

        /// <summary>
        /// Ordinal comparison, so the sort order does not depend on the culture. Uppercase letters
        /// sort before lowercase ("B" before "a"), and null sorts before any string.
        /// </summary>
        internal static int CompareSortValues(object c, object e) => string.Compare((string)c, (string)e, StringComparison.Ordinal);

        /// <summary>
        /// Resolves a metadata token to a runtime type handle through MetadataResolver.
        /// </summary>
        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token) => MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(token);

        internal static bool DirectoryExists(object c) => Directory.Exists((string)c);

        internal static object GetDirectoryPath(object c) => Path.GetDirectoryName((string)c);

        internal static ImageFormat GetPngFormat() => ImageFormat.Png;

        internal static bool ClipboardContainsImage() => Clipboard.ContainsImage();

        internal static object GetClipboardImage() => Clipboard.GetImage();

        /// <summary>
        /// Works for any IDisposable; null throws NullReferenceException.
        /// </summary>
        internal static void DisposeObject(object c) => ((IDisposable)c).Dispose();

        /// <summary>
        /// The alpha is 255, so the colour is opaque. Each component must lie between 0 and 255, or
        /// Color.FromArgb throws ArgumentException.
        /// </summary>
        internal static Color CreateColorFromRgb(int r, int g, int b) => Color.FromArgb(r, g, b);

        internal static Color GetBrushColor(object c) => ((SolidBrush)c).Color;

        internal static object GetDefaultCursor() => Cursors.Default;

        internal static float GetDpiScale() => IconResources.IconLoader.GetScaleFactor();

        /// <summary>
        /// Returns the small icon dimension from the icon loader.
        /// </summary>
        internal static int GetSessionCount() => IconResources.IconLoader.GetSmallIconDimension();

        /// <summary>
        /// The icon's name is the resource string 21228, looked up on each call.
        /// </summary>
        internal static object GetPaletteButtonIcon() => IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21228));

        internal static void ShutdownAnalytics() => SharedAnalytics.TeardownAnalytics();

        #endregion

        #region Controls

        /// <summary>
        /// Most forwarders in this region cast their first argument to Control or a subclass. An
        /// argument of another type throws InvalidCastException, and null throws
        /// NullReferenceException.
        /// </summary>
        internal static void SetControlText(object c, object e) => ((Control)c).Text = (string)e;

        internal static object GetControlText(object c) => ((Control)c).Text;

        internal static void SetControlEnabled(object c, bool e) => ((Control)c).Enabled = e;

        /// <summary>
        /// Does the same as SetControlEnabled and ApplyEnabledState, which sets Control.Enabled.
        /// </summary>
        internal static void SetControlEnabled2(object c, bool e) => ((Control)c).Enabled = e;

        internal static void ApplyEnabledState(object c, bool e) => ((Control)c).Enabled = e;

        internal static void SetControlVisible(object c, bool e) => ((Control)c).Visible = e;

        internal static void SetControlAutoSize(object c, bool e) => ((Control)c).AutoSize = e;

        internal static void SetControlWidth(object c, int e) => ((Control)c).Width = e;

        internal static int GetControlWidth(object c) => ((Control)c).Width;

        internal static int GetControlHeight(object c) => ((Control)c).Height;

        /// <summary>
        /// Returns the same Width as GetControlWidth.
        /// </summary>
        internal static int GetLayoutWidth(object c) => ((Control)c).Width;

        /// <summary>
        /// Returns the same Height as GetControlHeight.
        /// </summary>
        internal static int GetPanelHeight(object c) => ((Control)c).Height;

        internal static int GetControlLeft(object c) => ((Control)c).Left;

        internal static void SetControlLeft(object c, int e) => ((Control)c).Left = e;

        internal static int GetControlTop(object c) => ((Control)c).Top;

        internal static void SetControlTop(object c, int e) => ((Control)c).Top = e;

        /// <summary>
        /// Right is Left plus Width, so a control at Left 10 with Width 100 gives 110.
        /// </summary>
        internal static int GetControlRight(object c) => ((Control)c).Right;

        internal static Point GetControlLocation(object c) => ((Control)c).Location;

        internal static void SetControlLocation(object c, Point e) => ((Control)c).Location = e;

        internal static object GetControlFont2(object c) => ((Control)c).Font;

        internal static object GetControlCursor(object c) => ((Control)c).Cursor;

        internal static void SetControlCursor(object c, object e) => ((Control)c).Cursor = (Cursor)e;

        internal static void SetControlToolTip(object tip, object c, object text) => ((ToolTip)tip).SetToolTip((Control)c, (string)text);

        /// <summary>
        /// Each call adds the handler again, so calling twice with the same delegate makes it run
        /// twice for each text change.
        /// </summary>
        internal static void AddControlTextChangedHandler(object c, object e) => ((Control)c).TextChanged += (EventHandler)e;

        internal static void RefreshControl(object c) => ((Control)c).Refresh();

        internal static void SetLabelImage(object c, object e) => ((Label)c).Image = (Image)e;

        /// <summary>
        /// Measures with TextRenderer, the GDI text measurement that controls use for drawing. The
        /// result is in pixels for the given font.
        /// </summary>
        internal static Size MeasureTextSize(object text, object font) => TextRenderer.MeasureText((string)text, (Font)font);

        /// <summary>
        /// Font.GetHeight() returns the font's line spacing as a float; callers such as
        /// SetGridRowHeight(object, float) truncate it.
        /// </summary>
        internal static float GetFontHeight(object c) => ((Font)c).GetHeight();

        internal static void SetSplitPanel1MinSize(object c, int e) => ((SplitContainer)c).Panel1MinSize = e;

        internal static int GetSplitPanel1MinSize(object c) => ((SplitContainer)c).Panel1MinSize;

        internal static void SetSplitPanel2MinSize(object c, int e) => ((SplitContainer)c).Panel2MinSize = e;

        internal static int GetSplitPanel2MinSize(object c) => ((SplitContainer)c).Panel2MinSize;

        internal static void SetSplitterDistance(object c, int e) => ((SplitContainer)c).SplitterDistance = e;

        internal static object GetSplitPanel1(object c) => ((SplitContainer)c).Panel1;

        /// <summary>
        /// Packs the two sizes into one value: width in the low 16 bits and height in the high 16.
        /// For width 100 and height 80, 100 | (80 &lt;&lt; 16) = 0x00500064. The window handle is
        /// obtained through BoundsSetter.GetHandle, not by a cast to Control.
        /// </summary>
        internal static void SetIconSpacing(object c, short width, short height) =>
            // The spacing between large icons is set by a list-view message where the system has
            // one; elsewhere the tiles keep the control's own spacing.
            BoundsSetter.SendMessage(BoundsSetter.GetHandle(c), 0x1035, IntPtr.Zero, (IntPtr)((ushort)width | (height << 16)));

        /// <summary>
        /// In virtual mode this count is how many items the list asks for through
        /// RetrieveVirtualItem. OnRetrieveVirtualItem answers for positions below
        /// dataTable.Rows.Count.
        /// </summary>
        internal static void SetListViewVirtualSize(object c, int e) => ((ListView)c).VirtualListSize = e;

        internal static void SetListMultiSelect(object c, bool e) => ((ListView)c).MultiSelect = e;

        /// <summary>
        /// A FileDialog filter alternates descriptions and patterns, separated by '|'.
        /// </summary>
        internal static void SetDialogFileNameFilter(object c, object e) => ((FileDialog)c).Filter = (string)e;

        #endregion

        #region Grid

        /// <summary>
        /// The grid forwarders cast to DataGridView, its column collection, a column or a row, as
        /// each name says.
        /// </summary>
        internal static object GetGridColumns(object c) => ((DataGridView)c).Columns;

        internal static object GetColumnByName(object c, object name) => ((DataGridViewColumnCollection)c)[(string)name];

        internal static void SetColumnHeaderText(object c, object e) => ((DataGridViewColumn)c).HeaderText = (string)e;

        internal static void SetGridMultiSelect(object c, bool e) => ((DataGridView)c).MultiSelect = e;

        internal static void SetGridVirtualMode(object c, bool e) => ((DataGridView)c).VirtualMode = e;

        /// <summary>
        /// With VirtualMode set, RowCount sets how many rows the grid shows, without rows holding
        /// their own values.
        /// </summary>
        internal static void SetGridRowCount(object c, int e) => ((DataGridView)c).RowCount = e;

        /// <summary>
        /// The row template sets the height of new rows. GetGridRowHeight and SetGridRowHeight read
        /// and write it through DataGridViewRow.
        /// </summary>
        internal static object GetGridRowTemplate(object c) => ((DataGridView)c).RowTemplate;

        internal static int GetGridRowHeight(object c) => ((DataGridViewRow)c).Height;

        internal static void SetGridRowHeight(object c, int e) => ((DataGridViewRow)c).Height = e;

        /// <summary>
        /// The float is truncated, not rounded: 22.7 gives a row height of 22.
        /// </summary>
        internal static void SetGridRowHeight(object c, float e) => ((DataGridViewRow)c).Height = (int)e;

        internal static int GetGridColumnHeadersHeight(object c) => ((DataGridView)c).ColumnHeadersHeight;

        internal static void SetGridColumnHeadersHeight(object c, int e) => ((DataGridView)c).ColumnHeadersHeight = e;

        /// <summary>
        /// Fits the header height to the header text of the visible columns.
        /// </summary>
        internal static void AutoResizeGridColumnHeaders(object c) => ((DataGridView)c).AutoResizeColumnHeadersHeight();

        internal static void AddGridColumnDisplayIndexChangedHandler(object c, object e) => ((DataGridView)c).ColumnDisplayIndexChanged += (DataGridViewColumnEventHandler)e;

        internal static void AddGridColumnWidthChangedHandler(object c, object e) => ((DataGridView)c).ColumnWidthChanged += (DataGridViewColumnEventHandler)e;

        internal static void AddGridColumnStateChangedHandler(object c, object e) => ((DataGridView)c).ColumnStateChanged += (DataGridViewColumnStateChangedEventHandler)e;

        internal static object GetTableRows(object c) => ((DataTable)c).Rows;

        /// <summary>
        /// Writes a cell by column name. A name that the table does not have makes the DataRow
        /// indexer throw ArgumentException.
        /// </summary>
        internal static void SetRowCellValue(object row, object column, object value) => ((DataRow)row)[(string)column] = value;

        #endregion

        #region Tool strips

        /// <summary>
        /// The tool-strip forwarders cast to ToolStripItem, ToolStrip, its item collection or a
        /// split button.
        /// </summary>
        internal static void SetToolStripItemText(object c, object e) => ((ToolStripItem)c).Text = (string)e;

        internal static void SetToolStripItemToolTip(object c, object e) => ((ToolStripItem)c).ToolTipText = (string)e;

        internal static void SetToolStripItemEnabled(object c, bool e) => ((ToolStripItem)c).Enabled = e;

        internal static void SetToolStripItemVisible(object c, bool e) => ((ToolStripItem)c).Visible = e;

        /// <summary>
        /// ToolStripItem.Visible reads false while the owning strip is hidden, even if the item
        /// itself is set visible.
        /// </summary>
        internal static bool GetToolStripItemVisible(object c) => ((ToolStripItem)c).Visible;

        /// <summary>
        /// Available is the item's own setting, unaffected by the parent's visibility. A hidden
        /// item takes no space in the layout.
        /// </summary>
        internal static void SetToolStripItemAvailable(object c, bool e) => ((ToolStripItem)c).Available = e;

        internal static void SetToolStripItemAutoSize(object c, bool e) => ((ToolStripItem)c).AutoSize = e;

        internal static void SetToolStripItemImage(object c, object e) => ((ToolStripItem)c).Image = (Image)e;

        internal static void SetToolStripItemName(object c, object e) => ((ToolStripItem)c).Name = (string)e;

        internal static void SetToolStripItemAccessibleName(object c, object e) => ((ToolStripItem)c).AccessibleName = (string)e;

        internal static void SetToolStripItemDisplayStyle(object c, ToolStripItemDisplayStyle e) => ((ToolStripItem)c).DisplayStyle = e;

        internal static void SetToolStripItemPadding(object c, Padding e) => ((ToolStripItem)c).Padding = e;

        internal static void SetToolStripItemSize(object c, Size e) => ((ToolStripItem)c).Size = e;

        internal static void SetToolStripItemMargin(object c, Padding e) => ((ToolStripItem)c).Margin = e;

        internal static Padding GetToolStripItemMargin(object c) => ((ToolStripItem)c).Margin;

        internal static void AddToolStripItemClickHandler(object c, object e) => ((ToolStripItem)c).Click += (EventHandler)e;

        /// <summary>
        /// Registers the checked-change handler through ToolStripExtension, which takes it as a
        /// ToolStripItemClickedEventHandler.
        /// </summary>
        internal static void AddMenuItemCheckedChangedHandler(object c, object e) =>
            ToolStripExtension.AddItemCheckedChangedEventHandler((ToolStripMenuItem)c, (ToolStripItemClickedEventHandler)e);

        internal static object GetToolStripItems(object c) => ((ToolStrip)c).Items;

        /// <summary>
        /// IndexOf returns -1 when the item is not in the collection. Passing that -1 to
        /// InsertToolStripItem would make Insert throw.
        /// </summary>
        internal static int IndexOfToolStripItem(object c, object e) => ((ToolStripItemCollection)c).IndexOf((ToolStripItem)e);

        internal static void InsertToolStripItem(object c, int index, object e) => ((ToolStripItemCollection)c).Insert(index, (ToolStripItem)e);

        internal static object GetToolStripDropDown(object c) => ((ToolStripDropDownItem)c).DropDown;

        internal static void SetToolStripImageScalingSize(object c, Size e) => ((ToolStrip)c).ImageScalingSize = e;

        internal static void SetToolStripImageList(object c, object e) => ((ToolStrip)c).ImageList = (ImageList)e;

        internal static void SetToolStripRenderer(object c, object e) => ((ToolStrip)c).Renderer = (ToolStripRenderer)e;

        internal static Size GetImageListSize(object c) => ((ImageList)c).ImageSize;

        /// <summary>
        /// ButtonPressed is true while the main half of a split button is pressed.
        /// DropDownButtonPressed below covers the arrow half, which lets callers tell the two
        /// apart.
        /// </summary>
        internal static bool IsButtonPressed(object c) => ((ToolStripSplitButton)c).ButtonPressed;

        internal static bool IsDropDownButtonPressed(object c) => ((ToolStripSplitButton)c).DropDownButtonPressed;

        internal static void AttachCloneMenu(object c, object e) => ToolStripExtension.InitializeCloneMenu((ContextMenuStrip)c, (ToolStripSplitButton)e);

        /// <summary>
        /// Suspends layout. Suspensions nest, so each call needs a matching AttachSink before
        /// layout runs again.
        /// </summary>
        internal static void ReleaseSink(object c) => ((Control)c).SuspendLayout();

        /// <summary>
        /// Resumes layout with performLayout true, so layout changes pending since ReleaseSink are
        /// applied right away.
        /// </summary>
        internal static void AttachSink(object c) => ((Control)c).ResumeLayout(true);

        /// <summary>Tool bars keep their items on one row and take the panel's colours.</summary>
        private static void ConfigureToolStrip(ref ToolStrip toolStrip)
        {
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            // Items that do not fit in the width move to the overflow drop-down instead of
            // wrapping to a second row.
            toolStrip.CanOverflow = true;
            // Hiding the grip keeps the bar from being dragged; the back colour is taken from the
            // system's control colour.
            toolStrip.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// The four icon helpers that follow each pass the same object to a different IconLoader
        /// method: buttons, tool-strip items, items again and menu strips.
        /// </summary>
        internal static void ApplyCoreSettings(object icons) => IconResources.IconLoader.ApplyButtonIcons(icons);

        internal static void ReleaseHandle2(object icons) => IconResources.IconLoader.ApplyToolStripItemIcons(icons);

        internal static void DisposeHelper(object icons) => IconResources.IconLoader.ApplyIconsToToolStripItems(icons);

        internal static void ResetHelper(object icons) => IconResources.IconLoader.ApplyMenuStripIcons(icons);

        #endregion

        #region Issue detail controls

        /// <summary>
        /// Each Localize forwarder casts to one issue user control and asks it to reload its texts.
        /// </summary>
        internal static void LocalizeIssueDetails(object c) => ((UcIssueDetails)c).Localize();

        internal static void LocalizeQuickEditIssues(object c) => ((UcQuickEditIssues)c).Localize();

        internal static void LocalizeQuickComment(object c) => ((UcQuickComment)c).Localize();

        internal static void LocalizeQuickIssueInfo(object c) => ((UcQuickIssueInfo)c).Localize();

        internal static void LocalizeEditComment(object c) => ((UcEditComment)c).Localize();

        internal static void LocalizeSelectNotifiedUsers(object c) => ((UcSelectNotifiedUsers)c).Localize();

        internal static void ReloadDetails(object c) => ((UcIssueDetails)c).ReloadIssueData();

        /// <summary>
        /// Sets the comments tooltip of the details control, using the given ToolTip component and
        /// text.
        /// </summary>
        internal static void ApplyCommentsToolTip(object c, object tip, object text) => ((UcIssueDetails)c).SetCommentsToolTip((ToolTip)tip, (string)text);

        internal static void SetIssueSelectionBackColor(object c, Color e) => ((UcIssueDetails)c).SelectionBackColor = e;

        internal static void SetIssueSelectionForeColor(object c, Color e) => ((UcIssueDetails)c).SelectionForeColor = e;

        internal static void SetIssueSelectionBackColorNonActive(object c, Color e) => ((UcIssueDetails)c).SelectionBackColorNonActive = e;

        internal static void SetIssueSelectionForeColorNonActive(object c, Color e) => ((UcIssueDetails)c).SelectionForeColorNonActive = e;

        internal static void SetQuickIssueInfoIssue(object c, object e) => ((UcQuickIssueInfo)c).Issue = (NativeObject)e;

        internal static void SetQuickCommentEnabled(object c, bool e) => ((UcQuickComment)c).Enabled = e;

        internal static void ClearQuickComment(object c) => ((UcQuickComment)c).Clear();

        /// <summary>
        /// The readers below take the event arguments of the quick-comment, status-change and
        /// owner-change events and return one value from each.
        /// </summary>
        internal static object GetQuickComment(object e) => ((AddQuickCommentEventArgs)e).Comment;

        internal static bool ShouldIncludeSnapshot(object e) => ((AddQuickCommentEventArgs)e).WithSnapshot;

        internal static uint GetNewStatus(object e) => ((ChangeIssueStatusEventArgs)e).Status;

        /// <summary>
        /// Returns the AnalyticsEvent carried by the status-change arguments.
        /// </summary>
        internal static object GetStatusComment(object e) => ((ChangeIssueStatusEventArgs)e).AnalyticsEvent;

        internal static uint GetOwnerIndex(object e) => ((ChangeIssueOwnerEventArgs)e).OwnerIndex;

        /// <summary>
        /// Unassigned tells an owner change that clears the assignee apart from one that sets
        /// OwnerIndex.
        /// </summary>
        internal static bool IsUnassigned(object e) => ((ChangeIssueOwnerEventArgs)e).Unassigned;

        #endregion

        #region Favourites

        /// <summary>
        /// The favourites forwarders set or read a FavoriteItem or an Events.FavoritesStatus, one
        /// flag per colour set.
        /// </summary>
        internal static void SetIssue(object c, object e) => ((FavoriteItem)c).Issue = (NativeObject)e;

        internal static void SetIssueIndex(object c, uint e) => ((FavoriteItem)c).IssueIndex = e;

        internal static void SetItemIndex(object c, int e) => ((FavoriteItem)c).ItemIndex = e;

        internal static void SetIsFavoriteRed(object c, bool e) => ((FavoriteItem)c).IsInFavoritesSetRed = e;

        internal static void SetIsFavoriteYellow(object c, bool e) => ((FavoriteItem)c).IsInFavoritesSetYellow = e;

        internal static void SetIsFavoriteGreen(object c, bool e) => ((FavoriteItem)c).IsInFavoritesSetGreen = e;

        internal static object GetIssue(object c) => ((FavoriteItem)c).Issue;

        /// <summary>
        /// All and None flags are kept apart, so a selection holding some favourites in a set reads
        /// false for both.
        /// </summary>
        internal static bool GetAllFavoritesRed(object c) => ((Events.FavoritesStatus)c).AllInFavoritesSetRed;

        internal static void SetAllFavoritesRed(object c, bool e) => ((Events.FavoritesStatus)c).AllInFavoritesSetRed = e;

        internal static bool GetAllFavoritesYellow(object c) => ((Events.FavoritesStatus)c).AllInFavoritesSetYellow;

        internal static void SetAllFavoritesYellow(object c, bool e) => ((Events.FavoritesStatus)c).AllInFavoritesSetYellow = e;

        internal static bool GetAllFavoritesGreen(object c) => ((Events.FavoritesStatus)c).AllInFavoritesSetGreen;

        internal static void SetAllFavoritesGreen(object c, bool e) => ((Events.FavoritesStatus)c).AllInFavoritesSetGreen = e;

        internal static bool GetNoneFavoritesRed(object c) => ((Events.FavoritesStatus)c).NoneInFavoritesSetRed;

        internal static void SetNoneFavoritesRed(object c, bool e) => ((Events.FavoritesStatus)c).NoneInFavoritesSetRed = e;

        internal static bool GetNoneFavoritesYellow(object c) => ((Events.FavoritesStatus)c).NoneInFavoritesSetYellow;

        internal static void SetNoneFavoritesYellow(object c, bool e) => ((Events.FavoritesStatus)c).NoneInFavoritesSetYellow = e;

        internal static bool GetNoneFavoritesGreen(object c) => ((Events.FavoritesStatus)c).NoneInFavoritesSetGreen;

        internal static void SetNoneFavoritesGreen(object c, bool e) => ((Events.FavoritesStatus)c).NoneInFavoritesSetGreen = e;

        /// <summary>Whether the issue is in the favourites set with the given value (0 red, 1 yellow, 2 green).</summary>
        internal static bool ContainsId(object c, uint e)
        {
            // Scans the issue's favourites sets by position and returns true at the first one
            // whose value equals e.
            NativeObject issue = (NativeObject)c;
            // The number of sets is read again on each pass of the loop. Sets {0, 2} with e = 2
            // match at position 1 and return true.
            for (uint i = 0; i < issue.GetNumberOfFavoritesSets(); i++)
                if (issue.GetFavoritesSetByIndex(i) == e)
                    return true;
            // Reached when no set matches, including an issue with no favourites sets at all.
            return false;
        }

        #endregion

        #region Session, project and issue proxies

        /// <summary>The project the session has open.</summary>
        internal static object ReadValue(object session) => ((Session)session).GetNextStatement();

        /// <summary>
        /// Rolls back the session; nothing pending is written.
        /// </summary>
        internal static void FlushPending(object session) => ((Session)session).Rollback();

        internal static uint GetCurrentVersion(object session) => ((Session)session).GetChangeCount();

        /// <summary>
        /// Opens a session from the access token, the user and the client id. GetAccessToken,
        /// GetCurrentUserName and GetApplicationClientId supply these values.
        /// </summary>
        internal static object InvokeRemoteCall(object token, object user, object clientId) =>
            Session.Open(token, user, clientId);

        internal static void ShutdownSession(object session) => ((Session)session).Close();

        /// <summary>
        /// Binds the format text to the session under the given mode.
        /// </summary>
        internal static void PostMessageWithCode(object session, uint mode, object format) => ((Session)session).BindText(mode, (string)format);

        /// <summary>
        /// The project's value lists are read as three calls each: a count, a label by index and an
        /// active flag by index. The lists are issue statuses, types, priorities, labels, areas,
        /// milestones and visibilities.
        /// </summary>
        internal static uint GetEntryCount(object project) => ((BcfProject)project).GetNumberOfIssueStatuses();

        internal static object GetEntry(object project, uint i) => ((BcfProject)project).GetIssueStatusLabelByIndex(i);

        internal static bool ContainsEntry(object project, uint i) => ((BcfProject)project).GetIssueStatusActiveByIndex(i);

        internal static uint GetCapacity(object project) => ((BcfProject)project).GetNumberOfIssueTypes();

        internal static object FindEntry(object project, uint i) => ((BcfProject)project).GetIssueTypeLabelByIndex(i);

        internal static bool HasEntry(object project, uint i) => ((BcfProject)project).GetIssueTypeActiveByIndex(i);

        internal static uint GetVersion(object project) => ((BcfProject)project).GetNumberOfIssuePriorities();

        internal static object ReadEntry(object project, uint i) => ((BcfProject)project).GetIssuePriorityLabelByIndex(i);

        internal static bool RemoveEntry(object project, uint i) => ((BcfProject)project).GetIssuePriorityActiveByIndex(i);

        internal static uint GetNextId(object project) => ((BcfProject)project).GetNumberOfIssueLabels();

        internal static object LoadEntry(object project, uint i) => ((BcfProject)project).GetIssueLabelLabelByIndex(i);

        internal static bool IsEntryLocked(object project, uint i) => ((BcfProject)project).GetIssueLabelActiveByIndex(i);

        /// <summary>
        /// Users are read as a count and a descriptor by index. ReadNextEntry and
        /// IsEntryIteratorEmpty then return the descriptor's label and its read-only state.
        /// </summary>
        internal static uint GetMinKey(object project) => ((BcfProject)project).GetNumberOfUsers();

        internal static object FetchEntry(object project, uint i) => ((BcfProject)project).GetUserByIndex(i);

        internal static object ReadNextEntry(object user) => ((NativeDescriptor)user).GetLabel();

        internal static bool IsEntryIteratorEmpty(object user) => ((NativeDescriptor)user).IsReadOnly();

        internal static uint GetLastId(object project) => ((BcfProject)project).GetNumberOfAreas();

        internal static object ResolveEntry(object project, uint i) => ((BcfProject)project).GetAreaLabelByIndex(i);

        internal static bool IsEntryActive(object project, uint i) => ((BcfProject)project).GetAreaActiveByIndex(i);

        internal static uint GetTotalSize(object project) => ((BcfProject)project).GetNumberOfMilestones();

        internal static object LookupEntry(object project, uint i) => ((BcfProject)project).GetMilestoneLabelByIndex(i);

        internal static bool ExistsKey(object project, uint i) => ((BcfProject)project).GetMilestoneActiveByIndex(i);

        internal static uint GetMaxKey(object project) => ((BcfProject)project).GetNumberOfIssueVisibilities();

        internal static object PeekEntry(object project, uint i) => ((BcfProject)project).GetIssueVisibilityLabelByIndex(i);

        internal static bool TryRemoveEntry(object project, uint i) => ((BcfProject)project).GetIssueVisibilityActiveByIndex(i);

        /// <summary>
        /// Returns the project field for a field id. The collection helpers that follow report
        /// whether it has items, whether it is read-only, its length and its elements.
        /// </summary>
        internal static object SelectByFilter(object project, FieldDefinitions.FieldIds e) => ((BcfProject)project).GetFieldById(e);

        internal static bool IsDirty(object field) => ((NativeCollectionBase)field).HasItems();

        internal static bool IsLoaded(object field) => ((NativeCollectionBase)field).IsReadOnly();

        internal static uint GetRowCount(object field) => ((NativeCollectionBase)field).GetLength();

        internal static object ReadRow(object field, uint i) => ((NativeCollectionBase)field).GetElement(i);

        /// <summary>
        /// A field element is read for its title and ready state.
        /// </summary>
        internal static object ReadItem(object entry) => ((NativeRecordHandle)entry).GetTitle();

        internal static bool IsReady(object entry) => ((NativeRecordHandle)entry).IsReady();

        /// <summary>
        /// Returns the open project, the same object that SaveOnExit and SaveProjectFlow read from
        /// AppSettings.mDataModel.
        /// </summary>
        internal static object GetCustomFieldLabels() => ReadValue(AppSettings.mDataModel);

        internal static object GetIssueProvider(object project) => (BcfProject)project;

        /// <summary>
        /// Asks the project whether the operation is allowed. IsIssueFieldSet asks the issue the
        /// same question for a specific value.
        /// </summary>
        internal static bool MatchesIssueFilter(object project, Filters.IssueOperation e) => ((BcfProject)project).IsOperationAllowed(e);

        /// <summary>
        /// The issue accessors that follow cast to NativeObject and return one value each: its
        /// index, title, creator, URL, active error, owner state, owner index and area.
        /// </summary>
        internal static int GetRecordCount(object issue) => ((NativeObject)issue).GetIndex();

        internal static object GetRecordItems(object issue) => ((NativeObject)issue).GetTitle();

        internal static object GetIssueOwner(object issue) => ((NativeObject)issue).GetCreator();

        internal static object GetIssueSnapshot(object issue) => ((NativeObject)issue).GetJaltaTraUrl();

        internal static object GetIssueDetails(object issue) => ((NativeObject)issue).GetActiveError();

        internal static IssueCodes.PublishMessageCode GetIssueList(object message) => ((NativeCore.BcfViewpoint)message).GetTarget();

        internal static bool IsIssueFlagged(object issue) => ((NativeObject)issue).HasOwner();

        internal static uint GetIssueIdentifier(object issue) => ((NativeObject)issue).GetOwnerIndex();

        internal static uint GetIssuePriorityIndex(object issue) => ((NativeObject)issue).GetArea();

        internal static bool IsIssueFieldSet(object issue, Filters.IssueOperation e, uint value) => ((NativeObject)issue).IsOperationAllowed(e, value);

        /// <summary>
        /// Removes the issue's comment at the given index.
        /// </summary>
        internal static void SetIssueStatus(object issue, uint comment) => ((NativeObject)issue).RemoveCommentByIndex(comment);

        /// <summary>
        /// Creates a new comment on the issue and returns it. GetCommandTarget then reads the first
        /// child of such a wrapper.
        /// </summary>
        internal static object GetIssueFields(object issue) => ((NativeObject)issue).CreateComment();

        internal static object GetCommandTarget(object comment) => ((NativeWrapper)comment).GetFirstChild();

        internal static object GetWrappedItems(object c) => ((NativeDescriptor)c).GetComment();

        /// <summary>
        /// Writes the first length bytes of the buffer to the native stream.
        /// </summary>
        internal static void WriteBytesChunk(object stream, byte[] bytes, uint length) => ((Interop.Streams.NativeStream)stream).Write(bytes, length);

        /// <summary>
        /// Runs the command handler delegate on the wrapped comment and returns its result.
        /// </summary>
        internal static bool InvokeCommand(object handler, object comment) => ((CommandHandler)handler)((NativeWrapper)comment);

        #endregion

        #region Host and licence

        /// <summary>
        /// Both InitializeHost and ResetSessionId call Bootstrapper.Initialize.
        /// </summary>
        internal static void InitializeHost() => RuntimeSupport.Bootstrapper.Initialize();

        internal static void ResetSessionId() => RuntimeSupport.Bootstrapper.Initialize();

        /// <summary>
        /// Binds the user32 function by its entry point name, which SetProcessDpiAware calls.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        private static extern bool SetProcessDPIAwareNative();

        /// <summary>Makes the host process DPI aware where the system offers it.</summary>
        internal static void SetProcessDpiAware()
        {
            // A missing user32 or a missing entry point makes the call a no-op. Any other
            // exception still propagates, and the returned bool is not read.
            try
            {
                SetProcessDPIAwareNative();
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        /// <summary>The licence check: the licence checker must be present and accept the installation.</summary>
        internal static bool IsConnectionActive() => AppSettings.IsLicenseValid();

        /// <summary>Whether the product is activated; the palette's commands are offered only then.</summary>
        internal static bool HasPendingChanges() => AppSettings.IsActivated();

        /// <summary>
        /// Loads the plugin settings into AppSettings.
        /// </summary>
        internal static void ApplyPendingChanges() => AppSettings.LoadPluginSettings();

        /// <summary>
        /// Writes the settings to the registry.
        /// </summary>
        internal static void ResetSessionState() => AppSettings.SaveSettingsToRegistry();

        /// <summary>
        /// The Register methods hand the panel's callbacks to App_Interface, one delegate type per
        /// callback.
        /// </summary>
        internal static void RegisterShowZoomMessageHandler(App_Interface.ShowZoomMessageDelegate handler) => App_Interface.SetShowZoomMessageDelegate(handler);

        internal static void RegisterAddZoomMessageHandler(App_Interface.AddZoomMessageDelegate handler) => App_Interface.SetAddZoomMessageDelegate(handler);

        internal static void RegisterAddIssuesHandler(App_Interface.AddIssuesDelegate handler) => App_Interface.SetAddIssuesDelegate(handler);

        internal static void RegisterGetDictionariesHandler(App_Interface.GetDictionariesDelegate handler) => App_Interface.SetGetDictionariesDelegate(handler);

        internal static void RegisterGetMandatoryFieldsHandler(App_Interface.GetMandatoryFieldsDelegate handler) => App_Interface.SetGetMandatoryFieldsDelegate(handler);

        internal static void RegisterGetEnabledFieldsHandler(App_Interface.GetEnabledFieldsDelegate handler) => App_Interface.SetGetEnabledFieldsDelegate(handler);

        internal static void RunImportIssues() => App_Interface.ImportIssues();

        /// <summary>
        /// Static readonly fields are filled when the class is first used. A failing resource
        /// lookup here would surface as a TypeInitializationException.
        /// </summary>
        private static readonly string BRANCH_IS_DELETED = (string)WrapIntValue(22214);

        private static readonly string Error = (string)WrapIntValue(16166);

        #endregion

        #region Commands

        /// <summary>
        /// Executes the command object.
        /// </summary>
        internal static void BeginUrlRequest(object command) => ((Commands.ICommand)command).Execute();

        /// <summary>
        /// The factory builds commands for this panel: the main-window, refresh and export commands
        /// here, and row and cell commands below.
        /// </summary>
        internal static object ResolveBinding(object factory, object dlg) => ((CommandFactory)factory).CreateMainWindowCommand((DlgMain)dlg);

        internal static object ResolveOwner(object factory, object dlg) => ((CommandFactory)factory).CreateRefreshCommand((DlgMain)dlg);

        internal static object BuildContextMenu(object factory, object dlg) => ((CommandFactory)factory).CreateExportCommand((DlgMain)dlg);

        /// <summary>
        /// A row command is built from the approval choice and the favourites status of the
        /// selected rows.
        /// </summary>
        internal static object BuildIssueMenu(object factory, object dlg, ApprovalChoice choice, object favorites) =>
            ((CommandFactory)factory).CreateRowCommand((DlgMain)dlg, choice, (FavoritesStatus)favorites);

        /// <summary>
        /// A cell command is built for one issue, its index and the index of a comment.
        /// </summary>
        internal static object CreateMenuItem(object factory, object dlg, object issue, uint issueIndex, uint commentIndex) =>
            ((CommandFactory)factory).CreateCellCommand((DlgMain)dlg, (NativeObject)issue, issueIndex, commentIndex);

        /// <summary>
        /// Two-string form of ConcatThreeStrings, with null treated as empty.
        /// </summary>
        internal static object ConcatStrings(object c, object e) => string.Concat((string)c, (string)e);

        internal static uint GetIssueIndex(object item) => ((FavoriteItem)item).IssueIndex;

        #endregion

        #region Project, save and recent menus

        private bool IsAutoSyncEnabled() => AppSettings.isAutoSyncEnabled;

        private static void SetAutoSyncPullSuspended(AutoSyncState state, bool suspended) => state.AutoSyncPullSuspended = suspended;

        /// <summary>
        /// Clears the last selection held by the auto-sync state.
        /// </summary>
        private static void ReloadAutoSync(AutoSyncState state) => state.ClearLastSelection();

        /// <summary>
        /// Asks whether the changes of the open project are kept before it is left; false means the
        /// user cancelled and the project stays open.
        /// </summary>
        public bool SaveOnExit(bool showCancelButton = true)
        {
            // Without a data model there is nothing to keep, so leaving may go ahead.
            if (AppSettings.mDataModel == null)
                return true;
            BcfProject project = (BcfProject)ReadValue(AppSettings.mDataModel);
            // An open project with no loaded document likewise needs no question.
            if (project == null || !IsDocumentLoaded(project))
                return true;
            // The question's wording and the save path both depend on IsWebServiceEnabled. Whether
            // a Cancel button appears comes from showCancelButton.
            switch (ShowConfirmDialog(showCancelButton, IsWebServiceEnabled(), this))
            {
                // Yes synchronizes with the web service when it is enabled, otherwise runs
                // SaveProjectFlow. True is returned once the chosen step has run, whatever that
                // step did.
                case DialogResult.Yes:
                    if (IsWebServiceEnabled())
                        RunSynchronization();
                    else
                        SaveProjectFlow();
                    return true;
                case DialogResult.No:
                    return true;
                // Any answer other than Yes or No, such as Cancel, returns false and keeps the
                // project open.
                default:
                    return false;
            }
        }

        /// <summary>
        /// The online flag picks the text asked: keep the changes online or offline.
        /// showCancelButton picks YesNoCancel or YesNo, and the box is owned by the given window.
        /// </summary>
        internal static DialogResult AskSaveConfirmation(bool showCancelButton, bool online, object owner) =>
            MessageBox.Show((IWin32Window)owner, GetLocalizedText(online ? AppSettings.TEXT_SAVE_CHANGES_ONLINE : AppSettings.TEXT_SAVE_CHANGES_OFFLINE),
                GetLocalizedText(AppSettings.GUI_SAVE_CHANGES), showCancelButton ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        /// <summary>Writes the open project to a BCF file of the version picked in the dialog.</summary>
        internal void SaveProjectFlow()
        {
            // Exporting is for activated users; the others are told it is not available.
            if (!IsHelperAvailable())
            {
                // InitializeHelper receives the panel's message box caption, and the method ends
                // before any dialog is shown.
                InitializeHelper(sMessageBoxCaption);
                return;
            }
            // The save dialog is prepared by SelectSavePath before it is shown. A result other
            // than OK ends the flow without writing.
            SelectSavePath();
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            // A filter index of 2 writes a BCF 2.0 file; every other index writes BCF 2.1.
            BcfVersions.BcfVersion version = GetFileFilterIndex(saveFileDialog) == 2 ? BcfVersions.BcfVersion.bcfVersion_2_0 : BcfVersions.BcfVersion.bcfVersion_2_1;
            SaveBcfFile(ReadValue(AppSettings.mDataModel), saveFileDialog.FileName, version);
            // The file joins the recent list only after SaveBcfFile returns. If SaveBcfFile
            // throws, the path is not added.
            AddRecentItem(saveFileDialog.FileName);
        }

        /// <summary>
        /// Looks through the recent projects for a BCF API entry with this service and user name
        /// and a non-empty session id, and returns the first one found. Both names are compared
        /// case-sensitively. No match returns an empty string.
        /// </summary>
        private string FindSessionId(string theService, string theUserName)
        {
            foreach (AppSettings.ProjectFilterState project in AppSettings.MRUs_Project)
                if (project.sUsername == theUserName && project.sService == theService && project.bIsBcfApiService && !string.IsNullOrEmpty(project.sSessionId))
                    return project.sSessionId;
            return string.Empty;
        }

        /// <summary>A recent project is opened once its menu has closed; the last entry clears the list.</summary>
        private void OnRecentProjectClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only menu items tagged with an int are handled; any other item is ignored.
            if (!(e.ClickedItem.Tag is int))
                return;
            ConnectTimerHandler handler = new ConnectTimerHandler { Dialog = this, idx = (int)e.ClickedItem.Tag };
            // The 1 ms timer runs the work from the message loop after this click handler returns,
            // so the menu has closed first. ConnectTimerHandler carries the panel and the index to
            // the tick.
            Timer timer = new Timer { Interval = 1 };
            timer.Tick += handler.OnConnectTick;
            timer.Start();
        }

        private void OnRecentFileClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (!(e.ClickedItem.Tag is int))
                return;
            // Carries both the index and the item text. ResolveIssue decides by the file name, not
            // the index.
            ResolveTimerHandler handler = new ResolveTimerHandler { Owner = this, idx = (int)e.ClickedItem.Tag, fileName = e.ClickedItem.Text };
            Timer timer = new Timer { Interval = 1 };
            timer.Tick += handler.OnResolveTick;
            timer.Start();
        }

        private void Connect(int idx)
        {
            // Tags below the count of recent projects open that project; a tag at or past it
            // clears the list. With 3 projects, tags 0 to 2 open and tag 3 clears.
            if (idx < AppSettings.MRUs_Project.Count)
                OpenProjectAt(idx);
            else
                ClearRecentProjects();
        }

        private void ResolveIssue(int idx, string fileName)
        {
            // A file name still in the recent files list is opened; a name no longer in it leads
            // to SaveRecentSearches.
            if (AppSettings.MRUs.Contains(fileName))
                OpenProject(fileName, false);
            else
                SaveRecentSearches();
        }

        private void UpdateDialogState() => UpdateToolbarState();

        /// <summary>
        /// Reload and Publish act on the project the data model has open at the time of the call.
        /// </summary>
        private void LoadIssueData() => ((BcfProject)ReadValue(AppSettings.mDataModel)).Reload();

        private void SynchronizeWithServer() => ((BcfProject)ReadValue(AppSettings.mDataModel)).Publish();

        private void UpdateControlStates() => UpdateToolbarState();

        private void UpdateStatusBar() => UpdateFilterInfo();

        #endregion

        #region Issue list and tiles

        private void HideAdvancedIssueManager() => ApplySection(IssueSection.IssuesSection, true);

        private void ShowViewpoint() => DisableViewpointButtons();

        /// <summary>
        /// Both conditions must hold: issue data is loaded (the index is not uint.MaxValue) and
        /// exactly one item is selected.
        /// </summary>
        private bool HasSelectedIssue() => _issueDataIssueIndex != uint.MaxValue && IsSingleSelection();

        private bool IsIssueSelected() => HasSelectedIssue();

        /// <summary>
        /// Editing is offered only for a single loaded issue whose check for the edit operation
        /// passes.
        /// </summary>
        private bool CanEditIssue() => HasSelectedIssue() && ContainsEntry(GetIssueByIndex(_issueDataIssueIndex), Filters.IssueOperation.operationIssueActionEdit);

        /// <summary>
        /// Zooming to a selection depends on whether the host has a model loaded.
        /// </summary>
        private bool IsZoomOnSelectEnabled() => App_Interface.hasModel;

        private bool ShouldZoomToSelection() => IsZoomOnSelectEnabled();

        private void OpenIssue(uint issueIndex) => EditIssueComment(issueIndex);

        private void RefreshIssue(uint issueIndex) => UpdateIssueRow(GetIssueByIndex(issueIndex), issueIndex);

        /// <summary>
        /// RefreshIssue rebuilds the issue's row data. The redraw then goes to the tile list or the
        /// grid, whichever view is active.
        /// </summary>
        private void RefreshIssueRow(uint issueIndex, bool redraw)
        {
            RefreshIssue(issueIndex);
            if (redraw)
                RedrawControl(AppSettings._isTileView ? lvIssueTiles : dgvIssues);
        }

        private void DisplayIssue(uint issueIndex) => UpdateViewpointButtons(issueIndex);

        private void FocusIssue(uint issueIndex) => SelectIssueByIssueIndex(issueIndex, true);

        private void ShowIssueDetails(uint issueIndex) => RefreshIssueViews();

        /// <summary>Brings the issue's row or tile into view.</summary>
        private void HighlightIssue(uint issueIndex, bool ensureVisible)
        {
            // A negative item index means the issue has no row in the current list, for example
            // when it is filtered out, and nothing is scrolled.
            int itemIndex = GetItemIndex(issueIndex);
            if (itemIndex < 0 || !ensureVisible)
                return;
            // In the grid, an existing row scrolls only when it is not already displayed, and it
            // becomes the first visible row. Row 40 off screen becomes the top row; row 3 already
            // shown leaves the grid as it is.
            if (AppSettings._isTileView)
                ScrollToListViewItem(itemIndex);
            else if (itemIndex < dgvIssues.RowCount && !dgvIssues.Rows[itemIndex].Displayed)
                dgvIssues.FirstDisplayedScrollingRowIndex = itemIndex;
        }

        private void ScrollListViewsIssueAtIndex(uint issueIndex, bool changeSelection)
        {
            // The selection changes only if the issue is selected in neither the grid nor the
            // tiles. An issue already selected in either view is only scrolled into view.
            if (changeSelection && !GetSelectedIssueIndices().Contains(issueIndex) && !GetSelectedTileIssueIndices().Contains(issueIndex))
                SelectIssueByIssueIndex(issueIndex, true);
            else
                HighlightIssue(issueIndex, true);
        }

        private void lvIssueTiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tile selection changes made while the grid's selection handler is suspended do not
            // refresh the views.
            if (!dgvIssues_SelectionChangedSuspend.IsSuspended)
                RefreshIssueViews();
        }

        /// <summary>Shows only the issues in the given favourites set; the same set again lifts the filter.</summary>
        private void tsbnFavoriteDropDownItemClicked(int favoriteIndex)
        {
            // -1 means no favourites filter. With set 1 active, clicking 1 gives -1 and clicking 2
            // gives 2.
            AppSettings.iFilterFavoriteIdx = AppSettings.iFilterFavoriteIdx == favoriteIndex ? -1 : favoriteIndex;
            // Row 0 is selected after the grid is refilled, so the selection refers to rows of the
            // new fill. The filter info is updated last, after the views show the filtered list.
            FillIssueGrid();
            RefreshIssueView();
            SelectIssueRow(0);
            RefreshIssueView(true);
            UpdateIssueView(true);
            UpdateFilterInfo();
        }

        private void WriteEmptyPortholeToPane() => ucIssueDetails.Issues = null;

        private void WriteEmptyPortholeToImage() => SetQuickIssueInfoIssue(ucQuickIssueInfo, null);

        /// <summary>
        /// Names are taken in the order of the column collection, not in display order, and only
        /// visible columns are kept.
        /// </summary>
        private string[] GetVisibleIssueColumnNames() =>
            dgvIssues.Columns.OfType<DataGridViewColumn>().Where(column => column.Visible).Select(column => column.Name).ToArray();

        /// <summary>Marks the column entries of the menu whose columns show (image 0 is the check mark).</summary>
        private void UpdateColumnSelectMenu(string[] visibleColumns)
        {
            // Only menu items named like a grid column are touched; any other items keep their
            // image. ImageIndex -1 shows no image.
            foreach (ToolStripMenuItem item in ctxIssueGridColumnSelect.Items.OfType<ToolStripMenuItem>())
                if (dgvIssues.Columns.Contains(item.Name))
                    item.ImageIndex = visibleColumns.Contains(item.Name) ? 0 : -1;
        }

        /// <summary>Grid text colour of an issue row, from the state the row was filled with.</summary>
        private Color GetStatusColor(DataRow row)
        {
            int state;
            // Reads the state value the row was filled with, from the column named by resource
            // 19090. DBNull becomes "" and any text that is not an int parses to 0, both taking
            // the active colour.
            int.TryParse(Convert.ToString(row[(string)WrapIntValue(19090)]), out state);
            // State 1 is to-approve, 2 resolved, 3 closed and 4 due; any other value is active.
            switch (state)
            {
                case 1: return colIssueStatusToApprove;
                case 2: return colIssueStatusResolved;
                case 3: return colIssueStatusClosed;
                case 4: return colIssueStatusDue;
                default: return colIssueStatusActive;
            }
        }

        private void BackColorRow(NativeObject issue, DataRow row)
        {
            // The table row's position is used as the grid row index. A row not in the table (-1)
            // or past the grid's rows is skipped, and the text colour is set from GetStatusColor.
            int rowIndex = dataTable.Rows.IndexOf(row);
            if (rowIndex >= 0 && rowIndex < dgvIssues.RowCount)
                dgvIssues.Rows[rowIndex].DefaultCellStyle.ForeColor = GetStatusColor(row);
        }

        private void UpdateIssue(NativeObject issue, DataRow row) =>
            AssembleIssueRow(row, issue, Convert.ToUInt32(row[AppSettings.ISSUE_COLUMNNAME_INDEX]));

        private void ClearTileCache()
        {
            // Images are disposed before the dictionary is cleared, so their GDI resources are
            // released. Later retrievals decode the thumbnails again.
            foreach (Image image in tileThumbnailCache.Values)
                image.Dispose();
            tileThumbnailCache.Clear();
            cacheTiles = null;
            firstCacheItem = -1;
        }

        /// <summary>The tiles of these issues get their thumbnails again.</summary>
        private void RefreshTilesForIssues(IList<uint> issueIndices)
        {
            foreach (uint issueIndex in issueIndices)
            {
                // Issues with no tile in the current list (item index below 0) and tiles with no
                // cached thumbnail are skipped.
                int itemIndex = GetItemIndex(issueIndex);
                Image image;
                if (itemIndex >= 0 && tileThumbnailCache.TryGetValue(itemIndex, out image))
                {
                    image.Dispose();
                    tileThumbnailCache.Remove(itemIndex);
                }
            }
            // Invalidating repaints the list. Thumbnails removed above are made again when
            // OnRetrieveVirtualItem is next asked for those tiles.
            lvIssueTiles.Invalidate();
        }

        /// <summary>
        /// Number, a space and the title. DBNull values concatenate as empty, so a row with no
        /// title gives "12 ".
        /// </summary>
        private string BuildTileCaption(DataRow row) =>
            string.Concat(row[AppSettings.ISSUE_COLUMNNAME_NR], " ", row[AppSettings.ISSUE_COLUMNNAME_TITLE]);

        /// <summary>
        /// The tile of a row: its caption and the issue it shows, with the thumbnail of the issue's
        /// default snapshot, made once per tile and kept until the tiles are rebuilt.
        /// </summary>
        private void OnRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Positions outside the table leave e.Item unset.
            if (e.ItemIndex < 0 || e.ItemIndex >= dataTable.Rows.Count)
                return;
            DataRow row = dataTable.Rows[e.ItemIndex];
            uint issueIndex = GetIssueIndex(e.ItemIndex);
            // The thumbnail is made only on the first retrieval of this position. An issue without
            // a default snapshot gets no cache entry and is checked again on each retrieval.
            if (!tileThumbnailCache.ContainsKey(e.ItemIndex))
            {
                try
                {
                    NativeObject issue = GetIssueByIndex(issueIndex);
                    Interop.Streams.NativeStream stream = issue.HasDefaultSnapShot() ? issue.GetDefaultSnapShot() : null;
                    if (stream != null)
                    {
                        // The buffer is sized to the stream's length and filled from the stream
                        // before decoding.
                        byte[] bytes = new byte[stream.GetLength()];
                        stream.Append(bytes, (uint)bytes.Length);
                        // The decoded snapshot is disposed once it has been scaled to a new bitmap
                        // of tile size. Only that copy is cached.
                        using (Image snapshot = AppSettings.LoadImageFromBytes(bytes))
                            tileThumbnailCache[e.ItemIndex] = new Bitmap(snapshot, iTileWidth, iTileHeight);
                    }
                }
                catch (Exception ex)
                {
                    // A failed read or decode is logged and the tile is shown without a thumbnail.
                    SaveAutoSyncSetting(ex);
                }
            }
            // The row state carries the item index as the key of the cached thumbnail, or -1 when
            // there is none. Item 5 with a cached image gives (issueIndex, 5); without one it
            // gives (issueIndex, -1).
            IssueRowState state = new IssueRowState(issueIndex, tileThumbnailCache.ContainsKey(e.ItemIndex) ? e.ItemIndex : -1);
            e.Item = new ListViewItem(BuildTileCaption(row)) { Tag = state };
        }

        #endregion

        /// <summary>The helpers of the favourites command.</summary>
        internal partial class ColumnCommand
        {
            internal static void InitializeModule() => RuntimeSupport.Bootstrapper.Initialize();

            /// <summary>
            /// Counts the issues in the list, which must be a List&lt;NativeObject&gt;.
            /// </summary>
            internal static int GetIssueNodeCount(object issues) => ((List<NativeObject>)issues).Count;

            /// <summary>
            /// Returns the panel's CanSyncIssues result.
            /// </summary>
            internal static bool IsDirty(object dlg) => ((DlgMain)dlg).CanSyncIssues();

            internal static void InvalidateControl(object c) => ((Control)c).Invalidate();

            internal static void RefreshDisplay(object dlg) => ((DlgMain)dlg).RefreshIssueView();

            /// <summary>
            /// Refreshes the details control of the given panel.
            /// </summary>
            internal static void ReloadIssues(object dlg) => ((DlgMain)dlg).ucIssueDetails.RefreshDetails();
        }

        /// <summary>The issue table's text follows the panel's font.</summary>
        internal static class MelreTia
        {
            /// <summary>
            /// Sets the font of the given table.
            /// </summary>
            internal static void SetVGTableTextFont(DataGridView table, Font font) => table.Font = font;
        }
}
}
