/*
 * Gives table DINI and its columns as bare and backtick-quoted string constants, with lengths for
 * USERSHORT, GROUP, KEY, ERFASST and MUTATOR.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _DINI
	/// </summary>
	public static class _DINI {
		public const String TABLE_NAME = "DINI";
		public const String RECID = "RECID";
		public const String USERSHORT = "USERSHORT";
		/// <summary>
		/// GROUP is a reserved SQL word and KEY is reserved in dialects that quote with backticks,
		/// so statements should use Quoted.GROUP and Quoted.KEY.
		/// </summary>
		public const String GROUP = "GROUP";
		public const String KEY = "KEY";
		/// <summary>
		/// VALUE has no length constant, unlike GROUP and KEY.
		/// </summary>
		public const String VALUE = "VALUE";
		public const String ERF_TIME = "ERF_TIME";
		public const String ERFASST = "ERFASST";
		public const String MUT_TIME = "MUT_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// USERSHORT_LEN is 10, while GROUP_LEN and KEY_LEN are both 100.
		/// </summary>
		public const	Int32	USERSHORT_LEN = 10;
		public const	Int32	GROUP_LEN = 100;
		public const	Int32	KEY_LEN = 100;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			public const String TABLE_NAME = "`DINI`";
			public const String RECID = "`RECID`";
			public const String USERSHORT = "`USERSHORT`";
			public const String GROUP = "`GROUP`";
			public const String KEY = "`KEY`";
			public const String VALUE = "`VALUE`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String ERFASST = "`ERFASST`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
