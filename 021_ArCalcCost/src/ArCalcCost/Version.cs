/*
 * Gathers compile-time string and integer constants that name database tables and columns, so SQL
 * text elsewhere can refer to them without repeating literals. Version carries a schema version
 * both as a number and as display text. Each _Dxx class holds one table name, its column names,
 * length limits for some of those columns, and a nested Quoted class that wraps every name in
 * backticks. Because every member is const, the C# compiler copies the values into each calling
 * assembly at build time, so changing a value requires rebuilding every project that uses it.
 */
namespace ArCalcCost
{
	/// <summary>
	/// Inside namespace ArCalcCost the simple name Version binds to this class rather than to
	/// System.Version, even where System is imported, so code there must write System.Version in
	/// full to reach the framework type.
	/// </summary>
	public static class Version
	{
		/// <summary>
		/// Integer form of the schema version; the display string below holds the same digits with
		/// a dot after the first four (2016002 and 2016.002), and neither is derived from the
		/// other, so both must be changed together.
		/// </summary>
		public const int DB_VERSION = 2016002;
		public const string DB_VERSION_DISPLAY = "2016.002";
	}

	/// <summary>
	/// Names for table D10; RECID, FLAGS and the audit columns ERF_TIME, ERFASST, MUT_TIME, MUTATOR
	/// and REV_COUNT recur in every table class in this file, and ERFASST and MUTATOR always come
	/// with a length of 10.
	/// </summary>
	public static class _D10
	{
		/// <summary>
		/// Bare table name; use the Quoted counterpart when the identifier goes straight into SQL
		/// text that quotes identifiers with backticks.
		/// </summary>
		public const string TABLE_NAME = "D10";
		public const string RECID = "RECID";
		public const string EIGNER = "EIGNER";
		public const string SPRACHE = "SPRACHE";
		public const string VERSION = "VERSION";
		public const string MAKRO = "MAKRO";
		public const string BEZEICHNUNG = "BEZEICHNUNG";
		public const string HINWEISTEXT = "HINWEISTEXT";
		public const string EINHEIT = "EINHEIT";
		public const string MENGE_IN_PROZ = "MENGE_IN_PROZ";
		public const string MENGENBEZEICHNUNG = "MENGENBEZEICHNUNG";
		public const string KOSTENABGRENZUNG = "KOSTENABGRENZUNG";
		public const string MENGENCODE = "MENGENCODE";
		public const string FORMEL = "FORMEL";
		public const string FLAGS = "FLAGS";
		public const string ERF_TIME = "ERF_TIME";
		public const string ERFASST = "ERFASST";
		public const string MUT_TIME = "MUT_TIME";
		public const string MUTATOR = "MUTATOR";
		public const string REV_COUNT = "REV_COUNT";

		/// <summary>
		/// Length limits named after the columns they go with; RECID, EIGNER, SPRACHE, VERSION,
		/// HINWEISTEXT, KOSTENABGRENZUNG, FLAGS and the time and count columns have none.
		/// MENGE_IN_PROZ_LEN is 1, so a value checked against it may hold only a single character.
		/// </summary>
		public const int MAKRO_LEN = 5;
		public const int BEZEICHNUNG_LEN = 60;
		public const int EINHEIT_LEN = 10;
		public const int MENGE_IN_PROZ_LEN = 1;
		public const int MENGENBEZEICHNUNG_LEN = 60;
		public const int MENGENCODE_LEN = 6;
		public const int FORMEL_LEN = 255;
		public const int ERFASST_LEN = 10;
		public const int MUTATOR_LEN = 10;

