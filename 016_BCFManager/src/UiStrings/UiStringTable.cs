/*
 * Holds a fixed set of user interface strings, one public static field per command, toggle state,
 * tab header or option. Nothing here assigns them, so each field stays null until other code sets
 * it. Because the fields are static, every reader in the process sees the same value.
 */
using System.Resources;

namespace UiStrings
{
	/// <summary>
	/// The class has no instance state, and all of its values live in the static fields.
	/// </summary>
	class UiStringTable
	{
		/// <summary>
		/// Constructing an instance neither fills nor resets any string, since the fields belong to
		/// the type rather than to an instance.
		/// </summary>
		public UiStringTable()
		{
		}

    /// <summary>
    /// A read before assignment returns null rather than empty text.
    /// </summary>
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
    /// <summary>
    /// Toggle-style entries come as Enabled/Disabled or On/Off pairs, with a separate string for
    /// each state rather than one formatted text.
    /// </summary>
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
    /// <summary>
    /// Smart, full and quick zoom each have their own Selected string, one per zoom mode.
    /// </summary>
    public static string SmartZoomSelected;
    public static string FullZoomSelected;
    public static string QuickZoomSelected;
    /// <summary>
    /// The Quick-prefixed group parallels earlier entries such as ResolveIssue and CloseIssue with
    /// separate fields, so changing one does not change its counterpart.
    /// </summary>
    public static string QuickResolveIssue;
    public static string QuickResolveAndCloseIssue;
    public static string QuickCloseIssue;
    public static string QuickReactivateIssue;
    public static string QuickReopenIssue;
    public static string QuickApproveIssue;
    public static string QuickRejectIssue;
    public static string QuickRemoveIssue;
    public static string QuickAssignTo;
  }
}
