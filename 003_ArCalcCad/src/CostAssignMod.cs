namespace ArCalcCad {

	/// <summary>
	/// Cost assignment rule: which value kind of which object kind goes, with which formula and
	/// under which conditions, into the cost element CostName. Formula and Conditions are kept in
	/// database syntax; ObjectKind and ValueKind are the display names of the two kinds.
	/// </summary>
	public class CostAssignMod : CadDataModLangEditBase {
		public string CostName { get; set; }
		public int ObjectKindId { get; set; }
		public string ObjectKind { get; set; }
		public int ValueKindId { get; set; }
		public string ValueKind { get; set; }
		public string Formula { get; set; }
		public string Conditions { get; set; }
		public int TypeId { get; set; }
		public int CraftId { get; set; }
		/// <summary>
		/// Order among the rules of one cost element; it travels with the exchange file and has no
		/// database column.
		/// </summary>
		public int Prio { get; set; }

		public CostAssignMod(int id) : base(id) { }

		public override string ToString() {
			return string.Format("{0} {1} {2} {3}", ObjectKind, ValueKind, ArCalcExpression.DBFormulaToText(Formula), ArCalcExpression.DBFormulaToText(Conditions)).Trim();
		}

		/// <summary>
		/// The fields of a RULE line of the exchange file, in the order DataImportCostAssigns reads
		/// them: formula and conditions each in database syntax followed by their text form.
		/// </summary>
		public string ExportString() {
			return string.Join(";", CostName, ObjectKindId, ObjectKind, ValueKindId, ValueKind,
				Formula, ArCalcExpression.DBFormulaToText(Formula), Conditions, ArCalcExpression.DBFormulaToText(Conditions),
				TypeId, Prio, CraftId);
		}
	}
}
