/*
 * Maps the fields of the record keyed "D22" to typed properties. Each getter and setter names the
 * same field string and uses the accessor that matches the property type: Int32 for RECID,
 * FACHBEREICH_ID, SORT and FLAGS, Byte for SPRACHE, Date for the two times, and Text for the
 * strings. The abstract class only fixes the key and the field list, and instances come from
 * subclasses that pass a CMyDatabase to the constructor.
 */
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// Cost group (KG) class
	/// </summary>
	public abstract class D22_Rec : CMyRec
	{		
		#region Data Members
	
		public int RECID
		{
			get { return GetFieldInt32("RECID"); }
			set { SetFieldInt32("RECID", value); }
		}
		public byte SPRACHE
		{
			get { return GetFieldByte("SPRACHE"); }
			set { SetFieldByte("SPRACHE", value); }
		}
		public int FACHBEREICH_ID
		{
			get { return GetFieldInt32("FACHBEREICH_ID"); }
			set { SetFieldInt32("FACHBEREICH_ID", value); }
		}
		public string GMCODE
		{
			get { return GetFieldText("GMCODE"); }
			set { SetFieldText("GMCODE", value); }
		}
		/// <summary>
		/// SORT is read and written with the Int32 accessors, so changing its width means changing
		/// both accessors and the property type together.
		/// </summary>
		public int SORT
		{
			get { return GetFieldInt32("SORT"); }
			set { SetFieldInt32("SORT", value); }
		}
		public string BEZEICHNUNG
		{
			get { return GetFieldText("BEZEICHNUNG"); }
			set { SetFieldText("BEZEICHNUNG", value); }
		}
		public string EINHEIT
		{
			get { return GetFieldText("EINHEIT"); }
			set { SetFieldText("EINHEIT", value); }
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

		public D22_Rec(CMyDatabase db)
				: base(db, "D22")
		{
		}
	}
}
