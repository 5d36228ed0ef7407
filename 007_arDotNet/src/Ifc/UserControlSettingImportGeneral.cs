/*
 * Lays out two radio-button group boxes and two check boxes that hold general import settings.
 * LoadType is read from the upper group and CodingLevel from the lower one, each with buttons set
 * to Value 1 and 2. CalcGenerate and ObstatAutoFillOpen map to the check boxes. Write-only
 * properties let the caller enable or disable single choices. Any change in a group box or check
 * box calls UpdateData, so every edit is passed on.
 */
using System.Windows.Forms;

namespace arDotNet.Ifc
{
	public class UserControlSettingImportGeneral : UserControlSettingImportBase
	{
		#region// Controls

		private global::utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonOnlyGeometry;
		private global::utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonMakeArchitectureObjects;
		private global::utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonLoadAppend;
		private global::utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonLoadNew;
		private global::utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxLoadType;
		private global::utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCodingLevel;
		private global::utilUIDotNet.UserControls.UserControlCheckBox checkBoxCalcGenerate;
		private global::utilUIDotNet.UserControls.UserControlCheckBox checkBoxObstatAutoFillOpen;
		#endregion

		#region Properties
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Goes through the lower group box, whose two buttons are given Value 1 and 2 in
		/// InitializeComponent; LoadType below works the same way on the upper group.
		/// </summary>
		public short		CodingLevel
		{
			get
			{
				short value;
				userControlGroupBoxCodingLevel.GetValue(out value);
				return value;
			}
			set
			{
				userControlGroupBoxCodingLevel.SetValue(value);
			}
		}
		public short		LoadType
		{
			get
			{
				short value;
				userControlGroupBoxLoadType.GetValue(out value);
				return value;
			}
			set
			{
				userControlGroupBoxLoadType.SetValue(value);
			}
		}
		public bool CalcGenerate
		{
			get => checkBoxCalcGenerate.Checked;
			set => checkBoxCalcGenerate.Checked=value;
		}

		public bool ObstatAutoFillOpen
		{
			get => checkBoxObstatAutoFillOpen.Checked;
			set => checkBoxObstatAutoFillOpen.Checked=value;
		}

		/// <summary>
		/// Write-only: this setter and EnableObstatAutoFillOpen change only Enabled, not Checked,
		/// so the matching bool property still returns the box's Checked value.
		/// </summary>
		public bool EnableCalcGenerate
		{
			set => checkBoxCalcGenerate.Enabled=value;
		}

		public bool EnableObstatAutoFillOpen
		{
			set => checkBoxObstatAutoFillOpen.Enabled=value;
		}

		/// <summary>
		/// Inverted flag: true disables both load-type buttons and false enables them again. The
		/// group box itself and its selected value are not touched here.
		/// </summary>
		public bool DisableLoadParam
		{
			set
			{
				userControlRadioButtonLoadAppend.Enabled=!value;
				userControlRadioButtonLoadNew.Enabled=!value;
			}
		}
		#endregion

		#region Construction I/O
		public UserControlSettingImportGeneral()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region Event Methods
		/// <summary>
		/// The radio buttons have no handlers of their own; changes are caught at the two group
		/// boxes. These two handlers and the two check-box handlers only forward to UpdateData.
		/// </summary>
		private void userControlGroupBoxLoadType_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateData();
		}

