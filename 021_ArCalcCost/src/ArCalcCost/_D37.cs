/*
 * Gives table D37 and its columns as bare and backtick-quoted string constants; its RECID_D35
 * column name matches the one _D38 declares.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D37
	/// </summary>
	public static class _D37 {
		public const String TABLE_NAME = "D37";
		public const String RECID = "RECID";
		public const String RECID_D35 = "RECID_D35";
		public const String ID = "ID";
		/// <summary>
		/// TEXT is also an SQL type name in common dialects, so the quoted form is the one to use
		/// in statements.
		/// </summary>
		public const String TEXT = "TEXT";
		public const String ALTCODE = "ALTCODE";
		/// <summary>
		/// BEGINN, ALTCODE and TEXT have no length constant.
		/// </summary>
		public const String BEGINN = "BEGINN";
		public const String ERFASST = "ERFASST";
		public const String ERF_TIME = "ERF_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String MUT_TIME = "MUT_TIME";
		public const String TIMESTAMP = "TIMESTAMP";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// Only ERFASST and MUTATOR have lengths, 10 each.
		/// </summary>
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			public const String TABLE_NAME = "`D37`";
			public const String RECID = "`RECID`";
			/// <summary>
			/// Quoted follows the outer order member for member.
			/// </summary>
			public const String RECID_D35 = "`RECID_D35`";
			public const String ID = "`ID`";
			public const String TEXT = "`TEXT`";
			public const String ALTCODE = "`ALTCODE`";
			public const String BEGINN = "`BEGINN`";
			public const String ERFASST = "`ERFASST`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String TIMESTAMP = "`TIMESTAMP`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
