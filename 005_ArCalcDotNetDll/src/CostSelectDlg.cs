/*
 * Shows the rules that apply to one CAD object for one cost element, the first preselected, and on
 * OK assigns the object's cost by the chosen rule. The list passed in is shared with the caller:
 * after OK it holds only the chosen rule, while Cancel leaves it unchanged. A double click acts as
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ArCalcCad;
using ArCalcCost;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// Asks which of several rules that apply to an object is used for the cost element. OK gives
    /// the object the cost by the chosen rule and leaves only that rule in the list.
    /// </summary>
    public class CostSelectDlg : FormDialog
    {
        /// <summary>
        /// Shared with the caller; btnOk_Click trims it in place.
        /// </summary>
        private readonly List<CostAssignMod> assList;
        private readonly CadObjectMod cadObject;
        private readonly CostElementMod costElement;
        private readonly ListBox lbxAssigns;
        private readonly ControlButton btnOk;

        public CostSelectDlg(List<CostAssignMod> assList, CadObjectMod cadObject, CostElementMod costElement)
        {
            this.assList = assList;
            this.cadObject = cadObject;
            this.costElement = costElement;

            Text = "BIM#244#Zuordnungsregeln";
            ClientSize = new Size(520, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            var label = new ControlLabel { Location = new Point(12, 9), Size = new Size(496, 38), Text = $"{cadObject.DisplayText}\n{costElement}" };
            lbxAssigns = new ListBox { Location = new Point(12, 50), Size = new Size(496, 160), IntegralHeight = false };
            lbxAssigns.Items.AddRange(assList.ToArray());
            // Index 0 needs a non-empty list; ListContainer.AssignManually opens this dialog only
            // with two or more rules.
            lbxAssigns.SelectedIndex = 0;
            // The lambda reads btnOk when clicked, after it is assigned at 142.
            lbxAssigns.DoubleClick += (s, e) => btnOk.PerformClick();
            // DialogResult OK closes the dialog after btnOk_Click has run.
            btnOk = new ControlButton { Text = "CAD#255#OK", DialogResult = DialogResult.OK, Location = new Point(276, 220), Size = new Size(112, 30) };
            btnOk.Click += btnOk_Click;
            var btnCancel = new ControlButton { Text = "CAD#333#Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(396, 220), Size = new Size(112, 30) };
            Controls.AddRange(new Control[] { label, lbxAssigns, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without a selection nothing is assigned, yet the dialog still closes with OK.
            if (!(lbxAssigns.SelectedItem is CostAssignMod chosen))
                return;
            ArCalcFunction.DoAssignObjKind(chosen, cadObject, costElement, false);
            // Everything except the chosen rule is removed, so the caller's list ends up with that
            // rule alone.
            assList.RemoveAll(a => a != chosen);
        }
    }
}
