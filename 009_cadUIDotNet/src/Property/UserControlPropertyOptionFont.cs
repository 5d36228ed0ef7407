/*
 * Shows the chosen font of a font-option row as text drawn in that font, and lets the user pick
 * another from a hidden owner-drawn drop-down list that opens on click or activation. The list
 * items are boxed option indices (int) mixed with Header objects. UpdateControl rebuilds these
 * items when the data or its options change, then selects the data's SelectedIndex. EndEdit runs
 * when the list closes or loses focus and writes a chosen index back to the data. Each font face
 * is created once per name and kept in a cache until the control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
	/// <summary>
	/// Editor of a font choice. The current font name is painted; while editing a drop-down list
	/// shows the fonts, each in its own face, with the group headers of the data placed before the
	/// option at their position. Headers cannot be chosen. The choice is written to the data and
	/// reported when editing ends.
	/// </summary>
	[ToolboxItem(false)]
	public class UserControlPropertyOptionFont : UserControlPropertyBase
	{
		/// <summary>
		/// Visible only while editing. Its items are int option indices or Header entries, so any
		/// code that reads SelectedItem must test the type first.
		/// </summary>
		private readonly ComboBox comboBox;
		/// <summary>
		/// A null value marks a name that could not make a font, so that name is never tried again
		/// and GetOptionFont falls back to the base font.
		/// </summary>
		private readonly Dictionary<string, Font> fontCache = new Dictionary<string, Font>();
		private bool editing;
		/// <summary>
		/// Set while code changes the items or the selection, so that SelectedIndexChanged does not
		/// treat the change as a user's choice.
		/// </summary>
		private bool updating;

		public UserControlPropertyOptionFont() : base(true)
		{
			Name = "UserControlPropertyOptionFont";
			comboBox = new ComboBox
			{
				DropDownStyle = ComboBoxStyle.DropDownList,
				DrawMode = DrawMode.OwnerDrawFixed,
				Visible = false,
				Location = new Point(0, 0),
			};
			comboBox.DrawItem += ComboBox_DrawItem;
			comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
			// Closing the list and leaving it can both fire; the editing flag turns the second
			// EndEdit call into a no-op.
			comboBox.DropDownClosed += (s, e) => EndEdit();
			comboBox.Leave += (s, e) => EndEdit();
			Controls.Add(comboBox);
			Size = new Size(157, 22);
		}

		private UserControlPropertyOptionFontData FontData
		{
			get { return ItemData as UserControlPropertyOptionFontData; }
		}

		public bool Editing
		{
			get { return editing; }
		}

		/// <summary>Options with their headers in list order; a header is a Header object.</summary>
		private static List<object> BuildEntries(UserControlPropertyOptionFontData data)
		{
			List<object> entries = new List<object>();
			// The loop runs up to Count inclusive so that headers positioned after the last option
			// are placed too. For example, options A and B with headers at 0 and 2 give [H0, 0, 1,
			// H2]. A header whose position lies outside 0..Count is never added.
			for (int i = 0; i <= data.OptionList.Count; i++)
			{
				foreach (UserControlPropertyOptionFontData.Header header in data.OptionHeader)
					if (header.Position == i)
						entries.Add(header);
				if (i < data.OptionList.Count)
					entries.Add(i);
			}
			return entries;
		}

		protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
		{
			base.UpdateControl(args);
			UserControlPropertyOptionFontData data = FontData;
			if (data == null)
				return;
			if (Enabled == data.Locked)
				Enabled = !data.Locked;
			// An empty item list forces the first build. OptionChanged is cleared only after a
			// rebuild.
			if (args.DataItemChanged || data.OptionChanged || comboBox.Items.Count == 0)
			{
				updating = true;
				comboBox.BeginUpdate();
				comboBox.Items.Clear();
				foreach (object entry in BuildEntries(data))
					comboBox.Items.Add(entry);
				comboBox.EndUpdate();
				data.OptionChanged = false;
				updating = false;
			}
			SelectOption(data.SelectedIndex);
			comboBox.Size = new Size(Width, Height);
			Invalidate();
		}

		private void SelectOption(int optionIndex)
		{
			updating = true;
			// IndexOf matches the boxed int by value. With a header at position 0, option 1 sits
			// at item 2. An index that is not in the list gives -1, which clears the selection.
			comboBox.SelectedIndex = comboBox.Items.IndexOf(optionIndex);
			updating = false;
		}

		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A header cannot be chosen: the list goes back to the option that was chosen.
			if (!updating && comboBox.SelectedItem is UserControlPropertyOptionFontData.Header && FontData != null)
				SelectOption(FontData.SelectedIndex);
		}

		private Font GetOptionFont(string name, Font baseFont)
		{
			Font font;
			// TryGetValue also succeeds for a cached null, so a failed name returns the base font
			// without a retry.
			if (!fontCache.TryGetValue(name, out font))
			{
				try { font = new Font(name, baseFont.Size); }
				catch (ArgumentException) { font = null; }
				fontCache[name] = font;
			}
			return font ?? baseFont;
		}

		private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			UserControlPropertyOptionFontData data = FontData;
			if (e.Index < 0 || data == null)
				return;
			object entry = comboBox.Items[e.Index];
			UserControlPropertyOptionFontData.Header header = entry as UserControlPropertyOptionFontData.Header;
			if (header != null)
			{
				// The bold header font is created for each draw and disposed right away.
				using (Font bold = new Font(e.Font, FontStyle.Bold))
					TextRenderer.DrawText(e.Graphics, header.Text, bold, e.Bounds, SystemColors.GrayText, TextFormatFlags.VerticalCenter);
			}
			else
			{
				// Anything that is not a Header is a boxed option index.
				string name = data.OptionList[(int)entry];
				TextRenderer.DrawText(e.Graphics, name, GetOptionFont(name, e.Font), e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
			}
		}

		private void BeginEdit()
		{
			// A row with no data or a locked row never enters editing.
			if (!editing && FontData != null && !FontData.Locked)
			{
				editing = true;
				comboBox.Visible = true;
				comboBox.Focus();
				// Opening the list at once means a single click shows the choices.
				comboBox.DroppedDown = true;
			}
		}

		/// <summary>Writes the chosen font to the data and reports a change.</summary>
		public void EndEdit()
		{
			if (!editing)
				return;
			editing = false;
			comboBox.Visible = false;
			UserControlPropertyOptionFontData data = FontData;
			// Only an int selection that differs from the stored index is written and reported, so
			// reselecting the same font raises no change.
			if (data != null && comboBox.SelectedItem is int && (int)comboBox.SelectedItem != data.SelectedIndex)
			{
				data.SelectedIndex = (int)comboBox.SelectedItem;
				data.NotifyValueChanged();
			}
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			BeginEdit();
		}

		protected override void ProtectedActivateItem()
		{
			BeginEdit();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			UserControlPropertyOptionFontData data = FontData;
			// While editing, the combo box covers the row. An index at or past Count paints
			// nothing.
			if (editing || data == null || data.SelectedIndex >= data.OptionList.Count)
				return;
			string name = data.OptionList[data.SelectedIndex];
			SetFontBrush(data.FontColor);
			e.Graphics.DrawString(name, GetOptionFont(name, data.Font), FontBrush, new Rectangle(0, 1, Width, Height), utilUIDotNet.utilUI.Fonts.Formats.NoWrapNoLimitAndLineCentered);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Null entries left by failed names are skipped.
				foreach (Font font in fontCache.Values)
					font?.Dispose();
				fontCache.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
