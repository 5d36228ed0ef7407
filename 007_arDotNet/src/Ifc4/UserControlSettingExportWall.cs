/*
 * Edits two wall export settings: the representation, held in SettingValue and exposed as WallRep,
 * and a maximum clipping-plane count held in wallMaxClipping_. Both property setters refresh the
 * controls through UpdateControl, which writes under the isUpdating flag so the text box and group
 * box handlers ignore those writes. User edits flow the other way: the handlers store the new
 * value and call UpdateData.
 */
using System;
using System.Windows.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc4
{
	/// <summary>
	/// UserControl IFC-Export für Wände.
	/// </summary>
	public class UserControlSettingExportWall : UserControlSettingExportBase
	{
		#region Members
		/// <summary>
		/// Default and fallback for the clipping-plane count.
		/// </summary>
		private const uint EXPORT_WALL_MAX_CLIPPING_PLANES = 20;

		private bool isUpdating;
		private uint wallMaxClipping_ = EXPORT_WALL_MAX_CLIPPING_PLANES;
		private System.ComponentModel.IContainer components;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxWallRep;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonWallPart;
		private utilUIDotNet.Controls.ControlLabel controlLabelMaxPlyMaterial1;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonWallPartClipping;
		private utilUIDotNet.Controls.ControlLabel controlLabelMaxPlyMaterial2;
		private utilUIDotNet.Controls.ControlLabel controlLabelMaxPlyCutClip;
		private utilUIDotNet.Controls.ControlLabel controlLabelMaxClipping;
		private utilUIDotNet.UserControls.UserControlTextBox userControlTextBoxMaxClipping;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonWallComplete;
		private utilUIDotNet.Controls.ControlLabel controlLabelMaxPlyGeometry;

		#endregion

		public uint WallMaxClipping
		{   // Maximale Anzahl der Begrenzungsflaechen für Wandteile
			get { return wallMaxClipping_; }
			set
			{
				wallMaxClipping_ = value;
				UpdateControl();
			}
		}
		public short WallRep
		{   // Darstellung der Wand
			get { return SettingValue; }
			set
			{
				SettingValue = value;
				UpdateControl();
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public UserControlSettingExportWall()
			: base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Each setter calls UpdateControl, so after construction the text box reads 20 and the
			// group box is set to the first radio button's Value, 1.
			WallMaxClipping = EXPORT_WALL_MAX_CLIPPING_PLANES;
			WallRep = userControlRadioButtonWallPart.Value;
		}

		/// <summary>
		/// Update control with values.
		/// </summary>
		protected override void UpdateControl()
		{
			isUpdating = true;
			userControlTextBoxMaxClipping.Text = WallMaxClipping.ToString();
			userControlGroupBoxWallRep.SetValue(WallRep);
			isUpdating = false;
		}

		private void userControlTextBoxMaxClipping_TextChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				uint ul = EXPORT_WALL_MAX_CLIPPING_PLANES;
				// Parsing is unsigned, so negative, empty or non-numeric text fails here.
				if (UInt32.TryParse(userControlTextBoxMaxClipping.Text, out ul))
				{
					// Only the field is set, so the text box keeps what the user typed.
					wallMaxClipping_ = ul;
				}
				else
				{
					// TryParse leaves ul at 0 on failure, so the default is assigned explicitly;
					// typing "abc" or "-5" stores 20.
					wallMaxClipping_ = EXPORT_WALL_MAX_CLIPPING_PLANES;
				}
				UpdateData();
			}
		}

		/// <summary>
		/// Änderung des Darstellungsmodus (Gesamt- oder Teilwand)
		/// </summary>
		private void userControlGroupBoxWallRep_CheckedChanged(object sender, EventArgs e)
		{
			short l = 0;
			if (!isUpdating)
			{
				// The radio buttons carry Values 1 to 3, and the selection is stored through
				// SettingValue, the same backing WallRep reads.
				userControlGroupBoxWallRep.GetValue(out l);
				SettingValue = l;
				UpdateData();
			}
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.userControlGroupBoxWallRep                  = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlRadioButtonWallPart              = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.controlLabelMaxPlyMaterial1                 = new utilUIDotNet.Controls.ControlLabel();
            this.userControlRadioButtonWallPartClipping      = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.controlLabelMaxPlyMaterial2                 = new utilUIDotNet.Controls.ControlLabel();
            this.controlLabelMaxPlyCutClip                   = new utilUIDotNet.Controls.ControlLabel();
            this.controlLabelMaxClipping                     = new utilUIDotNet.Controls.ControlLabel();
            this.userControlTextBoxMaxClipping               = new utilUIDotNet.UserControls.UserControlTextBox();
            this.userControlRadioButtonWallComplete          = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.controlLabelMaxPlyGeometry                  = new utilUIDotNet.Controls.ControlLabel();
            this.userControlGroupBoxWallRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxWallRep
            // 
            this.userControlGroupBoxWallRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxWallRep.Controls.Add(this.userControlRadioButtonWallPart);
            this.userControlGroupBoxWallRep.Controls.Add(this.controlLabelMaxPlyMaterial1);
            this.userControlGroupBoxWallRep.Controls.Add(this.userControlRadioButtonWallPartClipping);
            this.userControlGroupBoxWallRep.Controls.Add(this.controlLabelMaxPlyMaterial2);
            this.userControlGroupBoxWallRep.Controls.Add(this.controlLabelMaxPlyCutClip);
            this.userControlGroupBoxWallRep.Controls.Add(this.controlLabelMaxClipping);
            this.userControlGroupBoxWallRep.Controls.Add(this.userControlTextBoxMaxClipping);
            this.userControlGroupBoxWallRep.Controls.Add(this.userControlRadioButtonWallComplete);
            this.userControlGroupBoxWallRep.Controls.Add(this.controlLabelMaxPlyGeometry);
            this.userControlGroupBoxWallRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxWallRep.Name = "userControlGroupBoxWallRep";
            this.userControlGroupBoxWallRep.Size = new System.Drawing.Size(496, 208);
            this.userControlGroupBoxWallRep.TabIndex = 0;
            this.userControlGroupBoxWallRep.TabStop = false;
            this.userControlGroupBoxWallRep.Text = "AR#880#Darstellung";
            this.userControlGroupBoxWallRep.CheckedChanged += new System.EventHandler(this.userControlGroupBoxWallRep_CheckedChanged);
            // 
            // userControlRadioButtonWallPart
            // 
            this.userControlRadioButtonWallPart.AllowDrop = true;
            this.userControlRadioButtonWallPart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonWallPart.Checked = false;
            this.userControlRadioButtonWallPart.Label = "AR#5609#Teilwände pro Achsenelement##IFC";
            this.userControlRadioButtonWallPart.Location = new System.Drawing.Point(12, 18);
            this.userControlRadioButtonWallPart.Name = "userControlRadioButtonWallPart";
            this.userControlRadioButtonWallPart.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonWallPart.TabIndex = 1;
            this.userControlRadioButtonWallPart.Value = 1;
            // 
            // controlLabelMaxPlyMaterial1
            // 
            this.controlLabelMaxPlyMaterial1.AutoSize = true;
            this.controlLabelMaxPlyMaterial1.Location = new System.Drawing.Point(33, 42);
            this.controlLabelMaxPlyMaterial1.MaximumSize = new System.Drawing.Size(400, 19);
            this.controlLabelMaxPlyMaterial1.Name = "controlLabelMaxPlyMaterial1";
            this.controlLabelMaxPlyMaterial1.Size = new System.Drawing.Size(257, 15);
            this.controlLabelMaxPlyMaterial1.Style = utilUIDotNet.Controls.ControlLabelStyle.Label;
            this.controlLabelMaxPlyMaterial1.TabIndex = 2;
            this.controlLabelMaxPlyMaterial1.Text = "AR#5610#Parametrische Materialschichtung##IFC";
            this.controlLabelMaxPlyMaterial1.TooltipText = "";
            this.controlLabelMaxPlyMaterial1.WordWrap = true;
            // 
            // userControlRadioButtonWallPartClipping
            // 
            this.userControlRadioButtonWallPartClipping.AllowDrop = true;
            this.userControlRadioButtonWallPartClipping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonWallPartClipping.Checked = false;
            this.userControlRadioButtonWallPartClipping.Label = "AR#5609#Teilwände pro Achsenelement##IFC";
            this.userControlRadioButtonWallPartClipping.Location = new System.Drawing.Point(12, 60);
            this.userControlRadioButtonWallPartClipping.Name = "userControlRadioButtonWallPartClipping";
            this.userControlRadioButtonWallPartClipping.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonWallPartClipping.TabIndex = 3;
            this.userControlRadioButtonWallPartClipping.Value = 2;
            // 
            // controlLabelMaxPlyMaterial2
            // 
            this.controlLabelMaxPlyMaterial2.AutoSize = true;
            this.controlLabelMaxPlyMaterial2.Location = new System.Drawing.Point(33, 88);
            this.controlLabelMaxPlyMaterial2.MaximumSize = new System.Drawing.Size(400, 19);
            this.controlLabelMaxPlyMaterial2.Name = "controlLabelMaxPlyMaterial2";
            this.controlLabelMaxPlyMaterial2.Size = new System.Drawing.Size(257, 15);
            this.controlLabelMaxPlyMaterial2.Style = utilUIDotNet.Controls.ControlLabelStyle.Label;
            this.controlLabelMaxPlyMaterial2.TabIndex = 4;
            this.controlLabelMaxPlyMaterial2.Text = "AR#5610#Parametrische Materialschichtung##IFC";
            this.controlLabelMaxPlyMaterial2.TooltipText = "";
            this.controlLabelMaxPlyMaterial2.WordWrap = true;
            // 
            // controlLabelMaxPlyCutClip
            // 
            this.controlLabelMaxPlyCutClip.AutoSize = true;
            this.controlLabelMaxPlyCutClip.Location = new System.Drawing.Point(33, 108);
            this.controlLabelMaxPlyCutClip.MaximumSize = new System.Drawing.Size(400, 19);
            this.controlLabelMaxPlyCutClip.Name = "controlLabelMaxPlyCutClip";
            this.controlLabelMaxPlyCutClip.Size = new System.Drawing.Size(288, 15);
            this.controlLabelMaxPlyCutClip.Style = utilUIDotNet.Controls.ControlLabelStyle.Label;
            this.controlLabelMaxPlyCutClip.TabIndex = 5;
            this.controlLabelMaxPlyCutClip.Text = "AR#5611#Verschneidung über Begrenzungsebenen##IFC";
            this.controlLabelMaxPlyCutClip.TooltipText = "";
            this.controlLabelMaxPlyCutClip.WordWrap = true;
            // 
            // controlLabelMaxClipping
            // 
            this.controlLabelMaxClipping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlLabelMaxClipping.AutoSize = true;
            this.controlLabelMaxClipping.Location = new System.Drawing.Point(205, 126);
            this.controlLabelMaxClipping.MaximumSize = new System.Drawing.Size(400, 19);
            this.controlLabelMaxClipping.Name = "controlLabelMaxClipping";
            this.controlLabelMaxClipping.Size = new System.Drawing.Size(229, 15);
            this.controlLabelMaxClipping.Style = utilUIDotNet.Controls.ControlLabelStyle.Label;
            this.controlLabelMaxClipping.TabIndex = 6;
            this.controlLabelMaxClipping.Text = "AR#5612#Begrenzungsebenen Teilwand##IFC";
            this.controlLabelMaxClipping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlLabelMaxClipping.TooltipText = "";
            this.controlLabelMaxClipping.WordWrap = true;
            // 
            // userControlTextBoxMaxClipping
            // 
            this.userControlTextBoxMaxClipping.AllowDrop = true;
            this.userControlTextBoxMaxClipping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.userControlTextBoxMaxClipping.AutoSize = true;
            this.userControlTextBoxMaxClipping.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.userControlTextBoxMaxClipping.Location = new System.Drawing.Point(440, 126);
            this.userControlTextBoxMaxClipping.MaxLength = 32767; 
            this.userControlTextBoxMaxClipping.Multiline = false;
            this.userControlTextBoxMaxClipping.Name = "userControlTextBoxMaxClipping";
            this.userControlTextBoxMaxClipping.PasswordChar = '\0';
            this.userControlTextBoxMaxClipping.ReadOnly = false;
            this.userControlTextBoxMaxClipping.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.userControlTextBoxMaxClipping.SelectedText = "";
            this.userControlTextBoxMaxClipping.Size = new System.Drawing.Size(50, 20);
            this.userControlTextBoxMaxClipping.TabIndex = 7;
            this.userControlTextBoxMaxClipping.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.userControlTextBoxMaxClipping.TextBoxDockStyle = utilUIDotNet.UserControls.UserControlTextBox.TextboxDockStyle.Undock;
            this.userControlTextBoxMaxClipping.TooltipText = "";
            this.userControlTextBoxMaxClipping.WordWrap = false;
            this.userControlTextBoxMaxClipping.TextChanged += new System.EventHandler(this.userControlTextBoxMaxClipping_TextChanged);
            // 
            // userControlRadioButtonWallComplete
            // 
            this.userControlRadioButtonWallComplete.AllowDrop = true;
            this.userControlRadioButtonWallComplete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonWallComplete.Checked = false;
            this.userControlRadioButtonWallComplete.Label = "AR#5613#Gesamtwand##IFC";
            this.userControlRadioButtonWallComplete.Location = new System.Drawing.Point(12, 144);
            this.userControlRadioButtonWallComplete.Name = "userControlRadioButtonWallComplete";
            this.userControlRadioButtonWallComplete.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonWallComplete.TabIndex = 8;
            this.userControlRadioButtonWallComplete.Value = 3;
            // 
            // controlLabelMaxPlyGeometry
            // 
            this.controlLabelMaxPlyGeometry.AutoSize = true;
            this.controlLabelMaxPlyGeometry.Location = new System.Drawing.Point(33, 172);
            this.controlLabelMaxPlyGeometry.MaximumSize = new System.Drawing.Size(400, 19);
            this.controlLabelMaxPlyGeometry.Name = "controlLabelMaxPlyGeometry";
            this.controlLabelMaxPlyGeometry.Size = new System.Drawing.Size(303, 15);
            this.controlLabelMaxPlyGeometry.Style = utilUIDotNet.Controls.ControlLabelStyle.Label;
            this.controlLabelMaxPlyGeometry.TabIndex = 9;
            this.controlLabelMaxPlyGeometry.Text = "AR#5614#Geometrische Materialschichtung##IFC";
            this.controlLabelMaxPlyGeometry.TooltipText = "";
            this.controlLabelMaxPlyGeometry.WordWrap = true;
            // 
            // UserControlSettingExportWall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxWallRep);
            this.Name = "UserControlSettingExportWall";
            this.Size = new System.Drawing.Size(509, 231);
            this.userControlGroupBoxWallRep.ResumeLayout(false);
            this.userControlGroupBoxWallRep.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
