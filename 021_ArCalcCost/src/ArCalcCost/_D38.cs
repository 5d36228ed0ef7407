/*
 * Gives table D38 and its 26 columns as bare and backtick-quoted string constants; like _D37 it
 * carries a RECID_D35 column name, and only ERFASST and MUTATOR have a length.
 */
using System;

namespace ArCalcCost {
	/// <summary>
	/// Partial Definition of Class _D38
	/// </summary>
	public static class _D38 {
		public const String TABLE_NAME = "D38";
		public const String RECID = "RECID";
		public const String RECID_D35 = "RECID_D35";
		public const String ID = "ID";
		/// <summary>
		/// SORT and BEZEICHNUNG have no length constant here, unlike BEZEICHNUNG in _D22 to _D24.
		/// </summary>
		public const String SORT = "SORT";
		public const String BEZEICHNUNG = "BEZEICHNUNG";
		/// <summary>
		/// DENSITY, HEAT_STORAGE_CAPACITY and LAMBDA stand alone, while the other value columns
		/// come in pairs.
		/// </summary>
		public const String DENSITY = "DENSITY";
		/// <summary>
		/// Six name stems come in _E and _F pairs: ENERGY_FOSSIL, GH_EFFECT, INDICATOR,
		/// PRIM_ENERGY_GLOB, PRIM_ENERGY_NONRENEW and UBP. The two constants of a pair differ by
		/// one letter, so code with a swapped pair still compiles.
		/// </summary>
		public const String ENERGY_FOSSIL_E = "ENERGY_FOSSIL_E";
		public const String ENERGY_FOSSIL_F = "ENERGY_FOSSIL_F";
		public const String GH_EFFECT_E = "GH_EFFECT_E";
		public const String GH_EFFECT_F = "GH_EFFECT_F";
		public const String HEAT_STORAGE_CAPACITY = "HEAT_STORAGE_CAPACITY";
		public const String INDICATOR_E = "INDICATOR_E";
		public const String INDICATOR_F = "INDICATOR_F";
		public const String LAMBDA = "LAMBDA";
		/// <summary>
		/// PRIM_ENERGY_GLOB and PRIM_ENERGY_NONRENEW share a prefix and each has both suffixes,
		/// which makes four near-identical names in a row.
		/// </summary>
		public const String PRIM_ENERGY_GLOB_E = "PRIM_ENERGY_GLOB_E";
		public const String PRIM_ENERGY_GLOB_F = "PRIM_ENERGY_GLOB_F";
		public const String PRIM_ENERGY_NONRENEW_E = "PRIM_ENERGY_NONRENEW_E";
		public const String PRIM_ENERGY_NONRENEW_F = "PRIM_ENERGY_NONRENEW_F";
		public const String UBP_E = "UBP_E";
		public const String UBP_F = "UBP_F";
		public const String ERFASST = "ERFASST";
		public const String ERF_TIME = "ERF_TIME";
		public const String MUTATOR = "MUTATOR";
		public const String MUT_TIME = "MUT_TIME";
		public const String TIMESTAMP = "TIMESTAMP";
		public const String REV_COUNT = "REV_COUNT";

		/// <summary>
		/// Both lengths are 10, as in every other table class here.
		/// </summary>
		public const	Int32	ERFASST_LEN = 10;
		public const	Int32	MUTATOR_LEN = 10;
		/// <summary>
		/// Partial definition of the Class Quoted
		/// </summary>
		public static class Quoted {
			/// <summary>
			/// All 26 quoted columns appear in the same order as above, so a pair added to the
			/// outer class needs both of its members added here too.
			/// </summary>
			public const String TABLE_NAME = "`D38`";
			public const String RECID = "`RECID`";
			public const String RECID_D35 = "`RECID_D35`";
			public const String ID = "`ID`";
			public const String SORT = "`SORT`";
			public const String BEZEICHNUNG = "`BEZEICHNUNG`";
			public const String DENSITY = "`DENSITY`";
			public const String ENERGY_FOSSIL_E = "`ENERGY_FOSSIL_E`";
			public const String ENERGY_FOSSIL_F = "`ENERGY_FOSSIL_F`";
			public const String GH_EFFECT_E = "`GH_EFFECT_E`";
			public const String GH_EFFECT_F = "`GH_EFFECT_F`";
			public const String HEAT_STORAGE_CAPACITY = "`HEAT_STORAGE_CAPACITY`";
			public const String INDICATOR_E = "`INDICATOR_E`";
			public const String INDICATOR_F = "`INDICATOR_F`";
			public const String LAMBDA = "`LAMBDA`";
			public const String PRIM_ENERGY_GLOB_E = "`PRIM_ENERGY_GLOB_E`";
			public const String PRIM_ENERGY_GLOB_F = "`PRIM_ENERGY_GLOB_F`";
			public const String PRIM_ENERGY_NONRENEW_E = "`PRIM_ENERGY_NONRENEW_E`";
			public const String PRIM_ENERGY_NONRENEW_F = "`PRIM_ENERGY_NONRENEW_F`";
			public const String UBP_E = "`UBP_E`";
			public const String UBP_F = "`UBP_F`";
			public const String ERFASST = "`ERFASST`";
			public const String ERF_TIME = "`ERF_TIME`";
			public const String MUTATOR = "`MUTATOR`";
			public const String MUT_TIME = "`MUT_TIME`";
			public const String TIMESTAMP = "`TIMESTAMP`";
			public const String REV_COUNT = "`REV_COUNT`";
		}
	}
}
