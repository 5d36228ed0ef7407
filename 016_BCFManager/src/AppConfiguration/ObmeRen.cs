/*
 * Holds settings types nested in AppSettings: numbered issue and comment actions, factors that
 * convert meters to other length units, list sort modes, a saved issue-filter snapshot,
 * web-service connection details and two small message and MRU records. Branding text is read from
 * a message catalog the first time AppInfo is touched, and the other namespaces hold small
 * numbered enums.
 */
namespace AppConfiguration
{
	internal partial class AppSettings
	{
		internal enum IssueActionType: int
		{
			EditComment = 1,
			AddComment = 2,
			EditIssue = 3,
			AddIssue = 4
		}

		/// <summary>
		/// Each factor is how many of that unit make one meter, so multiplying a meter value
		/// converts it. For example, 2 m times FEET gives about 6.56 ft, and 2 m times KILOMETERS
		/// gives 0.002 km.
		/// </summary>
		internal class UnitConversion
		{
			public static double MILES;
			public static double KILOMETERS;
			public static double YARDS;
			public static double FEET;
			public static double INCHES;
			public static double CENTIMETERS;
			public static double MILLIMETERS;
			public static double MILS;
			public static double MICROMETERS;
			public static double MICROINCHES;
			public static double METER;

			static UnitConversion()
			{
				MILES = 0.00062137;
				KILOMETERS = 0.001;
				YARDS = 1.0936;
				FEET = 3.280839895;
				INCHES = 39.37;
				CENTIMETERS = 100.0;
				MILLIMETERS = 1000.0;
				MILS = 39370.1;
				MICROMETERS = 1000000.0;
				MICROINCHES = 3.937E7;
				METER = 1.0;
			}
		}

		public enum ListSortMode: int
		{
			Manual = 0,
			Mru = 2
		}

		/// <summary>
		/// As a struct, this snapshot is copied whole on assignment. Each operator field pairs with
		/// the priority or deadline value beside it.
		/// </summary>
		internal struct IssueFilterState
		{
			public string sService;
			public string sUsername;
			public string sRefreshToken;
			public string sProjectName;
			public string sProjectGuid;
			public bool bShowActive;
			public bool bShowResolved;
			public bool bShowClosed;
			public bool bShowToApprove;
			public bool bHideInvisibleForAll;
			public int iAreaFilterIndex;
			public int iMilestoneFilterIndex;
			public int iLabelFilterIndex;
			public int iTypeFilterIndex;
			public int iCustom1FilterIndex;
			public int iCustom2FilterIndex;
			public string sAssignedToFilterEmail;
			public string sCreatedByFilterEmail;
			public string sApprovalFilterEmail;
			public int iPriorityFilterIdx;
			public OperatorType priorityFilterOperator;
			public int iFilterFavoriteIdx;
			public int iDeadlineFilter;
			public OperatorType deadlineFilterOperator;
			public string sSessionId;
			public bool bIsBcfApiService;
		}

		internal class WebServiceParams
		{
			public bool IsEnabled;
			public string WS_URL;
			public string RefreshToken;
			public string User_email;
			public string User_email_OFFLINE;

			/// <summary>
			/// Starts every string empty so callers need no null check, while IsEnabled keeps its
			/// default of false.
			/// </summary>
			public WebServiceParams()
			{
				WS_URL = "";
				RefreshToken = "";
				User_email = "";
				User_email_OFFLINE = "";
			}
		}
		
		internal struct ZoomMessage
		{
			public string sMessage;
			public int iOrder;
		}
		
		internal struct MruConnectEntry
		{
			public string sService;
		}
	}
}

namespace BrandingInfo
{
	internal class AppInfo
	{
		public static string sDisplayVersion;
		public static string sDisplayCopyRight;

		/// <summary>
		/// Runs once, before the first use of either field, and fills both by looking up their
		/// numbered entries in the string table.
		/// </summary>
		static AppInfo()
		{
			sDisplayVersion = (string)LookupString(74172);
			sDisplayCopyRight = (string)LookupString(74182);
		}

		internal static object LookupString(int c)
		{
			return MessageCatalog.StringTable.GetString(c);
		}
	}
}

namespace Approval
{
	internal enum ApprovalStatus: int
	{
		approvalStatusUnchanged = 0,
		approvalStatusApproved = 1,
		approvalStatusDisapproved = 2
	}
}

namespace ViewSetup
{
	internal enum ViewSetupHint: int
	{
		viewSetupHintSpacesVisible = 0,
		viewSetupHintSpaceBoundariesVisible = 1,
		viewSetupHintOpeningsVisible = 2
	}
}

namespace FeatureLimits
{
	internal enum FeatureLimitType: int
	{
		featureLimitTypeUnknown = 0,
		featureLimitTypeOnOff = 1,
		featureLimitTypeNumber = 2
	}
}