		/// <summary>
		/// Backtick-wrapped copies of the names above, built by constant concatenation so each is
		/// still a compile-time constant; TABLE_NAME here, for example, is D10 between two
		/// backticks. A name added to the outer class needs a matching entry here, added by hand.
		/// </summary>
		public static class Quoted
		{
			public const string TABLE_NAME = "`" + _D10.TABLE_NAME + "`";
			public const string RECID = "`" + _D10.RECID + "`";
			public const string EIGNER = "`" + _D10.EIGNER + "`";
			public const string SPRACHE = "`" + _D10.SPRACHE + "`";
			public const string VERSION = "`" + _D10.VERSION + "`";
			public const string MAKRO = "`" + _D10.MAKRO + "`";
			public const string BEZEICHNUNG = "`" + _D10.BEZEICHNUNG + "`";
			public const string HINWEISTEXT = "`" + _D10.HINWEISTEXT + "`";
			public const string EINHEIT = "`" + _D10.EINHEIT + "`";
			public const string MENGE_IN_PROZ = "`" + _D10.MENGE_IN_PROZ + "`";
			public const string MENGENBEZEICHNUNG = "`" + _D10.MENGENBEZEICHNUNG + "`";
			public const string KOSTENABGRENZUNG = "`" + _D10.KOSTENABGRENZUNG + "`";
			public const string MENGENCODE = "`" + _D10.MENGENCODE + "`";
			public const string FORMEL = "`" + _D10.FORMEL + "`";
			public const string FLAGS = "`" + _D10.FLAGS + "`";
			public const string ERF_TIME = "`" + _D10.ERF_TIME + "`";
			public const string ERFASST = "`" + _D10.ERFASST + "`";
			public const string MUT_TIME = "`" + _D10.MUT_TIME + "`";
			public const string MUTATOR = "`" + _D10.MUTATOR + "`";
			public const string REV_COUNT = "`" + _D10.REV_COUNT + "`";
		}
	}

	/// <summary>
	/// Names for table D11. It shares most D10 columns but has ELEMENT and TEILELEMENT where D10
	/// has MAKRO, and it adds BKP_HG, PKG_NR and AMORTISATION.
	/// </summary>
	public static class _D11
	{
		public const string TABLE_NAME = "D11";
		public const string RECID = "RECID";
		public const string EIGNER = "EIGNER";
		public const string SPRACHE = "SPRACHE";
		public const string VERSION = "VERSION";
		public const string ELEMENT = "ELEMENT";
		public const string TEILELEMENT = "TEILELEMENT";
		public const string EINHEIT = "EINHEIT";
		public const string MENGE_IN_PROZ = "MENGE_IN_PROZ";
		public const string BEZEICHNUNG = "BEZEICHNUNG";
		public const string HINWEISTEXT = "HINWEISTEXT";
		public const string BKP_HG = "BKP_HG";
		public const string PKG_NR = "PKG_NR";
		public const string FLAGS = "FLAGS";
		public const string MENGENBEZEICHNUNG = "MENGENBEZEICHNUNG";
		public const string KOSTENABGRENZUNG = "KOSTENABGRENZUNG";
		public const string MENGENCODE = "MENGENCODE";
		public const string FORMEL = "FORMEL";
		public const string AMORTISATION = "AMORTISATION";
		public const string ERF_TIME = "ERF_TIME";
		public const string ERFASST = "ERFASST";
		public const string MUT_TIME = "MUT_TIME";
		public const string MUTATOR = "MUTATOR";
		public const string REV_COUNT = "REV_COUNT";

		/// <summary>
		/// ELEMENT is limited to 25, the same as ELEMENT_LEN in D13, D14 and D15; TEILELEMENT,
		/// BKP_HG, PKG_NR and AMORTISATION have no length constant.
		/// </summary>
		public const int ELEMENT_LEN = 25;
		public const int EINHEIT_LEN = 10;
		public const int MENGE_IN_PROZ_LEN = 1;
		public const int BEZEICHNUNG_LEN = 60;
		public const int MENGENBEZEICHNUNG_LEN = 60;
		public const int MENGENCODE_LEN = 6;
		public const int FORMEL_LEN = 255;
		public const int ERFASST_LEN = 10;
		public const int MUTATOR_LEN = 10;

