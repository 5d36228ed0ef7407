using System;
using System.Windows.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc4
{
	/// <summary>
	/// Settings page that chooses between parametric and geometric import of windows, exposed as
	/// CreateType: 1 prefers parametric, 2 imports geometric.
	/// </summary>
	public class UserControlSettingImportWindow : UserControlSettingImportBase
	{
		private readonly ControlGroupBox userControlGroupBoxCreateType = new ControlGroupBox();

		public short CreateType
		{
			get
			{
				this.userControlGroupBoxCreateType.GetValue(out short value);
				return value;
			}
			set { this.userControlGroupBoxCreateType.SetValue(value); }
		}

		public UserControlSettingImportWindow()
		{
			this.SuspendLayout();
			this.userControlGroupBoxCreateType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.userControlGroupBoxCreateType.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxCreateType.Size = new System.Drawing.Size(496, 64);
			this.userControlGroupBoxCreateType.Name = "userControlGroupBoxCreateType";
			this.userControlGroupBoxCreateType.Controls.Add(NewRadioButton("AR#4348#Fenster bevorzugt parametrisch importieren", 1, 11));
			this.userControlGroupBoxCreateType.Controls.Add(NewRadioButton("AR#4349#Fenster geometrisch importieren", 2, 32));
			this.userControlGroupBoxCreateType.CheckedChanged += (sender, e) => this.UpdateData();
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxCreateType);
			this.Name = "UserControlSettingImportWindow";
			this.Size = new System.Drawing.Size(509, 181);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// One option of a group box on these pages; the group reads the Value of the checked one.
		/// </summary>
		internal static UserControlRadioButton NewRadioButton(string label, short value, int y)
		{
			return new UserControlRadioButton
			{
				Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
				Checked = false,
				Label = label,
				Location = new System.Drawing.Point(12, y),
				Size = new System.Drawing.Size(478, 25),
				Value = value,
			};
		}
	}
}
