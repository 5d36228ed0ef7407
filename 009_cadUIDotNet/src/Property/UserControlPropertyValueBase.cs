/*
 * Displays a string, integer or float property value as painted text and swaps in an inline editor
 * on request. BeginEdit sets the edit and select flags; the next UpdateControl builds a text box,
 * plus a slider for integer values with the unit "%", and tears both down again once editing ends.
 * Typed or slid input is kept in currentValue, and each change pushes an auto-commit deadline
 * forward. OnIdle commits through SetValue when that deadline passes, while EndEdit commits at
 * once. SetValue writes the buffer to the typed data item and beeps if the item reports the result
 * as invalid.
 */
using System; // for event args
using System.Collections.Generic; // for List
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CutilDotNet.Util;
using utilUIDotNet;
using utilUIDotNet.UserControls; // for UserControlElementTreeItemData

namespace cadUIDotNet.Property
{
	public partial class UserControlPropertyValueBase : UserControlPropertyBase
	{
		#region Properties

		/// <summary>
		/// Auto-commit deadline; it is only checked while saveText is true.
		/// </summary>
		private DateTime setValueTime;
		/// <summary>
		/// Edit buffer; SetValue writes it into the data item only when it differs from
		/// ValueAsString.
		/// </summary>
		private string currentValue;
		/// <summary>
		/// True from BeginEdit until EndEdit, Escape or a data item change; it decides whether
		/// UpdateControl builds or removes the editors and whether OnPaint draws the value text.
		/// </summary>
		private bool editValue;
		/// <summary>
		/// One-shot request for the next UpdateControl to focus the editor and select its text.
		/// </summary>
		private bool selectText;
		/// <summary>
		/// Marks an auto-commit as pending; cleared by OnIdle after committing, by EndEdit and by
		/// Escape.
		/// </summary>
		private bool saveText;
		/// <summary>
		/// Blocks nested SetValue calls while one is running.
		/// </summary>
		private bool setValueActive;
		private utilUIDotNet.Controls.Basic.ControlTextBox textBoxChangeValue;
		private utilUIDotNet.Controls.ControlColorSlider sliderChangeValue;
		/// <summary>
		/// Host for the slider, added to the parent form rather than to this row so it can sit
		/// outside the row's bounds.
		/// </summary>
		private Control ctrlSliderParent;
		
		#endregion
		
		#region Control

		public UserControlPropertyValueBase() : base(true)
		{
			// Double buffering is on because OnPaint draws the value text itself.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			InitializeComponent();
			currentValue = "";
			editValue = false;
			selectText = false;
			saveText = false;
			textBoxChangeValue = null;
			setValueActive = false;
			ctrlSliderParent = null;
			sliderChangeValue = null;
		}

		public virtual bool Editing
		{
			get { return editValue; }
		}

		private void SetTextBoxValue(UserControlPropertyValueBaseData itemData)
		{
			if (!currentValue.Equals(itemData.ValueAsString))
			{
				currentValue = itemData.ValueAsString;
			}
		}

