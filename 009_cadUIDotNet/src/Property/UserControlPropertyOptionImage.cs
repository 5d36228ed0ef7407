/*
 * Draws every option of an image-option row in equal-width cells across the control and maps a
 * click to a cell by its x position. CellWidth is shared by painting and hit testing, so the drawn
 * cells and the clickable cells always agree. A click on a different option in an unlocked row
 * sets SelectedIndex, reports the change and repaints. UpdateControl only syncs Enabled and clears
 * OptionChanged, because OnPaint reads the data directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;
using utilUIDotNet;

namespace cadUIDotNet.Property
{
	/// <summary>
	/// Editor of a choice between images: the options stand side by side, each image with its
	/// caption below when the data shows text, the chosen one framed. Clicking an option chooses it
	/// and reports the change; a locked row does nothing.
	/// </summary>
	[ToolboxItem(false)]
	public class UserControlPropertyOptionImage : UserControlPropertyBase
	{
		public UserControlPropertyOptionImage() : base(true)
		{
			Name = "UserControlPropertyOptionImage";
			Size = new Size(100, 60);
		}

		private UserControlPropertyOptionImageData ImageData
		{
			get { return ItemData as UserControlPropertyOptionImageData; }
		}

		protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
		{
			base.UpdateControl(args);
			UserControlPropertyOptionImageData data = ImageData;
			if (data == null)
				return;
			if (Enabled == data.Locked)
				Enabled = !data.Locked;
			data.OptionChanged = false;
			Invalidate();
		}

		/// <summary>Width of one option cell; the options share the row width.</summary>
		private int CellWidth(UserControlPropertyOptionImageData data)
		{
			// Integer division: width 100 with 3 options gives cells of 33, and the leftover pixel
			// at x=99 maps to index 3, which OptionAt rejects. Max(1, ...) prevents a zero cell
			// width when there are more options than pixels.
			return data.OptionCount > 0 ? Math.Max(1, Width / data.OptionCount) : Width;
		}

		private int OptionAt(Point point)
		{
			UserControlPropertyOptionImageData data = ImageData;
			if (data == null || data.OptionCount == 0)
				return -1;
			int index = point.X / CellWidth(data);
			return index < data.OptionCount ? index : -1;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			UserControlPropertyOptionImageData data = ImageData;
			int index = OptionAt(e.Location);
			if (data != null && !data.Locked && index >= 0 && index != data.SelectedIndex)
			{
				data.SelectedIndex = index;
				data.NotifyValueChanged();
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			UserControlPropertyOptionImageData data = ImageData;
			if (data == null)
				return;
			int cell = CellWidth(data);
			int textHeight = data.ShowText ? data.Font.Height : 0;
			// The image is the largest square that fits the cell minus a 4-pixel margin and the
			// height minus the caption line minus 4. For example, a cell of 33, Height 60 and a
			// text height of 15 give min(29, 41) = 29.
			int side = Math.Max(1, Math.Min(cell - 4, Height - textHeight - 4));
			SetFontBrush(data.FontColor);
			for (int i = 0; i < data.OptionCount; i++)
			{
				UserControlPropertyOptionImageData.OptionImageDataItem item = data.propertyOptionImageDataList[i];
				Rectangle cellRect = new Rectangle(i * cell, 0, cell, Height);
				if (!string.IsNullOrEmpty(item.Image))
				{
					Bitmap bitmap = utilUI.ResourceImageList.GetBitmap(item.Image, new Size(side, side));
					if (bitmap != null)
					{
						// Color.Empty means the option has no transparent key colour.
						if (item.Transparence != Color.Empty)
							bitmap.MakeTransparent(item.Transparence);
						// The image is centred horizontally in its cell, 2 pixels from the top.
						e.Graphics.DrawImage(bitmap, cellRect.X + (cell - side) / 2, 2, side, side);
					}
				}
				if (data.ShowText && !string.IsNullOrEmpty(item.Text))
					e.Graphics.DrawString(item.Text, data.Font, FontBrush, new Rectangle(cellRect.X, side + 4, cell, textHeight), utilUI.Fonts.Formats.NoWrapNoLimitAndLineCentered);
				if (i == data.SelectedIndex)
				{
					// The frame of the chosen cell turns grey when the row is locked.
					using (Pen pen = new Pen(data.Locked ? utilUI.Colors.DisabledTextColor : SystemColors.Highlight, 2))
						e.Graphics.DrawRectangle(pen, cellRect.X + 1, 1, cell - 2, Height - 2);
				}
			}
		}
	}
}
