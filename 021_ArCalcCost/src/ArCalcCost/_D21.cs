/*
 * Gives table D21 and its columns as bare and backtick-quoted string constants; unlike _D18 to
 * _D20 it has no SPRACHE or BEZEICHNUNG column, and only ERFASST and MUTATOR carry a length.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D21
	/// </summary>
	public static class _D21 {
		public const String TABLE_NAME = "D21";
		public const String RECID = "RECID";
		public const String INDEXART = "INDEXART";
		public const String PROJARTCODE = "PROJARTCODE";
		public const String BKKKAPITEL = "BKKKAPITEL";
		public const String REGIONENCODE = "REGIONENCODE";
		/// <summary>
		/// INDEX is a reserved word in SQL dialects that quote with backticks, so statements should
		/// name this column through Quoted.INDEX.
		/// </summary>
		public const String INDEX = "INDEX";
		public const String BASIS = "BASIS";
		public const String JAHR = "JAHR";
		public const String MONAT = "MONAT";
		public const String FLAGS = "FLAGS";
		public const String ERF_TIME = "ERF_TIME";
		public const String ERFASST = "ERFASST";
		public const String MUT_TIME = "MUT_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// Both lengths are 10, the same as for ERFASST and MUTATOR in every other table class
		/// here.
		/// </summary>
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// TABLE_NAME is quoted too, so a whole statement can be built from Quoted members
			/// alone.
			/// </summary>
			public const String TABLE_NAME = "`D21`";
			public const String RECID = "`RECID`";
			public const String INDEXART = "`INDEXART`";
			public const String PROJARTCODE = "`PROJARTCODE`";
			public const String BKKKAPITEL = "`BKKKAPITEL`";
			public const String REGIONENCODE = "`REGIONENCODE`";
			public const String INDEX = "`INDEX`";
			public const String BASIS = "`BASIS`";
			public const String JAHR = "`JAHR`";
			public const String MONAT = "`MONAT`";
			public const String FLAGS = "`FLAGS`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String ERFASST = "`ERFASST`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
