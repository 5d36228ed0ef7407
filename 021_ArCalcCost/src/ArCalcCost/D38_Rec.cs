/*
 * Gives typed properties over the record keyed "D38", one per field, each passing the field name
 * to the inherited accessor for its type. Most of the numeric fields come in pairs ending in _E
 * and _F, and each side is stored in its own double field with no link between them. RECID_D35 is
 * an Int32 field of the same type as D35_Rec.RECID. ID is an Int32 here rather than the Int16 ID
 * of D23, D24, D30, D31 and D37.
 */
using CALROREX.Standard;
using CALROREX.Database;
using CALROREX.Database.MySQL;
using CDateTime = CALROREX.Standard.CALROREXDateTime.CDateTime;

namespace ArCalcCost
{
	/// <summary>
	/// additional elements for main table
	/// </summary>
	public abstract class D38_Rec : CMyRec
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
		/// <summary>
		/// ID is stored through the Int32 accessors, so values above 32767 fit, which the Int16 ID
		/// fields of the other record classes cannot hold.
		/// </summary>
		public int ID
		{
			get { return GetFieldInt32("ID"); }
			set { SetFieldInt32("ID", value); }
		}
		/// <summary>
		/// SORT is an Int32 field, like SORT in D22 and D24.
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
		public double DENSITY
		{
			get { return GetFieldDouble("DENSITY"); }
			set { SetFieldDouble("DENSITY", value); }
		}
		/// <summary>
		/// Each _E value and its _F partner are separate fields. Setting ENERGY_FOSSIL_E leaves
		/// ENERGY_FOSSIL_F as it was, and the same holds for every pair below.
		/// </summary>
		public double ENERGY_FOSSIL_E
		{
			get { return GetFieldDouble("ENERGY_FOSSIL_E"); }
			set { SetFieldDouble("ENERGY_FOSSIL_E", value); }
		}
		public double ENERGY_FOSSIL_F
		{
			get { return GetFieldDouble("ENERGY_FOSSIL_F"); }
			set { SetFieldDouble("ENERGY_FOSSIL_F", value); }
		}
		public double GH_EFFECT_E
		{
			get { return GetFieldDouble("GH_EFFECT_E"); }
			set { SetFieldDouble("GH_EFFECT_E", value); }
		}
		public double GH_EFFECT_F
		{
			get { return GetFieldDouble("GH_EFFECT_F"); }
			set { SetFieldDouble("GH_EFFECT_F", value); }
		}
		/// <summary>
		/// HEAT_STORAGE_CAPACITY, like DENSITY and LAMBDA, is a single double with no _E or _F
		/// counterpart.
		/// </summary>
		public double HEAT_STORAGE_CAPACITY
		{
			get { return GetFieldDouble("HEAT_STORAGE_CAPACITY"); }
			set { SetFieldDouble("HEAT_STORAGE_CAPACITY", value); }
		}
		public double INDICATOR_E
		{
			get { return GetFieldDouble("INDICATOR_E"); }
			set { SetFieldDouble("INDICATOR_E", value); }
		}
		public double INDICATOR_F
		{
			get { return GetFieldDouble("INDICATOR_F"); }
			set { SetFieldDouble("INDICATOR_F", value); }
		}
		public double LAMBDA
		{
			get { return GetFieldDouble("LAMBDA"); }
			set { SetFieldDouble("LAMBDA", value); }
		}
		public double PRIM_ENERGY_GLOB_E
		{
			get { return GetFieldDouble("PRIM_ENERGY_GLOB_E"); }
			set { SetFieldDouble("PRIM_ENERGY_GLOB_E", value); }
		}
		public double PRIM_ENERGY_GLOB_F
		{
			get { return GetFieldDouble("PRIM_ENERGY_GLOB_F"); }
			set { SetFieldDouble("PRIM_ENERGY_GLOB_F", value); }
		}
		public double PRIM_ENERGY_NONRENEW_E
		{
			get { return GetFieldDouble("PRIM_ENERGY_NONRENEW_E"); }
			set { SetFieldDouble("PRIM_ENERGY_NONRENEW_E", value); }
		}
		public double PRIM_ENERGY_NONRENEW_F
		{
			get { return GetFieldDouble("PRIM_ENERGY_NONRENEW_F"); }
			set { SetFieldDouble("PRIM_ENERGY_NONRENEW_F", value); }
		}
		public double UBP_E
		{
			get { return GetFieldDouble("UBP_E"); }
			set { SetFieldDouble("UBP_E", value); }
		}
		public double UBP_F
		{
			get { return GetFieldDouble("UBP_F"); }
			set { SetFieldDouble("UBP_F", value); }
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
		/// The database and the key "D38" go to CMyRec, and nothing else runs here.
		/// </summary>
		public D38_Rec(CMyDatabase db)
				: base(db, "D38")
		{
		}
	}
}
