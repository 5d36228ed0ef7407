/*
 * Holds the wall options of the IFC4 import settings in four controls, one radio group and three
 * check boxes. The public properties read and write those controls directly, so the page keeps no
 * copy of its own. A change of the connect choice or of the clipping-plane box calls UpdateData.
 */
using System;
using System.Windows.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc4
{
	/// <summary>
	/// Settings page for walls: whether wall parts are connected (ConnectType 1 connects parts of
	/// equal height, 2 leaves them apart), whether parts of varying heights and round parts are
	/// connected too, and whether the walls' clipping planes are imported.
	/// </summary>
	public class UserControlSettingImportWall : UserControlSettingImportBase
	{
		private readonly ControlGroupBox userControlGroupBoxConnectType = new ControlGroupBox();
		/// <summary>
		/// The boxes sit at y 126, 152 and 178. That is 26 pixels apart, which matches their
		/// height, and below the group box, which ends at y 120.
		/// </summary>
		private readonly UserControlCheckBox checkBoxVaryingHeights = NewCheckBox("AR#5447#Wandteile auch bei abweichender Höhe verbinden", 126);
		private readonly UserControlCheckBox checkBoxRoundWalls = NewCheckBox("Runde Wandteile verbinden", 152);
		private readonly UserControlCheckBox checkBoxIgnoreClippingPlanes = NewCheckBox("AR#4347#Begrenzungsflächen für Wände ignorieren", 178);

		public short ConnectType
		{
			get
			{
				// The value is the one of the checked radio button: 2 for the top option, 1 for
				// the second.
				this.userControlGroupBoxConnectType.GetValue(out short value);
				return value;
			}
			set { this.userControlGroupBoxConnectType.SetValue(value); }
		}

		public bool ConnectWallsOfVaryingHeights
		{
			get { return this.checkBoxVaryingHeights.Checked; }
			set { this.checkBoxVaryingHeights.Checked = value; }
		}

		public bool ConnectRoundWalls
		{
			get { return this.checkBoxRoundWalls.Checked; }
			set { this.checkBoxRoundWalls.Checked = value; }
		}

		public bool ImportClippingPlane
		{
			// The box asks to ignore clipping planes, so the property is its negation; since the
			// box starts unchecked, clipping planes are imported by default.
			get { return !this.checkBoxIgnoreClippingPlanes.Checked; }
			set { this.checkBoxIgnoreClippingPlanes.Checked = !value; }
		}

		public UserControlSettingImportWall()
		{
			// Layout is suspended while the parts are placed and resumed without forcing an
			// immediate layout pass.
			this.SuspendLayout();
			this.userControlGroupBoxConnectType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.userControlGroupBoxConnectType.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxConnectType.Size = new System.Drawing.Size(496, 117);
			this.userControlGroupBoxConnectType.Name = "userControlGroupBoxConnectType";
			// The radio buttons come from the window page's factory, so both pages build their
			// options alike.
			this.userControlGroupBoxConnectType.Controls.Add(UserControlSettingImportWindow.NewRadioButton("AR#4346#Wandteile nicht verbinden", 2, 16));
			this.userControlGroupBoxConnectType.Controls.Add(UserControlSettingImportWindow.NewRadioButton("AR#4345#Wandteile nur bei gleicher Höhe verbinden", 1, 37));
			this.userControlGroupBoxConnectType.CheckedChanged += (sender, e) => this.UpdateData();
			this.checkBoxIgnoreClippingPlanes.CheckedChanged += (sender, e) => this.UpdateData();
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxConnectType);
			this.Controls.Add(this.checkBoxVaryingHeights);
			this.Controls.Add(this.checkBoxRoundWalls);
			this.Controls.Add(this.checkBoxIgnoreClippingPlanes);
			this.Name = "UserControlSettingImportWall";
			this.Size = new System.Drawing.Size(509, 210);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Static so that the field initializers above can call it; every box gets x 17 and width
		/// 478, and only y differs.
		/// </summary>
		private static UserControlCheckBox NewCheckBox(string caption, int y)
		{
			return new UserControlCheckBox
			{
				Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
				Caption = caption,
				Checked = false,
				Location = new System.Drawing.Point(17, y),
				Size = new System.Drawing.Size(478, 26),
			};
		}
	}
}
