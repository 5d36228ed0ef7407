/*
 * Gives table D30 and its 28 columns as bare and backtick-quoted string constants, with Int32
 * lengths for eight of them; _D31 and _D35 each declare a RECID_D30 column name.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D30
	/// </summary>
	public static class _D30 {
		public const String TABLE_NAME = "D30";
		public const String RECID = "RECID";
		/// <summary>
		/// EIGNER and OWNER are separate columns with separate constants, so one cannot stand in
		/// for the other.
		/// </summary>
		public const String EIGNER = "EIGNER";
		public const String SPRACHE = "SPRACHE";
		/// <summary>
		/// VERSION has no length constant, and neither do TEILELEMENT, GUID, ID, BESCHREIBUNG,
		/// NOTIZEN, MEDIA, SIGNET, BEZUGSMENGE, ZUSCHLAG_PROZ, PREISINDEX or MASS.
		/// </summary>
		public const String VERSION = "VERSION";
		public const String ELEMENT = "ELEMENT";
		public const String TEILELEMENT = "TEILELEMENT";
		public const String KAG = "KAG";
		/// <summary>
		/// GUID appears in this table and in DINF only.
		/// </summary>
		public const String GUID = "GUID";
		public const String OWNER = "OWNER";
		public const String ID = "ID";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		public const String BESCHREIBUNG = "BESCHREIBUNG";
		public const String NOTIZEN = "NOTIZEN";
		public const String EINHEIT = "EINHEIT";
		public const String MENGENCODE = "MENGENCODE";
		public const String FORMEL = "FORMEL";
		public const String FLAGS = "FLAGS";
		public const String MEDIA = "MEDIA";
		public const String SIGNET = "SIGNET";
		public const String BEZUGSMENGE = "BEZUGSMENGE";
		public const String ZUSCHLAG_PROZ = "ZUSCHLAG_PROZ";
		public const String PREISINDEX = "PREISINDEX";
		public const String MASS = "MASS";
		public const String ERF_TIME = "ERF_TIME";
		public const String ERFASST = "ERFASST";
		public const String MUT_TIME = "MUT_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// ELEMENT_LEN and KAG_LEN are both 25, the same as _D41's pair, and KAG_LEN is also 25 in
		/// _D31 and _D35; MENGENCODE_LEN is 6 here and in _D31.
		/// </summary>
		public const	Int32	ELEMENT_LEN = 25;
		public const	Int32	KAG_LEN = 25;
		public const	Int32	BEZEICHNUNG_LEN = 255;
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
			/// At 28 columns this is the longest Quoted list here, so a spelling difference between
			/// the bare and quoted forms is easiest to miss in it.
			/// </summary>
			public const String TABLE_NAME = "`D30`";
			public const String RECID = "`RECID`";
			public const String EIGNER = "`EIGNER`";
			public const String SPRACHE = "`SPRACHE`";
			public const String VERSION = "`VERSION`";
			public const String ELEMENT = "`ELEMENT`";
			public const String TEILELEMENT = "`TEILELEMENT`";
			public const String KAG = "`KAG`";
			public const String GUID = "`GUID`";
			public const String OWNER = "`OWNER`";
			public const String ID = "`ID`";
			public const String BEZEICHNUNG = "`BEZEICHNUNG`";
			public const String BESCHREIBUNG = "`BESCHREIBUNG`";
			public const String NOTIZEN = "`NOTIZEN`";
			public const String EINHEIT = "`EINHEIT`";
			public const String MENGENCODE = "`MENGENCODE`";
			public const String FORMEL = "`FORMEL`";
			public const String FLAGS = "`FLAGS`";
			public const String MEDIA = "`MEDIA`";
			public const String SIGNET = "`SIGNET`";
			public const String BEZUGSMENGE = "`BEZUGSMENGE`";
			public const String ZUSCHLAG_PROZ = "`ZUSCHLAG_PROZ`";
			public const String PREISINDEX = "`PREISINDEX`";
			public const String MASS = "`MASS`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String ERFASST = "`ERFASST`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
