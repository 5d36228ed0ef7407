/*
 * Edits the wall-connection settings of an import. A group of three radio buttons chooses the
 * connect type, a text box holds the connect tolerance as a percent, and a checkbox holds a flag
 * for ignoring limit planes. The tolerance is stored as a fraction and shown as a percent. User
 * edits go through the event handlers into the properties, then to UpdateData. Setting the
 * tolerance from code only rewrites the text box, and isUpdating guards that write.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc
{
	public class UserControlSettingImportWall : UserControlSettingImportBase
	{
		/// <summary>
		/// True while UpdateControl writes the text box, so the tolerance handler does not read its
		/// own output back.
		/// </summary>
		private bool isUpdating = false;
		private const double WALL_CONNECT_TOLERANCE = 0.05;
		double wallConnectTolerance_ = WALL_CONNECT_TOLERANCE;
		private bool expertMode_;
		private IContainer components;
		private UserControlRadioButton userControlRadioButtonDontConnectWalls;
		private UserControlRadioButton userControlRadioButtonConnectEqualWalls;
		private UserControlRadioButton userControlRadioButtonConnectDivergentWalls;
		private UserControlTextBox userControlTextBoxConnectTolerance;
		private utilUIDotNet.Controls.ControlLabel controlLabelConnectTolerance;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxConnectType;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckboxIgnoreLimitPlanes;

		//===============================================================
		public double WallConnectTolerance
		{
			// Negative stored values read as 0.
			get { return Math.Max( wallConnectTolerance_, 0.0); }
			set
			{
				wallConnectTolerance_ = value;
				UpdateControl();
			}
		}
		//===============================================================
		protected void UpdateControl()
		{
			isUpdating = true;
			// The value is stored as a fraction and shown as a percent, so 0.05 becomes 5.
			double regulationPercentValue = ( WallConnectTolerance * 100 );
			this.userControlTextBoxConnectTolerance.Text = regulationPercentValue.ToString();
			isUpdating = false;
		}
		protected void UpdateEnableState()
		{
			// Value 3 belongs to the radio button for connecting walls of divergent height, and
			// only that choice enables the tolerance.
			bool showTolerance = ( ConnectType == 3 );
			this.controlLabelConnectTolerance.Enabled = showTolerance;
			this.userControlTextBoxConnectTolerance.Enabled = showTolerance;
			Invalidate();
		}

		/// <summary>
		/// Hooked to LostFocus, so it runs when the box is left, not on each keystroke. The number
		/// styles allow no sign, so "-5" fails to parse and resets the tolerance to 0.05. Under a
		/// culture with a '.' decimal point, "2.5" gives 0.025.
		/// </summary>
		private void userControlTextBoxConnectTolerance_TextChanged(object sender, EventArgs e)
		{
			if( isUpdating == false )
			{
				double result_ = WALL_CONNECT_TOLERANCE;
				if( Double.TryParse( this.userControlTextBoxConnectTolerance.Text,
									NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint,
									CultureInfo.CurrentCulture.NumberFormat,
									out result_ ) )
					this.WallConnectTolerance = ( result_ / 100.0 );
				else
					this.WallConnectTolerance = WALL_CONNECT_TOLERANCE;
				UpdateData();
			}
		}
		public short ConnectType
		{
			get
			{
				short value;
				// The group box reports the Value of its checked radio button, which is 2, 1 or 3.
				userControlGroupBoxConnectType.GetValue( out value);
				return value;
			}

			set
			{
				userControlGroupBoxConnectType.SetValue( value);
				UpdateEnableState();
			}
		}

		public bool IgnoreLimitPlanes
		{
			get { return userControlCheckboxIgnoreLimitPlanes.Checked;  }
			set { userControlCheckboxIgnoreLimitPlanes.Checked = value;  }
		}
		//===============================================================
		public UserControlSettingImportWall()
		{
			InitializeComponent();

			this.controlLabelConnectTolerance.Visible = expertMode_;
			this.userControlTextBoxConnectTolerance.Visible = expertMode_;
		}

		private void userControlGroupBoxConnectType_CheckedChanged(object sender, EventArgs e)
		{
			UpdateEnableState();
			UpdateData();
		}

		private void userControlCheckboxIgnoreLimitPlanes_CheckedChanged(object sender, EventArgs e)
		{
			UpdateData();
		}
		#region [CODE:Auto Code]
		protected override void Dispose( bool disposing )
		{
			// Releases the designer's component container only on explicit disposal, not from a
			// finalizer.
			if( disposing
				&& ( this.components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.userControlRadioButtonDontConnectWalls = new UserControlRadioButton();
			this.userControlRadioButtonConnectEqualWalls = new UserControlRadioButton();
			this.userControlRadioButtonConnectDivergentWalls = new UserControlRadioButton();
			this.userControlCheckboxIgnoreLimitPlanes = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxConnectType = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlTextBoxConnectTolerance = new UserControlTextBox();
			this.controlLabelConnectTolerance = new utilUIDotNet.Controls.ControlLabel();
			this.userControlGroupBoxConnectType.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlRadioButtonDontConnectWalls
			// 
			this.userControlRadioButtonDontConnectWalls.AllowDrop = true;
			this.userControlRadioButtonDontConnectWalls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonDontConnectWalls.Checked = false;
			this.userControlRadioButtonDontConnectWalls.Label = "AR#4346#Wandteile nicht verbinden";
			this.userControlRadioButtonDontConnectWalls.Location = new System.Drawing.Point(12, 16);
			this.userControlRadioButtonDontConnectWalls.Name = "userControlRadioButtonDontConnectWalls";
			this.userControlRadioButtonDontConnectWalls.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonDontConnectWalls.TabIndex = 0;
			this.userControlRadioButtonDontConnectWalls.Value = ((short)(2));
			// 
			// userControlRadioButtonConnectEqualWalls
			// 
			this.userControlRadioButtonConnectEqualWalls.AllowDrop = true;
			this.userControlRadioButtonConnectEqualWalls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonConnectEqualWalls.Checked = false;
			this.userControlRadioButtonConnectEqualWalls.Label = "AR#4345#Wandteile nur bei gleicher Höhe verbinden";
			this.userControlRadioButtonConnectEqualWalls.Location = new System.Drawing.Point(12, 37);
			this.userControlRadioButtonConnectEqualWalls.Name = "userControlRadioButtonConnectEqualWalls";
			this.userControlRadioButtonConnectEqualWalls.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonConnectEqualWalls.TabIndex = 1;
			this.userControlRadioButtonConnectEqualWalls.Value = ((short)(1));
			// 
			// userControlRadioButtonConnectDivergentWalls
			// 
			this.userControlRadioButtonConnectDivergentWalls.AllowDrop = true;
			this.userControlRadioButtonConnectDivergentWalls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlRadioButtonConnectDivergentWalls.Checked = false;
			this.userControlRadioButtonConnectDivergentWalls.Label = "AR#5447#Wandteile auch bei abweichender Höhe verbinden";
			this.userControlRadioButtonConnectDivergentWalls.Location = new System.Drawing.Point(12, 58);
			this.userControlRadioButtonConnectDivergentWalls.Name = "userControlRadioButtonConnectDivergentWalls";
			this.userControlRadioButtonConnectDivergentWalls.Size = new System.Drawing.Size(478, 25);
			this.userControlRadioButtonConnectDivergentWalls.TabIndex = 2;
			this.userControlRadioButtonConnectDivergentWalls.Value = ((short)(3));
			// 
			// userControlCheckboxIgnoreLimitPlanes
			// 
			this.userControlCheckboxIgnoreLimitPlanes.AllowDrop = true;
			this.userControlCheckboxIgnoreLimitPlanes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlCheckboxIgnoreLimitPlanes.Caption = "AR#4347#Begrenzungsflächen für Wände ignorieren";
			this.userControlCheckboxIgnoreLimitPlanes.Checked = false;
			this.userControlCheckboxIgnoreLimitPlanes.Location = new System.Drawing.Point(17, 126);
			this.userControlCheckboxIgnoreLimitPlanes.Name = "userControlCheckboxIgnoreLimitPlanes";
			this.userControlCheckboxIgnoreLimitPlanes.Size = new System.Drawing.Size(478, 26);
			this.userControlCheckboxIgnoreLimitPlanes.TabIndex = 3;
			this.userControlCheckboxIgnoreLimitPlanes.Visible = false;
			this.userControlCheckboxIgnoreLimitPlanes.CheckedChanged += new System.EventHandler(this.userControlCheckboxIgnoreLimitPlanes_CheckedChanged);
			// 
			// userControlGroupBoxConnectType
			// 
			this.userControlGroupBoxConnectType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.userControlGroupBoxConnectType.Controls.Add(this.userControlRadioButtonConnectDivergentWalls);
			this.userControlGroupBoxConnectType.Controls.Add(this.userControlRadioButtonDontConnectWalls);
			this.userControlGroupBoxConnectType.Controls.Add(this.userControlRadioButtonConnectEqualWalls);
			this.userControlGroupBoxConnectType.Controls.Add(this.userControlTextBoxConnectTolerance);
			this.userControlGroupBoxConnectType.Controls.Add(this.controlLabelConnectTolerance);
			this.userControlGroupBoxConnectType.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxConnectType.Name = "userControlGroupBoxConnectType";
			this.userControlGroupBoxConnectType.Size = new System.Drawing.Size(496, 117);
			this.userControlGroupBoxConnectType.TabIndex = 4;
			this.userControlGroupBoxConnectType.TabStop = false;
			this.userControlGroupBoxConnectType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxConnectType_CheckedChanged);
			// 
			// userControlTextBoxConnectTolerance
			// 
			this.userControlTextBoxConnectTolerance.AllowDrop = true;
			this.userControlTextBoxConnectTolerance.AutoSize = true;
			this.userControlTextBoxConnectTolerance.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
			this.userControlTextBoxConnectTolerance.Enabled = false;
			this.userControlTextBoxConnectTolerance.Location = new System.Drawing.Point( 35, 84 );
			this.userControlTextBoxConnectTolerance.MaxLength = 32767;
			this.userControlTextBoxConnectTolerance.Multiline = false;
			this.userControlTextBoxConnectTolerance.Name = "userControlTextBoxConnectTolerance";
			this.userControlTextBoxConnectTolerance.PasswordChar = '\0';
			this.userControlTextBoxConnectTolerance.ReadOnly = false;
			this.userControlTextBoxConnectTolerance.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.userControlTextBoxConnectTolerance.SelectedText = "";
			this.userControlTextBoxConnectTolerance.Size = new System.Drawing.Size( 49, 23 );
			this.userControlTextBoxConnectTolerance.TabIndex = 17;
			this.userControlTextBoxConnectTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.userControlTextBoxConnectTolerance.TextBoxDockStyle = UserControlTextBox.TextboxDockStyle.None;
			this.userControlTextBoxConnectTolerance.TooltipText = "";
			this.userControlTextBoxConnectTolerance.WordWrap = false;
			this.userControlTextBoxConnectTolerance.LostFocus += new System.EventHandler( this.userControlTextBoxConnectTolerance_TextChanged );
			// 
			// controlLabelConnectTolerance
			// 
			this.controlLabelConnectTolerance.AutoSize = true;
			this.controlLabelConnectTolerance.Enabled = false;
			this.controlLabelConnectTolerance.Location = new System.Drawing.Point( 90, 87 );
			this.controlLabelConnectTolerance.MaximumSize = new System.Drawing.Size( 287, 19 );
			this.controlLabelConnectTolerance.Name = "controlLabelConnectTolerance";
			this.controlLabelConnectTolerance.Size = new System.Drawing.Size( 134, 15 );
			this.controlLabelConnectTolerance.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
			this.controlLabelConnectTolerance.TabIndex = 18;
			this.controlLabelConnectTolerance.Text = "CAD#2843#Toleranz [%]";
			this.controlLabelConnectTolerance.TooltipText = "";
			this.controlLabelConnectTolerance.WordWrap = true;
			// 
			// UserControlSettingImportWall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
			this.Controls.Add( this.userControlGroupBoxConnectType );
			this.Controls.Add( this.userControlCheckboxIgnoreLimitPlanes );
			this.Name = "UserControlSettingImportWall";
			this.Size = new System.Drawing.Size( 509, 181 );
			this.userControlGroupBoxConnectType.ResumeLayout( false );
			this.userControlGroupBoxConnectType.PerformLayout();
			this.ResumeLayout( false );

		}
		#endregion
	}
}
