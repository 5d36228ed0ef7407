/*
 * Shows the comments of a list of issues as owner-drawn cards in a selectable WinForms control;
 * this part of a partial class calls layout and drawing helpers defined in its other parts.
 * Setting Issues starts the issue-changed path, and RefreshDetails rebuilds the card list, updates
 * the scroll bars and then the scroll layout, and repaints. The selection is stored as an unsigned
 * card index, where uint.MaxValue means nothing is selected. Layout metrics start at 96 dpi sizes
 * in the constructor and are kept in fields next to the native DPI imports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using BCF_Manager.IssueModels;

namespace BCF_Manager
{
	public sealed partial class UcIssueDetailComments : Control
	{
		#region Public properties

		/// <summary>
		/// The issues whose comments the control shows; null means there are no rows.
		/// </summary>
		internal IList<NativeObject> Issues
		{
			get { return mIssues; }
			set
			{
				// If even one entry is null, the whole list is replaced by null, so later code
				// gets either a list with no null entries or no list at all. OnIssueChanged runs
				// on every assignment, even when the same list is set again.
				mIssues = value != null && value.Any(issue => issue is null) ? null : value;
				OnIssueChanged();
			}
		}
		IList<NativeObject> mIssues;



		public bool Active
		{
			get { return mActive; }
			set
			{
				// Skipping equal values avoids a repaint when the focus state has not changed.
				if (mActive == value)
					return;

				mActive = value;
				Invalidate();
			}
		}
		bool mActive;

		public Color SelectionBackColor
		{
			get { return mSelectionBackColor; }
			// Each color setter repaints every time, even when the value is unchanged.
			set { mSelectionBackColor = value; Invalidate(); }
		}

		private Color mSelectionBackColor;

		public Color SelectionForeColor
		{
			get { return mSelectionForeColor; }
			set { mSelectionForeColor = value; Invalidate(); }
		}
		
		private Color mSelectionForeColor;

		public Color SelectionBackColorNonActive
		{
			get { return mSelectionBackColorNonActive; }
			set { mSelectionBackColorNonActive = value; Invalidate(); }
		}

		private Color mSelectionBackColorNonActive;

		public Color SelectionForeColorNonActive
		{
			get { return mSelectionForeColorNonActive; }
			set { mSelectionForeColorNonActive = value; Invalidate(); }
		}

		private Color mSelectionForeColorNonActive;

		public int SelectedItemIndex
		{
			// Returns -1 when no card satisfies IsSelected, as List.FindIndex does.
			get { return mCommentCards.FindIndex(IsSelected); }
		}

		public uint SelectedCommentIndex
		{
			get { return mSelectedCommentIdx; }
			set
			{
				// Accepts only the no-selection marker or an index inside the current card list.
				// With 5 cards, 4 is stored and 7 is silently ignored. The event and the repaint
				// happen only when the index really changes.
				if (value == uint.MaxValue || value < mCommentCards.Count)
				{
					if (mSelectedCommentIdx != value)
					{
						mSelectedCommentIdx = value;
						RaiseSelectionChanged();
						Invalidate();
					}
				}
			}
		}

		public int MinimumCardWidth
		{
			get { return cardMinWidth; }
		}

		public int RowCount
		{
			get
			{
				// Reads the field once into a local, so the null check and Count use the same list
				// even if Issues is reassigned between them.
				var issues = mIssues;

				if (issues is null)
					return 0;

				return issues.Count;
			}
		}

		public bool IsCommentsLoading
		{
			get { return commentsLoading; }
			private set { commentsLoading = value; }
		}

		public string DefaultTooltip
		{
			get { return defaultTooltip; }
			set { defaultTooltip = value; }
		}

		public event EventHandler IssueChanged
		{
			// Handlers are kept in the control's Events list under a private static key, so an
			// event takes no storage until something subscribes to it.
			add { Events.AddHandler(EVENT_ISSUECHANGED, value); }
			remove { Events.RemoveHandler(EVENT_ISSUECHANGED, value); }
		}
		static readonly object EVENT_ISSUECHANGED = new object();

		public event EventHandler SelectionChanged
		{
			add { Events.AddHandler(EVENT_SELECTIONCHANGED, value); }
			remove { Events.RemoveHandler(EVENT_SELECTIONCHANGED, value); }
		}
		static readonly object EVENT_SELECTIONCHANGED = new object();

		public event EventHandler CommentDoubleClick
		{
			add { Events.AddHandler(EVENT_COMMENTDOUBLECLICK, value); }
			remove { Events.RemoveHandler(EVENT_COMMENTDOUBLECLICK, value); }
		}
		static readonly object EVENT_COMMENTDOUBLECLICK = new object();

		#endregion

		#region Private state

		/// <summary>
		/// The cards built from the issues; SelectedCommentIndex is checked against this list's
		/// count.
		/// </summary>
		private readonly List<CommentCard> mCommentCards;
		/// <summary>
		/// The ToolTip's non-public Handle property, looked up once by reflection in
		/// ConfigureLayout.
		/// </summary>
		private PropertyInfo mTTipHandleProp;
		private Point mMouseDownAt;
		private uint mSelectedCommentIdx;
		private float mLineHeight;
		private int mLineHeightPx;
		private int mCardMarginPx;
		private int mCardPaddingPx;
		private int mCardFilletRadPx;
		private int mCardAvatarSizePx;
		private float mCardAvatarFontSize;
		private int mCardTitleTextDistancePx;
		private int mCardTextPaddingPx;
		private int mSnapshotHeight;
		private int mSnapshotWidth;
		/// <summary>
		/// While this is true, size and layout changes do not cause repaints.
		/// </summary>
		private bool mReflowInProgress;
		private float mDpiScale;
		private readonly int cardMinWidth;
		private bool commentsLoading;
		private string defaultTooltip;

		private static readonly StringFormat FmtInitials;
		private static readonly StringFormat FmtCreator;
		private static readonly StringFormat FmtDate;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.HScrollBar hScrollBar;
		private System.Windows.Forms.Panel pnlCover;
		private System.Windows.Forms.ToolTip toolTipController;

		#endregion

		#region Native methods

		/// <summary>
		/// DEFAULT_WIN_DPI is the 96 dpi baseline that an mDpiScale of 1.0 stands for.
		/// </summary>
		private const int DEFAULT_WIN_DPI = 96;
		private const int MONITOR_DEFAULTTONEAREST = 2;
		private const int MDT_EFFECTIVE_DPI = 0;
		private const int WM_USER = 1024;
		/// <summary>
		/// Equals WM_USER + 24, the tooltip message that sets the maximum tip width.
		/// </summary>
		private const int TTM_SETMAXTIPWIDTH = 1048;

		[DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, int lParam);

		[DllImport("User32.dll", EntryPoint = "GetDpiForWindow", SetLastError = true)]
		internal static extern uint GetDpiForWindow(IntPtr hWnd);

		[DllImport("User32.dll", EntryPoint = "MonitorFromWindow")]
		internal static extern IntPtr MonitorFromWindow(IntPtr hWnd, uint flags);

		[DllImport("Shcore.dll", EntryPoint = "GetDpiForMonitor")]
		[return: MarshalAs(UnmanagedType.Error)]
		internal static extern int GetDpiForMonitor(IntPtr hMonitor, int dpiType, out uint dpiX, out uint dpiY);

		#endregion

		#region Constructors and initialization / deinitialization

		#region Comment cards

		private const int UI_CARD_MARGIN_PX = 10; // = 10px default margin between rows
		private const int UI_CARD_PADDING_PX = 6; // = 6px default padding within rows 
		private const int UI_CARD_FILLETRAD_PX = 3; // = 3px corner fillet radius within rows
		private const int UI_CARD_AVATAR_SIZE_PX = 40; // = 40px size of avatar icons at 96dpi
		private const int UI_CARD_TITLE_TEXT_DIST_PX = 4; // = 4px distance between card title line and text
		private const int UI_CARD_TEXT_PADDING_PX = 3; // = 3px padding on description line only
		private const float UI_CARD_SNAPSHOT_RATIO = 16F / 9F; // = 16:9 = snapshot aspect ratio
		private const int UI_CARD_MAX_LINES_WITH_SNAPSHOT = 3; // = max 3 description lines if snapshot is used
		/// <summary>
		/// Both limits are 3, so the cap on description lines is the same whether or not a card has
		/// a snapshot.
		/// </summary>
		private const int UI_CARD_MAX_LINES_WITHOUT_SNAPSHOT = 3; // = max 3 description lines if no snapshot

		#endregion

		#region Control initialization and disposal

		public UcIssueDetailComments()
		{
			// All metrics are set before InitializeComponent and ConfigureLayout, so they already
			// hold their 96 dpi defaults when ConfigureLayout calls RefreshLayout.
			SetStyle(ControlStyles.Selectable, true);

			mLineHeight = 13.0f;
			// 13.0 rounds to a line height of 13px.
			mLineHeightPx = (int)Math.Round(mLineHeight);
			mCardMarginPx = UI_CARD_MARGIN_PX;
			mCardPaddingPx = UI_CARD_PADDING_PX;
			mCardFilletRadPx = UI_CARD_FILLETRAD_PX;
			mCardAvatarSizePx = UI_CARD_AVATAR_SIZE_PX;
			mCardAvatarFontSize = 18.0f;
			mCardTitleTextDistancePx = UI_CARD_TITLE_TEXT_DIST_PX;
			mCardTextPaddingPx = UI_CARD_TEXT_PADDING_PX;
			mSnapshotHeight = (int)(45.0f);
			// 45 * 16 / 9 = 80, so the snapshot starts at 80 by 45 px.
			mSnapshotWidth = (int)(mSnapshotHeight * UI_CARD_SNAPSHOT_RATIO);

			// Default colors
			mSelectionBackColor = SystemColors.Highlight;
			mSelectionForeColor = SystemColors.HighlightText;
			mSelectionBackColorNonActive = SystemColors.ControlLight;
			mSelectionForeColorNonActive = SystemColors.ControlText;

			// List of comment cards
			mCommentCards = new List<CommentCard>();
			// The control starts with no comment selected.
			mSelectedCommentIdx = uint.MaxValue;

			// Dpi scaling factor
			mDpiScale = 1.0f; // = 96dpi default

			cardMinWidth = 480;

			// Control initialization
			InitializeComponent();
			ConfigureLayout();
		}

		/// <summary>
		/// Runs once from the constructor after InitializeComponent, because it uses the scroll
		/// bars, cover panel and tooltip that InitializeComponent creates.
		/// </summary>
		void ConfigureLayout()
		{
			RefreshLayout();

			SetDoubleBuffered(this, true);
			vScrollBar.Visible = false;
			hScrollBar.Visible = false;
			pnlCover.Visible = false;

			// Found by name among the non-public instance properties; it stays null if the ToolTip
			// type has no property with that name.
			mTTipHandleProp = toolTipController.GetType().GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty).FirstOrDefault(prop => prop.Name == "Handle");

			BackColor = Color.FromArgb(232, 232, 232);
		}

		#endregion

		#endregion

		#region Public interface

		public void Localize()
		{
		}

		public void RefreshDetails()
		{
			// Cards are rebuilt first, so the scroll bar and scroll layout updates that follow
			// work on the current card list; the repaint comes last.
			RebuildCommentCards();
			UpdateScrollBars();
			UpdateScrollLayout();
			Invalidate();
		}


		void HandleSizeChanged(object sender, EventArgs args)
		{
			// Skipped during a reflow, so the control's own size and layout changes do not trigger
			// repaints partway through.
			if (!mReflowInProgress)
				Invalidate();
		}

		void HandleLayoutChanged(object sender, EventArgs args)
		{
			if (!mReflowInProgress)
				Invalidate();
		}

		#endregion
	}
}
