/*
 * Gives typed access to the record keyed "D23". Each property reads or writes one field by its
 * string name through the inherited accessor for its type, and the constructor passes the database
 * and the key to CMyRec. The class is abstract, so only a subclass can create a record.
 */
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// area type class
	/// </summary>
	public abstract class D23_Rec : CMyRec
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
		/// <summary>
		/// ID is a short read through the Int16 accessors, while RECID is an Int32. An int literal
		/// above 32767 will not compile when assigned here, and an explicit cast of a larger int
		/// wraps in the default unchecked context.
		/// </summary>
		public short ID
		{
			get { return GetFieldInt16("ID"); }
			set { SetFieldInt16("ID", value); }
		}
		public string EINHEIT
		{
			get { return GetFieldText("EINHEIT"); }
			set { SetFieldText("EINHEIT", value); }
		}
		public string BEZEICHNUNG
		{
			get { return GetFieldText("BEZEICHNUNG"); }
			set { SetFieldText("BEZEICHNUNG", value); }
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

		public D23_Rec(CMyDatabase db)
				: base(db, "D23")
		{
		}
	}
}
