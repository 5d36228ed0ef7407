/*
 * Shows one numeric property as a row of an icon button, a caption button, a value text box, a
 * unit label and a lock button, and converts between the text shown and an SI value held in rVal.
 * Values go out through UpdateTextBoxValue, which formats rVal (adding rValDelta in mode 1 and
 * turning radians into degrees or gon for angles) and records lastFormattedText. Values come back
 * through UpdateValue, which parses the text (through the Calculate event if one is attached) and
 * applies the inverse conversion. Property modes live in propModeDataList, indexed by
 * PropertyMode, and clicking the icon or the caption cycles through them. Layout depends on call
 * order: UpdateWidthsByFont sets the child widths, then UpdateSize places the children left to
 * right and sizes the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;
using utilUIDotNet.Util;

namespace cadUIDotNet.InputAssistant
{
    // note: we cannot use designer, because the base class cannot be put in a compatibility library
    [ToolboxItem(false)]
    public class UserControlProperty : UserControlBase
    {
        private ResourceImageList resImageList;         // icons list
        private int propMode;                           // current property mode (relateive/absolute), -1 = no mode, property not editable
        private int dfltPropMode;                       // default property mode
        private List<PropertyModeData> propModeDataList;// list of property modes
        private bool isActive;                          // property active (=modifiable with input manager)
        private bool isLocked;                          // locked for input
        private int imgLocked;                          // property locked icon
        private int imgUnlocked;                        // property unlocked icon
        private bool isAngle;                           // is angle property value
        private double rVal;                            // real value (SI unit)
        /// <summary>
        /// Offset used only in PropertyMode 1: the box shows rVal + rValDelta and UpdateValue
        /// subtracts it again, e.g. rVal 5 with a delta of 10 shows 15.
        /// </summary>
        private double rValDelta;
        private int rValDecPlaces;                      // number of decimal places
        private UnitDisplayType unitDisplay;
        /// <summary>
        /// Text, caret start and selection length captured on LostFocus, so that RestoreEditing can
        /// put the user back where they were.
        /// </summary>
        private string valueBeforeLostFocus;
        private int selStartBeforeLostFocus;
        private int selLenBeforeLostFocus;
        private bool valMod;                            // user modified the value by typing
        /// <summary>
        /// LostFocus compares the box text with this to tell a real edit from text that
        /// UpdateTextBoxValue wrote itself.
        /// </summary>
        private string lastFormattedText;               // text last written by UpdateTextBoxValue

        private IContainer components;
        private ControlFlatButton buttonIcon;
        private ControlFlatButton buttonCaption;
        private ControlFlatButton buttonLock;
        private ControlTextBox textBoxValue;
        private Label labelUnit;

        /// <summary>
        /// If a handler is attached, UpdateValue uses its return value instead of the built-in
        /// string-to-double parse; with several handlers, the last one's result wins.
        /// </summary>
        public delegate double EventHandlerCalculate(string text);
        public event EventHandlerCalculate Calculate;
        public delegate void EventHandlerButtonLockedClick(object sender, EventArgs e);
        public event EventHandlerButtonLockedClick ButtonLockedClick;
        public delegate void EventHandlerTextBoxValueKeyDown(object sender, KeyEventArgs e);
        public event EventHandlerTextBoxValueKeyDown TextBoxValueKeyDown;
        public delegate void EventHandlerTextBoxValueKeyPress(object sender, KeyPressEventArgs e);
        public event EventHandlerTextBoxValueKeyPress TextBoxValueKeyPress;
        public delegate void EventHandlerTextBoxValueLostFocus(object sender, EventArgs e);        
        public event EventHandlerTextBoxValueLostFocus TextBoxValueLostFocus;

        public delegate void EventHandlerTextBoxValueTextChanged(object sender, EventArgs e);        
        public event EventHandlerTextBoxValueTextChanged TextBoxValueTextChanged;


        public UserControlProperty(bool useWhiteBackground = true)
          : base(useWhiteBackground)
        {
            // Double buffering keeps repaints of the composed row from flickering.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            buttonCaption.TextAlign = HorizontalAlignment.Left;
            buttonCaption.HorizontalOffset = 1;

            // Lock icons are registered in the shared image list and only their indices are kept;
            // an index of -1 is treated as no icon by SetLockedImage and UpdateSize.
            resImageList = utilUI.ResourceImageList;
            Size imgSize = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);
            // Mode 0 is the default, so the first mode added with AddPropertyMode is shown at
            // once.
            this.dfltPropMode = 0;
            this.propMode = dfltPropMode;
            this.propModeDataList = new List<PropertyModeData>();
            this.isActive = true;
            this.isLocked = false;
            this.isAngle = false;
            this.imgLocked = resImageList.AddResource("property_icons_locked_",
              imgSize.Width, imgSize.Height, utilUI.Colors.TransparencyImage, false);
            this.imgUnlocked = resImageList.AddResource("property_icons_unlocked_",
              imgSize.Width, imgSize.Height, utilUI.Colors.TransparencyImage, false);
            this.rVal = 0;
            this.rValDelta = 0.0;
            this.rValDecPlaces = 2;
            this.unitDisplay = UnitDisplayType.OnLabel;
            this.valueBeforeLostFocus = "";
            this.selStartBeforeLostFocus = 0;
            this.selLenBeforeLostFocus = 0;
            this.valMod = false;
            this.labelUnit.Name = "";
            this.labelUnit.Text = "";
            this.labelUnit.Visible = true;
            // The control starts read-only and out of the tab order until a caller sets Editable
            // to true.
            this.Editable = false;
            this.textBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            SetLockedImage();
            // Icon and caption buttons start disabled, so clicks do not cycle modes until
            // EnablePropertyModes(true) is called.
            EnablePropertyModes(false);
            // Must run before UpdateSize, which lays out the children from the caption, text box
            // and label widths set here.
            UpdateWidthsByFont();
            UpdateSize();

            // This static event keeps a reference to the control until the handler is removed in
            // Dispose.
            utilUI.VisualStyle.StyleChanged += VisualStyle_StyleChanged;
        }

        /// <summary>
        /// Re-themes the unit label and repaints whenever the global visual style changes.
        /// </summary>
        private void VisualStyle_StyleChanged(VisualStyle style)
        {
            utilUI.ThemeControl(this.labelUnit);
            this.Refresh();
        }

        public int PropertyMode
        {
            get
            {
                return this.propMode;
            }
            set
            {
                // Only a real change re-renders: the icon and caption follow the new mode, and the
                // text is reformatted because mode 1 adds rValDelta for display.
                if (this.propMode != value)
                {
                    this.propMode = value;
                    ActivatePropertyMode();
                    UpdateTextBoxValue();
                }
            }
        }

        public int DefaultPropertyMode
        {
            get
            {
                return this.dfltPropMode;
            }
            set
            {
                this.dfltPropMode = value;
            }
        }

        public bool Active
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }

        public bool IsAngle
        {
            get
            {
                return this.isAngle;
            }
            set
            {
                this.isAngle = value;
            }
        }

        public bool Editable
        {
            get
            {
                return this.TabStop;
            }
            set
            {
                // The editable state is stored in TabStop; ReadOnly is set to the opposite, so a
                // non-editable value is skipped by Tab and cannot be typed into.
                this.TabStop = value;
                this.textBoxValue.ReadOnly = !value;
            }
        }

        public bool Locked
        {
            get
            {
                return this.isLocked;
            }
            set
            {
                // The lock icon is swapped only when the state actually changes.
                if (this.isLocked != value)
                {
                    this.isLocked = value;
                    SetLockedImage();
                }
            }
        }

        public bool ShowLocked
        {
            get
            {
                return this.buttonLock.Visible;
            }
            set
            {
                // Layout is recomputed because the control's width ends at the lock button only
                // while it is shown.
                if (this.buttonLock.Visible != value)
                {
                    this.buttonLock.Visible = value;
                    UpdateSize();
                }
            }
        }

        public bool ShowCaption
        {
            get
            {
                return this.buttonCaption.Visible;
            }
            set
            {
                // When the caption is hidden, UpdateSize moves the text box to the caption's left
                // edge.
                if (this.buttonCaption.Visible != value)
                {
                    this.buttonCaption.Visible = value;
                    UpdateSize();
                }
            }
        }

        public new Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // The font is passed to the text box, caption and label, and widths are measured
                // again before the resize, since UpdateSize reads those widths.
                if (!base.Font.Equals(value))
                {
                    base.Font = value;
                    this.textBoxValue.Font = value;
                    this.buttonCaption.Font = value;
                    this.labelUnit.Font = value;
                    UpdateWidthsByFont();
                    UpdateSize();
                }
            }
        }

        /// <summary>
        /// Raw text access with no parsing; setting it changes neither rVal nor lastFormattedText,
        /// so the next LostFocus parses it.
        /// </summary>
        public string StringValue
        {
            get { return this.textBoxValue.Text; }
            set { this.textBoxValue.Text = value; }
        }

        public double RealValue
        {
            get
            {
                return this.rVal;
            }
            set
            {
                // The text is reformatted on a change, or when the box is still empty: rVal starts
                // at 0, so setting RealValue to 0 on a new control would otherwise leave the box
                // blank.
                if (this.rVal != value)
                {
                    this.rVal = value;
                    UpdateTextBoxValue();
                }
                else if (string.IsNullOrEmpty(this.textBoxValue.Text))
                {
                    UpdateTextBoxValue();
                }
            }
        }

        public double RealValueDelta
        {
            get
            {
                return this.rValDelta;
            }
            set
            {
                this.rValDelta = value;
            }
        }

        public string RealValueUnit
        {
            get
            {
                return this.labelUnit.Name;
            }
            set
            {
                // The unit code is stored in labelUnit.Name and the display text in
                // labelUnit.Text: "deg" shows a degree sign, "rad" and "gon" show nothing, and any
                // other unit shows as given.
                if (this.labelUnit.Name != value)
                {
                    this.labelUnit.Name = value;
                    if(RealValueUnit == "deg")
                    {
                        this.labelUnit.Text = "°";
                    }
                    else if(RealValueUnit == "rad" || RealValueUnit == "gon")
                    {
                        this.labelUnit.Text = "";
                    }
                    else
                    {
                        this.labelUnit.Text = RealValueUnit;
                    }
                    // The text is reformatted because the angle conversion depends on the unit
                    // code, and InTextBox mode appends the new label text.
                    UpdateSize();
                    UpdateTextBoxValue();
                }
            }
        }

        public int DecPlaces
        {
            get
            {
                return this.rValDecPlaces;
            }
            set
            {
                if (this.rValDecPlaces != value)
                {
                    // The decimal count feeds the width sample in UpdateWidthsByFont, so the code
                    // measures again, lays out again and reformats.
                    this.rValDecPlaces = value;
                    UpdateWidthsByFont();
                    UpdateSize();
                    UpdateTextBoxValue();
                }
            }
        }

        public UnitDisplayType UnitDisplay
        {
            get
            {
                return this.unitDisplay;
            }
            set
            {
                if(this.unitDisplay != value)
                {
                    this.unitDisplay = value;
                    // OnLabel shows the unit beside the box; any other value hides the label, and
                    // UpdateTextBoxValue appends the unit text inside the box instead.
                    if(value == UnitDisplayType.OnLabel)
                    {
                        this.labelUnit.Visible = true;
                    }
                    else
                    {
                        this.labelUnit.Visible = false;
                    }
                    UpdateSize();
                    UpdateTextBoxValue();
                }
            }
        }

        /// <summary>
        /// Set by typing and by SetText with setCursor; this control never clears it, so callers
        /// reset it.
        /// </summary>
        public bool ValueModified
        {
            get { return this.valMod; }
            set { this.valMod = value; }
        }

        public bool HasRelAbsModes
        {
            get
            {
                // Relative/absolute handling is keyed to the control's Name, so only controls
                // named x, y, z or bottomtop get the rValDelta offset.
                return (this.Name == "x" || this.Name == "y" || this.Name == "z" || this.Name == "bottomtop");
            }
        }

        public bool ValueFocused
        {
            get
            {
                return this.textBoxValue.Focused;
            }
        }

        /// <summary>
        /// Only unlocks; the mode, value and text are left as they are.
        /// </summary>
        public void Reset()
        {
            this.Locked = false;
        }

        public void SetLockedImage()
        {
            // When the matching icon index is -1, the button gets no image.
            if (this.isLocked && this.imgLocked != -1)
            {
                this.buttonLock.Image = this.resImageList[this.imgLocked];
            }
            else if (!this.isLocked && this.imgUnlocked != -1)
            {
                this.buttonLock.Image = this.resImageList[this.imgUnlocked];
            }
            else
            {
                this.buttonLock.Image = null;
            }
        }

        public void FocusValue()
        {
            this.textBoxValue.Focus();
        }

        public void RestoreEditing()
        {
            // The snapshot is restored text first, because setting Text resets the selection,
            // which Select then puts back.
            string value = this.valueBeforeLostFocus;
            int selStart = this.selStartBeforeLostFocus;
            int selLen = this.selLenBeforeLostFocus;
            this.textBoxValue.Focus();
            this.textBoxValue.Text = value;
            this.textBoxValue.Select(selStart, selLen);
        }

        public void SetText(string propText, bool setCursor)
        {
            // With setCursor, the box is focused and marked as modified so the text counts as user
            // input; afterwards the caret goes to the end, e.g. "12" gives Select(2, 0).
            if (setCursor)
            {
                FocusValue();
                this.valMod = true;
            }

            StringValue = propText;

            if(setCursor)
            {
                this.textBoxValue.Select(textBoxValue.Text.Length, 0);
            }
        }

        public void ResetPropertyMode()
        {
            // Goes through the PropertyMode setter, so the icon, caption and text update only if
            // the mode actually differs.
            PropertyMode = dfltPropMode;
        }

        public void AddPropertyMode(string strIcon, string strCaption)
        {
            Size imgSize = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);
            int imgIdx = -1;
            // An empty icon name stores -1 (no icon); modes are appended, so the n-th mode added
            // is selected by PropertyMode n-1.
            if(!string.IsNullOrEmpty(strIcon))
            {
                imgIdx = this.resImageList.AddResource(strIcon, imgSize.Width, imgSize.Height, utilUI.Colors.TransparencyImage, false);
            }
            this.propModeDataList.Add(new PropertyModeData(imgIdx, strCaption));
            // Applied again after every add, so the first mode appears as soon as it is added
            // under the default mode 0.
            ActivatePropertyMode();
        }

        public void DelPropertyMode(string strCaption)
        {
            // remove property mode from propModeDataList
            int val = -1;
            // Only the first mode with a matching caption is removed. PropertyMode is not
            // adjusted, so if it now points past the end, ActivatePropertyMode blanks the icon and
            // caption.
            for(int i = 0; (val == -1) && (i < this.propModeDataList.Count); i++)
            {
                if(this.propModeDataList[i].Caption == strCaption)
                {
                    val = i;
                }
            }
            if(val != -1)
            {
                this.propModeDataList.Remove(this.propModeDataList[val]);
                ActivatePropertyMode();
            }
        }

        public void ClearPropertyModes()
        {
            this.propModeDataList.Clear();
            ActivatePropertyMode();
        }

        public void ActivatePropertyMode()
        {
            // Shows the current mode's icon and caption; when propMode is not below the list count
            // (e.g. after ClearPropertyModes), both are blanked.
            if(this.propMode < this.propModeDataList.Count)
            {
                int imgIdx = this.propModeDataList[this.propMode].IconIndex;
                if(imgIdx != -1)
                {
                    this.buttonIcon.Image = this.resImageList[imgIdx];
                }
                else
                {
                    this.buttonIcon.Image = null;
                }
                this.buttonCaption.Text = this.propModeDataList[this.propMode].Caption;
            }
            else
            {
                this.buttonIcon.Image = null;
                this.buttonCaption.Text = "";
            }
        }

        public void EnablePropertyModes(bool enabled)
        {
            this.buttonIcon.Enabled = enabled;
            this.buttonCaption.Enabled = enabled;
        }

        public void SwitchPropertyMode()
        {
            int val = PropertyMode;
            val++;
            // Cycles in list order and wraps to 0, e.g. with two modes the sequence is 0, 1, 0;
            // with an empty list it stays at 0.
            if(val >= this.propModeDataList.Count)
            {
                val = 0;
            }
            PropertyMode = val;
        }

        public void UpdateWidthsByFont()
        {
            // Text is measured with the control's own Graphics, which is disposed when the block
            // ends.
            using (Graphics graphics = CreateGraphics())
            {
                // width of the caption button should show the longest caption possible, parameters that can define the caption are:
                // - length of the longest text
                float width = graphics.MeasureString(
                    CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.General, 10022, "X-Koord (abs)m"), buttonCaption.Font).Width;
                // The caption button width is its horizontal offset plus the rounded-up measured
                // width of the sample caption.
                this.buttonCaption.Width = buttonCaption.HorizontalOffset + (int)Math.Ceiling(width);

                // width of the value textbox should show the longest value possible, parameters that can define the value are:
                // - maximum value of the property
                // - decimal place of the value as well as support width for the decimal point
                string strVal = CutilDotNet.Helper.StringHelper.DoubleToString(-9999.99, 0, Math.Max(rValDecPlaces, 2));
                // The sample -9999.99 is formatted with at least two decimals, so a DecPlaces of 0
                // or 1 still leaves room for two; the left and right padding are added on top.
                width = graphics.MeasureString(strVal, textBoxValue.Font).Width;
                this.textBoxValue.Width = (int)Math.Ceiling(width) + this.textBoxValue.Padding.Horizontal;

                // width of unit label
                width = graphics.MeasureString("°", labelUnit.Font).Width;
                // The label is always sized for a degree sign, whatever the actual unit text is.
                this.labelUnit.Width = (int)Math.Ceiling(width) + this.labelUnit.Padding.Horizontal;
            }
        }

        private void UpdateSize()
        {
            if ((this.buttonCaption != null) && (this.buttonIcon != null))
            {
                // Row height starts at the caption's text height + 2 and grows to any taller icon
                // height + 2, e.g. text 16 with an 18-pixel icon gives 20.
                int buttonHeight = this.buttonCaption.TextHeight + 2;

                if (this.propMode < this.propModeDataList.Count)
                {
                    int imgIdx = this.propModeDataList[this.propMode].IconIndex;
                    if(imgIdx != -1)
                    {
                        // The icon button becomes the image width + 4; if the current mode has no
                        // icon, the button keeps its previous width.
                        this.buttonIcon.Width = this.resImageList[imgIdx].Width + 4;
                        if ((this.resImageList[imgIdx].Height + 2) > buttonHeight)
                            buttonHeight = this.resImageList[imgIdx].Height + 2;
                    }
                }
                if (this.imgLocked != -1)
                {
                    this.buttonLock.Width = this.resImageList[this.imgLocked].Width + 4;
                    if ((this.resImageList[this.imgLocked].Height + 2) > buttonHeight)
                        buttonHeight = this.resImageList[this.imgLocked].Height + 2;
                }

                // Children are chained left to right, each starting at the previous one's Right; a
                // hidden caption lets the text box take its left edge.
                this.buttonIcon.Left = 0;
                this.buttonCaption.Left = this.buttonIcon.Right + 1;
                this.textBoxValue.Left = (this.ShowCaption == true) ? this.buttonCaption.Right : this.buttonCaption.Left;
                this.labelUnit.Left = this.textBoxValue.Right;
                // The lock button follows the unit label only while the label is visible,
                // otherwise it sits right after the text box.
                this.buttonLock.Left = this.labelUnit.Visible == true ? labelUnit.Right : textBoxValue.Right;
                this.buttonIcon.Height = buttonHeight;
                this.buttonCaption.Height = buttonHeight;
                this.textBoxValue.Height = buttonHeight;
                this.labelUnit.Height = buttonHeight;
                this.buttonLock.Height = buttonHeight;
                // The control's width ends at the lock button only when ShowLocked is true,
                // otherwise at the unit label's right edge.
                Size = new Size(ShowLocked == true ? this.buttonLock.Right : this.labelUnit.Right, buttonHeight);
            }
        }

        public void UpdateValue()
        {
            // An attached Calculate handler replaces the built-in parse; otherwise
            // StringToDoubleTol writes its result straight into rVal.
            if (Calculate != null)
            {
                rVal = Calculate(this.textBoxValue.Text);
            }
            else
            {
                CutilDotNet.Helper.StringHelper.StringToDoubleTol(this.textBoxValue.Text, out rVal);
            }

            // input/output calculations
            if (this.HasRelAbsModes == true)
            {
                // This is the inverse of UpdateTextBoxValue: mode 1 shows rVal + rValDelta, so the
                // delta is taken off, e.g. text 15 with a delta of 10 stores 5.
                if (this.PropertyMode == 1)
                    rVal -= rValDelta;
            }
            else if (this.Name == "angle" || this.IsAngle == true)
            {
                // Angles are stored in radians: 90 in deg becomes 90 × π/180 ≈ 1.5708, and 100 in
                // gon becomes π/2; for rad and other units the number is kept as typed.
                if (this.RealValueUnit == "deg")
                    rVal *= Math.PI / 180.0;
                else if (this.RealValueUnit == "gon")
                    rVal *= Math.PI / 200.0;
            }
        }

        public void UpdateTextBoxValue()
        {
            // input/output calculations
            if (this.HasRelAbsModes == true)
            {
                if (this.PropertyMode == 1)
                {
                    // Mode 1 shows the stored value shifted by rValDelta.
                    this.textBoxValue.Text = CutilDotNet.Helper.StringHelper.DoubleToString(rVal + rValDelta, 0, this.rValDecPlaces);
                }
                else
                {
                    this.textBoxValue.Text = CutilDotNet.Helper.StringHelper.DoubleToString(rVal, 0, this.rValDecPlaces);
                }
            }
            else
            {
                if (this.Name == "angle" || this.IsAngle == true)
                {
                    // A negative angle is shifted once by 2π, and rVal itself is changed, e.g.
                    // −π/2 becomes 3π/2 and shows as 270 in deg.
                    if (this.rVal < 0.0)
                        this.rVal += 2 * Math.PI;
                    if (this.RealValueUnit == "deg")
                    {
                        this.textBoxValue.Text = CutilDotNet.Helper.StringHelper.DoubleToString((rVal * 180.0) / Math.PI, 0, this.rValDecPlaces);
                    }
                    else if (this.RealValueUnit == "gon")
                    {
                        // Gon uses 200/π, so π/2 shows as 100.
                        this.textBoxValue.Text = CutilDotNet.Helper.StringHelper.DoubleToString((rVal * 200.0) / Math.PI, 0, this.rValDecPlaces);
                    }
                    else
                    {
                        this.textBoxValue.Text = CutilDotNet.Helper.StringHelper.DoubleToString(rVal, 0, this.rValDecPlaces);
                    }
                }
                else
                {
                    this.textBoxValue.Text = CutilDotNet.Helper.StringHelper.DoubleToString(rVal, 0, this.rValDecPlaces);
                }
            }

            if(this.UnitDisplay == UnitDisplayType.InTextBox)
            {
                // InTextBox mode puts the unit text directly after the formatted number.
                this.textBoxValue.Text += this.labelUnit.Text;
            }
            // The snapshot includes any appended unit, so LostFocus does not mistake formatted
            // text for an edit.
            this.lastFormattedText = this.textBoxValue.Text;
        }

        private void buttonIcon_Click(object sender, EventArgs e)
        {
            // A click on the icon or the caption cycles the mode and gives focus back to the value
            // box.
            SwitchPropertyMode();
            FocusValue();
        }

        private void buttonCaption_Click(object sender, EventArgs e)
        {
            SwitchPropertyMode();
            FocusValue();
        }

        private void buttonLock_Click(object sender, EventArgs e)
        {
            // Toggles the lock, gives focus back to the value box, then notifies subscribers.
            Locked = !Locked;
            FocusValue();
            if (ButtonLockedClick != null)
                ButtonLockedClick(this, e);
        }

        private void textBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (TextBoxValueKeyDown != null)
                TextBoxValueKeyDown(this, e);
        }

        private void textBoxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'l')    // normaly l is no valid input for a number property, therefore just use it for this purpose
            {
                EventArgs ee = new EventArgs();
                // Goes through the lock button's click handler, so the toggle also refocuses and
                // raises ButtonLockedClick; Handled keeps the letter out of the box.
                this.buttonLock_Click(buttonLock, ee);
                e.Handled = true;
            }
            else if (e.KeyChar == '\t')
            {
                // Tab is swallowed, so it is neither typed nor counted as a modification.
                e.Handled = true;
            }
            else
            {
                if(TextBoxValueKeyPress != null)
                {
                    TextBoxValueKeyPress(this, e);
                }
            }
            // Any key left unhandled, including those passed to TextBoxValueKeyPress, marks the
            // value as typed; a subscriber that sets Handled prevents this.
            if(e.Handled == false)
            {
                this.valMod = true;
            }
        }

        private void textBoxValue_LostFocus(object sender, EventArgs e)
        {
            // The snapshot for RestoreEditing is taken before reformatting changes the text.
            this.valueBeforeLostFocus = this.textBoxValue.Text;
            this.selStartBeforeLostFocus = this.textBoxValue.SelectionStart;
            this.selLenBeforeLostFocus = this.textBoxValue.SelectionLength;

            // Parses when the text was changed and then reformats, so the box shows the normalised value after editing.
            if (this.textBoxValue.Text != this.lastFormattedText)
                UpdateValue();
            // Skipping the parse for unchanged text keeps rVal at full precision; reparsing a
            // value shown with 2 decimals would turn 1.2345 into 1.23.
            UpdateTextBoxValue();

            // Subscribers run after the value has been parsed and reformatted.
            if(TextBoxValueLostFocus != null)
            {
                TextBoxValueLostFocus(this, e);
            }
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            if(TextBoxValueTextChanged != null)
            {
                TextBoxValueTextChanged(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                utilUI.VisualStyle.StyleChanged -= VisualStyle_StyleChanged;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five children with fixed starting positions and sizes; the constructor's
        /// UpdateWidthsByFont and UpdateSize replace most of these afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonIcon = new ControlFlatButton();
            this.buttonCaption = new ControlFlatButton();
            this.buttonLock = new ControlFlatButton();
            this.textBoxValue = new ControlTextBox(this.UseWhiteBackground);
            this.labelUnit = new Label();
            this.SuspendLayout();
            // 
            // buttonIcon
            // 
            this.buttonIcon.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            this.buttonIcon.HorizontalOffset = 0;
            this.buttonIcon.Image = null;
            this.buttonIcon.Location = new Point(0, 0);
            this.buttonIcon.Name = "buttonIcon";
            this.buttonIcon.Size = new Size(20, 20);
            this.buttonIcon.Style = ControlFlatButton.Styles.Flat;
            this.buttonIcon.TabIndex = 0;
            this.buttonIcon.TabStop = false;
            this.buttonIcon.TextAlign = HorizontalAlignment.Center;
            this.buttonIcon.TooltipText = "";
            this.buttonIcon.TransparentColor = Color.White;
            this.buttonIcon.Click += new EventHandler(this.buttonIcon_Click);
            // 
            // buttonCaption
            // 
            this.buttonCaption.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            this.buttonCaption.HorizontalOffset = 0;
            this.buttonCaption.Image = null;
            this.buttonCaption.Location = new Point(21, 0);
            this.buttonCaption.Name = "buttonCaption";
            this.buttonCaption.Size = new Size(100, 20);
            this.buttonCaption.Style = ControlFlatButton.Styles.Flat;
            this.buttonCaption.TabIndex = 1;
            this.buttonCaption.TabStop = false;
            this.buttonCaption.TextAlign = HorizontalAlignment.Center;
            this.buttonCaption.TooltipText = "";
            this.buttonCaption.TransparentColor = Color.White;
            this.buttonCaption.Click += new EventHandler(this.buttonCaption_Click);
            // 
            // buttonLock
            // 
            this.buttonLock.CheckedState = ControlFlatButton.CheckedStates.Unchecked;
            this.buttonLock.HorizontalOffset = 0;
            this.buttonLock.Image = null;
            this.buttonLock.Location = new Point(251, 0);
            this.buttonLock.Name = "buttonLock";
            this.buttonLock.Size = new Size(20, 20);
            this.buttonLock.Style = ControlFlatButton.Styles.Flat;
            this.buttonLock.TabIndex = 4;
            this.buttonLock.TabStop = false;
            this.buttonLock.TextAlign = HorizontalAlignment.Center;
            this.buttonLock.TooltipText = "";
            this.buttonLock.TransparentColor = Color.White;
            this.buttonLock.Click += new EventHandler(this.buttonLock_Click);
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new Point(121, 0);
            this.textBoxValue.Margin = new Padding(0);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new Size(100, 23);
            this.textBoxValue.TabIndex = 2;
            this.textBoxValue.TextAlign = HorizontalAlignment.Right;
            this.textBoxValue.TooltipText = "";
            this.textBoxValue.WordWrap = false;
            this.textBoxValue.KeyDown += new KeyEventHandler(this.textBoxValue_KeyDown);
            this.textBoxValue.KeyPress += new KeyPressEventHandler(this.textBoxValue_KeyPress);
            this.textBoxValue.LostFocus += new EventHandler(this.textBoxValue_LostFocus);
            this.textBoxValue.TextChanged += new EventHandler(this.textBoxValue_TextChanged);
            // 
            // labelUnit
            // 
            this.labelUnit.Location = new Point(221, 0);
            this.labelUnit.Margin = new Padding(0);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Padding = new Padding(1, 0, 1, 0);
            this.labelUnit.Size = new Size(30, 20);
            this.labelUnit.TabIndex = 3;
            // 
            // UserControlProperty
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.buttonCaption);
            this.Controls.Add(this.buttonLock);
            this.Controls.Add(this.buttonIcon);
            this.Name = "UserControlProperty";
            this.Size = new Size(271, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One entry of propModeDataList: IconIndex is a slot in the shared ResourceImageList, or
        /// -1 for no icon, and Caption is shown on the caption button.
        /// </summary>
        public class PropertyModeData
        {
            private int iconIndex;
            private string caption;

            public int IconIndex
            {
                get { return this.iconIndex; }
                set { this.iconIndex = value; }
            }

            public string Caption
            {
                get { return this.caption; }
                set { this.caption = value; }
            }

            /// <summary>
            /// With no arguments, an entry has no icon (-1) and an empty caption.
            /// </summary>
            public PropertyModeData()
            {
                this.iconIndex = -1;
                this.caption = "";
            }

            public PropertyModeData(int iconIndex, string caption)
            {
                this.iconIndex = iconIndex;
                this.caption = caption;
            }
        }
    }
}
