/*
 * Maps one checkbox onto the window export setting: checked stores 1, unchecked stores
 * EXPORT_WINDOW_PARAMETRIC (2). UpdateControl writes the checkbox from SettingValue under
 * isUpdating. The checkbox handler writes SettingValue back and calls UpdateData, but only for
 * user changes.
 */
using System;
using System.Windows.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc4
{
	/// <summary>
	/// UserControl Aktiviert die Steuerun der Geometrieexports
	/// </summary>
	 public class UserControlSettingExportWindow : UserControlSettingExportBase
	{
		#region Members
		private const int EXPORT_WINDOW_PARAMETRIC = 2;
		private bool isUpdating;
		private System.ComponentModel.IContainer components;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxWindowRep;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public UserControlSettingExportWindow()
			: base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Starts at 2, matching the checkbox's unchecked designer state.
			SettingValue = EXPORT_WINDOW_PARAMETRIC;
			isUpdating = false;
		}

		/// <summary>
		/// GroupBox rep
		/// </summary>
		public ControlGroupBox GroupBoxWindowRep
		{
            get { return userControlGroupBoxWindowRep; }
		}

		protected override void UpdateControl()
		{
			isUpdating = true;
			// Any value other than 1 shows unchecked; a stored 0 or 3 stays until the user
			// toggles, which then writes 1 or 2.
			userControlCheckBoxGeometric.Checked = SettingValue == 1;
			isUpdating = false;
		}

		private void userControlCheckBoxGeometric_CheckedChanged(object sender, EventArgs e)
		{
			if (!isUpdating)
			{
				if (userControlCheckBoxGeometric.Checked)
					SettingValue = 1;
				else
					SettingValue = EXPORT_WINDOW_PARAMETRIC;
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
        /// Only the checkbox gets a change handler; the group box is layout only.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlGroupBoxWindowRep        = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxGeometric        = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxWindowRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxWindowRep
            // 
            this.userControlGroupBoxWindowRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxWindowRep.Controls.Add(this.userControlCheckBoxGeometric);
            this.userControlGroupBoxWindowRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxWindowRep.Name = "userControlGroupBoxWindowRep";
            this.userControlGroupBoxWindowRep.Size = new System.Drawing.Size(496, 54);
            this.userControlGroupBoxWindowRep.TabIndex = 5;
            this.userControlGroupBoxWindowRep.TabStop = false;
            this.userControlGroupBoxWindowRep.Text = "AR#880#Darstellung";
            // 
            // userControlCheckBoxGeometric
            // 
            this.userControlCheckBoxGeometric.AllowDrop = true;
            this.userControlCheckBoxGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlCheckBoxGeometric.Caption = "AR#4338#Fenster nur geometrisch exportieren.";
            this.userControlCheckBoxGeometric.Checked = false;
            this.userControlCheckBoxGeometric.Location = new System.Drawing.Point(12, 17);
            this.userControlCheckBoxGeometric.Name = "userControlCheckBoxGeometric";
            this.userControlCheckBoxGeometric.Size = new System.Drawing.Size(478, 26);
            this.userControlCheckBoxGeometric.TabIndex = 14;
            this.userControlCheckBoxGeometric.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGeometric_CheckedChanged);
            // 
            // UserControlSettingExportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxWindowRep);
            this.Name = "UserControlSettingExportWindow";
            this.Size = new System.Drawing.Size(509, 231);
            this.userControlGroupBoxWindowRep.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
