/*
 * Gives table D41 and its columns as bare and backtick-quoted string constants; its RECID_D40
 * column name matches table D40.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D41
	/// </summary>
	public static class _D41 {
		public const String TABLE_NAME = "D41";
		public const String RECID = "RECID";
		/// <summary>
		/// RECID_D40 has no length constant; apart from ERFASST and MUTATOR, only KAG and ELEMENT
		/// have one.
		/// </summary>
		public const String RECID_D40 = "RECID_D40";
		public const String KAG = "KAG";
		public const String ELEMENT = "ELEMENT";
		public const String ERFASST = "ERFASST";
		public const String ERF_TIME = "ERF_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String MUT_TIME = "MUT_TIME";
		public const String TIMESTAMP = "TIMESTAMP";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// KAG_LEN and ELEMENT_LEN are both 25, the same values _D30 declares for its columns of
		/// those names.
		/// </summary>
		public const	Int32	KAG_LEN = 25;
		public const	Int32	ELEMENT_LEN = 25;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// Each quoted form is the outer value between backticks.
			/// </summary>
			public const String TABLE_NAME = "`D41`";
			public const String RECID = "`RECID`";
			public const String RECID_D40 = "`RECID_D40`";
			public const String KAG = "`KAG`";
			public const String ELEMENT = "`ELEMENT`";
			public const String ERFASST = "`ERFASST`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String TIMESTAMP = "`TIMESTAMP`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
