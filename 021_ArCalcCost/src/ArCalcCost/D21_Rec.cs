/*
 * Gives typed properties over the record keyed "D21". Each property passes its field name to the
 * inherited get or set helper for its type: Int32, Int16, Byte, Double, Date or Text. The class is
 * abstract, so only a subclass can create it, and the constructor hands the database and the fixed
 * key "D21" to CMyRec. Each accessor names its field as a string, so declaration order has no
 * effect, but the getter and setter strings must stay identical.
 */
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// data index based on temp normal code
	/// </summary>
	public abstract class D21_Rec : CMyRec
	{		
		#region Data Members
	
		public int RECID
		{
			get { return GetFieldInt32("RECID"); }
			set { SetFieldInt32("RECID", value); }
		}
		public short INDEXART
		{
			get { return GetFieldInt16("INDEXART"); }
			set { SetFieldInt16("INDEXART", value); }
		}
		public byte PROJARTCODE
		{
			get { return GetFieldByte("PROJARTCODE"); }
			set { SetFieldByte("PROJARTCODE", value); }
		}
		public short BKKKAPITEL
		{
			get { return GetFieldInt16("BKKKAPITEL"); }
			set { SetFieldInt16("BKKKAPITEL", value); }
		}
		public byte REGIONENCODE
		{
			get { return GetFieldByte("REGIONENCODE"); }
			set { SetFieldByte("REGIONENCODE", value); }
		}
		/// <summary>
		/// INDEX is the only floating-point field here, read through the Double accessors, unlike
		/// the Int16 and Byte fields around it.
		/// </summary>
		public double INDEX
		{
			get { return GetFieldDouble("INDEX"); }
			set { SetFieldDouble("INDEX", value); }
		}
		public short BASIS
		{
			get { return GetFieldInt16("BASIS"); }
			set { SetFieldInt16("BASIS", value); }
		}
		public short JAHR
		{
			get { return GetFieldInt16("JAHR"); }
			set { SetFieldInt16("JAHR", value); }
		}
		public short MONAT
		{
			get { return GetFieldInt16("MONAT"); }
			set { SetFieldInt16("MONAT", value); }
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

		/// <summary>
		/// This passes only the database and the key "D21" to CMyRec and does nothing else itself.
		/// </summary>
		public D21_Rec(CMyDatabase db)
				: base(db, "D21")
		{
		}
	}
}
