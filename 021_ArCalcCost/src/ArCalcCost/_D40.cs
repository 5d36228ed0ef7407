/*
 * Gives table D40 and its columns as bare and backtick-quoted string constants; _D41 declares a
 * RECID_D40 column name.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D40
	/// </summary>
	public static class _D40 {
		public const String TABLE_NAME = "D40";
		public const String RECID = "RECID";
		/// <summary>
		/// ARTID, EIGNER and ID have no length constant.
		/// </summary>
		public const String ARTID = "ARTID";
		public const String EIGNER = "EIGNER";
		public const String ID = "ID";
		public const String TITEL = "TITEL";
		public const String ERFASST = "ERFASST";
		public const String ERF_TIME = "ERF_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String MUT_TIME = "MUT_TIME";
		/// <summary>
		/// TIMESTAMP is an SQL type name too, so the quoted form suits statements.
		/// </summary>
		public const String TIMESTAMP = "TIMESTAMP";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// TITEL_LEN is 30, and TITEL appears in this table only.
		/// </summary>
		public const	Int32	TITEL_LEN = 30;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// Quoted.TABLE_NAME gives `D40` for statements that quote every identifier.
			/// </summary>
			public const String TABLE_NAME = "`D40`";
			public const String RECID = "`RECID`";
			public const String ARTID = "`ARTID`";
			public const String EIGNER = "`EIGNER`";
			public const String ID = "`ID`";
			public const String TITEL = "`TITEL`";
			public const String ERFASST = "`ERFASST`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String TIMESTAMP = "`TIMESTAMP`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
