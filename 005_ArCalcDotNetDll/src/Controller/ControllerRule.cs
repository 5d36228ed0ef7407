/*
 * Lists the rules of one rule kind in a grid, each row tagged with its rule. Load offers the group
 * values of attribute 11 as materials, and for each rule reads parameter 1 as a group id and, with
 * a thickness column, parameter 2 converted to the display unit. Cell edits write the parameters
 * straight back through the broker, Add creates a rule at once and Remove deletes it. The loading
 * flag keeps rows that are filled by code from being stored.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using CutilDotNet.Helper;

namespace ArCalcDotNetDll.Controller
{
    /// <summary>
    /// The rules of one rule kind on a tab page of the configuration dialog: each row is a rule with
    /// the material group it applies to (parameter 1) and, for plaster thickness rules, the
    /// thickness (parameter 2, shown in the drawing's length unit).
    /// </summary>
    internal class ControllerRule : ControllerBase
    {
        /// <summary>
        /// Chooses which rules Load shows and which kind Add creates.
        /// </summary>
        internal ushort RuleKind { get; }
        private readonly DataGridViewComboBoxColumn columnMaterial;
        /// <summary>
        /// Null when built without thickness; each use checks for this.
        /// </summary>
        private readonly DataGridViewTextBoxColumn columnThickness;
        /// <summary>
        /// While true, CellValueChanged ignores changes.
        /// </summary>
        private bool loading;

        internal ControllerRule(UnitFactor factor, TabPage tabPage, ushort ruleKind, bool withThickness) : base(factor, tabPage)
        {
            RuleKind = ruleKind;
            columnMaterial = new DataGridViewComboBoxColumn { HeaderText = "CAD#6754#Materialien", Name = "Material", FlatStyle = FlatStyle.Flat };
            Columns.Add(columnMaterial);
            if (withThickness)
            {
                columnThickness = new DataGridViewTextBoxColumn { HeaderText = "AR#4426#Wandbelagsdicke", Name = "Thickness" };
                Columns.Add(columnThickness);
            }
            // The rows are filled as soon as the controller exists.
            Load();
        }

        /// <summary>The material groups (attribute 11) to choose from and the rules of the kind.</summary>
        internal void Load()
        {
            loading = true;
            columnMaterial.Items.Clear();
            // The empty first item lets a rule without a material group show an empty cell.
            columnMaterial.Items.Add(string.Empty);
            columnMaterial.Items.AddRange(CadSubstValueBroker.Groups.Values.Where(g => g.AttrId == 11).Select(g => g.Value).OrderBy(v => v).ToArray<object>());
            Rows.Clear();
            // Rules of this kind only, in order of id.
            foreach (CadRuleMod rule in CadRuleBroker.Rules.Values.Where(r => r.RuleKind == RuleKind).OrderBy(r => r.Id))
            {
                CadRuleParameterMod subst = CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(rule.Id, 1, ArCalcCadConst.Rule.ParamName.SubstRuleId);
                // Parameter 1 is parsed as a group id; text that is not a number, or an unknown
                // group, gives null and an empty cell.
                string material = StringHelper.StringToInt(subst?.ParamValue, out int groupId) ? CadSubstValueBroker.GetGroup(groupId)?.Value : null;
                // A group value missing from the list is added, because a combo box cell's value
                // must be among its column's items.
                if (material != null && !columnMaterial.Items.Contains(material))
                    columnMaterial.Items.Add(material);
                int row = Rows.Add(material ?? string.Empty);
                Rows[row].Tag = rule;
                if (columnThickness != null)
                {
                    CadRuleParameterMod thickness = CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(rule.Id, 2, ArCalcCadConst.Rule.ParamName.PlasterThickness);
                    // A thickness that does not parse leaves the cell empty; a parsed one is shown
                    // in the drawing's length unit.
                    if (StringHelper.StringToDouble(thickness?.ParamValue, out double value))
                        Rows[row].Cells[columnThickness.Index].Value = UnitFactor.ConvertToMaskAsString(value);
                }
            }
            loading = false;
        }

        /// <summary>A new rule of the kind, its material chosen in the new row.</summary>
        internal void Add()
        {
            // The rule exists before any material is chosen; until then it has no parameter 1.
            CadRuleMod rule = CadRuleBroker.CreateRule(RuleKind);
            loading = true;
            int row = Rows.Add(string.Empty);
            Rows[row].Tag = rule;
            loading = false;
            DataGridView.CurrentCell = Rows[row].Cells[columnMaterial.Index];
        }

        internal void Remove()
        {
            DataGridViewRow row = CurrentRow;
            if (row?.Tag is CadRuleMod rule)
            {
                // an edit still open in the row ends before the rule goes
                DataGridView.CurrentCell = null;
                Rows.Remove(row);
                CadRuleBroker.DeleteRule(rule);
            }
        }

        protected override void CellValueChanged(DataGridViewCellEventArgs e)
        {
            // Header rows (negative index) and rows without a rule in their Tag are ignored.
            if (loading || e.RowIndex < 0 || !(Rows[e.RowIndex].Tag is CadRuleMod rule))
                return;
            string text = Convert.ToString(Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            if (e.ColumnIndex == columnMaterial.Index)
            {
                // The text is looked up as a group of attribute 11; when no group is found,
                // nothing is written and the stored parameter stays as it was.
                CadSubstValueMod group = CadSubstValueBroker.GetSubstValue(text, 11, false);
                if (group != null)
                    CadRuleParameterBroker.CreateOrReplaceParam(rule.Id, 1, ArCalcCadConst.Rule.ParamName.SubstRuleId, group.Id.ToString());
            }
            else if (columnThickness != null && e.ColumnIndex == columnThickness.Index)
            {
                // The shown text is converted back from the display unit before it is stored as
                // parameter 2.
                CadRuleParameterBroker.CreateOrReplaceParam(rule.Id, 2, ArCalcCadConst.Rule.ParamName.PlasterThickness, UnitFactor.ConvertFromMaskAsString(text, 0));
            }
        }
    }
}
