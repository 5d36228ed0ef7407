/*
 * Gives typed properties over the record keyed "D32", each reading and writing one named field
 * through the inherited accessor for its type. BILD is a byte array handled by the Blob accessors.
 * OWNER_TABLE (Int16) and RECID_OWNER (Int32) are plain integer fields, not named after a
 * particular record class as RECID_D30 and RECID_D35 are elsewhere.
 */
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// Image data
	/// </summary>
	public abstract class D32_Rec : CMyRec
	{		
		#region Data Members
	
		public int RECID
		{
			get { return GetFieldInt32("RECID"); }
			set { SetFieldInt32("RECID", value); }
		}
		public short OWNER_TABLE
		{
			get { return GetFieldInt16("OWNER_TABLE"); }
			set { SetFieldInt16("OWNER_TABLE", value); }
		}
		public int RECID_OWNER
		{
			get { return GetFieldInt32("RECID_OWNER"); }
			set { SetFieldInt32("RECID_OWNER", value); }
		}
		/// <summary>
		/// ID is text here, read through GetFieldText, unlike the numeric ID fields of the other
		/// record classes.
		/// </summary>
		public string ID
		{
			get { return GetFieldText("ID"); }
			set { SetFieldText("ID", value); }
		}
		public string BESCHREIBUNG
		{
			get { return GetFieldText("BESCHREIBUNG"); }
			set { SetFieldText("BESCHREIBUNG", value); }
		}
		public byte[] BILD
		{
			get { return GetFieldBlob("BILD"); }
			set { SetFieldBlob("BILD", value); }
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

		public D32_Rec(CMyDatabase db)
				: base(db, "D32")
		{
		}
	}
}
