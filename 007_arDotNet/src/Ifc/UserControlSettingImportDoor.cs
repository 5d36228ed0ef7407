/*
 * Shows one group box holding two radio buttons, set up in InitializeComponent with Value 1
 * (upper) and Value 2 (lower), and exposes the group's selection as the short CreateType. When the
 * checked button changes, the group box raises CheckedChanged and UpdateData is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace arDotNet.Ifc
{
	public class UserControlSettingImportDoor : UserControlSettingImportBase
	{
		#region Controls
		private global::utilUIDotNet.UserControls.UserControlRadioButton userControlRadPreferGeometric;
		private global::utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonPreferParametric;
		private global::utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCreateType;
		#endregion

		#region Attribute
		private System.ComponentModel.IContainer components=null;
		#endregion

		#region Properties

		/// <summary>
		/// Reads and writes only through the group box's GetValue and SetValue, never through the
		/// radio buttons directly; the buttons inside it are given Value 1 and 2.
		/// </summary>
		public short CreateType
		{
			get
			{
				short value;
				userControlGroupBoxCreateType.GetValue(out value);
				return value;
			}
			set
			{
				userControlGroupBoxCreateType.SetValue(value);
			}
		}
		#endregion

		#region Construction I/O
		public UserControlSettingImportDoor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region Event Methods
		private void userControlRadPreferGeometric_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Hooked to the group box rather than to each radio button, so this one handler covers
		/// both choices.
		/// </summary>
		private void userControlGroupBoxCreateType_CheckedChanged(object sender, EventArgs e)
		{
			UpdateData();
		}

		#endregion

		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal; the base call below runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.userControlRadPreferGeometric = new global::utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlRadioButtonPreferParametric = new global::utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlGroupBoxCreateType = new global::utilUIDotNet.Controls.ControlGroupBox();
			this.userControlGroupBoxCreateType.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlRadPreferGeometric
			// 
			this.userControlRadPreferGeometric.AllowDrop = true;
			this.userControlRadPreferGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadPreferGeometric.Checked = false;
			this.userControlRadPreferGeometric.Label = "AR#4342#Türen geometrisch importieren";
			this.userControlRadPreferGeometric.Location = new System.Drawing.Point(12, 32);
			this.userControlRadPreferGeometric.Name = "userControlRadPreferGeometric";
			this.userControlRadPreferGeometric.Size = new System.Drawing.Size(478, 25);
			this.userControlRadPreferGeometric.TabIndex = 1;
			this.userControlRadPreferGeometric.Value = ((short)(2));
			this.userControlRadPreferGeometric.Load += new System.EventHandler(this.userControlRadPreferGeometric_Load);
			// 
			// userControlRadioButtonPreferParametric
			// 
			this.userControlRadioButtonPreferParametric.AllowDrop = true;
			this.userControlRadioButtonPreferParametric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonPreferParametric.Checked = false;
			this.userControlRadioButtonPreferParametric.Label = "AR#4341#Türen bevorzugt parametrisch importieren";
			this.userControlRadioButtonPreferParametric.Location = new System.Drawing.Point(12, 11);
			this.userControlRadioButtonPreferParametric.Name = "userControlRadioButtonPreferParametric";
			this.userControlRadioButtonPreferParametric.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonPreferParametric.TabIndex = 0;
			this.userControlRadioButtonPreferParametric.Value = ((short)(1));
			// 
			// userControlGroupBoxCreateType
			// 
			this.userControlGroupBoxCreateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadPreferGeometric);
			this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonPreferParametric);
			this.userControlGroupBoxCreateType.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxCreateType.Name = "userControlGroupBoxCreateType";
			this.userControlGroupBoxCreateType.Size = new System.Drawing.Size(496, 64);
			this.userControlGroupBoxCreateType.TabIndex = 4;
			this.userControlGroupBoxCreateType.TabStop = false;
			this.userControlGroupBoxCreateType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCreateType_CheckedChanged);
			// 
			// UserControlSettingImportDoor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxCreateType);
			this.Name = "UserControlSettingImportDoor";
			this.Size = new System.Drawing.Size(509, 181);
			this.userControlGroupBoxCreateType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
