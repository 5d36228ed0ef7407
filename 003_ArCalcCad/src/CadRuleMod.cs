/*
 * Describes a rule entry that adds only a RuleKind number to its editable language base, and
 * carries it through ToString and CopyFrom.
 */
namespace ArCalcCad {
	using arDotNet.Provider.Cad;

	public class CadRuleMod : CadDataModLangEditBase {
		public int RuleKind { get; set; }

		public CadRuleMod(int id) : base(id) {
		}

		public override string ToString() {
			// For Id 5 and RuleKind 2 this yields "5 2".
			return string.Format("{0} {1}", this.Id, this.RuleKind);
		}

		#region CopyFrom
		public override bool CopyFrom(CadModBase o) {
			if (base.CopyFrom(o)) {
				CadRuleMod oMod = o as CadRuleMod;
				if (oMod != null) {
					this.RuleKind = oMod.RuleKind;
					return true;
				}
			}
			return false;
		}
		#endregion CopyFrom
	}
}
