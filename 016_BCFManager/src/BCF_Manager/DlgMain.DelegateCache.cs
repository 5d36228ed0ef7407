/*
 * Nested helpers for the DlgMain user control. DialogHolder wraps a DlgMain as a Commands.ICommand
 * whose Execute runs that control's SaveProjectFlow. DelegateCache declares static delegate slots
 * typed for grid columns, grid rows, menu items, native descriptors and issue rows. It also holds
 * one instance of itself, Instance5, whose methods match those slot signatures and each read a
 * single value, such as a column's Visible or DisplayIndex, a menu item's Name, or a flag on an
 * IssueRow. The instance methods forward to static helpers that take object and cast it, so a
 * wrong argument type throws InvalidCastException inside the helper. Both nested types call
 * RuntimeSupport.Bootstrapper.Initialize before any other work.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BCF_Manager
    {
	public partial class DlgMain : System.Windows.Forms.UserControl
	{  
        #region other MENUS

        /// <summary>
        /// Command object bound to one DlgMain; running the command saves the project flow of the
        /// control passed to the constructor.
        /// </summary>
        internal class DialogHolder : Commands.ICommand
        {

	#region Constructors

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DialogHolder(DlgMain c)
			{
				// Bootstrapper setup runs before the field is stored, so it has already happened
				// by the time Execute can be called.
				InitializeTracing();
				// Stored once and never replaced, so every Execute acts on the same DlgMain.
				_dlgMain = c;
			}

	#endregion

	#region Instance fields and properties

			private readonly DlgMain _dlgMain;

	#endregion

	#region Methods

			/// <summary>
			/// Routes through the static RefreshDialog, which ends in SaveProjectFlow on the stored
			/// control, not in any refresh of its own.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Execute() => RefreshDialog(_dlgMain);

			/// <summary>
			/// NoInlining keeps each of these helpers a real call, so it shows as its own frame in
			/// stack traces.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeTracing() => RuntimeSupport.Bootstrapper.Initialize();

			/// <summary>
			/// Returns a constant and reads no state.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysTrue() => true;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysFalse() => false;

			/// <summary>
			/// Casts the argument to DlgMain; a non-DlgMain object throws InvalidCastException and
			/// null throws NullReferenceException when SaveProjectFlow is invoked.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RefreshDialog(object c) => ((DlgMain)c).SaveProjectFlow();

	#endregion
		}

        /// <summary>
        /// The type has no instance fields, so serializing an instance carries no data; the static
        /// delegate slots are not part of serialized state.
        /// </summary>
        [Serializable]
        private sealed class DelegateCache
        {
            /// <summary>
            /// Created by the static constructor after InitializeStatics, so it exists before any
            /// static member of DelegateCache is first used.
            /// </summary>
            public static readonly DlgMain.DelegateCache Instance5;

            /// <summary>
            /// Slot with the same shape as IsColumnVisible; the column slots below pair with the
            /// column methods of matching signature.
            /// </summary>
            public static Func<DataGridViewColumn, bool> ColumnVisibleFilter;

            public static Func<DataGridViewColumn, string> ColumnNameSelector;

            /// <summary>
            /// Menu item slots; the bool-returning ones match the prefix test and the actionable
            /// test, the string ones match the Name readers.
            /// </summary>
            public static Func<ToolStripMenuItem, bool> MenuItemPrefixFilter;

            public static Func<DataGridViewColumn, bool> ColumnShownFilter;

            public static Func<DataGridViewColumn, int> ColumnOrderSelector;

            public static Func<ToolStripMenuItem, bool> MenuItemMatchFilter;

            public static Func<ToolStripMenuItem, bool> MenuItemTagFilter;

            public static Func<ToolStripMenuItem, string> MenuItemNameSelector;

            public static Func<ToolStripMenuItem, bool> MenuItemActionFilter;

            public static Func<ToolStripMenuItem, string> MenuItemKeySelector;

            /// <summary>
            /// Matches GetTextItemValue, which returns the descriptor's GetLabel result.
            /// </summary>
            public static Func<Interop.Descriptors.NativeDescriptor, string> TextItemSelector;

            /// <summary>
            /// Issue row slots; each bool-returning one matches a method that returns one flag of
            /// the row, with Alt, Alt2 and Alt3 variants reading the same flag as the plain one.
            /// </summary>
            public static Func<IssueRows.IssueRow, bool> OverwritePublishFilter;

            public static Func<IssueRows.IssueRow, bool> PutOnHoldFilter;

            public static Func<IssueRows.IssueRow, bool> AllowPublishFilter;

            public static Func<IssueRows.IssueRow, bool> PutOnHoldAltFilter;

            public static Func<IssueRows.IssueRow, bool> AllowPublishAltFilter;

            public static Func<IssueRows.IssueRow, bool> PublishNowFilter;

            public static Func<IssueRows.IssueRow, bool> DiscardReloadFilter;

            public static Func<IssueRows.IssueRow, bool> ReloadFilter;

            public static Func<IssueRows.IssueRow, bool> ViewInBcFilter;

            public static Func<IssueRows.IssueRow, bool> ResolveFilter;

            public static Func<IssueRows.IssueRow, bool> ResolveCloseFilter;

            public static Func<IssueRows.IssueRow, bool> CloseFilter;

            public static Func<IssueRows.IssueRow, bool> ReactivateFilter;

            public static Func<IssueRows.IssueRow, bool> ReopenFilter;

            public static Func<IssueRows.IssueRow, bool> ApproveFilter;

            public static Func<IssueRows.IssueRow, bool> RejectFilter;

            public static Func<IssueRows.IssueRow, bool> FavoritesFilter;

            public static Func<IssueRows.IssueRow, bool> ResolveAltFilter;

            public static Func<IssueRows.IssueRow, bool> ResolveCloseAltFilter;

            public static Func<IssueRows.IssueRow, bool> CloseAltFilter;

            public static Func<IssueRows.IssueRow, bool> ReactivateAltFilter;

            public static Func<IssueRows.IssueRow, bool> ReopenAltFilter;

            public static Func<IssueRows.IssueRow, bool> ResolveAlt2Filter;

            public static Func<IssueRows.IssueRow, bool> ResolveCloseAlt2Filter;

            public static Func<IssueRows.IssueRow, bool> CloseAlt2Filter;

            public static Func<IssueRows.IssueRow, bool> ReactivateAlt2Filter;

            public static Func<IssueRows.IssueRow, bool> ReopenAlt2Filter;

            public static Func<IssueRows.IssueRow, bool> ApproveAltFilter;

            public static Func<IssueRows.IssueRow, bool> RejectAltFilter;

            public static Func<IssueRows.IssueRow, bool> FavoritesAltFilter;

            public static Func<IssueRows.IssueRow, bool> ApproveAlt2Filter;

            public static Func<IssueRows.IssueRow, bool> RejectAlt2Filter;

            public static Func<IssueRows.IssueRow, bool> ApproveAlt3Filter;

            public static Func<IssueRows.IssueRow, bool> RejectAlt3Filter;

            public static Func<IssueRows.IssueRow, bool> FavoritesAlt2Filter;

            public static Func<IssueRows.IssueRow, bool> FavoritesAlt3Filter;

            /// <summary>
            /// Typed as DlgMain.CommandHandler rather than Func, unlike the other slots.
            /// </summary>
            public static DlgMain.CommandHandler SortCache;

            /// <summary>
            /// Matches PassThroughUint, which returns its input unchanged.
            /// </summary>
            public static Func<uint, uint> UintIdentityFilter;

            public static Func<DataGridViewColumn, bool> ColumnVisibleBandFilter;

            public static Func<DataGridViewColumn, int> ColumnDisplayIndexSelector;

            /// <summary>
            /// Matches GetRowHeight, the only slot typed for rows rather than columns.
            /// </summary>
            public static Func<DataGridViewRow, int> RowHeightSelector;

            public static Func<DataGridViewColumn, int> ColumnWidthSelector;

            /// <summary>
            /// Calls InitializeStatics, then constructs Instance5, whose constructor calls
            /// InitializeStatics again, so Bootstrapper.Initialize runs twice while the type is set
            /// up; it must tolerate repeat calls.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DelegateCache()
            {
                InitializeStatics();
                Instance5 = new DelegateCache();
            }

            /// <summary>
            /// Each new instance triggers another Bootstrapper.Initialize call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DelegateCache() => InitializeStatics();

            /// <summary>
            /// DataGridViewColumn derives from DataGridViewBand, so the band helper can read
            /// Visible for it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsColumnVisible(DataGridViewColumn c) => IsBandVisible(c);

            /// <summary>
            /// Reads Name and casts back to string; the object round trip goes through
            /// ReadColumnName.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string GetColumnName(DataGridViewColumn c) => (string)ReadColumnName(c);
            
            /// <summary>
            /// Compares the item's Name with a string fetched from ResourceLookup by the numeric
            /// key; the same key is used by IsMenuItemTagged and IsMenuItemMatched, so all three
            /// give identical results for the same item.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMenuItemPrefixed(ToolStripMenuItem c) => StartsWithText(ReadItemName(c), LookupString(74902
           ));

            /// <summary>
            /// Same test as IsColumnVisible and IsColumnVisibleAlt.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsColumnShown(DataGridViewColumn c) => IsBandVisible(c);

            /// <summary>
            /// Same value as GetColumnOrder; both read DisplayIndex, the on-screen position of the
            /// column, not its index in the Columns collection.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GetColumnDisplayIndex(DataGridViewColumn c) => ReadDisplayIndex(c);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMenuItemTagged(ToolStripMenuItem c) => StartsWithText(ReadItemName(c), LookupString(74902
           ));

            /// <summary>
            /// All three must hold; the &amp;&amp; chain stops at the first false, so an invisible
            /// item never has Enabled or ImageIndex read. Example: visible and enabled with
            /// ImageIndex 2 gives false; the same item with ImageIndex 0 gives true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMenuItemActionable(ToolStripMenuItem c) => IsItemVisible(c) && IsItemEnabled(c) && ReadImageIndex(c) == 0;

            /// <summary>
            /// Same result as GetMenuItemKey.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string GetMenuItemName(ToolStripMenuItem c) => (string)ReadItemName(c);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMenuItemMatched(ToolStripMenuItem c) => StartsWithText(ReadItemName(c), LookupString(74902
           ));

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string GetMenuItemKey(ToolStripMenuItem c) => (string)ReadItemName(c);

            /// <summary>
            /// The cast to string throws InvalidCastException if GetLabel returns a non-string
            /// object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string GetTextItemValue(Interop.Descriptors.NativeDescriptor c) => (string)ReadItemValue(c);

            /// <summary>
            /// Reads the row flag as is; no other state of the row is checked.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsOverwritePublish(IssueRows.IssueRow c) => c.OverwritePublish;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsPutOnHold(IssueRows.IssueRow c) => c.PutOnHold;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsPublishAllowed(IssueRows.IssueRow c) => c.AllowPublish;

            /// <summary>
            /// Same flag as IsPutOnHold; the Alt forms exist only as separate entry points with
            /// identical results.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsPutOnHoldAlt(IssueRows.IssueRow c) => c.PutOnHold;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsPublishAllowedAlt(IssueRows.IssueRow c) => c.AllowPublish;

            /// <summary>
            /// Reads the row's PublishNow flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsPublishNow(IssueRows.IssueRow c) => c.PublishNow;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsDiscardReload(IssueRows.IssueRow c) => c.DiscardReload;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsReload(IssueRows.IssueRow c) => c.Reload;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsViewInBc(IssueRows.IssueRow c) => c.ViewInBc;

            /// <summary>
            /// IsResolve, IsResolveAlt and IsResolveAlt2 all return Resolve; the same holds for the
            /// ResolveClose, Close, Reactivate and Reopen groups.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsResolve(IssueRows.IssueRow c) => c.Resolve;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsResolveClose(IssueRows.IssueRow c) => c.ResolveClose;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsClose(IssueRows.IssueRow c) => c.Close;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsReactivate(IssueRows.IssueRow c) => c.Reactivate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsReopen(IssueRows.IssueRow c) => c.Reopen;

            /// <summary>
            /// Approve and Reject each have four readers and Favorites four, all returning the same
            /// flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsApprove(IssueRows.IssueRow c) => c.Approve;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsReject(IssueRows.IssueRow c) => c.Reject;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsFavorite(IssueRows.IssueRow c) => c.Favorites;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsResolveAlt(IssueRows.IssueRow c) => c.Resolve;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsResolveCloseAlt(IssueRows.IssueRow c) => c.ResolveClose;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsCloseAlt(IssueRows.IssueRow c) => c.Close;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsReactivateAlt(IssueRows.IssueRow c) => c.Reactivate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsReopenAlt(IssueRows.IssueRow c) => c.Reopen;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsResolveAlt2(IssueRows.IssueRow c) => c.Resolve;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsResolveCloseAlt2(IssueRows.IssueRow c) => c.ResolveClose;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsCloseAlt2(IssueRows.IssueRow c) => c.Close;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsReactivateAlt2(IssueRows.IssueRow c) => c.Reactivate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsReopenAlt2(IssueRows.IssueRow c) => c.Reopen;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsApproveAlt(IssueRows.IssueRow c) => c.Approve;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsRejectAlt(IssueRows.IssueRow c) => c.Reject;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsFavoriteAlt(IssueRows.IssueRow c) => c.Favorites;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsApproveAlt2(IssueRows.IssueRow c) => c.Approve;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsRejectAlt2(IssueRows.IssueRow c) => c.Reject;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsApproveAlt3(IssueRows.IssueRow c) => c.Approve;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsRejectAlt3(IssueRows.IssueRow c) => c.Reject;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsFavoriteAlt2(IssueRows.IssueRow c) => c.Favorites;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsFavoriteAlt3(IssueRows.IssueRow c) => c.Favorites;

            /// <summary>
            /// Removes the wrapper's viewpoint if it has one and returns true in every path, so as
            /// a filter it keeps every element. Example: a wrapper with a viewpoint has it removed
            /// and yields true; one without yields true unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool ProcessViewpoint(Entities.NativeWrapper c) {
                // Checking first means RemoveViewPoint is only called on wrappers that report a
                // viewpoint.
                if (HasViewpoint(c)) {
                    // Despite the helper's name, the call it makes is RemoveViewPoint.
                    ApplyViewpoint(c);
                }

                return true;
            }

            /// <summary>
            /// Identity function; 7 gives 7.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal uint PassThroughUint(uint c) => c;

            /// <summary>
            /// Third visibility reader with the same result as IsColumnVisible.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsColumnVisibleAlt(DataGridViewColumn c) => IsBandVisible(c);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GetColumnOrder(DataGridViewColumn c) => ReadDisplayIndex(c);

            /// <summary>
            /// Height in pixels as reported by the DataGridViewRow.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GetRowHeight(DataGridViewRow c) => ReadRowHeight(c);

            /// <summary>
            /// Width in pixels as reported by the column.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GetColumnWidth(DataGridViewColumn c) => ReadColumnWidth(c);

            /// <summary>
            /// Single entry point to Bootstrapper.Initialize for this class; called by both
            /// constructors.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeStatics() => RuntimeSupport.Bootstrapper.Initialize();

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue() => true;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse() => false;

            /// <summary>
            /// Cast to DataGridViewBand accepts both columns and rows; other types throw
            /// InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsBandVisible(object c) => ((DataGridViewBand)c).Visible;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadColumnName(object c) => ((DataGridViewColumn)c).Name;
            
            /// <summary>
            /// Cast to ToolStripItem, the base of ToolStripMenuItem, so any tool strip item is
            /// accepted.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadItemName(object c) => ((ToolStripItem)c).Name;

            /// <summary>
            /// Returns the resource string stored under the numeric key; the key's value is not
            /// interpreted here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object LookupString(int c) => ResourceLookup.ResourceLookup.GetString(c);

            /// <summary>
            /// Both arguments are cast to string; a null first argument throws
            /// NullReferenceException and a null second argument throws ArgumentNullException. The
            /// comparison uses the current culture. Example: "mnuSave" against "mnu" gives true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool StartsWithText(object c, object e) => ((string)c).StartsWith((string)e);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ReadDisplayIndex(object c) => ((DataGridViewColumn)c).DisplayIndex;

            /// <summary>
            /// ToolStripItem.Visible reports whether the item is currently displayed, so an item in
            /// a closed drop-down reads false even if it is set to be shown.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsItemVisible(object c) => ((ToolStripItem)c).Visible;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsItemEnabled(object c) => ((ToolStripItem)c).Enabled;

            /// <summary>
            /// ImageIndex is -1 when no index is set, which fails the == 0 test in
            /// IsMenuItemActionable.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ReadImageIndex(object c) =>
           ((ToolStripItem)c).ImageIndex;

            /// <summary>
            /// Delegates to the descriptor's GetLabel; what it returns is decided there.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadItemValue(object c) => ((Interop.Descriptors.NativeDescriptor)c).GetLabel();

            /// <summary>
            /// Only asks whether a viewpoint exists; it changes nothing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HasViewpoint(object c) => ((Entities.NativeWrapper)c).HasViewPoint();

            /// <summary>
            /// Removes the viewpoint from the wrapper; ProcessViewpoint calls it only after
            /// HasViewpoint returns true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ApplyViewpoint(object c) => ((Entities.NativeWrapper)c).RemoveViewPoint();

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ReadRowHeight(object c) => ((DataGridViewRow)c).Height;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ReadColumnWidth(object c) => ((DataGridViewColumn)c).Width;
        }

        private sealed partial class ColumnMenuItemMatcher
        {
            /// <summary>
            /// Public mutable field; any code holding the matcher can read or replace the item.
            /// </summary>
            public ToolStripMenuItem menuItem;
        }

            #endregion
}
}
