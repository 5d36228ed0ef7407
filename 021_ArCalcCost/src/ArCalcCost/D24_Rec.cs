/*
 * Exposes the fields of the record keyed "D24" as typed properties that call the inherited
 * GetField and SetField helpers with the field's name. Beside the ERF and MUT pairs it has a
 * separate TIMESTAMP date field, read and written like the others. No property here sets any of
 * these dates. ERFASST is declared before ERF_TIME here, which has no effect because each accessor
 * names its field explicitly.
 */
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// The class is abstract but has a public constructor, so that constructor can only be reached
	/// through a derived class's base call.
	/// </summary>
	public abstract class D24_Rec : CMyRec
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
		public short ID
		{
			get { return GetFieldInt16("ID"); }
			set { SetFieldInt16("ID", value); }
		}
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

		public D24_Rec(CMyDatabase db)
				: base(db, "D24")
		{
		}
	}
}
