/*
 * Exposes the record keyed "D35" as typed properties, each getter and setter passing the same
 * field name to the inherited accessor for its type. RECID_D30 is an Int32 field of the same type
 * as D30_Rec.RECID. The D37 and D38 record classes carry an Int32 RECID_D35 field matching RECID
 * here. Three cost-per-unit doubles sit beside MENGE, and no property here combines them.
 */
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// Main (header) table of element
	/// </summary>
	public abstract class D35_Rec : CMyRec
	{		
		#region Data Members
	
		public int RECID
		{
			get { return GetFieldInt32("RECID"); }
			set { SetFieldInt32("RECID", value); }
		}
		public int RECID_D30
		{
			get { return GetFieldInt32("RECID_D30"); }
			set { SetFieldInt32("RECID_D30", value); }
		}
		/// <summary>
		/// NPKKAP is Int16 while NPKPOS is Int32, so the two fields use different accessor widths
		/// and must be changed separately.
		/// </summary>
		public short NPKKAP
		{
			get { return GetFieldInt16("NPKKAP"); }
			set { SetFieldInt16("NPKKAP", value); }
		}
		public int NPKPOS
		{
			get { return GetFieldInt32("NPKPOS"); }
			set { SetFieldInt32("NPKPOS", value); }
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
		/// <summary>
		/// BFS, CRB and SBV are three independent double fields, each under its own key, so setting
		/// one does not update the others.
		/// </summary>
		public double COST_PER_UNIT_BFS
		{
			get { return GetFieldDouble("COST_PER_UNIT_BFS"); }
			set { SetFieldDouble("COST_PER_UNIT_BFS", value); }
		}
		public double COST_PER_UNIT_CRB
		{
			get { return GetFieldDouble("COST_PER_UNIT_CRB"); }
			set { SetFieldDouble("COST_PER_UNIT_CRB", value); }
		}
		public double COST_PER_UNIT_SBV
		{
			get { return GetFieldDouble("COST_PER_UNIT_SBV"); }
			set { SetFieldDouble("COST_PER_UNIT_SBV", value); }
		}
		public double MENGE
		{
			get { return GetFieldDouble("MENGE"); }
			set { SetFieldDouble("MENGE", value); }
		}
		public string EINHEIT
		{
			get { return GetFieldText("EINHEIT"); }
			set { SetFieldText("EINHEIT", value); }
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

		public D35_Rec(CMyDatabase db)
				: base(db, "D35")
		{
		}
	}
}
