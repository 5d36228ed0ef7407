/*
 * Gives table D35 and its columns as bare and backtick-quoted string constants; it carries
 * RECID_D30, while _D37 and _D38 each declare a RECID_D35 column name.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D35
	/// </summary>
	public static class _D35 {
		public const String TABLE_NAME = "D35";
		public const String RECID = "RECID";
		public const String RECID_D30 = "RECID_D30";
		public const String NPKKAP = "NPKKAP";
		public const String NPKPOS = "NPKPOS";
		public const String KAG = "KAG";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		public const String BESCHREIBUNG = "BESCHREIBUNG";
		/// <summary>
		/// The three COST_PER_UNIT_ columns differ only in their suffix, so picking the wrong
		/// constant still compiles and names a real column.
		/// </summary>
		public const String COST_PER_UNIT_BFS = "COST_PER_UNIT_BFS";
		public const String COST_PER_UNIT_CRB = "COST_PER_UNIT_CRB";
		public const String COST_PER_UNIT_SBV = "COST_PER_UNIT_SBV";
		/// <summary>
		/// MENGE has no length constant; EINHEIT, KAG, ERFASST and MUTATOR are the only columns
		/// here that have one.
		/// </summary>
		public const String MENGE = "MENGE";
		public const String EINHEIT = "EINHEIT";
		public const String ERFASST = "ERFASST";
		public const String ERF_TIME = "ERF_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String MUT_TIME = "MUT_TIME";
		public const String TIMESTAMP = "TIMESTAMP";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// KAG_LEN is 25, as in _D30, _D31 and _D41, but unlike _D30 and _D31 this class has no
		/// BEZEICHNUNG_LEN.
		/// </summary>
		public const	Int32	KAG_LEN = 25;
		public const	Int32	EINHEIT_LEN = 10;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			public const String TABLE_NAME = "`D35`";
			public const String RECID = "`RECID`";
			public const String RECID_D30 = "`RECID_D30`";
			public const String NPKKAP = "`NPKKAP`";
			public const String NPKPOS = "`NPKPOS`";
			public const String KAG = "`KAG`";
			public const String BEZEICHNUNG = "`BEZEICHNUNG`";
			public const String BESCHREIBUNG = "`BESCHREIBUNG`";
			/// <summary>
			/// The quoted cost names keep their suffixes unchanged; for example, COST_PER_UNIT_BFS
			/// becomes `COST_PER_UNIT_BFS`.
			/// </summary>
			public const String COST_PER_UNIT_BFS = "`COST_PER_UNIT_BFS`";
			public const String COST_PER_UNIT_CRB = "`COST_PER_UNIT_CRB`";
			public const String COST_PER_UNIT_SBV = "`COST_PER_UNIT_SBV`";
			public const String MENGE = "`MENGE`";
			public const String EINHEIT = "`EINHEIT`";
			public const String ERFASST = "`ERFASST`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String TIMESTAMP = "`TIMESTAMP`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
