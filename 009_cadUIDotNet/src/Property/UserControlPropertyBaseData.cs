/*
 * Holds the state behind a property row: lock and validity flags, font, text colour, tooltip text,
 * and the ValueChanged event raised through NotifyValueChanged. It creates a
 * UserControlPropertyBase as its control and pushes its font into that control on load and
 * whenever Font changes. A locked or disabled item refuses activation.
 */
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using static utilUIDotNet.utilUI;
using CutilDotNet.Helper;
using utilUIDotNet.UserControls;
using cadUIDotNet.Manager;

namespace cadUIDotNet.Property
{
	public class UserControlPropertyBaseData : UserControlElementItemData
	{
		public delegate void ValueChangedEventHandler(UserControlPropertyBaseData propertyData);

		private bool locked = false;

		private bool valid;

		private Font font;

		private Color fontColor;

		private string toolTipText = null;

		private bool isContainerItem = false;

		public event ValueChangedEventHandler ValueChanged = null;

		public bool IsContainerItem
		{
			get { return isContainerItem; }
			set { isContainerItem = value; }
		}

		public bool Locked 
		{ 
			get { return locked; } 
			set 
			{
				// Only a real change resets the text colour to the disabled or active colour,
				// overwriting any earlier FontColor. Setting the same value again keeps a custom
				// colour.
				if (locked != value)
				{
					locked = value;
					// If locked become the fore color disabled
					if (locked)
						fontColor = Colors.DisabledTextColor;
					else
						fontColor = Colors.ActiveControlForeColor();
				}
			} 
		}
		
		public bool Valid 
		{ 
			get { return valid; } 
			set 
			{
				if (valid != value)
					valid = value;
			} 
		}

		public Font Font
		{
			get { return font; }

			set
			{
				if (font != value)
				{
					font = value;

					// Updates an existing control at once; controls created later get the font in
					// LoadControl.
					if (Control != null)
						Control.Font = value;
				}
			}
		}

		public Color FontColor
		{
			get { return fontColor; }

			set
			{
				fontColor = value;
			}
		}

		public string ToolTipText
		{
			get { return toolTipText; }

			set
			{
				toolTipText = value;
			}
		}

		public UserControlPropertyBaseData()
			: base()
		{
			// Rows start 100 pixels wide and at the manager's minimum height.
			Size = new Size(100, utilUI.Offsets.MinHeightManager);

			locked = false;
			font = Fonts.DefaultFont;
			fontColor = Colors.ActiveControlForeColor();
			toolTipText = null;

			isContainerItem = false;
			valid = true;

			SetEmphasizable(false);
		}

		protected override string GetControlType()
		{
			return typeof(UserControlPropertyBaseData).Name;
		}

		protected override UserControlElementItem GenerateControl()
		{
			return new UserControlPropertyBase();
		}

		protected override void LoadControl()
		{
			Control.Font = Font;
			
			base.LoadControl();
		}

		internal void NotifyValueChanged()
		{
			// Does nothing when no handler is attached.
			if (this.ValueChanged != null)
				this.ValueChanged(this);
		}

		public virtual int DefaultHeight()
		{
			return Size.Height;
		}

		//	override to fill additionally memebers
		public override bool SetActivateItem(long milliseconds)
		{
			// Returns false without activating when the item is locked or disabled.
			bool setActivated = false;
			if (!Locked && Enabled)
				setActivated = base.SetActivateItem(milliseconds);

			return setActivated;
		}

		public override void DeactivateItem()
		{
			//	override to fill additionally memebers
			base.DeactivateItem();
		}
	}
}