		/// <summary>
		/// Backtick forms for D11, one for each outer constant including TABLE_NAME.
		/// </summary>
		public static class Quoted
		{
			public const string TABLE_NAME = "`" + _D11.TABLE_NAME + "`";
			public const string RECID = "`" + _D11.RECID + "`";
			public const string EIGNER = "`" + _D11.EIGNER + "`";
			public const string SPRACHE = "`" + _D11.SPRACHE + "`";
			public const string VERSION = "`" + _D11.VERSION + "`";
			public const string ELEMENT = "`" + _D11.ELEMENT + "`";
			public const string TEILELEMENT = "`" + _D11.TEILELEMENT + "`";
			public const string EINHEIT = "`" + _D11.EINHEIT + "`";
			public const string MENGE_IN_PROZ = "`" + _D11.MENGE_IN_PROZ + "`";
			public const string BEZEICHNUNG = "`" + _D11.BEZEICHNUNG + "`";
			public const string HINWEISTEXT = "`" + _D11.HINWEISTEXT + "`";
			public const string BKP_HG = "`" + _D11.BKP_HG + "`";
			public const string PKG_NR = "`" + _D11.PKG_NR + "`";
			public const string FLAGS = "`" + _D11.FLAGS + "`";
			public const string MENGENBEZEICHNUNG = "`" + _D11.MENGENBEZEICHNUNG + "`";
			public const string KOSTENABGRENZUNG = "`" + _D11.KOSTENABGRENZUNG + "`";
			public const string MENGENCODE = "`" + _D11.MENGENCODE + "`";
			public const string FORMEL = "`" + _D11.FORMEL + "`";
			public const string AMORTISATION = "`" + _D11.AMORTISATION + "`";
			public const string ERF_TIME = "`" + _D11.ERF_TIME + "`";
			public const string ERFASST = "`" + _D11.ERFASST + "`";
			public const string MUT_TIME = "`" + _D11.MUT_TIME + "`";
			public const string MUTATOR = "`" + _D11.MUTATOR + "`";
			public const string REV_COUNT = "`" + _D11.REV_COUNT + "`";
		}
	}

	/// <summary>
	/// Names for table D13, which holds ELEMENT, TEILELEMENT and KAG next to the shared columns
	/// and, unlike D10 and D11, has no SPRACHE or VERSION column.
	/// </summary>
	public static class _D13
	{
		public const string TABLE_NAME = "D13";
		public const string RECID = "RECID";
		public const string EIGNER = "EIGNER";
		public const string ELEMENT = "ELEMENT";
		public const string TEILELEMENT = "TEILELEMENT";
		public const string KAG = "KAG";
		public const string FLAGS = "FLAGS";
		public const string ERF_TIME = "ERF_TIME";
		public const string ERFASST = "ERFASST";
		public const string MUT_TIME = "MUT_TIME";
		public const string MUTATOR = "MUTATOR";
		public const string REV_COUNT = "REV_COUNT";

		public const int ELEMENT_LEN = 25;
		/// <summary>
		/// KAG shares the 25-character limit used for ELEMENT.
		/// </summary>
		public const int KAG_LEN = 25;
		public const int ERFASST_LEN = 10;
		public const int MUTATOR_LEN = 10;

		public static class Quoted
		{
			public const string TABLE_NAME = "`" + _D13.TABLE_NAME + "`";
			public const string RECID = "`" + _D13.RECID + "`";
			public const string EIGNER = "`" + _D13.EIGNER + "`";
			public const string ELEMENT = "`" + _D13.ELEMENT + "`";
			public const string TEILELEMENT = "`" + _D13.TEILELEMENT + "`";
			public const string KAG = "`" + _D13.KAG + "`";
			public const string FLAGS = "`" + _D13.FLAGS + "`";
			public const string ERF_TIME = "`" + _D13.ERF_TIME + "`";
			public const string ERFASST = "`" + _D13.ERFASST + "`";
			public const string MUT_TIME = "`" + _D13.MUT_TIME + "`";
			public const string MUTATOR = "`" + _D13.MUTATOR + "`";
			public const string REV_COUNT = "`" + _D13.REV_COUNT + "`";
		}
	}

