/*
 * Gives table D20 and its columns as bare and backtick-quoted string constants, with Int32 lengths
 * for KURZZEICHEN, BEZEICHNUNG, ERFASST and MUTATOR.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D20
	/// </summary>
	public static class _D20 {
		public const String TABLE_NAME = "D20";
		public const String RECID = "RECID";
		public const String SPRACHE = "SPRACHE";
		/// <summary>
		/// REGIONENCODE and KURZZEICHEN come in the reverse order from _D19; const order has no
		/// effect, since every use goes through the name.
		/// </summary>
		public const String REGIONENCODE = "REGIONENCODE";
		public const String KURZZEICHEN = "KURZZEICHEN";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		public const String FLAGS = "FLAGS";
		public const String ERF_TIME = "ERF_TIME";
		public const String ERFASST = "ERFASST";
		public const String MUT_TIME = "MUT_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// Example: KURZZEICHEN_LEN is 2 here against 3 in _D19, while BEZEICHNUNG_LEN is 30 in
		/// both.
		/// </summary>
		public const	Int32	KURZZEICHEN_LEN = 2;
		public const	Int32	BEZEICHNUNG_LEN = 30;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// The Quoted block lists the same members in the same order as the outer class.
			/// </summary>
			public const String TABLE_NAME = "`D20`";
			public const String RECID = "`RECID`";
			public const String SPRACHE = "`SPRACHE`";
			public const String REGIONENCODE = "`REGIONENCODE`";
			public const String KURZZEICHEN = "`KURZZEICHEN`";
			public const String BEZEICHNUNG = "`BEZEICHNUNG`";
			public const String FLAGS = "`FLAGS`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String ERFASST = "`ERFASST`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
