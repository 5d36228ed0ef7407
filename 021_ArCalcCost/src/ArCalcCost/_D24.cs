/*
 * Gives table D24 and its columns as bare and backtick-quoted string constants; compared with _D22
 * it has ID in place of FACHBEREICH_ID and GMCODE, and it adds a TIMESTAMP column.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D24
	/// </summary>
	public static class _D24 {
		public const String TABLE_NAME = "D24";
		public const String RECID = "RECID";
		public const String SPRACHE = "SPRACHE";
		public const String ID = "ID";
		public const String SORT = "SORT";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		public const String EINHEIT = "EINHEIT";
		public const String FORMEL = "FORMEL";
		public const String FLAGS = "FLAGS";
		/// <summary>
		/// Here ERFASST is declared before ERF_TIME and MUTATOR before MUT_TIME, the reverse of
		/// _D18 to _D23; the order has no effect on the values.
		/// </summary>
		public const String ERFASST = "ERFASST";
		public const String ERF_TIME = "ERF_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String MUT_TIME = "MUT_TIME";
		/// <summary>
		/// TIMESTAMP is also an SQL data type name, which makes the quoted form the one to use in
		/// statements.
		/// </summary>
		public const String TIMESTAMP = "TIMESTAMP";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// ID and SORT carry no length constant; only BEZEICHNUNG, EINHEIT, FORMEL, ERFASST and
		/// MUTATOR have one.
		/// </summary>
		public const	Int32	BEZEICHNUNG_LEN = 255;
		public const	Int32	EINHEIT_LEN = 10;
		public const	Int32	FORMEL_LEN = 255;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			public const String TABLE_NAME = "`D24`";
			public const String RECID = "`RECID`";
			public const String SPRACHE = "`SPRACHE`";
			public const String ID = "`ID`";
			public const String SORT = "`SORT`";
			public const String BEZEICHNUNG = "`BEZEICHNUNG`";
			public const String EINHEIT = "`EINHEIT`";
			public const String FORMEL = "`FORMEL`";
			public const String FLAGS = "`FLAGS`";
			public const String ERFASST = "`ERFASST`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String TIMESTAMP = "`TIMESTAMP`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