	/// <summary>
	/// Names for table D14, with ELEMENT, NPK and AUSGABE as its own columns; of these three, only
	/// ELEMENT has a length limit.
	/// </summary>
	public static class _D14
	{
		public const string TABLE_NAME = "D14";
		public const string RECID = "RECID";
		public const string EIGNER = "EIGNER";
		public const string ELEMENT = "ELEMENT";
		public const string NPK = "NPK";
		public const string AUSGABE = "AUSGABE";
		public const string FLAGS = "FLAGS";
		public const string ERF_TIME = "ERF_TIME";
		public const string ERFASST = "ERFASST";
		public const string MUT_TIME = "MUT_TIME";
		public const string MUTATOR = "MUTATOR";
		public const string REV_COUNT = "REV_COUNT";

		public const int ELEMENT_LEN = 25;
		public const int ERFASST_LEN = 10;
		public const int MUTATOR_LEN = 10;

		public static class Quoted
		{
			public const string TABLE_NAME = "`" + _D14.TABLE_NAME + "`";
			public const string RECID = "`" + _D14.RECID + "`";
			public const string EIGNER = "`" + _D14.EIGNER + "`";
			public const string ELEMENT = "`" + _D14.ELEMENT + "`";
			public const string NPK = "`" + _D14.NPK + "`";
			public const string AUSGABE = "`" + _D14.AUSGABE + "`";
			public const string FLAGS = "`" + _D14.FLAGS + "`";
			public const string ERF_TIME = "`" + _D14.ERF_TIME + "`";
			public const string ERFASST = "`" + _D14.ERFASST + "`";
			public const string MUT_TIME = "`" + _D14.MUT_TIME + "`";
			public const string MUTATOR = "`" + _D14.MUTATOR + "`";
			public const string REV_COUNT = "`" + _D14.REV_COUNT + "`";
		}
	}

	/// <summary>
	/// Names for table D15; it has SPRACHE but no EIGNER, and FACHBEREICH_ID carries the same name
	/// as a column of D16.
	/// </summary>
	public static class _D15
	{
		public const string TABLE_NAME = "D15";
		public const string RECID = "RECID";
		public const string SPRACHE = "SPRACHE";
		public const string ELEMENT = "ELEMENT";
		public const string ELEMENTTYP = "ELEMENTTYP";
		public const string PROJEKTART = "PROJEKTART";
		public const string FACHBEREICH_ID = "FACHBEREICH_ID";
		public const string GROBELEMENT = "GROBELEMENT";
		public const string FLAGS = "FLAGS";
		public const string ERF_TIME = "ERF_TIME";
		public const string ERFASST = "ERFASST";
		public const string MUT_TIME = "MUT_TIME";
		public const string MUTATOR = "MUTATOR";
		public const string REV_COUNT = "REV_COUNT";

		public const int ELEMENT_LEN = 25;
		public const int ERFASST_LEN = 10;
		public const int MUTATOR_LEN = 10;

		public static class Quoted
		{
			public const string TABLE_NAME = "`" + _D15.TABLE_NAME + "`";
			public const string RECID = "`" + _D15.RECID + "`";
			public const string SPRACHE = "`" + _D15.SPRACHE + "`";
			public const string ELEMENT = "`" + _D15.ELEMENT + "`";
			public const string ELEMENTTYP = "`" + _D15.ELEMENTTYP + "`";
			public const string PROJEKTART = "`" + _D15.PROJEKTART + "`";
			public const string FACHBEREICH_ID = "`" + _D15.FACHBEREICH_ID + "`";
			public const string GROBELEMENT = "`" + _D15.GROBELEMENT + "`";
			public const string FLAGS = "`" + _D15.FLAGS + "`";
			public const string ERF_TIME = "`" + _D15.ERF_TIME + "`";
			public const string ERFASST = "`" + _D15.ERFASST + "`";
			public const string MUT_TIME = "`" + _D15.MUT_TIME + "`";
			public const string MUTATOR = "`" + _D15.MUTATOR + "`";
			public const string REV_COUNT = "`" + _D15.REV_COUNT + "`";
		}
	}

