/*
 * Declares the value types the date code works with: formatting styles, named holidays, the state
 * a date value can hold, range options and a start/end pair of CDateTime values.
 */
using System;

using CALROREX.Standard.BasicFunc;
using CALROREX.Standard.CALROREXDateTime;

namespace CALROREX.Standard.CALROREXDateTime
{
	#region eDateFormats enum --------------------------------------------------

	/// <summary>
	/// used to switch between date/time formatting styles
	/// </summary>
	public enum eDateFormats
	{
		/// <summary>
		/// Each style has an explicit number, so stored integers keep their meaning if members are
		/// reordered.
		/// </summary>
		DD_MM_YY = 0,
		DD_MM_YYYY = 1,
		DD_MM_YY_HH_MM = 2,
		DD_MM_YY_HH_MM_SS = 3,
		DD_MM_YYYY_HH_MM = 4,
		DD_MM_YYYY_HH_MM_SS = 5,
		YYYYMMDD = 6,
		MYSQL_DATE = 7,
		MYSQL_TIME = 8,
		MYSQL_DATETIME = 9,
		YYYY_MM_DD_HH_MM_SS = 10,
		HH_MM_SS = 11,
		YYYY_MM_DD = 12,
		HH_MM = 13
	}
	#endregion

	#region eHolidays enum -----------------------------------------------------
	public enum eHolidays
	{
		/// <summary>
		/// None is zero, the default of any unset eHolidays value.
		/// </summary>
		None = 0,
		Neujahr = 1,
		Berchtoldstag = 2,
		Karfreitag = 3,
		Ostern = 4,
		Ostermontag = 5,
		Auffahrt = 6,
		Pfingsten = 7,
		Pfingstmontag = 8,
		Fronleichnam = 9,
		ErstAugust = 10,
		Weihnachten = 11,
		Stefanstag = 12,
		Sommerzeit = 13,			// letzter Sonntag im März
		Winterzeit = 14				// letzter Sonntag im Oktober
	}
	#endregion

	#region eDateState enum ----------------------------------------------------
	public enum eDateState
	{
		/// <summary>
		/// Null is zero, so a new or default-initialized eDateState reads as Null until set.
		/// </summary>
		Null = 0,
		DateTime = 1,
		DateOnly = 2,
		TimeOnly = 3
	}
	#endregion

	#region DateRangeOptions enum ----------------------------------------------
	[Flags()]
	public enum DateRangeOptions : byte
	{
		Week = 1,
		WeekLast = 2,
		WeekForTwo = 3,
		WeekForThree = 4,
		Month = 5,
		Quarter = 6,
		Year = 7,
		YearLast = 8,
		YearForTwo = 9
	}
	#endregion

	#region DateRangeStruct structure ------------------------------------------
	/// <summary>
	/// Being a struct, assignment copies both fields, so setting startDate or endDate on a copy
	/// leaves the source unchanged.
	/// </summary>
	public struct DateRangeStruct
	{
		public CDateTime startDate;
		public CDateTime endDate;
	}
	#endregion
}
