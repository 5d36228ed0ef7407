/*
 * Gives table D23 and its columns as bare and backtick-quoted string constants, with Int32 lengths
 * for EINHEIT, BEZEICHNUNG, ERFASST and MUTATOR.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D23
	/// </summary>
	public static class _D23 {
		public const String TABLE_NAME = "D23";
		public const String RECID = "RECID";
		public const String SPRACHE = "SPRACHE";
		/// <summary>
		/// ID has no length constant here, unlike _D32, where ID_LEN is 255.
		/// </summary>
		public const String ID = "ID";
		public const String EINHEIT = "EINHEIT";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		public const String FLAGS = "FLAGS";
		public const String ERF_TIME = "ERF_TIME";
		public const String ERFASST = "ERFASST";
		public const String MUT_TIME = "MUT_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String REV_COUNT = "REV_COUNT";

		public const	Int32	EINHEIT_LEN = 10;
		/// <summary>
		/// BEZEICHNUNG_LEN is 30 here against 255 in _D22 and _D24, so lengths do not carry over
		/// between tables.
		/// </summary>
		public const	Int32	BEZEICHNUNG_LEN = 30;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// Each quoted name is the bare one between backticks; for example, ID becomes `ID`.
			/// </summary>
			public const String TABLE_NAME = "`D23`";
			public const String RECID = "`RECID`";
			public const String SPRACHE = "`SPRACHE`";
			public const String ID = "`ID`";
			public const String EINHEIT = "`EINHEIT`";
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