	/// <summary>
	/// Names for table D16; like D15 and D17 it has SPRACHE but no EIGNER.
	/// </summary>
	public static class _D16
	{
		public const string TABLE_NAME = "D16";
		public const string RECID = "RECID";
		public const string SPRACHE = "SPRACHE";
		public const string FACHBEREICH_ID = "FACHBEREICH_ID";
		public const string KURZZEICHEN = "KURZZEICHEN";
		public const string BEZEICHNUNG = "BEZEICHNUNG";
		public const string CODE = "CODE";
		public const string FLAGS = "FLAGS";
		public const string ERF_TIME = "ERF_TIME";
		public const string ERFASST = "ERFASST";
		public const string MUT_TIME = "MUT_TIME";
		public const string MUTATOR = "MUTATOR";
		public const string REV_COUNT = "REV_COUNT";

		/// <summary>
		/// KURZZEICHEN allows 3 characters and BEZEICHNUNG 30 here, half the 60 that D10 and D11
		/// use for BEZEICHNUNG, so a length check must use the constant of its own table.
		/// </summary>
		public const int KURZZEICHEN_LEN = 3;
		public const int BEZEICHNUNG_LEN = 30;
		public const int ERFASST_LEN = 10;
		public const int MUTATOR_LEN = 10;

		public static class Quoted
		{
			public const string TABLE_NAME = "`" + _D16.TABLE_NAME + "`";
			public const string RECID = "`" + _D16.RECID + "`";
			public const string SPRACHE = "`" + _D16.SPRACHE + "`";
			public const string FACHBEREICH_ID = "`" + _D16.FACHBEREICH_ID + "`";
			public const string KURZZEICHEN = "`" + _D16.KURZZEICHEN + "`";
			public const string BEZEICHNUNG = "`" + _D16.BEZEICHNUNG + "`";
			public const string CODE = "`" + _D16.CODE + "`";
			public const string FLAGS = "`" + _D16.FLAGS + "`";
			public const string ERF_TIME = "`" + _D16.ERF_TIME + "`";
			public const string ERFASST = "`" + _D16.ERFASST + "`";
			public const string MUT_TIME = "`" + _D16.MUT_TIME + "`";
			public const string MUTATOR = "`" + _D16.MUTATOR + "`";
			public const string REV_COUNT = "`" + _D16.REV_COUNT + "`";
		}
	}

	/// <summary>
	/// Names for table D17, whose columns match D16 except that PROJEKTART_ID takes the place of
	/// FACHBEREICH_ID and KURZZEICHEN.
	/// </summary>
	public static class _D17
	{
		public const string TABLE_NAME = "D17";
		public const string RECID = "RECID";
		public const string SPRACHE = "SPRACHE";
		public const string PROJEKTART_ID = "PROJEKTART_ID";
		public const string BEZEICHNUNG = "BEZEICHNUNG";
		public const string CODE = "CODE";
		public const string FLAGS = "FLAGS";
		public const string ERF_TIME = "ERF_TIME";
		public const string ERFASST = "ERFASST";
		public const string MUT_TIME = "MUT_TIME";
		public const string MUTATOR = "MUTATOR";
		public const string REV_COUNT = "REV_COUNT";

		public const int BEZEICHNUNG_LEN = 30;
		public const int ERFASST_LEN = 10;
		public const int MUTATOR_LEN = 10;

		public static class Quoted
		{
			public const string TABLE_NAME = "`" + _D17.TABLE_NAME + "`";
			public const string RECID = "`" + _D17.RECID + "`";
			public const string SPRACHE = "`" + _D17.SPRACHE + "`";
			public const string PROJEKTART_ID = "`" + _D17.PROJEKTART_ID + "`";
			public const string BEZEICHNUNG = "`" + _D17.BEZEICHNUNG + "`";
			public const string CODE = "`" + _D17.CODE + "`";
			public const string FLAGS = "`" + _D17.FLAGS + "`";
			public const string ERF_TIME = "`" + _D17.ERF_TIME + "`";
			public const string ERFASST = "`" + _D17.ERFASST + "`";
			public const string MUT_TIME = "`" + _D17.MUT_TIME + "`";
			public const string MUTATOR = "`" + _D17.MUTATOR + "`";
			public const string REV_COUNT = "`" + _D17.REV_COUNT + "`";
		}
	}
}
