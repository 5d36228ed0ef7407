/*
 * Shows an option value as painted text with a gray drop-down triangle, and swaps in a hosted
 * combo box while the user edits it. A click, Return or item activation starts editing, and Leave,
 * LostFocus, Return or a second click ends it. UpdateControl copies the data item's options,
 * selection, text, lock state and size into the combo box. SelectOption copies the user's choice
 * back and sets an auto-commit time, which OnIdle checks before pushing the change out through
 * CheckValueChanged. The editing, updating and editChanged flags are shared by all these handlers
 * and stop each direction of copying from re-triggering the other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
    [ToolboxItem(false)]
    public class UserControlPropertyOption : cadUIDotNet.Property.UserControlPropertyBase
    {
        /// <summary>
        /// True while the combo box is shown for editing; BeginEdit sets it and EndEdit clears it.
        /// </summary>
        private bool editing;

        /// <summary>
        /// Set while code writes into the combo box, so SelectedIndexChanged does not treat those
        /// writes as user choices.
        /// </summary>
        private bool updating;

        /// <summary>
        /// Set when the combo box differs from the data item; while set, the overriding
        /// UpdateControl skips refreshing so pending user input is not overwritten.
        /// </summary>
        private bool editChanged;

        /// <summary>
        /// When true, the next UpdateControl pass made while editing opens the drop-down list, then
        /// clears this flag.
        /// </summary>
        private bool activateOnEdit;

        /// <summary>
        /// Moment after which OnIdle commits a pending edit; DateTime.MaxValue means nothing is
        /// pending.
        /// </summary>
        private DateTime setValueTime;

        /// <summary>
        /// Selection start and length saved at the last commit and restored on refresh; -1 means
        /// none was saved.
        /// </summary>
        private int comboBoxSelectionStart;

        private int comboBoxSelectionLength;

        /// <summary>
        /// Whether the whole text was selected at commit, so a refresh reselects all of it even if
        /// the text length changed.
        /// </summary>
        private bool comboBoxSelectAll;

        private System.ComponentModel.IContainer components;

        private ControlComboBox controlPropertyComboBox;

        /// <summary>
        /// The current item data when it is a UserControlPropertyOptionData, otherwise null.
        /// </summary>
        private UserControlPropertyOptionData PropertyOptionData
        {
            get
            {
                if (base.ItemData != null && base.ItemData is UserControlPropertyOptionData)
                {
                    return (UserControlPropertyOptionData)base.ItemData;
                }
                return null;
            }
        }

        /// <summary>
        /// The style is only the starting drop-down style; UpdateControl replaces it with the data
        /// item's style whenever they differ.
        /// </summary>
        public UserControlPropertyOption(ComboBoxStyle style)
            : base(true)
        {
            setValueTime = DateTime.MaxValue;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, value: true);
            InitializeComponent();
            controlPropertyComboBox.Text = "";
            controlPropertyComboBox.AutoCalcItemHeight = true;
            controlPropertyComboBox.Font = utilUIDotNet.utilUI.Fonts.DefaultFont;
            // The combo box starts hidden so OnPaint draws the value until editing begins.
            controlPropertyComboBox.Visible = false;
            utilUIDotNet.utilUI.ThemeControl(controlPropertyComboBox);
            controlPropertyComboBox.DropDownStyle = style;
            editChanged = false;
            activateOnEdit = true;
            comboBoxSelectionStart = -1;
            comboBoxSelectionLength = -1;
            comboBoxSelectAll = false;
        }

        /// <summary>
        /// Pushes the data item into the combo box between BeginUpdate and EndUpdate with updating
        /// set, so none of these writes feeds back through SelectOption.
        /// </summary>
        private void UpdateControl(UserControlPropertyOptionData optionData, UpdateControlArgs args)
        {
            bool optionsChanged = false;
            controlPropertyComboBox.BeginUpdate();
            updating = true;
            // Enabled is re-synced for a new item, or when it equals Locked, which means it is out
            // of step with the lock state.
            if (args.DataItemChanged || base.Enabled == optionData.Locked)
            {
                base.Enabled = !optionData.Locked;
            }
            if (optionData.DropDownStyle != controlPropertyComboBox.DropDownStyle)
            {
                controlPropertyComboBox.DropDownStyle = optionData.DropDownStyle;
            }
            // Options reload for a new item, a count mismatch or a raised OptionChanged flag;
            // resetting the flag stops the next pass from reloading again.
            if (args.DataItemChanged || controlPropertyComboBox.Items.Count != optionData.OptionCount || optionData.OptionChanged)
            {
                controlPropertyComboBox.SetOptions(optionData.propertyOptionList);
                optionData.OptionChanged = false;
                optionsChanged = true;
                if (args.DataItemChanged && optionData.Font != null && !controlPropertyComboBox.Font.Equals(optionData.Font))
                {
                    controlPropertyComboBox.Font = optionData.Font;
                }
            }
            // An index past the list clears the selection; for example, with 3 items and
            // SelectedIndex 5 the combo box gets -1.
            if (optionData.SelectedIndex < controlPropertyComboBox.Items.Count)
            {
                controlPropertyComboBox.SelectedIndex = optionData.SelectedIndex;
            }
            else
            {
                controlPropertyComboBox.SelectedIndex = -1;
            }
            // With no matching item, a DropDown box shows the free text stored in the data item.
            if (controlPropertyComboBox.SelectedIndex == -1 && controlPropertyComboBox.DropDownStyle == ComboBoxStyle.DropDown)
            {
                controlPropertyComboBox.Text = optionData.Text;
            }
            if (optionData.SpecialItemActivated)
            {
                controlPropertyComboBox.UseItalicItem = true;
                controlPropertyComboBox.ItalicItem = optionData.SpecialItemIndex;
            }
            if (args.SizeChanged | optionsChanged)
            {
                // Fills the cell from the combo box's own left and top offset, one pixel taller
                // than the remaining height.
                controlPropertyComboBox.Size = new Size(base.Width - controlPropertyComboBox.Left, base.Height - controlPropertyComboBox.Top + 1);
            }
            if (editing)
            {
                controlPropertyComboBox.Visible = true;
                if (!controlPropertyComboBox.Focused)
                {
                    controlPropertyComboBox.Focus();
                    controlPropertyComboBox.BringToFront();
                }
                if (controlPropertyComboBox.DropDownStyle == ComboBoxStyle.DropDown && !string.IsNullOrEmpty(controlPropertyComboBox.Text))
                {
                    // Restores the selection recorded by CheckValueChanged so typing can continue
                    // where it stopped.
                    if (comboBoxSelectAll)
                    {
                        controlPropertyComboBox.SelectAll();
                    }
                    else if (comboBoxSelectionLength >= 0 && comboBoxSelectionStart >= 0)
                    {
                        controlPropertyComboBox.SelectionStart = comboBoxSelectionStart;
                        controlPropertyComboBox.SelectionLength = comboBoxSelectionLength;
                    }
                }
            }
            else
            {
                controlPropertyComboBox.Visible = false;
                // Clearing this here means each later BeginEdit decides anew whether the list
                // opens.
                activateOnEdit = false;
            }
            updating = false;
            controlPropertyComboBox.EndUpdate();
            // The list is opened only after EndUpdate, once the combo box is visible and filled.
            if (editing && activateOnEdit)
            {
                controlPropertyComboBox.DroppedDown = true;
                activateOnEdit = false;
            }
        }

        protected override void UpdateControl(UpdateControlArgs args)
        {
            base.UpdateControl(args);
            // Refresh is skipped while an edit is uncommitted, so incoming data cannot erase what
            // the user typed.
            if (!editChanged && args.ItemData != null && args.ItemData is UserControlPropertyOptionData)
            {
                UpdateControl((UserControlPropertyOptionData)args.ItemData, args);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The triangle is drawn only while the combo box is hidden, the cell is enabled and
            // the style has a drop-down.
            if (base.Enabled && !controlPropertyComboBox.Visible && controlPropertyComboBox.DropDownStyle != ComboBoxStyle.Simple)
            {
                e.Graphics.FillPolygon(Brushes.Gray, controlPropertyComboBox.GetTriangle());
            }
            if (editing || PropertyOptionData == null || string.IsNullOrEmpty(PropertyOptionData.Text))
            {
                return;
            }
            Rectangle layoutRectangle = new Rectangle(0, 1, base.Width, base.Height);
            // A type bitmap takes the scaled tiny-button width at the left, and the text moves
            // right by that width plus one pixel.
            if (PropertyOptionData.hasTypeControl && PropertyOptionData.bitmap != null)
            {
                Size size = utilUIDotNet.utilUI.DpiScale.ScaledSize(utilUIDotNet.utilUI.TinyButtonSize);
                e.Graphics.DrawImage(PropertyOptionData.bitmap, 0, 1, size.Width, size.Height);
                layoutRectangle.X += size.Width + 1;
            }
            // The special item, when selected, is drawn in italics with the disabled text color
            // instead of the item's own font and color.
            if (PropertyOptionData.SpecialItemActivated && PropertyOptionData.SpecialItemIndex == controlPropertyComboBox.SelectedIndex)
            {
                SetFontBrush(utilUIDotNet.utilUI.Colors.DisabledTextColor);
                e.Graphics.DrawString(PropertyOptionData.Text, utilUIDotNet.utilUI.Fonts.ItalicFont, FontBrush, layoutRectangle, utilUIDotNet.utilUI.Fonts.Formats.NoWrapNoLimitAndLineCentered);
            }
            else
            {
                SetFontBrush(PropertyOptionData.FontColor);
                e.Graphics.DrawString(PropertyOptionData.Text, PropertyOptionData.Font, FontBrush, layoutRectangle, utilUIDotNet.utilUI.Fonts.Formats.NoWrapNoLimitAndLineCentered);
            }
        }

        private void BeginEdit(bool IsDroppedDown)
        {
            // Does nothing if already editing; IsDroppedDown decides whether the next refresh
            // opens the list.
            if (!editing)
            {
                activateOnEdit = IsDroppedDown;
                editing = true;
                Update();
            }
        }

        /// <summary>
        /// Pulls the combo box state into the data first, then, only if it changed, records the
        /// selection and notifies. For example, text "abc" with start 0 and length 3 sets
        /// comboBoxSelectAll.
        /// </summary>
        private void CheckValueChanged()
        {
            SelectOption();
            if (editChanged)
            {
                // Cleared before notifying so the refresh that notification may cause is not
                // skipped by the override.
                editChanged = false;
                comboBoxSelectionStart = controlPropertyComboBox.SelectionStart;
                comboBoxSelectionLength = controlPropertyComboBox.SelectionLength;
                comboBoxSelectAll = comboBoxSelectionStart == 0 && comboBoxSelectionLength == controlPropertyComboBox.Text.Length;
                PropertyOptionData.NotifyValueChanged();
            }
        }

        public void EndEdit()
        {
            // Leave and LostFocus both call this; clearing editing first makes the second call a
            // no-op and leaves the next UpdateControl pass on its non-editing branch, which hides
            // the combo box.
            if (editing)
            {
                editing = false;
                CheckValueChanged();
                PropertyOptionData.Update();
            }
        }

        /// <summary>
        /// Two cases. In a DropDown box whose text differs, the text is stored and the selection
        /// moves to an item equal to it, or to -1; setting -1 can clear the text, so it is written
        /// back. Otherwise a changed index is copied, with the text kept when no item is selected.
        /// Both cases start the auto-commit delay.
        /// </summary>
        private void SelectOption(UserControlPropertyOptionData optionData)
        {
            updating = true;
            if (controlPropertyComboBox.DropDownStyle == ComboBoxStyle.DropDown && !optionData.Text.Equals(controlPropertyComboBox.Text))
            {
                optionData.Text = controlPropertyComboBox.Text;
                int typedIndex = controlPropertyComboBox.Items.IndexOf(controlPropertyComboBox.Text);
                if (controlPropertyComboBox.SelectedIndex != typedIndex)
                {
                    controlPropertyComboBox.SelectedIndex = typedIndex;
                    if (typedIndex == -1)
                    {
                        controlPropertyComboBox.Text = optionData.Text;
                    }
                }
                setValueTime = DateTime.Now.AddMilliseconds(utilUIDotNet.utilUI.Times.AutoCommitValue);
                editChanged = true;
            }
            else if (optionData.SelectedIndex != controlPropertyComboBox.SelectedIndex)
            {
                optionData.SelectedIndex = controlPropertyComboBox.SelectedIndex;
                if (optionData.SelectedIndex == -1)
                {
                    optionData.Text = controlPropertyComboBox.Text;
                }
                setValueTime = DateTime.Now.AddMilliseconds(utilUIDotNet.utilUI.Times.AutoCommitValue);
                editChanged = true;
            }
            updating = false;
        }

        private void SelectOption()
        {
            if (PropertyOptionData != null)
            {
                SelectOption(PropertyOptionData);
            }
        }

        /// <summary>
        /// A click toggles editing, opening the list when editing starts.
        /// </summary>
        private void UserControlPropertyOption_Click(object sender, EventArgs e)
        {
            if (!editing)
            {
                BeginEdit(IsDroppedDown: true);
            }
            else
            {
                EndEdit();
            }
        }

        private void UserControlPropertyOption_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (editing)
                {
                    EndEdit();
                }
                else
                {
                    // Return on the cell opens the list only if the combo box already shows it
                    // dropped down.
                    BeginEdit(controlPropertyComboBox.DroppedDown);
                }
            }
        }

        private void controlPropertyComboBox_Leave(object sender, EventArgs e)
        {
            EndEdit();
        }

        private void controlPropertyComboBox_LostFocus(object sender, EventArgs e)
        {
            EndEdit();
        }

        /// <summary>
        /// Only changes made by the user are copied back; code-driven changes have updating set.
        /// </summary>
        private void controlPropertyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                SelectOption();
            }
        }

        private void controlPropertyComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Tab is raised as this cell's own KeyDown so outside handlers can react to it.
                OnKeyDown(e);
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (editing)
                {
                    EndEdit();
                }
                else
                {
                    BeginEdit(IsDroppedDown: true);
                }
            }
            else if (editing)
            {
                // KeyDown fires before the key changes the text, so this captures the previous
                // keystroke's state; the idle commit catches up later.
                SelectOption();
            }
        }

        protected override void ProtectedActivateItem()
        {
            // Activation starts editing without opening the list.
            BeginEdit(IsDroppedDown: false);
        }

        protected override void OnIdle()
        {
            base.OnIdle();
            // Commits only after the delay set by SelectOption has passed and the list is closed,
            // then disarms the timer.
            if (!controlPropertyComboBox.DroppedDown && editing && editChanged && setValueTime < DateTime.Now)
            {
                CheckValueChanged();
                setValueTime = DateTime.MaxValue;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; UpdateControl later replaces the combo box's size and font, and TabStop
        /// is off so focus reaches it only through Focus() during editing.
        /// </summary>
        private void InitializeComponent()
        {
            this.controlPropertyComboBox = new utilUIDotNet.Controls.ControlComboBox();
            this.SuspendLayout();
            // 
            // controlPropertyComboBox
            // 
            this.controlPropertyComboBox.DropDownWidth = 121;
            this.controlPropertyComboBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.controlPropertyComboBox.ItalicItem = -1;
            this.controlPropertyComboBox.ItemHeight = 17;
            this.controlPropertyComboBox.Location = new System.Drawing.Point(0, 0);
            this.controlPropertyComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.controlPropertyComboBox.Name = "controlPropertyComboBox";
            this.controlPropertyComboBox.ReadOnly = false;
            this.controlPropertyComboBox.Size = new System.Drawing.Size(145, 23);
            this.controlPropertyComboBox.TabIndex = 0;
            this.controlPropertyComboBox.TabStop = false;
            this.controlPropertyComboBox.UseItalicItem = false;
            this.controlPropertyComboBox.SelectedIndexChanged += new System.EventHandler(this.controlPropertyComboBox_SelectedIndexChanged);
            this.controlPropertyComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controlPropertyComboBox_KeyDown);
            this.controlPropertyComboBox.Leave += new System.EventHandler(this.controlPropertyComboBox_Leave);
            this.controlPropertyComboBox.LostFocus += new System.EventHandler(this.controlPropertyComboBox_LostFocus);
            // 
            // UserControlPropertyOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.controlPropertyComboBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserControlPropertyOption";
            this.Size = new System.Drawing.Size(157, 22);
            this.Click += new System.EventHandler(this.UserControlPropertyOption_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserControlPropertyOption_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
