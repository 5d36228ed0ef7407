/*
 * Gives table D19 and its columns as bare and backtick-quoted string constants, plus Int32 lengths
 * for four of the columns.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D19
	/// </summary>
	public static class _D19 {
		public const String TABLE_NAME = "D19";
		public const String RECID = "RECID";
		public const String SPRACHE = "SPRACHE";
		public const String KURZZEICHEN = "KURZZEICHEN";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		/// <summary>
		/// REGIONENCODE also appears in _D20 and _D21, and each of those classes declares its own
		/// constant with the same value.
		/// </summary>
		public const String REGIONENCODE = "REGIONENCODE";
		public const String FLAGS = "FLAGS";
		public const String ERF_TIME = "ERF_TIME";
		public const String ERFASST = "ERFASST";
		public const String MUT_TIME = "MUT_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// KURZZEICHEN_LEN is 3 here but 2 in _D20, so take the length from the class of the table
		/// actually being written.
		/// </summary>
		public const	Int32	KURZZEICHEN_LEN = 3;
		public const	Int32	BEZEICHNUNG_LEN = 30;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// Backticks keep each identifier read as a name even where it matches an SQL keyword.
			/// </summary>
			public const String TABLE_NAME = "`D19`";
			public const String RECID = "`RECID`";
			public const String SPRACHE = "`SPRACHE`";
			public const String KURZZEICHEN = "`KURZZEICHEN`";
			public const String BEZEICHNUNG = "`BEZEICHNUNG`";
			public const String REGIONENCODE = "`REGIONENCODE`";
			public const String FLAGS = "`FLAGS`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String ERFASST = "`ERFASST`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