		/// <summary>
		/// Needs ctrlSliderParent to exist already. It copies the slider's Minimum and Maximum into
		/// the data item, so the slider sets the range rather than the data.
		/// </summary>
		private void InitSlider(int value)
		{
			if (this.ItemData != null && this.ItemData is UserControlPropertyValueIntegerData)
			{
				UserControlPropertyValueIntegerData itemData = (UserControlPropertyValueIntegerData)ItemData;
				sliderChangeValue = new utilUIDotNet.Controls.ControlColorSlider(value);
				ctrlSliderParent.Controls.Add(sliderChangeValue);
				sliderChangeValue.ThumbSize = 10;
				sliderChangeValue.ThumbRoundRectSize = new System.Drawing.Size(3, 3);
				sliderChangeValue.Dock = System.Windows.Forms.DockStyle.Fill;
				sliderChangeValue.MouseEffects = false;
				sliderChangeValue.ValueChanged += new System.EventHandler(this.sliderChangeValue_ValueChanged);
				sliderChangeValue.Enter += new System.EventHandler(this.sliderChangeValue_Enter);
				sliderChangeValue.Leave += new System.EventHandler(this.sliderChangeValue_Leave);
			  	sliderChangeValue.LostFocus += new System.EventHandler(this.sliderChangeValue_LostFocus);
				sliderChangeValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sliderChangeValue_KeyDown);
				sliderChangeValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sliderChangeValue_Scroll);
				itemData.MinValue = sliderChangeValue.Minimum;
				itemData.MaxValue = sliderChangeValue.Maximum;
			}
		}

		private void UpdateControl(UserControlPropertyValueBaseData itemData, utilUIDotNet.UserControls.UserControlElementItem.UpdateControlArgs args)
		{
			bool boolAddControl = false;
            // A new data item drops any edit in progress and reloads the buffer from it.
            if (args.DataItemChanged)
            {
                if (args.DataItemChanged)
                {
                    this.editValue = false;
                }
                SetTextBoxValue(itemData);
			}
			if (this.editValue)
			{
				int textBoxValueHeight = 0;
				// With NoText no text box is made and textBoxValueHeight stays 0, so a slider sits
				// level with the row.
				if (itemData.InputStyle != InputStyles.NoText)
				{
					// The text box is created once per edit session and removed again by the else
					// branch below.
					if (this.textBoxChangeValue == null)
					{
						this.textBoxChangeValue = new utilUIDotNet.Controls.Basic.ControlTextBox();
						this.textBoxChangeValue.Multiline = false;
						this.textBoxChangeValue.WordWrap = true;
						this.textBoxChangeValue.Font = itemData.Font;
						this.textBoxChangeValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxChangeValue_KeyDown);
						this.textBoxChangeValue.Enter += new System.EventHandler(this.textBoxChangeValue_Enter);
						this.textBoxChangeValue.Leave += new System.EventHandler(this.textBoxChangeValue_Leave);
						this.textBoxChangeValue.LostFocus += new System.EventHandler(this.textBoxChangeValue_LostFocus);
						this.textBoxChangeValue.TextChanged += new System.EventHandler(this.textBoxChangeValue_TextChanged);
						this.textBoxChangeValue.Left = 0;
						this.textBoxChangeValue.Top = 0;
						this.textBoxChangeValue.Height = this.Height;
						this.textBoxChangeValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
						utilUI.ThemeControl(this.textBoxChangeValue);
						if (this.ItemData is UserControlPropertyValueStringData)
						{
							UserControlPropertyValueStringData itemDataString = (UserControlPropertyValueStringData)ItemData;
							this.textBoxChangeValue.MaxLength = (int)Math.Max(0, itemDataString.MaxLength);
						}
						SetTextBoxValue(itemData);
						this.Controls.Add(this.textBoxChangeValue);
						boolAddControl = true;
					}
					if (this.textBoxChangeValue != null)
					{
						// Text is rewritten from the buffer on every update during editing;
						// TextChanged copies it straight back, so the round trip leaves the value
						// unchanged.
						this.textBoxChangeValue.Text = currentValue;
						textBoxValueHeight = this.textBoxChangeValue.Height;
					}
				}
				// NOTE: start subitem-slider-configuration
				if (this.ItemData is UserControlPropertyValueIntegerData && (itemData.Unit.Equals("%")) && (itemData.InputStyle != InputStyles.TextOnly) && (itemData.InputStyle != InputStyles.ValidTextOnly))
				{
					// The slider appears only if the buffer parses as an integer; otherwise it is
					// neither created nor moved in this pass.
					int intValue = 0;
					if (int.TryParse(currentValue, out intValue))
					{
						if (ctrlSliderParent == null)
						{
							ctrlSliderParent = new Control();
							// The host belongs to ParentForm, so its position below is computed in
							// that form's client coordinates.
							this.ParentForm.Controls.Add(ctrlSliderParent);
							ctrlSliderParent.Height = this.Height;
							// The width is SubItemWidth when it is positive, otherwise half the
							// row, e.g. 100 for a row 200 wide.
							if (itemData.SubItemWidth > 0)
							{
								ctrlSliderParent.Width = itemData.SubItemWidth;
							}
							else
							{
								ctrlSliderParent.Width = this.Width / 2;
							}
							ctrlSliderParent.BackColor = utilUIDotNet.utilUI.Colors.ActiveControlBackColor(UseWhiteBackground);
							InitSlider(intValue);
							boolAddControl = true;
						}
                        if (ctrlSliderParent != null)
						{   
                            Point screenCoords = this.ParentForm.PointToClient(this.PointToScreen(new Point(0, 0)));
                            // With SubItemPos 0 the slider lies level with the row, shifted right
                            // by half its own width (row at form X 40 with slider width 100 gives
                            // Left 90). Otherwise SubItemPos is an absolute form X, and the slider
                            // sits just below the text box.
                            if (itemData.SubItemPos == 0)
                            {
                                ctrlSliderParent.Top = screenCoords.Y;
                                ctrlSliderParent.Left = screenCoords.X + ctrlSliderParent.Width / 2;
                            }
                            else
							{
								
                                ctrlSliderParent.Left = itemData.SubItemPos;
                                ctrlSliderParent.Top = screenCoords.Y + textBoxValueHeight;
							}                            
                            ctrlSliderParent.BringToFront();
							sliderChangeValue.Value = intValue;
						}
					}
				}
				// NOTE: end subitem-slider-configuration
				if ((args.SizeChanged || args.DataItemChanged) || boolAddControl)
				{
					// Widths are reapplied only on a resize, a data change or when this pass added
					// a control.
					if (this.textBoxChangeValue != null)
					{
						if (this.textBoxChangeValue.Width != this.Width)
						{
							this.textBoxChangeValue.Width = this.Width;
						}
					}
					if (ctrlSliderParent != null)
					{
						// When SubItemWidth is 0 the host is half the row and never equals it, so
						// the same width is simply assigned again.
						if (ctrlSliderParent.Width != itemData.SubItemWidth)
						{
							if (itemData.SubItemWidth > 0)
							{
								ctrlSliderParent.Width = itemData.SubItemWidth;
							}
							else
							{
								ctrlSliderParent.Width = this.Width / 2;
							}
						}
					}
				}
				// The request is used once; the text box takes focus in preference to the slider.
				if (this.selectText)
				{
					if (this.textBoxChangeValue != null)
					{
						this.textBoxChangeValue.Focus();
						this.textBoxChangeValue.Select(0, this.textBoxChangeValue.Text.Length);
					}
					else if (this.sliderChangeValue != null)
					{
						this.sliderChangeValue.Focus();
					}
					selectText = false;
				}
			}
			else
			{
				// Editing has ended: the text box is hidden and detached, and the field is cleared
				// even if this fails, so the next edit builds a fresh one.
				if (this.textBoxChangeValue != null)
				{
					try
					{
						this.textBoxChangeValue.Visible = false;
						this.Controls.Remove(this.textBoxChangeValue);
						this.textBoxChangeValue.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.textBoxChangeValue_KeyDown);
						this.textBoxChangeValue.Leave -= new System.EventHandler(this.textBoxChangeValue_Leave);
						this.textBoxChangeValue.LostFocus -= new System.EventHandler(this.textBoxChangeValue_LostFocus);
						this.textBoxChangeValue.TextChanged -= new System.EventHandler(this.textBoxChangeValue_TextChanged);
						textBoxChangeValue = null;
					}
					catch (Exception e)
					{
						ExceptionHandler.Log(e);
						textBoxChangeValue = null;
					}
				}

				// The slider host is removed from the form and disposed; InitSlider creates a new
				// slider for the next session.
				if (ctrlSliderParent != null)
				{
					try
					{
						ctrlSliderParent.Visible = false;
                        ctrlSliderParent.Controls.Remove(this.sliderChangeValue);
						sliderChangeValue.ValueChanged -= new System.EventHandler(this.sliderChangeValue_ValueChanged);
						sliderChangeValue.Enter -= new System.EventHandler(this.sliderChangeValue_Enter);
		              sliderChangeValue.Leave -= new System.EventHandler(this.sliderChangeValue_Leave);
		              sliderChangeValue.LostFocus -= new System.EventHandler(this.sliderChangeValue_LostFocus);
						sliderChangeValue.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.sliderChangeValue_KeyDown);
						sliderChangeValue.Scroll -= new System.Windows.Forms.ScrollEventHandler(this.sliderChangeValue_Scroll);
						if (ctrlSliderParent.Parent != null)
						{
							ctrlSliderParent.Parent.Controls.Remove(ctrlSliderParent);
						}
						ctrlSliderParent.Dispose();
						ctrlSliderParent = null;
					}
					catch (Exception e)
					{
						ExceptionHandler.Log(e);
						ctrlSliderParent = null;
					}
				}
			}
		}
		protected override void UpdateControl(utilUIDotNet.UserControls.UserControlElementItem.UpdateControlArgs args)
		{
			base.UpdateControl(args);
			if (args.ItemData != null && args.ItemData is UserControlPropertyValueBaseData)
			{   
				UpdateControl((UserControlPropertyValueBaseData)args.ItemData, args);
			}
		}
		
		private void InitSetValueTime()
		{
			// Moves the deadline to now plus utilUI.Times.AutoCommitValue milliseconds, so every
			// keystroke or slider move postpones the commit again.
			setValueTime = DateTime.Now.AddMilliseconds(utilUIDotNet.utilUI.Times.AutoCommitValue);
			saveText = true;
		}

		private void SetValueString(UserControlPropertyValueStringData itemData)
		{
			itemData.ValueAsString = currentValue;
			SetTextBoxValue(itemData);
			itemData.NotifyValueChanged();
		}

		private void SetValueInteger(UserControlPropertyValueIntegerData itemData)
		{
			itemData.ValueAsString = currentValue;
			SetTextBoxValue(itemData);
			itemData.NotifyValueChanged();
		}

		private void SetValueFloat(UserControlPropertyValueFloatData itemData)
		{
			itemData.ValueAsString = currentValue;
			SetTextBoxValue(itemData);
			itemData.NotifyValueChanged();
		}

		/// <summary>
		/// The three SetValue helpers do the same thing for their own data types: write the buffer,
		/// resync it and notify. For any other subclass of UserControlPropertyValueBaseData nothing
		/// is written, but the beep check and Update still run.
		/// </summary>
		private void SetValue()
		{
			if (!setValueActive)
			{
				setValueActive = true;
				if (this.ItemData != null && this.ItemData is UserControlPropertyValueBaseData)
				{
					UserControlPropertyValueBaseData itemData = (UserControlPropertyValueBaseData)this.ItemData;
					if (this.currentValue != itemData.ValueAsString)
					{
						if (this.ItemData is UserControlPropertyValueStringData)
						{
							SetValueString((UserControlPropertyValueStringData)this.ItemData);
						}
						else if (this.ItemData is UserControlPropertyValueIntegerData)
						{
							SetValueInteger((UserControlPropertyValueIntegerData)this.ItemData);
						}
						else if (this.ItemData is UserControlPropertyValueFloatData)
						{
							SetValueFloat((UserControlPropertyValueFloatData)this.ItemData);
						}
						if (!itemData.Valid)
						{
							System.Media.SystemSounds.Beep.Play();
						}
					}
					Update();
				}
				setValueActive = false;
			}
		}
		
		protected override void OnIdle()
		{
			base.OnIdle();
			// Commits once, after the deadline has passed with no further input.
			if (saveText && setValueTime < DateTime.Now)
			{
				SetValue();
				saveText = false;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Not drawn while editing, so the editor is not painted over; the text is the value, a
			// space and the unit, e.g. "50 %".
			if (this.ItemData != null && this.ItemData is UserControlPropertyValueBaseData && !editValue)
			{
				UserControlPropertyValueBaseData itemData = (UserControlPropertyValueBaseData)this.ItemData; // NOTE: never nul -> see whereever its called
				Rectangle rectText = new Rectangle(0, 1, Width, Height);
				SetFontBrush(itemData.FontColor);
				e.Graphics.DrawString(itemData.ValueAsString + " " + itemData.Unit, itemData.Font, FontBrush, rectText, utilUI.Fonts.Formats.NoWrapNoLimitAndLineCentered);
			}
		}
		
		private void BeginEdit()
		{
			// A repeated BeginEdit does nothing, so the deadline and select request are armed only
			// once per session.
			if (!this.editValue)
			{
				this.editValue = true;
				this.selectText = true;
				InitSetValueTime();
				Update();
			}
		}
		
		/// <summary>
		/// Cancels the pending auto-commit and commits at once; it runs on Leave, LostFocus and a
		/// second Return.
		/// </summary>
		public void EndEdit()
		{
			if (editValue)
			{
				this.saveText = false;
				this.editValue = false;
				SetValue();
			}
		}

		private void UserControlPropertyValueBase_Click(object sender, EventArgs e)
		{
			if (this.ItemData != null && this.ItemData is UserControlPropertyValueBaseData)
			{
				if (!((UserControlPropertyValueBaseData)this.ItemData).Locked)
				{
					// The hit area leaves out the right 20 pixels but is at least 100 wide: Width
					// 150 gives 130, while Width 80 gives 100 and so covers the whole row.
					Rectangle rect = new Rectangle(0, 0, Width - 20, Height);
					if (Width < 100)
					{
						rect.Width = 100;
					}
					if (rect.Contains(PointToClient(MousePosition)))
					{
						BeginEdit();
					}
				}
			}
		}

		private void UserControlPropertyValueBase_DoubleClick(object sender, EventArgs e)
		{
			if (this.ItemData != null && this.ItemData is UserControlPropertyValueBaseData)
			{
				if (!((UserControlPropertyValueBaseData)this.ItemData).Locked)
				{
					Rectangle rect = new Rectangle(0, 0, Width - 20, Height);
					if (Width < 100)
					{
						rect.Width = 100;
					}
					if (rect.Contains(PointToClient(MousePosition)))
					{
						BeginEdit();
					}
				}
			}
		}

		private void sliderChangeValue_Enter(object sender, System.EventArgs e)
		{
			BeginEdit();
		}

		private void textBoxChangeValue_Enter(object sender, System.EventArgs e)
		{
			BeginEdit();
		}

		private void sliderChangeValue_Leave(object sender, System.EventArgs e)
		{
			EndEdit();
		}

		private void textBoxChangeValue_Leave(object sender, System.EventArgs e)
		{
			EndEdit();
		}

		private void sliderChangeValue_LostFocus(object sender, System.EventArgs e)
		{
			EndEdit();
		}

		private void textBoxChangeValue_LostFocus(object sender, System.EventArgs e)
		{
			EndEdit();
		}

		private void UserControlPropertyValueBase_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				BeginEdit();
			}
		}

		private void sliderChangeValue_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return toggles: it begins an edit, or commits one that is running.
				if (!Editing)
				{
					BeginEdit();
				}
				else
				{
					EndEdit();
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				// Escape clears the edit flags and reloads the buffer without calling SetValue. The
				// slider is removed by the next UpdateControl.
				this.saveText = false;
				this.editValue = false;
				if (this.ItemData is UserControlPropertyValueBaseData) SetTextBoxValue((UserControlPropertyValueBaseData)this.ItemData);
			}
			else if (e.KeyCode == Keys.Tab)
			{
				OnKeyDown(e);
			}
		}

		private void textBoxChangeValue_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (!Editing)
				{
					BeginEdit();
				}
				else
				{
					EndEdit();
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.saveText = false;
				this.editValue = false;
				if (this.ItemData is UserControlPropertyValueBaseData) SetTextBoxValue((UserControlPropertyValueBaseData)this.ItemData);
			}
			else if (e.KeyCode == Keys.Tab)
			{
				OnKeyDown(e);
			}
			else
			{
				// Any other key copies the current text and re-arms the auto-commit; the pressed
				// character itself reaches the buffer through TextChanged.
				currentValue = this.textBoxChangeValue.Text;
				BeginEdit();
				InitSetValueTime();
			}
		}

	    protected override void OnMouseHover(EventArgs e)
		{
			// Hover is passed on with PropertyContainerEventArgs that carry this control.
			PropertyContainerEventArgs args = new PropertyContainerEventArgs(this);
			base.OnMouseHover(args);
		}

		private void sliderChangeValue_Scroll(object sender, ScrollEventArgs e)
		{
			// Scrolling asks the next update to give focus back to the text box with its text
			// selected.
			if (this.textBoxChangeValue != null)
			{
				this.selectText = true;
			}
		}

		private void textBoxChangeValue_TextChanged(object sender, EventArgs e)
		{
			if (this.textBoxChangeValue != null)
			{
				this.currentValue = this.textBoxChangeValue.Text;
				Update();
				InitSetValueTime();
			}
		}

		
		private void sliderChangeValue_ValueChanged(object sender, EventArgs e)
		{
			if (this.sliderChangeValue != null)
			{
				// The slider's value becomes the buffer text, and the auto-commit is re-armed as
				// if it had been typed.
				this.currentValue = this.sliderChangeValue.ValueAsString;
				InitSetValueTime();
				Update();
			}
		}

		protected override void ProtectedActivateItem()
		{
			// Activation from the base class starts an edit, just like a click inside the hit
			// area.
			BeginEdit();
		}
		#endregion
	}
}
