/*
 * Gives table DINF and its columns as bare and backtick-quoted string constants, with lengths for
 * MANDANT, VERSION_INFO, ERFASST and MUTATOR.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _DINF
	/// </summary>
	public static class _DINF {
		public const String TABLE_NAME = "DINF";
		public const String RECID = "RECID";
		/// <summary>
		/// GUID appears here and in _D30, and each class has its own constant for it.
		/// </summary>
		public const String GUID = "GUID";
		public const String MANDANT = "MANDANT";
		/// <summary>
		/// Of the three VERSION_ columns, only VERSION_INFO has a length; VERSION_STRUCT and
		/// VERSION_DATUM have none.
		/// </summary>
		public const String VERSION_STRUCT = "VERSION_STRUCT";
		public const String VERSION_INFO = "VERSION_INFO";
		public const String VERSION_DATUM = "VERSION_DATUM";
		public const String ERF_TIME = "ERF_TIME";
		public const String ERFASST = "ERFASST";
		public const String MUT_TIME = "MUT_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String TIMESTAMP = "TIMESTAMP";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// MANDANT_LEN and VERSION_INFO_LEN are both 60, the same as BEZEICHNUNG_LEN in _D18.
		/// </summary>
		public const	Int32	MANDANT_LEN = 60;
		public const	Int32	VERSION_INFO_LEN = 60;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// The quoted table name is `DINF`, following the same backtick rule as the columns.
			/// </summary>
			public const String TABLE_NAME = "`DINF`";
			public const String RECID = "`RECID`";
			public const String GUID = "`GUID`";
			public const String MANDANT = "`MANDANT`";
			public const String VERSION_STRUCT = "`VERSION_STRUCT`";
			public const String VERSION_INFO = "`VERSION_INFO`";
			public const String VERSION_DATUM = "`VERSION_DATUM`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String ERFASST = "`ERFASST`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String TIMESTAMP = "`TIMESTAMP`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