		private void userControlGroupBoxCodingLevel_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateData();
		}

		private void checkBoxCalcGenerate_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateData();
		}

		private void checkBoxObstatAutoFillOpen_CheckedChanged(object sender, System.EventArgs e)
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
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether disposing is true or false, so the base class can release its own
			// resources on both paths.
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
			this.userControlRadioButtonMakeArchitectureObjects = new global::utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlRadioButtonOnlyGeometry = new global::utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlRadioButtonLoadAppend = new global::utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlRadioButtonLoadNew = new global::utilUIDotNet.UserControls.UserControlRadioButton();
			this.userControlGroupBoxLoadType = new global::utilUIDotNet.Controls.ControlGroupBox();
			this.userControlGroupBoxCodingLevel = new global::utilUIDotNet.Controls.ControlGroupBox();
			this.checkBoxCalcGenerate = new global::utilUIDotNet.UserControls.UserControlCheckBox();
			this.checkBoxObstatAutoFillOpen = new global::utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxLoadType.SuspendLayout();
			this.userControlGroupBoxCodingLevel.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlRadiobuttonMakeArchitectureObjects
			// 
			this.userControlRadioButtonMakeArchitectureObjects.AllowDrop = true;
			this.userControlRadioButtonMakeArchitectureObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonMakeArchitectureObjects.Checked = false;
			this.userControlRadioButtonMakeArchitectureObjects.Label = "AR#4329#Architekturobjekte erzeugen";
			this.userControlRadioButtonMakeArchitectureObjects.Location = new System.Drawing.Point(12, 11);
			this.userControlRadioButtonMakeArchitectureObjects.Name = "userControlRadioButtonMakeArchitectureObjects";
			this.userControlRadioButtonMakeArchitectureObjects.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonMakeArchitectureObjects.TabIndex = 2;
			this.userControlRadioButtonMakeArchitectureObjects.Value = ((short)(1));
			// 
			// userControlRadiobuttonOnlyGeometry
			// 
			this.userControlRadioButtonOnlyGeometry.AllowDrop = true;
			this.userControlRadioButtonOnlyGeometry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonOnlyGeometry.Checked = false;
			this.userControlRadioButtonOnlyGeometry.Label = "AR#4330#Nur Geometrie erzeugen";
			this.userControlRadioButtonOnlyGeometry.Location = new System.Drawing.Point(12, 32);
			this.userControlRadioButtonOnlyGeometry.Name = "userControlRadioButtonOnlyGeometry";
			this.userControlRadioButtonOnlyGeometry.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonOnlyGeometry.TabIndex = 3;
			this.userControlRadioButtonOnlyGeometry.Value = ((short)(2));
			// 
			// userControlRadioButtonLoadAppend
			// 
			this.userControlRadioButtonLoadAppend.AllowDrop = true;
			this.userControlRadioButtonLoadAppend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonLoadAppend.Checked = false;
			this.userControlRadioButtonLoadAppend.Label = "AR#4344#IFC - Datei zur aktuellen Zeichnung hinzufügen";
			this.userControlRadioButtonLoadAppend.Location = new System.Drawing.Point(12, 32);
			this.userControlRadioButtonLoadAppend.Name = "userControlRadioButtonLoadAppend";
			this.userControlRadioButtonLoadAppend.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonLoadAppend.TabIndex = 1;
			this.userControlRadioButtonLoadAppend.Value = ((short)(2));
			// 
			// userControlRadiobuttonLoadNew
			// 
			this.userControlRadioButtonLoadNew.AllowDrop = true;
			this.userControlRadioButtonLoadNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonLoadNew.Checked = false;
			this.userControlRadioButtonLoadNew.Label = "AR#4343#IFC - Datei als neue Zeichnung laden";
			this.userControlRadioButtonLoadNew.Location = new System.Drawing.Point(12, 11);
			this.userControlRadioButtonLoadNew.Name = "userControlRadioButtonLoadNew";
			this.userControlRadioButtonLoadNew.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonLoadNew.TabIndex = 0;
			this.userControlRadioButtonLoadNew.Value = ((short)(1));
			// 
			// userControlGroupBoxLoadType
			// 
			this.userControlGroupBoxLoadType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlGroupBoxLoadType.Controls.Add(this.userControlRadioButtonLoadAppend);
			this.userControlGroupBoxLoadType.Controls.Add(this.userControlRadioButtonLoadNew);
			this.userControlGroupBoxLoadType.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxLoadType.Name = "userControlGroupBoxLoadType";
			this.userControlGroupBoxLoadType.Size = new System.Drawing.Size(496, 64);
			this.userControlGroupBoxLoadType.TabIndex = 2;
			this.userControlGroupBoxLoadType.TabStop = false;
			this.userControlGroupBoxLoadType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxLoadType_CheckedChanged);
			// 
			// userControlGroupBoxCodingLevel
			// 
			this.userControlGroupBoxCodingLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonOnlyGeometry);
			this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonMakeArchitectureObjects);
			this.userControlGroupBoxCodingLevel.Location = new System.Drawing.Point(3, 72);
			this.userControlGroupBoxCodingLevel.Name = "userControlGroupBoxCodingLevel";
			this.userControlGroupBoxCodingLevel.Size = new System.Drawing.Size(496, 64);
			this.userControlGroupBoxCodingLevel.TabIndex = 3;
			this.userControlGroupBoxCodingLevel.TabStop = false;
			this.userControlGroupBoxCodingLevel.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCodingLevel_CheckedChanged);
			// 
			// checkBoxCalcGenerate
			// 
			this.checkBoxCalcGenerate.AllowDrop = true;
			this.checkBoxCalcGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxCalcGenerate.AutoSize = true;
			this.checkBoxCalcGenerate.Caption = "AR#4522#Eigenschaften für freie Objekte erzeugen";
			this.checkBoxCalcGenerate.Checked = false;
			this.checkBoxCalcGenerate.Location = new System.Drawing.Point(17, 142);
			this.checkBoxCalcGenerate.Name = "checkBoxCalcGenerate";
			this.checkBoxCalcGenerate.Size = new System.Drawing.Size(478, 25);
			this.checkBoxCalcGenerate.TabIndex = 4;
			this.checkBoxCalcGenerate.CheckedChanged += new System.EventHandler(this.checkBoxCalcGenerate_CheckedChanged);
			// 
			// checkBoxObstatAutoFillOpen
			// 
			this.checkBoxObstatAutoFillOpen.AllowDrop = true;
			this.checkBoxObstatAutoFillOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxObstatAutoFillOpen.AutoSize = true;
			this.checkBoxObstatAutoFillOpen.Caption = "AR#5339#Umbauplanung - Öffnungen automatisch ausfüllen";
			this.checkBoxObstatAutoFillOpen.Checked = false;
			this.checkBoxObstatAutoFillOpen.Location = new System.Drawing.Point(17, 168);
			this.checkBoxObstatAutoFillOpen.Name = "checkBoxObstatAutoFillOpen";
			this.checkBoxObstatAutoFillOpen.Size = new System.Drawing.Size(478, 25);
			this.checkBoxObstatAutoFillOpen.TabIndex = 4;
			this.checkBoxObstatAutoFillOpen.CheckedChanged += new System.EventHandler(this.checkBoxObstatAutoFillOpen_CheckedChanged);
			// 
			// UserControlSettingImportGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.checkBoxCalcGenerate);
			this.Controls.Add(this.checkBoxObstatAutoFillOpen);
			this.Controls.Add(this.userControlGroupBoxCodingLevel);
			this.Controls.Add(this.userControlGroupBoxLoadType);
			this.Name = "UserControlSettingImportGeneral";
			this.Size = new System.Drawing.Size(509, 199);
			this.userControlGroupBoxLoadType.ResumeLayout(false);
			this.userControlGroupBoxCodingLevel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
