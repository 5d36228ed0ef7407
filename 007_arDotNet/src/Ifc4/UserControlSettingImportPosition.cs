/*
 * Exposes the IFC import position settings of this panel as typed properties: radio buttons as
 * bools or as one short per group, the three offset text boxes as doubles, and the site-variant
 * combo box as a short id. The constructor must call InitializeComponent before filling the combo
 * box, because the controls are created there. Changing the IFC reference group first asks an
 * enclosing FormIfc4ImportSetting to update its position and then calls UpdateData. Changing the
 * height group only calls UpdateData.
 */
using CutilDotNet.Translation;
using System;
using System.Windows.Forms;

namespace arDotNet.Ifc4
{
    public partial class UserControlSettingImportPosition : UserControlSettingImportBase
    {
        public bool IfcPosAbsolute { get { return userControlRadioButtonIfcAbsolute.Checked; } set { userControlRadioButtonIfcAbsolute.Checked = value; } }
        public bool IfcPosIfcSite { get { return userControlRadioButtonIfcSite.Checked; } set { userControlRadioButtonIfcSite.Checked = value; } }
        public bool IfcPosPosition { get { return userControlRadioButtonIfcPosition.Checked; } set { userControlRadioButtonIfcPosition.Checked = value; } }
        public bool EliteNiveauZero { get { return userControlRadioButtonNiveauZero.Checked; } set { userControlRadioButtonNiveauZero.Checked = value; } }
        public bool EliteProjectNiveau { get { return userControlRadioButtonProjectNiveau.Checked; } set { userControlRadioButtonProjectNiveau.Checked = value; } }

        /// <summary>
        /// Text that does not parse as a double, including an empty box, reads as 0; both the parse
        /// and the setter's ToString use the current culture's number format.
        /// </summary>
        public double OffsetX { get { if (!double.TryParse(textBoxX.Text, out var t)) return 0; else return t; } set { textBoxX.Text = value.ToString(); } }
        public double OffsetY { get { if (!double.TryParse(textBoxY.Text, out var t)) return 0; else return t; } set { textBoxY.Text = value.ToString(); } }
        public double OffsetZ { get { if (!double.TryParse(textBoxZ.Text, out var t)) return 0; else return t; } set { textBoxZ.Text = value.ToString(); } }

        public UserControlSettingImportPosition()
        {
            InitializeComponent();
            // Ids 2, 4 and 5 are the values IfcSiteVariant reads and writes; SelectedIndex 1 makes
            // id 4 the default selection.
            cbxSiteVariants.Items.Add(new SiteVariant(2, TrtMsg.TranslateText("CAD#4099#Position")));
            cbxSiteVariants.Items.Add(new SiteVariant(4, TrtMsg.TranslateText("CAD#12618#Position und ebene Drehung")));
            cbxSiteVariants.Items.Add(new SiteVariant(5, TrtMsg.TranslateText("CAD#12619#Georeferenzierung berücksichtigen")));
            cbxSiteVariants.SelectedIndex = 1;
        }

        /// <summary>
        /// Combo box item that pairs a variant id with its translated caption; ToString supplies
        /// the shown text and turns a null caption into an empty string.
        /// </summary>
        public class SiteVariant
        {
            public short Id { get; }
            public string Text { get; }
            public SiteVariant(short id, string text) { Id = id; Text = text; }

            public override string ToString() => Text ?? string.Empty;
        }

        public short IfcSiteVariant
        {
            // With no selection the getter falls back to id 2, the first variant added.
            get => (cbxSiteVariants.SelectedItem as SiteVariant)?.Id ?? 2;
            // A value that matches no item leaves the current selection unchanged.
            set { foreach (var it in cbxSiteVariants.Items) if ((it as SiteVariant).Id == value) { cbxSiteVariants.SelectedItem = it; break; } }
        }

        /// <summary>
        /// The designer gives the IFC buttons the values 1 (absolute), 2 (IfcSite) and 3
        /// (position), and the height buttons 1 and 2; these shorts pass through the group box's
        /// GetValue and SetValue.
        /// </summary>
        public short IfcPosition { get { userControlGroupBoxIfc.GetValue(out short t); return t; } set { userControlGroupBoxIfc.SetValue(value); } }
        public short ElitePosition { get { userControlGroupBoxElite.GetValue(out short t); return t; } set { userControlGroupBoxElite.SetValue(value); } }

        public void VisibleSiteVariantUI(Boolean flag)
        {
            cbxSiteVariants.Visible = flag;
        }

        public void EnableOffsetUI(Boolean flag)
        {
            // Each offset text box changes together with its caption and unit label, so a whole
            // row switches at once.
            labelX.Enabled = flag; textBoxX.Enabled = flag; labelXm.Enabled = flag;
            labelY.Enabled = flag; textBoxY.Enabled = flag; labelYm.Enabled = flag;
            labelZ.Enabled = flag; textBoxZ.Enabled = flag; labelZm.Enabled = flag;
        }

        public void VisibleOffsetUI(Boolean flag)
        {
            labelX.Visible = flag; textBoxX.Visible = flag; labelXm.Visible = flag;
            labelY.Visible = flag; textBoxY.Visible = flag; labelYm.Visible = flag;
            labelZ.Visible = flag; textBoxZ.Visible = flag; labelZm.Visible = flag;
        }

        public void EnableElitePositionUI(Boolean flag)
        {
            this.userControlGroupBoxElite.Enabled = flag;
        }

        private void userControlGroupBoxIfc_CheckedChanged(object sender, EventArgs e)
        {
            // The parent form is updated before UpdateData runs; without an enclosing
            // FormIfc4ImportSetting, only UpdateData runs.
            if (TryGetParent(out FormIfc4ImportSetting p))
            {
                p.UpdatePosition();
            }
            this.UpdateData();
        }

        private void userControlGroupBoxElite_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateData();
        }
    }
}
