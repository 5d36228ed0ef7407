/*
 * Wraps the record keyed "D30" with one typed property per field, and each getter and setter
 * passes the same field name to a CMyRec helper of matching type. Besides integers, text and
 * dates, it uses the Guid accessors for GUID and the Double accessors for BEZUGSMENGE,
 * ZUSCHLAG_PROZ and PREISINDEX. The D31 and D35 record classes carry an Int32 field named
 * RECID_D30, the same type as RECID here. The class is abstract, so a subclass provides the
 * database.
 */
using System;
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// elements of a building
	/// </summary>
	public abstract class D30_Rec : CMyRec
	{		
		#region Data Members
	
		public int RECID
		{
			get { return GetFieldInt32("RECID"); }
			set { SetFieldInt32("RECID", value); }
		}
		/// <summary>
		/// EIGNER and OWNER are separate Int16 fields with their own keys, so writing one leaves
		/// the other unchanged.
		/// </summary>
		public short EIGNER
		{
			get { return GetFieldInt16("EIGNER"); }
			set { SetFieldInt16("EIGNER", value); }
		}
		public byte SPRACHE
		{
			get { return GetFieldByte("SPRACHE"); }
			set { SetFieldByte("SPRACHE", value); }
		}
		public short VERSION
		{
			get { return GetFieldInt16("VERSION"); }
			set { SetFieldInt16("VERSION", value); }
		}
		public string ELEMENT
		{
			get { return GetFieldText("ELEMENT"); }
			set { SetFieldText("ELEMENT", value); }
		}
		public short TEILELEMENT
		{
			get { return GetFieldInt16("TEILELEMENT"); }
			set { SetFieldInt16("TEILELEMENT", value); }
		}
		public string KAG
		{
			get { return GetFieldText("KAG"); }
			set { SetFieldText("KAG", value); }
		}
		/// <summary>
		/// GUID goes through the dedicated Guid accessors rather than the text ones, so callers
		/// pass and receive System.Guid values.
		/// </summary>
		public System.Guid GUID
		{
			get { return GetFieldGUID("GUID"); }
			set { SetFieldGUID("GUID", value); }
		}
		public short OWNER
		{
			get { return GetFieldInt16("OWNER"); }
			set { SetFieldInt16("OWNER", value); }
		}
		/// <summary>
		/// ID is an Int16 field distinct from RECID, which is Int32.
		/// </summary>
		public short ID
		{
			get { return GetFieldInt16("ID"); }
			set { SetFieldInt16("ID", value); }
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
		public string MEDIA
		{
			get { return GetFieldText("MEDIA"); }
			set { SetFieldText("MEDIA", value); }
		}
		public string SIGNET
		{
			get { return GetFieldText("SIGNET"); }
			set { SetFieldText("SIGNET", value); }
		}
		public double BEZUGSMENGE
		{
			get { return GetFieldDouble("BEZUGSMENGE"); }
			set { SetFieldDouble("BEZUGSMENGE", value); }
		}
		/// <summary>
		/// ZUSCHLAG_PROZ is stored as a plain double that nothing here scales. Whichever convention
		/// a caller writes, for example 5 or 0.05, is read back unchanged.
		/// </summary>
		public double ZUSCHLAG_PROZ
		{
			get { return GetFieldDouble("ZUSCHLAG_PROZ"); }
			set { SetFieldDouble("ZUSCHLAG_PROZ", value); }
		}
		public double PREISINDEX
		{
			get { return GetFieldDouble("PREISINDEX"); }
			set { SetFieldDouble("PREISINDEX", value); }
		}
		public string MASS
		{
			get { return GetFieldText("MASS"); }
			set { SetFieldText("MASS", value); }
		}
		public CDateTime ERF_TIME
		{
			get { return GetFieldDate("ERF_TIME"); }
			set { SetFieldDate("ERF_TIME", value); }
		}
		public string ERFASST
		{
			get { return GetFieldText("ERFASST"); }
			set { SetFieldText("ERFASST", value); }
		}
		public CDateTime MUT_TIME
		{
			get { return GetFieldDate("MUT_TIME"); }
			set { SetFieldDate("MUT_TIME", value); }
		}
		public string MUTATOR
		{
			get { return GetFieldText("MUTATOR"); }
			set { SetFieldText("MUTATOR", value); }
		}
		public int REV_COUNT
		{
			get { return GetFieldInt32("REV_COUNT"); }
			set { SetFieldInt32("REV_COUNT", value); }
		}
		#endregion

		/// <summary>
		/// The database object and the key "D30" go to CMyRec, and this constructor does nothing
		/// else.
		/// </summary>
		public D30_Rec(CMyDatabase db)
				: base(db, "D30")
		{
		}
	}
}
