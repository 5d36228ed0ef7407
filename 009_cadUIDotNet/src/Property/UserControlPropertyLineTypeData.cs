/*
 * Data for a line-type property row: an integer line type plus an icon for it. The icon is
 * requested through an element callback on first access and then cached. Changing LineType
 * disposes the cached icon, so the next read asks again. It creates a UserControlPropertyLineType
 * control.
 */
using System.Drawing;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
	public class UserControlPropertyLineTypeData : UserControlPropertyBaseData
	{
		/// <summary>
		/// The callback handler reads LineType and sets Icon. The data uses Icon only when the
		/// callback reports success.
		/// </summary>
		public class GetIconFromLineTypeCallbackEventArgs : ElementCallbackArgs
		{
			private int lineType;

			public int LineType { get { return lineType; } }
			public Icon Icon { get; set; }

			public GetIconFromLineTypeCallbackEventArgs(UserControlElement element,
					int lineType)
					: base(element)
			{
				this.lineType = lineType;
			}
		}

		private int lineType;

		private Icon lineTypeIcon;

		private bool enableNoLinetype;

		private bool enableFreeLinetypes;

		public int LineType
		{
			get { return lineType; }
			set
			{
				if (lineType != value)
				{
					lineType = value;

					// The old icon is disposed as soon as the type changes, so callers must not
					// keep an icon from an earlier LineTypeIcon read.
					if (lineTypeIcon != null)
					{
						lineTypeIcon.Dispose();
						lineTypeIcon = null;
					}
				}
			}
		}

		public Icon LineTypeIcon
		{
			get
			{
				// A null result is not cached, so every read retries the callback until one
				// returns an icon.
				if (lineTypeIcon == null)
					lineTypeIcon = GetLineTypeIcon();

				return lineTypeIcon;
			}
		}

		public bool EnableNoLinetype
		{
			get { return enableNoLinetype; }
			set { enableNoLinetype = value; }
		}

		public bool EnableFreeLinetypes
		{
			get { return enableFreeLinetypes; }
			set { enableFreeLinetypes = value; }
		}

		public UserControlPropertyLineTypeData()
			: base()
		{
			enableNoLinetype = false;
			// By default the no-linetype choice is off and free line types are on.
			enableFreeLinetypes = true;
		}

		protected override string GetControlType()
		{
			return typeof(UserControlPropertyLineType).Name;
		}

		protected override UserControlElementItem GenerateControl()
		{
			return new UserControlPropertyLineType();
		}

		protected override void LoadControl()
		{
			base.LoadControl();
		}

		// Get the Icon wich represents the lineType
		// ------------------------------------------
		private Icon GetLineTypeIcon()
		{
			// Without a parent element there is no callback target, so no icon is returned.
			if (ParentElement != null)
			{
				GetIconFromLineTypeCallbackEventArgs e = new GetIconFromLineTypeCallbackEventArgs(ParentElement, LineType);
				if (Callback(e))
					return e.Icon;
			}

			return null;
		}

	}
}
