/*
 * Declares User32 entry points and two extension methods that suspend and resume painting of a
 * Windows Forms control, alongside two holders of static label strings. DisableRedraw and
 * EnableRedraw are meant to bracket a batch of changes. Both get the window handle through
 * GetHandle and send WM_SETREDRAW, and EnableRedraw then forces a repaint through RefreshControl.
 * The label classes carry no logic, and their static string fields have no initializer, so they
 * stay null until something assigns them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BCF_Manager.UiHelpers
{
   [ExcludeFromCodeCoverage]
   internal static class NativeMethods
   {
      /// <summary>
      /// 96 is the Windows baseline DPI at 100 percent scaling, so a window DPI divided by this
      /// gives the scale factor; for example, 144 / 96 = 1.5.
      /// </summary>
      public const int DEFAULT_DPI = 96;
      public const float DEFAULT_DPI_FLOAT = 96;

      /// <summary>
      /// WM_SETREDRAW with wParam 0 stops the window from repainting, and wParam 1 allows
      /// repainting again.
      /// </summary>
      private const int WM_SETREDRAW = 0x000B;

      /// <summary>
      /// Index passed to SetWindowLong; for a top-level window it sets the owner window rather than
      /// a child parent.
      /// </summary>
      public const int GWLP_HWNDPARENT = -8;

      /// <summary>
      /// Edit-control message that replaces the current selection with the text given in lParam, or
      /// inserts it at the caret when nothing is selected; it is sent through the string overload
      /// of SendMessage.
      /// </summary>
      public const int EM_REPLACESEL = 0x00C2;

      [DllImport("User32.dll")]
      public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

      [DllImport("User32.dll")]
      public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, String lp);

      /// <summary>
      /// SetLastError lets callers read the Win32 error through Marshal.GetLastWin32Error, and the
      /// function returns 0 for an invalid handle.
      /// </summary>
      [DllImport("User32.dll", SetLastError = true)]
      public static extern uint GetDpiForWindow(IntPtr hWnd);

      [DllImport("User32.dll")]
      public static extern bool SetForegroundWindow(IntPtr hWnd);

      [DllImport("User32.dll")]
      public static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr hWndNewParent);

      /// <summary>
      /// This extends object, so any value can be passed, but anything other than a Control throws
      /// InvalidCastException in GetHandle.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void DisableRedraw(this object c)
      {
         SendMessage(GetHandle(c), WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void EnableRedraw(this object c)
      {
         // Re-enabling drawing does not by itself repaint what changed while drawing was off, so
         // the control is refreshed right after.
         SendMessage(GetHandle(c), WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
         RefreshControl(c);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static IntPtr GetHandle(object c)
      {
         // Reading Handle creates the native window if it does not exist yet, so calling either
         // redraw method on a new control forces its handle to be created.
         return ((Control)c).Handle;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void RefreshControl(object c)
      {
         ((Control)c).Refresh();
      }
   }
}
namespace ActionCatalog
{
   /// <summary>
   /// Label strings are held as static fields, so they are read through the type; the public
   /// constructor is empty and an instance adds nothing.
   /// </summary>
   [ExcludeFromCodeCoverage]
   internal class AppLabels
   {
      public static string JaltaTra;

      public static string IssueComments;

      public static string IssueDetails;

      public static string IssueFilter;

      public static string IssueManagement;

      public static string IssueView;

      public static string Miscellaneous;

      public static string Settings;

      public static string Nightshift;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public AppLabels()
      {
      }
   }
}
namespace Commands
{
   /// <summary>
   /// Follows the same pattern as AppLabels, with one static string per command label, each null
   /// until assigned.
   /// </summary>
   [ExcludeFromCodeCoverage]
   internal class CommandLabels
   {
      public static string AddComment;

      public static string AllowToPublish;

      public static string ApproveIssue;

      public static string AutoSyncOff;

      public static string AutoSyncOn;

      public static string JaltaTraLogo;

      public static string CloseIssue;

      public static string Connect;

      public static string CreateIssue;

      public static string CreateSectionBox;

      public static string DiscardAndReloadBCFM;

      public static string EditComment;

      public static string EditIssue;

      public static string FilterFavoriteDisabled;

      public static string FilterFavoriteEnabled;

      public static string FreeAccount;

      public static string Help;

      public static string ImportIssues;

      public static string Info;

      public static string LargeTile;

      public static string ListView;

      public static string MediumTile;

      public static string NewOfflineProject;

      public static string OpenBCF;

      public static string PublishNow;

      public static string PutOnHold;

      public static string QuickZoomDisabled;

      public static string QuickZoomEnabled;

      public static string ReactivateIssue;

      public static string RejectIssue;

      public static string ReloadIssue;

      public static string RemoveComment;

      public static string RemoveIssue;

      public static string ReopenIssue;

      public static string ResetFilter;

      public static string SaveFilter;

      public static string SavedFilterSelected;

      public static string ResolveAndCloseIssue;

      public static string ResolveIssue;

      public static string SaveBCF;

      public static string Search;

      public static string SetFavorite;

      public static string ShowIssueFilterDialog;

      public static string ShowSettingsDialog;

      public static string ShowViewPointInfoDialog;

      public static string ShowZoomSnapshotDialog;

      public static string SmallTile;

      public static string StayInOrthoDisabled;

      public static string StayInOrthoEnabled;

      public static string SynchronizeBCFM;

      public static string UseOverrideColorsDisabled;

      public static string UseOverrideColorsEnabled;

      public static string ViewInJaltaTra;

      public static string SharedCoordinatesOption;

      public static string FilterDialogApproval;

      public static string FilterDialogOperators;

      public static string ProjectBasePoint;

      public static string SurveyBasePoint;

      public static string SetViewpointAsDefault;

      public static string SmartZoomEnabled;

      public static string SmartZoomDisabled;

      public static string CustomHeaderColumnUsed;

      public static string QuickCommentSent;

      public static string IssueDetailsTabHeader;

      public static string AutomaticSwitchToIssueDetailsTab;

      public static string CommentsTabHeader;

      public static string NotifyIsUsed;

      public static string SmartZoomSelected;

      public static string FullZoomSelected;

      public static string QuickZoomSelected;

      public static string QuickResolveIssue;

      public static string QuickResolveAndCloseIssue;

      public static string QuickCloseIssue;

      public static string QuickReactivateIssue;

      public static string QuickReopenIssue;

      public static string QuickApproveIssue;

      public static string QuickRejectIssue;

      public static string QuickRemoveIssue;

      public static string QuickAssignTo;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public CommandLabels()
      {
      }
   }
}
