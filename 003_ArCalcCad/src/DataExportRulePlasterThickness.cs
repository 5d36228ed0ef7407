/*
 * Exports plaster-thickness rules: ExportRules is called with 34 and a label, and the base class
 * uses the "PLASTER" prefix. For each rule, all rule parameters are scanned for that rule's
 * substitution group ("subst_rule_id") and its thickness ("plaster_thickness"). A line is written
 * only once both are found.
 */
using System.Windows.Forms;
using CutilDotNet.Helper;
using CutilDotNet.Translation;
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
  public class DataExportRulePlasterThickness : DataExportRuleMatSubst
  {
    public DataExportRulePlasterThickness () : base ("PLASTER") { }

    protected override void ExportRule (DataExport export, CadRuleMod cadRule, string info)
    {
      CadSubstValueMod subst = null;
      string thick = null;
      {
        foreach (var property in CadRuleParameterBroker.RuleParameters.Values) {
          if (property.RuleId == cadRule.Id) {
            // Only the first id that parses and resolves to a group is kept. A failed parse or an
            // unknown group leaves subst null, so later parameters are still tried.
            if (subst == null && property.ParamName == "subst_rule_id") {
              int substRuleId;
              if (StringHelper.StringToInt (property.ParamValue, out substRuleId)) {
                subst = CadSubstValueBroker.GetGroup (substRuleId);
              }
            } else if (thick == null && property.ParamName == "plaster_thickness") {
              thick = property.ParamValue;
            }

            if (subst != null && thick != null) {
              // The line has the form "prefix:groupValue;ruleKind;info;thickness". The return ends
              // the scan, so each rule yields at most one line, and none if either part is
              // missing.
              export.WriteLine (string.Format ("{0}:{1};{2};{3};{4}", Prefix, subst.Value, cadRule.RuleKind, info, thick));
              return;
            }
          }
        }
      }
    }

    public override void Export (DataExport export)
    {
      ExportRules (export, 34, "PlasterThickness");
    }
  }

}
