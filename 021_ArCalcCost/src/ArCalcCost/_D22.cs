/*
 * Gives table D22 and its columns as bare and backtick-quoted string constants, with Int32 lengths
 * for GMCODE, BEZEICHNUNG, EINHEIT, FORMEL, ERFASST and MUTATOR.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D22
	/// </summary>
	public static class _D22 {
		public const String TABLE_NAME = "D22";
		public const String RECID = "RECID";
		public const String SPRACHE = "SPRACHE";
		public const String FACHBEREICH_ID = "FACHBEREICH_ID";
		public const String GMCODE = "GMCODE";
		/// <summary>
		/// SORT has no length constant, and neither do FACHBEREICH_ID, FLAGS or the time and count
		/// columns.
		/// </summary>
		public const String SORT = "SORT";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		public const String EINHEIT = "EINHEIT";
		public const String FORMEL = "FORMEL";
		public const String FLAGS = "FLAGS";
		public const String ERF_TIME = "ERF_TIME";
		public const String ERFASST = "ERFASST";
		public const String MUT_TIME = "MUT_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// GMCODE_LEN is 6; BEZEICHNUNG_LEN and FORMEL_LEN are both 255, the same pair of values as
		/// in _D24.
		/// </summary>
		public const	Int32	GMCODE_LEN = 6;
		public const	Int32	BEZEICHNUNG_LEN = 255;
		/// <summary>
		/// EINHEIT_LEN is 10 here and in every other class that declares it.
		/// </summary>
		public const	Int32	EINHEIT_LEN = 10;
		public const	Int32	FORMEL_LEN = 255;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// Quoted mirrors the outer constants one for one, so a column added above needs its
			/// quoted form added here too.
			/// </summary>
			public const String TABLE_NAME = "`D22`";
			public const String RECID = "`RECID`";
			public const String SPRACHE = "`SPRACHE`";
			public const String FACHBEREICH_ID = "`FACHBEREICH_ID`";
			public const String GMCODE = "`GMCODE`";
			public const String SORT = "`SORT`";
			public const String BEZEICHNUNG = "`BEZEICHNUNG`";
			public const String EINHEIT = "`EINHEIT`";
			public const String FORMEL = "`FORMEL`";
			public const String FLAGS = "`FLAGS`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String ERFASST = "`ERFASST`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
