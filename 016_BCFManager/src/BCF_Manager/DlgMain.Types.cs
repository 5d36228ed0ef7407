/*
 * Holds the helper types nested in the DlgMain control and a few small Windows Forms classes used
 * with it. Two timer handler classes carry an index, and for resolving also a file name, so that a
 * one-shot timer tick can call back into the dialog later. Each handler stops its timer before
 * acting and refreshes the dialog state afterwards. Plain data classes record each issue's
 * membership in red, yellow and green favourites sets, along with all/none flags taken over a list
 * of them. Two control subclasses paint a divider on a splitter and rewrite the tool strip's
 * mouse-activation reply using the constants at the end.
 */
using System;
using System.Windows.Forms;

namespace BCF_Manager {
	public partial class DlgMain : System.Windows.Forms.UserControl {
		private sealed partial class ConnectTimerHandler {
			/// <summary>
			/// Stopping the sending timer first makes each Start produce one call; otherwise the
			/// tick would repeat at the timer's interval and connect for the same idx again.
			/// UpdateDialogState runs after Connect so the dialog shows its outcome.
			/// </summary>
			internal void OnConnectTick(object sender, System.EventArgs e) {
				((System.Windows.Forms.Timer)sender).Stop();
				Dialog.Connect(idx);
				Dialog.UpdateDialogState();
			}
		}
		/// <summary>
		/// Owner, idx and fileName must be set before the timer is started, since OnResolveTick
		/// reads them only when it fires.
		/// </summary>
		private sealed class ResolveTimerHandler {
			public DlgMain Owner;
			public int idx;
			public string fileName;
			/// <summary>
			/// Uses the same one-shot pattern as OnConnectTick, so ResolveIssue runs once for each
			/// Start of the timer.
			/// </summary>
			internal void OnResolveTick(object sender, System.EventArgs e) {
				((System.Windows.Forms.Timer)sender).Stop();
				Owner.ResolveIssue(idx, fileName);
				Owner.UpdateDialogState();
			}
		}
		internal delegate void DeleteIssueEnabledHandler(object sender, DlgMain.EnabledChangedEventArgs e);
		internal delegate void IssuePanelClickedHandler(object sender, System.EventArgs e);
		internal delegate void SplitterMovedHandler(object sender, DlgMain.SplitterMovedArgs e);
		internal delegate void EditIssueEnabledHandler(object sender, DlgMain.EnabledChangedEventArgs e);
		internal delegate void SelectionChangedHandler(object sender, System.EventArgs e);
		/// <summary>
		/// Unlike the other delegates, this one takes no sender and returns a bool to its invoker.
		/// </summary>
		internal delegate bool CommandHandler(Entities.NativeWrapper comment);
		internal delegate void AddIssueEnabledHandler(object sender, DlgMain.EnabledChangedEventArgs e);

		/// <summary>
		/// The fields follow the order of the Win32 MSG structure: window handle, message id, two
		/// message parameters, time stamp and cursor point.
		/// </summary>
		public struct NativeMessage {
			public IntPtr handle;
			public uint msg;
			public IntPtr wParam;
			public IntPtr lParam;
			public uint time;
			public System.Drawing.Point p;
		}
		internal enum ColumnDescriptor
			: int {
			SetRedFavorites = 0,
			SetYellowFavorites = 1,
			SetGreenFavorites = 2
		}
		internal enum TileSize
			: int {
			Small = 0,
			Medium = 1,
			Large = 2
		}
		internal enum ContextMenuStatus
			: int {
			NoCommand = 0,
			ResolveNow = 1,
			ResolveAndCloseNow = 2,
			CloseNow = 3,
			ReopenNow = 4,
			ReactivateNow = 5
		}
		// Section result
		internal enum IssueSection
			: int {
			IssuesSection = 0,
			CommentsSection = 1
		}
		// The vote button that was most recently pressed
		internal enum ApprovalChoice
			: int {
			Approve = 0,
			Disapprove = 1
		}
		// The tri-state for the buttons to check and uncheck all topics for each favorites set
		private enum MarkStyle
			: int {
			/// <summary>
			/// Unset is -1, which keeps it outside the values 0 and 1 used by the two drawn styles.
			/// </summary>
			Unset = -1,
			CheckMark = 0,
			Hollow = 1
		}
	}
}
namespace FavoriteItems {
	/// <summary>
	/// Each colour set has its own flag, so an item can be in any combination of the three sets.
	/// </summary>
	internal class FavoriteItem {
		private BCF_Manager.IssueModels.NativeObject _issue;
		private int _itemIndex;
		private uint _issueIndex;
		private bool _isInFavoritesSetRed;
		private bool _isInFavoritesSetYellow;
		private bool _isInFavoritesSetGreen;

