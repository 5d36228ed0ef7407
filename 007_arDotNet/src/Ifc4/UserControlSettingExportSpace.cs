/*
 * Keeps a short space export setting in step with a group of radio buttons. UpdateControl pushes
 * SettingValue into the group box while isUpdating is set. The group box's CheckedChanged handler
 * reads the selection back into SettingValue and calls UpdateData, skipping events raised during
 * that push.
 */
using System;
using System.Windows.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc4
{
	/// <summary>
	/// UserControl element exports IFC-spaces
	/// </summary>
	public class UserControlSettingExportSpace : UserControlSettingExportBase
	{
		#region Members

		/// <summary>
		/// True only inside UpdateControl, so the change handler can tell its own writes from user
		/// input.
		/// </summary>
		private bool isUpdating;
		private System.ComponentModel.IContainer components;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxSpaceRep;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxRoom2D;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonRoom3D;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonRoomClipping;
		private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonRoomBoundary;

		#endregion

		public ControlGroupBox GroupBoxSpaceRep
		{
            get { return userControlGroupBoxSpaceRep; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public UserControlSettingExportSpace()
			: base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			isUpdating = false;
		}

		/// <summary>
		/// Update control with values.
		/// </summary>
		protected override void UpdateControl()
		{
			isUpdating = true;
			userControlGroupBoxSpaceRep.SetValue(SettingValue);
			isUpdating = false;
		}

		/// <summary>
		/// Änderung der Raumdarstellung
		/// </summary>
		private void userControlGroupBoxSpaceRep_CheckedChanged(object sender, EventArgs e)
		{
			short l = 0;
			if (!isUpdating)
			{
				// Only user changes reach here; the selected value is copied into SettingValue
				// before UpdateData runs.
				userControlGroupBoxSpaceRep.GetValue(out l);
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

        /// <summary>
        /// Lays out the controls; the 2D checkbox is checked and disabled, and the radio buttons
        /// carry Values 1, 2 and 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlGroupBoxSpaceRep        = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxRoom2D          = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlRadioButtonRoom3D       = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonRoomClipping = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonRoomBoundary = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlGroupBoxSpaceRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxSpaceRep
            // 
            this.userControlGroupBoxSpaceRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxSpaceRep.Controls.Add(this.userControlCheckBoxRoom2D);
            this.userControlGroupBoxSpaceRep.Controls.Add(this.userControlRadioButtonRoom3D);
            this.userControlGroupBoxSpaceRep.Controls.Add(this.userControlRadioButtonRoomClipping);
            this.userControlGroupBoxSpaceRep.Controls.Add(this.userControlRadioButtonRoomBoundary);
            this.userControlGroupBoxSpaceRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxSpaceRep.Name = "userControlGroupBoxSpaceRep";
            this.userControlGroupBoxSpaceRep.Size = new System.Drawing.Size(496, 117);
            this.userControlGroupBoxSpaceRep.TabIndex = 0;
            this.userControlGroupBoxSpaceRep.TabStop = false;
            this.userControlGroupBoxSpaceRep.Text = "AR#880#Darstellung";
            this.userControlGroupBoxSpaceRep.CheckedChanged += new System.EventHandler(this.userControlGroupBoxSpaceRep_CheckedChanged);
            // 
            // userControlCheckBoxRoom2D
            // 
            this.userControlCheckBoxRoom2D.AllowDrop = true;
            this.userControlCheckBoxRoom2D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlCheckBoxRoom2D.Caption = "AR#5605#2D Raumkontur (wird immer geschrieben)##IFC";
            this.userControlCheckBoxRoom2D.Checked = true;
            this.userControlCheckBoxRoom2D.Enabled = false;
            this.userControlCheckBoxRoom2D.Location = new System.Drawing.Point(12, 18);
            this.userControlCheckBoxRoom2D.Name = "userControlCheckBoxRoom2D";
            this.userControlCheckBoxRoom2D.Size = new System.Drawing.Size(478, 25);
            this.userControlCheckBoxRoom2D.TabIndex = 1;
            // 
            // userControlRadioButtonRoom3D
            // 
            this.userControlRadioButtonRoom3D.AllowDrop = true;
            this.userControlRadioButtonRoom3D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonRoom3D.Checked = false;
            this.userControlRadioButtonRoom3D.Label = "AR#5606#Vereinfachtes Raumvolumen##IFC";
            this.userControlRadioButtonRoom3D.Location = new System.Drawing.Point(12, 41);
            this.userControlRadioButtonRoom3D.Name = "userControlRadioButtonRoom3D";
            this.userControlRadioButtonRoom3D.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonRoom3D.TabIndex = 2;
            this.userControlRadioButtonRoom3D.Value = 1;
            // 
            // userControlRadioButtonRoomClipping
            // 
            this.userControlRadioButtonRoomClipping.AllowDrop = true;
            this.userControlRadioButtonRoomClipping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonRoomClipping.Checked = false;
            this.userControlRadioButtonRoomClipping.Label = "AR#5607#Raumvolumen mit komplexem Clipping##IFC";
            this.userControlRadioButtonRoomClipping.Location = new System.Drawing.Point(12, 62);
            this.userControlRadioButtonRoomClipping.Name = "userControlRadioButtonRoomClipping";
            this.userControlRadioButtonRoomClipping.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonRoomClipping.TabIndex = 3;
            this.userControlRadioButtonRoomClipping.Value = 2;
            // 
            // userControlRadioButtonRoomBoundary
            // 
            this.userControlRadioButtonRoomBoundary.AllowDrop = true;
            this.userControlRadioButtonRoomBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonRoomBoundary.Checked = false;
            this.userControlRadioButtonRoomBoundary.Label = "AR#5608#Raumvolumen inkl. Raumbegrenzungsflächen##IFC";
            this.userControlRadioButtonRoomBoundary.Location = new System.Drawing.Point(12, 83);
            this.userControlRadioButtonRoomBoundary.Name = "userControlRadioButtonRoomBoundary";
            this.userControlRadioButtonRoomBoundary.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonRoomBoundary.TabIndex = 4;
            this.userControlRadioButtonRoomBoundary.Value = 3;
            // 
            // UserControlSettingExportSpace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxSpaceRep);
            this.Name = "UserControlSettingExportSpace";
            this.Size = new System.Drawing.Size(509, 231);
            this.userControlGroupBoxSpaceRep.ResumeLayout(false);
            this.ResumeLayout(false);
        }		
	}
}
