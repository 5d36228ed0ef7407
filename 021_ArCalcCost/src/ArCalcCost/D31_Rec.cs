/*
 * Gives typed accessors for the record keyed "D31", with each property naming its field for the
 * inherited typed get and set calls. RECID_D30 is an Int32 field matching the type of
 * D30_Rec.RECID. KAG, BEZEICHNUNG, BESCHREIBUNG, NOTIZEN, EINHEIT, MENGENCODE and FORMEL repeat
 * text field names that D30_Rec also has, each kept under this record's own key. Like D24, it
 * carries a TIMESTAMP date alongside ERF_TIME and MUT_TIME.
 */
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// Variant element list
	/// </summary>
	public abstract class D31_Rec : CMyRec
	{		
		#region Data Members
	
		public int RECID
		{
			get { return GetFieldInt32("RECID"); }
			set { SetFieldInt32("RECID", value); }
		}
		/// <summary>
		/// This uses the Int32 accessors, the same width as D30_Rec.RECID, so any RECID value fits
		/// without conversion.
		/// </summary>
		public int RECID_D30
		{
			get { return GetFieldInt32("RECID_D30"); }
			set { SetFieldInt32("RECID_D30", value); }
		}
		/// <summary>
		/// ID is an Int16 here, narrower than RECID_D30.
		/// </summary>
		public short ID
		{
			get { return GetFieldInt16("ID"); }
			set { SetFieldInt16("ID", value); }
		}
		public string KAG
		{
			get { return GetFieldText("KAG"); }
			set { SetFieldText("KAG", value); }
		}
		public string BEZEICHNUNG
		{
			get { return GetFieldText("BEZEICHNUNG"); }
			set { SetFieldText("BEZEICHNUNG", value); }
		}
		public string BESCHREIBUNG
		{
			get { return GetFieldText("BESCHREIBUNG"); }
			set { SetFieldText("BESCHREIBUNG", value); }
		}
		public string NOTIZEN
		{
			get { return GetFieldText("NOTIZEN"); }
			set { SetFieldText("NOTIZEN", value); }
		}
		public string EINHEIT
		{
			get { return GetFieldText("EINHEIT"); }
			set { SetFieldText("EINHEIT", value); }
		}
		public string MENGENCODE
		{
			get { return GetFieldText("MENGENCODE"); }
			set { SetFieldText("MENGENCODE", value); }
		}
		public string FORMEL
		{
			get { return GetFieldText("FORMEL"); }
			set { SetFieldText("FORMEL", value); }
		}
		public int FLAGS
		{
			get { return GetFieldInt32("FLAGS"); }
			set { SetFieldInt32("FLAGS", value); }
		}
		public string ERFASST
		{
			get { return GetFieldText("ERFASST"); }
			set { SetFieldText("ERFASST", value); }
		}
		public CDateTime ERF_TIME
		{
			get { return GetFieldDate("ERF_TIME"); }
			set { SetFieldDate("ERF_TIME", value); }
		}
		public string MUTATOR
		{
			get { return GetFieldText("MUTATOR"); }
			set { SetFieldText("MUTATOR", value); }
		}
		public CDateTime MUT_TIME
		{
			get { return GetFieldDate("MUT_TIME"); }
			set { SetFieldDate("MUT_TIME", value); }
		}
		public CDateTime TIMESTAMP
		{
			get { return GetFieldDate("TIMESTAMP"); }
			set { SetFieldDate("TIMESTAMP", value); }
		}
		public int REV_COUNT
		{
			get { return GetFieldInt32("REV_COUNT"); }
			set { SetFieldInt32("REV_COUNT", value); }
		}
		#endregion

		/// <summary>
		/// This passes the key "D31" to CMyRec along with the database.
		/// </summary>
		public D31_Rec(CMyDatabase db)
				: base(db, "D31")
		{
		}
	}
}