		// Public properties
		public BCF_Manager.IssueModels.NativeObject Issue {
			get { return _issue; }
			set { _issue = value; }
		}
		public int ItemIndex {
			get { return _itemIndex; }
			set { _itemIndex = value; }
		}
		public uint IssueIndex {
			get { return _issueIndex; }
			set { _issueIndex = value; }
		}
		public bool IsInFavoritesSetRed {
			get { return _isInFavoritesSetRed; }
			set { _isInFavoritesSetRed = value; }
		}
		public bool IsInFavoritesSetYellow {
			get { return _isInFavoritesSetYellow; }
			set { _isInFavoritesSetYellow = value; }
		}
		public bool IsInFavoritesSetGreen {
			get { return _isInFavoritesSetGreen; }
			set { _isInFavoritesSetGreen = value; }
		}
	}
}
namespace Events {
	internal class FavoritesStatus {
		private System.Collections.Generic.List<FavoriteItems.FavoriteItem> _itemData;
		private bool _allInFavoritesSetRed;
		private bool _allInFavoritesSetYellow;
		private bool _allInFavoritesSetGreen;
		private bool _noneInFavoritesSetRed;
		private bool _noneInFavoritesSetYellow;
		private bool _noneInFavoritesSetGreen;

		/// <summary>
		/// Every All and None flag starts true, which is what an empty item list gives, since both
		/// "every item is in the set" and "no item is in the set" hold for it. ItemData starts
		/// null.
		/// </summary>
		public FavoritesStatus() : base() {
			AllInFavoritesSetRed = true;
			AllInFavoritesSetYellow = true;
			AllInFavoritesSetGreen = true;

			NoneInFavoritesSetRed = true;
			NoneInFavoritesSetYellow = true;
			NoneInFavoritesSetGreen = true;
		}
		// Public properties
		public System.Collections.Generic.List<FavoriteItems.FavoriteItem> ItemData {
			get { return _itemData; }
			set { _itemData = value; }
		}
		public bool AllInFavoritesSetRed {
			get { return _allInFavoritesSetRed; }
			set { _allInFavoritesSetRed = value; }
		}
		public bool AllInFavoritesSetYellow {
			get { return _allInFavoritesSetYellow; }
			set { _allInFavoritesSetYellow = value; }
		}
		public bool AllInFavoritesSetGreen {
			get { return _allInFavoritesSetGreen; }
			set { _allInFavoritesSetGreen = value; }
		}
		public bool NoneInFavoritesSetRed {
			get { return _noneInFavoritesSetRed; }
			set { _noneInFavoritesSetRed = value; }
		}
		public bool NoneInFavoritesSetYellow {
			get { return _noneInFavoritesSetYellow; }
			set { _noneInFavoritesSetYellow = value; }
		}
		public bool NoneInFavoritesSetGreen {
			get { return _noneInFavoritesSetGreen; }
			set { _noneInFavoritesSetGreen = value; }
		}
	}
}
namespace SplitterPaint {
	internal class DividerSplitContainer
		: System.Windows.Forms.SplitContainer {
		/// <summary>
		/// Draws a 2-pixel line across the middle third of the control, two pixels below
		/// SplitterDistance. With Width 300 and SplitterDistance 100, the line runs from (100,102)
		/// to (200,102). Width/3*2 divides first, so a Width of 301 also gives 100 and 200.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			System.Drawing.Pen pen = null;
			pen = new System.Drawing.Pen(System.Drawing.ColorTranslator.FromHtml("#163F72"));
			pen.Width = 2;
			e.Graphics.DrawLine(pen, this.Width / 3, (this.SplitterDistance + 2), this.Width / 3 * 2, (this.SplitterDistance + 2));
		}
	}
}
namespace ToolStripActivation {
	internal class ActivatingToolStrip
		: System.Windows.Forms.ToolStrip {
		protected override void WndProc(ref System.Windows.Forms.Message m) {
			// base.WndProc must run first because it sets m.Result; the check below only changes
			// that answer from activate-and-discard to plain activate.
			base.WndProc(ref m);
			// A click that activates the window is passed on to the tool strip as well
			if (m.Msg == NativeConstants.MouseActivateConstants.WM_MOUSEACTIVATE
				&& m.Result == ((System.IntPtr)NativeConstants.MouseActivateConstants.MA_ACTIVATEANDEAT))
				m.Result = ((System.IntPtr)NativeConstants.MouseActivateConstants.MA_ACTIVATE);
		}
	}
}
namespace NativeConstants {
	/// <summary>
	/// The private constructor prevents instances, so the class serves only to hold the message id
	/// and its return codes.
	/// </summary>
	internal sealed class MouseActivateConstants {
		internal const uint WM_MOUSEACTIVATE = 0x0021u;
		internal const uint MA_ACTIVATE = 1u;
		internal const uint MA_ACTIVATEANDEAT = 2u;
		internal const uint MA_NOACTIVATE = 3u;
		internal const uint MA_NOACTIVATEANDEAT = 4u;

		private MouseActivateConstants() {
		}
	}
}
