/*
 * Gives table D18 and its columns as string constants, with the nested Quoted class repeating each
 * name wrapped in backticks for SQL text that quotes identifiers that way.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D18
	/// </summary>
	public static class _D18 {
		public const String TABLE_NAME = "D18";
		public const String RECID = "RECID";
		public const String SPRACHE = "SPRACHE";
		public const String OWNER = "OWNER";
		public const String KAPITEL = "KAPITEL";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		public const String FLAGS = "FLAGS";
		public const String ERF_TIME = "ERF_TIME";
		public const String ERFASST = "ERFASST";
		public const String MUT_TIME = "MUT_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// Only three columns carry a length here: BEZEICHNUNG at 60, and ERFASST and MUTATOR at
		/// 10. Because these are const, C# copies the values into callers at compile time, so
		/// callers see a change only after they are rebuilt.
		/// </summary>
		public const	Int32	BEZEICHNUNG_LEN = 60;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// Each Quoted value must stay equal to its outer twin plus backticks, so renaming a
			/// column means editing both.
			/// </summary>
			public const String TABLE_NAME = "`D18`";
			public const String RECID = "`RECID`";
			public const String SPRACHE = "`SPRACHE`";
			public const String OWNER = "`OWNER`";
			public const String KAPITEL = "`KAPITEL`";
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
