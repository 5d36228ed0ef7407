/*
 * Loads a CostAssignMod into three drop-down lists and two text boxes, and on OK writes the
 * choices back into that same object and stores it through the cost element named by its CostName.
 * The object-kind list drives the value-kind list: each change of object kind refills the value
 * kinds from the new kind and keeps the earlier choice only if the new kind still has it. Formula
 * and conditions are shown through ArCalcExpression.DBFormulaToText and converted back on OK
 * against the chosen object kind. The passed object is changed only when OK gets past both checks
 * in btnOk_Click.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using ArCalcCost;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Forms;
using utilUIDotNet.Util;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// Edits a cost assignment rule of a cost element: object kind, value kind, craft, formula and
    /// conditions (as text, stored in database syntax). OK stores a new rule (id 0) or the changed one.
    /// </summary>
    public class CostAssignDlg : FormDialog
    {
        /// <summary>
        /// The caller's own rule object; btnOk_Click overwrites its fields in place, so the caller
        /// sees the new values through its reference.
        /// </summary>
        private readonly CostAssignMod costAssign;
        /// <summary>
        /// DropDownList keeps the user to the listed objects, so SelectedItem is either one of the
        /// added items or null.
        /// </summary>
        private readonly ControlComboBoxBase cbxObjectKind = new ControlComboBoxBase { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ControlComboBoxBase cbxValueKind = new ControlComboBoxBase { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ControlComboBoxBase cbxCraft = new ControlComboBoxBase { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ControlTextBox tbFormula = new ControlTextBox();
        private readonly ControlTextBox tbConditions = new ControlTextBox();

        public CostAssignDlg(CostAssignMod costAssign)
        {
            this.costAssign = costAssign;
            Text = $"Zuordnungsregel - {costAssign.CostName}";
            ClientSize = new Size(520, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;

            // Labels and fields pair by index, so both arrays must keep the same length and order;
            // row i sits at y = 12 + 34 * i (the Formel row, i = 3, at 114), with its label 3 px
            // lower.
            string[] labels = { "BIM#96#Objektart", "BIM#97#Wertart", "BIM#107#Gewerk", "Formel", "Bedingungen" };
            Control[] fields = { cbxObjectKind, cbxValueKind, cbxCraft, tbFormula, tbConditions };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new ControlLabel { Text = labels[i], Location = new Point(12, 15 + i * 34), AutoSize = true });
                fields[i].Location = new Point(150, 12 + i * 34);
                fields[i].Width = 358;
                Controls.Add(fields[i]);
            }
            // OK has no DialogResult of its own, so the dialog stays open when validation fails;
            // btnOk_Click sets the result itself.
            var btnOk = new ControlButton { Text = "CAD#255#OK", Location = new Point(276, 190), Size = new Size(112, 30) };
            btnOk.Click += btnOk_Click;
            var btnCancel = new ControlButton { Text = "CAD#333#Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(396, 190), Size = new Size(112, 30) };
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // The handler is hooked before the selection is set, so assigning the object kind at
            // 58 runs FillValueKinds and the value kinds exist before 59 selects one.
            cbxObjectKind.Items.AddRange(CadObjectKindBroker.GetObjectKindList(false, true).ToArray());
            cbxObjectKind.SelectedIndexChanged += (s, e) => FillValueKinds();
            // The empty first entry stands for no craft; it is saved as craft id 0.
            cbxCraft.Items.Add(string.Empty);
            cbxCraft.Items.AddRange(CadCraftBroker.Crafts.Values.OrderBy(c => c.Name).ToArray());

            // If the looked-up object is null or not among the items, the list stays unselected,
            // the value-kind list stays empty and OK then asks for a choice.
            cbxObjectKind.SelectedItem = CadObjectKindBroker.GetObjectKindById(costAssign.ObjectKindId);
            cbxValueKind.SelectedItem = CadValueKindBroker.GetValueKindById(costAssign.ValueKindId);
            cbxCraft.SelectedItem = CadCraftBroker.GetCraftById(costAssign.CraftId);
            // A craft id that matches no listed craft falls back to the empty entry.
            if (cbxCraft.SelectedIndex < 0)
                cbxCraft.SelectedIndex = 0;
            tbFormula.Text = ArCalcExpression.DBFormulaToText(costAssign.Formula);
            tbConditions.Text = ArCalcExpression.DBFormulaToText(costAssign.Conditions);
        }

        /// <summary>The value kinds of the chosen object kind.</summary>
        private void FillValueKinds()
        {
            // Kept because Items.Clear drops the selection.
            object selected = cbxValueKind.SelectedItem;
            cbxValueKind.Items.Clear();
            if (cbxObjectKind.SelectedItem is CadObjectKindMod objectKind)
                cbxValueKind.Items.AddRange(objectKind.ValueKinds.Values.OrderBy(v => v.Name).ToArray());
            // Contains compares with Equals; a value kind the new object kind lacks is left
            // unselected, forcing a new choice before OK.
            if (selected != null && cbxValueKind.Items.Contains(selected))
                cbxValueKind.SelectedItem = selected;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only object kind and value kind are required; craft, formula and conditions may be
            // empty.
            if (!(cbxObjectKind.SelectedItem is CadObjectKindMod objectKind) || !(cbxValueKind.SelectedItem is CadValueKindMod valueKind))
            {
                MessageControl.ShowInformation("Bitte Objektart und Wertart wählen.");
                return;
            }
            // If no cost element has this name, the click does nothing: no message, nothing
            // changed, dialog still open.
            CostElementMod costElement = CostElementBroker.GetCostElementByName(costAssign.CostName);
            if (costElement == null)
                return;
            // Ids and names are both written so the rule's stored names match the chosen items.
            costAssign.ObjectKindId = objectKind.Id;
            costAssign.ObjectKind = objectKind.Name;
            costAssign.ValueKindId = valueKind.Id;
            costAssign.ValueKind = valueKind.Name;
            // The empty entry is a string, so the cast gives null and the craft id becomes 0.
            costAssign.CraftId = (cbxCraft.SelectedItem as CadCraftMod)?.Id ?? 0;
            // Text is trimmed and converted against the chosen object kind, so names in the
            // formula resolve against that kind.
            costAssign.Formula = ArCalcExpression.TextToDBFormula(tbFormula.Text.Trim(), objectKind);
            costAssign.Conditions = ArCalcExpression.TextToDBFormula(tbConditions.Text.Trim(), objectKind);
            // Id 0 marks a rule not yet stored: it is inserted; any other id updates the stored
            // rule.
            if (costAssign.Id == 0)
                costElement.InsertCostAssign(costAssign);
            else
                costElement.UpdateCostAssign(costAssign);
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
