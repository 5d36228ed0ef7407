/*
 * Gives table D31 and its columns as bare and backtick-quoted string constants; it includes a
 * column whose name refers to the RECID of table D30.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D31
	/// </summary>
	public static class _D31 {
		public const String TABLE_NAME = "D31";
		public const String RECID = "RECID";
		/// <summary>
		/// RECID_D30 is the same column name that _D35 declares, and each class keeps its own copy
		/// of the string.
		/// </summary>
		public const String RECID_D30 = "RECID_D30";
		public const String ID = "ID";
		public const String KAG = "KAG";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		public const String BESCHREIBUNG = "BESCHREIBUNG";
		public const String NOTIZEN = "NOTIZEN";
		public const String EINHEIT = "EINHEIT";
		public const String MENGENCODE = "MENGENCODE";
		public const String FORMEL = "FORMEL";
		public const String FLAGS = "FLAGS";
		public const String ERFASST = "ERFASST";
		public const String ERF_TIME = "ERF_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String MUT_TIME = "MUT_TIME";
		/// <summary>
		/// TIMESTAMP is an SQL data type name as well, so statements should use Quoted.TIMESTAMP.
		/// </summary>
		public const String TIMESTAMP = "TIMESTAMP";
		public const String REV_COUNT = "REV_COUNT";

		public const	Int32	KAG_LEN = 25;
		/// <summary>
		/// BEZEICHNUNG_LEN is 256 here but 255 in _D30, whose column names this table largely
		/// repeats, so the two limits are not interchangeable.
		/// </summary>
		public const	Int32	BEZEICHNUNG_LEN = 256;
		public const	Int32	EINHEIT_LEN = 10;
		public const	Int32	MENGENCODE_LEN = 6;
		public const	Int32	FORMEL_LEN = 255;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// Quoted keeps the outer order, including ERFASST before ERF_TIME.
			/// </summary>
			public const String TABLE_NAME = "`D31`";
			public const String RECID = "`RECID`";
			public const String RECID_D30 = "`RECID_D30`";
			public const String ID = "`ID`";
			public const String KAG = "`KAG`";
			public const String BEZEICHNUNG = "`BEZEICHNUNG`";
			public const String BESCHREIBUNG = "`BESCHREIBUNG`";
			public const String NOTIZEN = "`NOTIZEN`";
			public const String EINHEIT = "`EINHEIT`";
			public const String MENGENCODE = "`MENGENCODE`";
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
