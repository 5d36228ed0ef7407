/*
 * Gives table D32 and its columns as bare and backtick-quoted string constants; instead of a
 * RECID_ column named after one table, it has the pair OWNER_TABLE and RECID_OWNER.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D32
	/// </summary>
	public static class _D32 {
		public const String TABLE_NAME = "D32";
		public const String RECID = "RECID";
		public const String OWNER_TABLE = "OWNER_TABLE";
		public const String RECID_OWNER = "RECID_OWNER";
		public const String ID = "ID";
		public const String BESCHREIBUNG = "BESCHREIBUNG";
		/// <summary>
		/// BILD has no length constant, while the length constants for ID and BESCHREIBUNG are both
		/// 255.
		/// </summary>
		public const String BILD = "BILD";
		public const String ERFASST = "ERFASST";
		public const String ERF_TIME = "ERF_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String MUT_TIME = "MUT_TIME";
		public const String TIMESTAMP = "TIMESTAMP";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// This is the only class here with an ID_LEN; ID in the other tables has no length
		/// constant.
		/// </summary>
		public const	Int32	ID_LEN = 255;
		public const	Int32	BESCHREIBUNG_LEN = 255;
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			public const String TABLE_NAME = "`D32`";
			public const String RECID = "`RECID`";
			/// <summary>
			/// Quoted repeats OWNER_TABLE and RECID_OWNER like the rest; these constants give only
			/// column names, not the values stored in them.
			/// </summary>
			public const String OWNER_TABLE = "`OWNER_TABLE`";
			public const String RECID_OWNER = "`RECID_OWNER`";
			public const String ID = "`ID`";
			public const String BESCHREIBUNG = "`BESCHREIBUNG`";
			public const String BILD = "`BILD`";
			public const String ERFASST = "`ERFASST`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String TIMESTAMP = "`TIMESTAMP`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
