/*
 * Gives typed access to the record keyed "D37", where each property names a field and uses the
 * matching inherited get and set helper. RECID_D35 is an Int32 field of the same type as
 * D35_Rec.RECID. TEXT goes through the Text accessors, while ALTCODE and BEGINN are small integer
 * fields beside it. ERF_TIME, MUT_TIME and TIMESTAMP are plain date fields that nothing here fills
 * in.
 */
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// extended texts for main table
	/// </summary>
	public abstract class D37_Rec : CMyRec
	{		
		#region Data Members
	
		public int RECID
		{
			get { return GetFieldInt32("RECID"); }
			set { SetFieldInt32("RECID", value); }
		}
		public int RECID_D35
		{
			get { return GetFieldInt32("RECID_D35"); }
			set { SetFieldInt32("RECID_D35", value); }
		}
		public short ID
		{
			get { return GetFieldInt16("ID"); }
			set { SetFieldInt16("ID", value); }
		}
		public string TEXT
		{
			get { return GetFieldText("TEXT"); }
			set { SetFieldText("TEXT", value); }
		}
		/// <summary>
		/// ALTCODE uses the Byte accessors, so its range is 0 to 255, while BEGINN uses Int16.
		/// </summary>
		public byte ALTCODE
		{
			get { return GetFieldByte("ALTCODE"); }
			set { SetFieldByte("ALTCODE", value); }
		}
		public short BEGINN
		{
			get { return GetFieldInt16("BEGINN"); }
			set { SetFieldInt16("BEGINN", value); }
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

		public D37_Rec(CMyDatabase db)
				: base(db, "D37")
		{
		}
	}
}
