/*
 * Shows a small fixed-border window with a title line, a list of text lines and a selection
 * footer, plus Prev, Next, Close and an optional Ok button, placed near the mouse pointer or at a
 * point the user drags it to. Callers fill it with AddItemText and ChoicedItem, then show it.
 * VisibleChanged then calls CalcSize(true), which measures the text, sizes the client area, lays
 * out the buttons and hands placement to UpdateWindowRect. Keys, button clicks and losing focus
 * are reported only through the SelectionNext and SelectionEditorClose events; the form never
 * changes its own list in response. Closing the form resets content and position state through
 * FormClosed and Clear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using utilUIDotNet;
using utilUIDotNet.Forms;
using utilUIDotNet.Util;
using CutilDotNet.Translation;
using CutilDotNet.Util;


namespace cadUIDotNet.InputAssistant
{
	public class FormSelectionAssistant :  
		utilUIDotNet.Forms.FormBase
	{
		#region Members
        /// <summary>
        /// Image indexes are static, so each icon is added to the shared image list once for all
        /// instances; -1 means the icon has not been added yet.
        /// </summary>
        static int sImgIndexArrow = -1;
        static int sImgIndexPrevArrow = -1;
        static int sImgIndexClose = -1;
        static int sImgIndexOk = -1;
		private utilUIDotNet.Util.ResourceImageList imageList;
        /// <summary>
        /// Text lines drawn one per row between the title and the footer; CalcSize also measures
        /// them to set the window width.
        /// </summary>
        private List<string> items;
        /// <summary>
        /// Drawn in ActiveFont on the first row; set only through ChoicedItem and reset by Clear.
        /// </summary>
        private string choicedTitle;
        /// <summary>
        /// "n of m" text drawn on the bottom row; ChoicedItem fills it only when the count is
        /// greater than 1.
        /// </summary>
        private string choicedFooter;
        /// <summary>
        /// Index sent with Ok events; -1 until ChoicedItem accepts an index.
        /// </summary>
        private int choicedIndex;
        /// <summary>
        /// Height of one text row, measured once in the constructor with DefaultFont.
        /// </summary>
        private int lineHeight;
        private int padding;
        /// <summary>
        /// Shift state sampled at the last key or button action and passed on in
        /// SelectNextEventArgs.
        /// </summary>
        private bool isShiftPressed;
        private bool isWithOk;
        /// <summary>
        /// When true, UpdateWindowRect places the window from customPosPoint and reference instead
        /// of near the mouse pointer.
        /// </summary>
        private bool customPosition;
        private Point customPosPoint;
        /// <summary>
        /// Offset from the pointer to the window origin, captured on MouseDown so the window keeps
        /// the grab point while dragging.
        /// </summary>
        private Point customRefPoint;
        /// <summary>
        /// Screen position of the pointer captured by CalcSize(true); it anchors automatic
        /// placement.
        /// </summary>
        private Point mouseRefPoint;
        /// <summary>
        /// Gap between the pointer and the window: 32 units, DPI scaled, in each direction.
        /// </summary>
        private Point distanceMousePointer;
        /// <summary>
        /// Chooses which point of the window is placed on customPosPoint; 0 leaves the passed
        /// coordinates as they are.
        /// </summary>
        private int reference;
        #endregion

        #region Contructor
        public FormSelectionAssistant() :
            base()
		{
			this.InitializeComponent();

            this.HideOnClose = false;

            // Bilder laden
            imageList = utilUIDotNet.utilUI.ResourceImageList;

			//Font
			this.Font = utilUIDotNet.utilUI.Fonts.DefaultFont;
            items = new List<string>();
            lineHeight = 0;
            mouseRefPoint = Point.Empty;
            isShiftPressed = false;
            choicedTitle = "";
            choicedFooter = "";
            choicedIndex = -1;
            // Every icon is loaded at this DPI-scaled size, and each button takes its size from
            // its image, so the layout in CalcSize follows the DPI.
            Size iconSize = utilUIDotNet.utilUI.DpiScale.ScaledSize(utilUIDotNet.utilUI.TinyButtonSize);
            // Scaled spacing used for every margin in CalcSize, UpdateWindowRect and OnPaint.
            padding = utilUIDotNet.utilUI.DpiScale.ScaledValue(this.DefaultMargin.Left);

            // Only the first instance loads the icon; later instances reuse the stored index.
            if (FormSelectionAssistant.sImgIndexArrow == -1)
            {
                FormSelectionAssistant.sImgIndexArrow = this.imageList.AddResource(
                    "arrow_next_large_",
                    iconSize.Width,
                    iconSize.Height,
                    utilUIDotNet.utilUI.Colors.TransparencyImage,
                    false);
            }
            controlFlatButtonNext.Image = (Image)imageList[FormSelectionAssistant.sImgIndexArrow];
            controlFlatButtonNext.Size = controlFlatButtonNext.Image.Size;
            controlFlatButtonNext.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Tolbar;

            if (FormSelectionAssistant.sImgIndexPrevArrow == -1)
            {
                // The Prev arrow is a mirrored copy of the Next arrow, so the Next image must be
                // loaded first. Copying into a new Bitmap keeps the flip from changing the stored
                // Next image.
                Bitmap bitmap = new Bitmap((Image)imageList[FormSelectionAssistant.sImgIndexArrow]);
                bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
                FormSelectionAssistant.sImgIndexPrevArrow = this.imageList.AddBitmap(bitmap, System.Drawing.Color.Empty);
            }
            controlFlatButtonPrev.Image = (Image)imageList[FormSelectionAssistant.sImgIndexPrevArrow];
            controlFlatButtonPrev.Size = controlFlatButtonPrev.Image.Size;
            controlFlatButtonPrev.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Tolbar;

            if (FormSelectionAssistant.sImgIndexOk == -1)
            {
                FormSelectionAssistant.sImgIndexOk = this.imageList.AddResource(
                    "win16accept_",
                    iconSize.Width,
                    iconSize.Height,
                    utilUIDotNet.utilUI.Colors.TransparencyImage,
                    false);
            }
            controlFlatButtonOk.Image = (Image)imageList[FormSelectionAssistant.sImgIndexOk];
            controlFlatButtonOk.Size = controlFlatButtonOk.Image.Size;
            controlFlatButtonOk.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Tolbar;
            // The Ok button stays hidden until IsWithOk is set to true.
            controlFlatButtonOk.Visible = false;
            isWithOk = false;

            if (FormSelectionAssistant.sImgIndexClose == -1)
            {
                FormSelectionAssistant.sImgIndexClose = this.imageList.AddResource(
                    "win16close_",
                    iconSize.Width,
                    iconSize.Height,
                    utilUIDotNet.utilUI.Colors.TransparencyImage,
                    false);
            }
            controlFlatButtonClose.Image = (Image)imageList[FormSelectionAssistant.sImgIndexClose];
            controlFlatButtonClose.Size = controlFlatButtonClose.Image.Size;
            controlFlatButtonClose.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Tolbar;

            using (Graphics graphics = this.CreateGraphics())
            {
                // Measuring "Qq" gives a row height that covers both tall letters and letters that
                // drop below the line.
                lineHeight = graphics.MeasureString("Qq", utilUIDotNet.utilUI.Fonts.DefaultFont).ToSize().Height;
            }
            customPosition = false;
            reference = 0;
            customPosPoint = Point.Empty;
            // Drag state starts empty, so the first show uses automatic placement.
            distanceMousePointer = new Point(utilUIDotNet.utilUI.DpiScale.ScaledValue(32), utilUIDotNet.utilUI.DpiScale.ScaledValue(32));
        }
        #endregion

        #region Properties
        /// <summary>
        /// A change is applied only while the form is hidden; setting it while visible is silently
        /// ignored. It also changes the minimum height in CalcSize and whether Leave raises a close
        /// event.
        /// </summary>
        public bool IsWithOk
        {
            get
            {
                return isWithOk;
            }
            set
            {
                if (isWithOk != value)
                {
                    if (!this.Visible)
                    {
                        isWithOk = value;
                        controlFlatButtonOk.Visible = value;
                    }
                }
            }
        }

        /// <summary>
        /// Turned on by dragging in MouseDown and reset to false when the form closes.
        /// </summary>
        public bool CustomPosition
        {
            get
            {
                return customPosition;
            }

            set
            {
                customPosition = value;
            }
        }

        /// <summary>
        /// Holds the window's desktop location after a drag; during a drag it briefly holds the
        /// pointer position.
        /// </summary>
        public Point CustomPosPoint
        {
            get
            {
                return customPosPoint;
            }

            set
            {
                customPosPoint = value;
            }
        }

        /// <summary>
        /// For 3, 6 and 9 the window's right edge goes to the point, and for 2, 5 and 8 it is
        /// centred on the point horizontally. For 1, 2 and 3 the bottom edge goes to the point, and
        /// for 4, 5 and 6 it is centred vertically. Any other value keeps the passed coordinate on
        /// that axis.
        /// </summary>
        public int Reference
        {
            get
            {
                return reference;
            }

            set
            {
                reference = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Recomputes the client size from the text and lays out the buttons. With relocate true it
        /// first captures the pointer and always repositions; otherwise it repositions only when
        /// the size actually changed.
        /// </summary>
        public void CalcSize(bool relocate)
        {
            bool isRelocate = false;

            int width = utilUIDotNet.utilUI.DpiScale.ScaledValue(100);
            int height = 0;
            Size size;
            // Joins the footer and all items into one multi-line string, each line ending in an
            // extra "m", so one MeasureString call returns the widest line plus one character of
            // slack.
            String footer = choicedFooter + "m\n" + String.Join("m\n", items) + "m";

            if (relocate)
                mouseRefPoint = Control.MousePosition;

            using (Graphics graphics = this.CreateGraphics())
            {
                size = graphics.MeasureString(choicedTitle + "m", utilUIDotNet.utilUI.Fonts.ActiveFont).ToSize();
                if(width < size.Width)
                   width = size.Width;
                size = graphics.MeasureString(footer, utilUIDotNet.utilUI.Fonts.DefaultFont).ToSize();
                if (width < size.Width)
                    width = size.Width;
            }
            // Adds room on the right for the Prev and Next buttons side by side, plus padding and
            // a small scaled gap.
            width += utilUIDotNet.utilUI.DpiScale.ScaledValue(10) + controlFlatButtonNext.Width + padding + controlFlatButtonPrev.Width;

            // Rows are the title, the items and the footer. An empty list still reserves one blank
            // row. Example: 4 items, lineHeight 15, padding 4 gives 15*6 + 16 = 106.
            if (items.Count == 0)
            {
                height = lineHeight * 3 + padding * 4;
            }
            else
            {
                height = lineHeight * (items.Count + 2) + padding * 4;
            }
            if(isWithOk)
            {
                // With Ok visible, the right column stacks Next, Ok and Close, so the height must
                // hold all three buttons plus padding.
                if(height < controlFlatButtonNext.Height + controlFlatButtonOk.Height + controlFlatButtonClose.Height + padding * 4)
                    height = controlFlatButtonNext.Height + controlFlatButtonOk.Height + controlFlatButtonClose.Height + padding * 4;
            }

            if (relocate || this.ClientSize.Width != width || this.ClientSize.Height != height)
            {
                this.ClientSize = new Size(width, height);
                isRelocate = true;

                // Next sits bottom right, Prev to its left, Ok directly above Next and Close at
                // the top right, all measured from the new client size.
                controlFlatButtonNext.Left = width - controlFlatButtonNext.Width - padding;
                controlFlatButtonNext.Top = height - controlFlatButtonNext.Height - padding / 2;

                controlFlatButtonPrev.Left = controlFlatButtonNext.Left - controlFlatButtonPrev.Width - padding;
                controlFlatButtonPrev.Top = controlFlatButtonNext.Top;

                controlFlatButtonOk.Left = controlFlatButtonNext.Left;
                controlFlatButtonOk.Top = controlFlatButtonNext.Top - controlFlatButtonOk.Height - padding;
                controlFlatButtonClose.Left = controlFlatButtonNext.Left;
                controlFlatButtonClose.Top = padding / 2;
            }
            if (isRelocate)
            {
                // The current relative location is passed through; UpdateWindowRect replaces x and
                // y with its own placement.
                UpdateWindowRect(this.RelLocation.X, this.RelLocation.Y, width, height);
            }
            // Repaints even when the size is unchanged, so new title or footer text shows up.
            this.Refresh();
        }

        /// <summary>
        /// Works out the window position and then lets the base class apply it. Custom mode uses
        /// the dragged point and Reference. Automatic mode keeps the window inside the working area
        /// near mouseRefPoint.
        /// </summary>
        public override void UpdateWindowRect(int x, int y, int width, int height)
        {
            Rectangle workingArea;

            if (customPosition)
            {
                // With an empty point, custom mode keeps the passed x and y.
                if (customPosPoint != Point.Empty)
                {
                    switch (reference)
                    {
                        // Example: reference 3, point (500,400), window 200x100 gives x = 300 here
                        // and y = 300 in the next switch, so the bottom-right corner lands on the
                        // point.
                        case 3:
                        case 6:
                        case 9:
                            x = customPosPoint.X - this.Width;
                            break;
                        case 2:
                        case 5:
                        case 8:
                            x = customPosPoint.X - this.Width / 2;
                            break;
                    }
                    switch (reference)
                    {
                        case 1:
                        case 2:
                        case 3:
                           y = customPosPoint.Y - this.Height;
                            break;
                        case 4:
                        case 5:
                        case 6:
                            y = customPosPoint.Y - this.Height / 2;
                            break;
                    }

                }
            }
            else
            {
                // Coordinates stay in screen terms without a parent window. With a parent, the
                // parent's client rectangle is used and the pointer is converted into client
                // coordinates to match it.
                Point loc = mouseRefPoint;   // set mousepointer from last drawing
                Rectangle targetRect;
                if (this.ParentHandle == IntPtr.Zero)
                {
                    workingArea = Screen.GetWorkingArea(mouseRefPoint);  // current screen for multi monitor support
                }
                else
                { 
                    API.RECT ret;
                    API.GetClientRect(ParentHandle, out ret);  // working area of parent client area
                    workingArea = new Rectangle(ret.Location, ret.Size);
                    API.ScreenToClient(ParentHandle, ref loc);
                }
                // Shrinking the area by 10 scaled units keeps the window off its edges.
                workingArea.Inflate(-utilUIDotNet.utilUI.DpiScale.ScaledValue(10), -utilUIDotNet.utilUI.DpiScale.ScaledValue(10));

                // Fenstergröße und -position bestimmen  innerhalb der workingArea
                targetRect = new Rectangle(Point.Empty, this.Size);
                // First choice is centred over the pointer and above it. Example: pointer
                // (500,400), window 200x100, distance 32 gives (400,268).
                targetRect.X = loc.X - this.Width / 2;
                targetRect.Y = loc.Y - this.Height - distanceMousePointer.Y;

                if (!(workingArea.Contains(targetRect)))
                {
                    // Position total außerhalb, zum unteren oder linken Rand hin verschieben (dafür paßt dann die Eingabestelle nicht mehr)
                    if (!(workingArea.Contains(targetRect.Location)))
                    {
                        // If the top-left corner is above the area, the window is centred
                        // vertically on the pointer, clamped to the top, and moved to the right of
                        // the pointer. Otherwise the top-left corner is left of or below the area,
                        // and only x is set to the left edge.
                        if (targetRect.Y < workingArea.Y)
                        {
                            // vertikale Verschiebung, dann horizontale Verschiebung
                            targetRect.Y = loc.Y - this.Height / 2;
                            if (targetRect.Y < workingArea.Y)
                            {
                                targetRect.Y = workingArea.Y;
                            }
                            targetRect.X = loc.X + distanceMousePointer.X;
                        }
                        else
                        {
                            // nur horizontale Verschiebung
                            targetRect.X = workingArea.X;
                        }
                    }
                    // rechts überstehenden Teil wegschieben (dafür paßt dann die Eingabestelle nicht mehr)
                    if (targetRect.Right > workingArea.Right)
                    {
                        // Pulls the window back inside the right edge. If it now covers the
                        // pointer, it moves below the pointer instead.
                        targetRect.X = workingArea.Right - targetRect.Width;
                        if (targetRect.Contains(loc))
                        {
                            targetRect.Y = loc.Y + distanceMousePointer.Y;
                        }
                    }
                }
                x = targetRect.X;
                y = targetRect.Y;
            }
            base.UpdateWindowRect(x, y, width, height);
            this.Refresh();
        }

        /// <summary>
        /// Accepts an index from 0 to count inclusive and ignores the whole call otherwise.
        /// Example: count 5, index 2 gives the translated "Auswahl 2 von 5". For a count of 1 or
        /// less the previous footer stays, and a null title keeps the previous title. Nothing is
        /// resized here; the next CalcSize or show applies the change.
        /// </summary>
        public void ChoicedItem(int count, int index, string title)
        {
            if (index >= 0 && index  <= count)
            {
                this.choicedIndex = index;
                if (count > 1)
                {
                    choicedFooter = TrtMsg.Get(TrtMsg.Group.CadUIMc, 2674, "Auswahl");
                    choicedFooter = choicedFooter + " " + Convert.ToString(index) + " ";
                    choicedFooter = choicedFooter + TrtMsg.Get(TrtMsg.Group.CadUIMc, 3506, "von") + " ";
                    choicedFooter += Convert.ToString(count);
                }
                if (title != null)
                    this.choicedTitle = title;
            }
        }

        /// <summary>
        /// Adds a row; the size is updated only by the next CalcSize.
        /// </summary>
        public void AddItemText(string text)
        {
            items.Add(text);
        }
        /// <summary>
        /// An index outside the list throws ArgumentOutOfRangeException from List.RemoveAt.
        /// </summary>
        public void RemoveText(int index)
        {
            items.RemoveAt(index);
        }
        /// <summary>
        /// Resets text and selection but not the window size or the drag position.
        /// </summary>
        public void Clear()
        {
            choicedIndex = -1;
            choicedTitle = "";
            choicedFooter = "";
            items.Clear();
        }

        public int ChoicedItemIndex 
        {
            get
            {
                return choicedIndex;
            }
        }
        #endregion

        #region OnPaint-Methode
        /// <summary>
        /// The title goes on the first row. Items start one row plus padding below it and take one
        /// lineHeight each. The footer is anchored to the bottom edge whatever the number of items.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            base.OnPaintBackground(e);
            StringFormat strFormat = utilUIDotNet.utilUI.Fonts.Formats.NoWrapNoLimitAndLineCentered;
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                Rectangle lineRect = new Rectangle(padding, padding, this.ClientRectangle.Width - padding, lineHeight);
                if (choicedTitle != null && choicedTitle.Length > 0)
                {
                    e.Graphics.DrawString(choicedTitle, utilUIDotNet.utilUI.Fonts.ActiveFont, brush, lineRect, strFormat);
                }
                lineRect.Y = lineRect.Bottom + padding;
                if (items != null)
                {
                    foreach (String lineText in items)
                    {
                        e.Graphics.DrawString(lineText, this.Font, brush, lineRect, strFormat);
                        lineRect.Y = lineRect.Bottom;
                    }
                }
                lineRect.Y = this.ClientRectangle.Bottom - lineHeight - padding;
                if (choicedFooter != null && choicedFooter.Length > 0)
                {
                    e.Graphics.DrawString(choicedFooter, this.Font, brush, lineRect, strFormat);
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Each time the form is shown it is resized and placed again at the current pointer.
        /// </summary>
        private void FormSelectionAssistant_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                CalcSize(true);
            }
        }
        private void FormSelectionAssistant_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape sends Index -1 and Enter sends the current choice. The form closes itself
            // only when shown modally; otherwise the handler has to hide it.
            if (e.KeyCode == Keys.Escape)
            {
                if (this.SelectionEditorClose != null)
                {
                    this.SelectionEditorClose(this, new FormSelectionAssistant.SelectEditorCloseEventArgs());
                }

                if (Modal)
                {
                    this.Close();
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                if (this.SelectionEditorClose != null)
                {
                    this.SelectionEditorClose(this, new FormSelectionAssistant.SelectEditorOkEventArgs(this.choicedIndex));
                }

                if (Modal)
                {
                    this.Close();
                }
            }
            else if (e.KeyCode == Keys.Tab)
            {
                // Tab reports a forward step, or a backward-marked step when Shift is held,
                // through the same event as the Next button.
                this.isShiftPressed = Control.ModifierKeys == Keys.Shift;

                if (this.SelectionNext != null)
                {
                    SelectionNext(this, new FormSelectionAssistant.SelectNextEventArgs(this.isShiftPressed, true));
                }
            }
        }
        /// <summary>
        /// Catching Tab and Shift+Tab here and returning true keeps the default Tab handling from
        /// moving focus between the buttons. The Shift state is read from keyData, not from the
        /// current modifier keys.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            bool retVal = false;

            if (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift))
            {
                this.isShiftPressed = (keyData & Keys.Shift) == Keys.Shift;

                if (this.SelectionNext != null)
                {
                    this.SelectionNext(this, new FormSelectionAssistant.SelectNextEventArgs(this.isShiftPressed, true));
                }
                retVal = true;
            }
            else
            {
                retVal = base.ProcessCmdKey(ref msg, keyData);
            }
  
            return retVal;
        }
        #endregion Events
        #region Controls
        /// <summary>
        /// Prev sends moveNext false; Shift held during the click is passed along too.
        /// </summary>
        private void controlFlatButtonPrev_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.SelectionNext != null)
            {
                this.isShiftPressed = Control.ModifierKeys == Keys.Shift;

                this.SelectionNext(this, new FormSelectionAssistant.SelectNextEventArgs(this.isShiftPressed, false));
            }
        }

        private void controlFlatButtonNext_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.SelectionNext != null)
            {
                this.isShiftPressed = Control.ModifierKeys == Keys.Shift;

                this.SelectionNext(this, new FormSelectionAssistant.SelectNextEventArgs(this.isShiftPressed, true));
            }
        }

        /// <summary>
        /// Without an Ok button, losing focus counts as a cancel; with Ok shown, the window stays
        /// open until Ok or Close is used.
        /// </summary>
        private void FormSelectionAssistant_Leave(object sender, EventArgs e)
        {
            if (!this.isWithOk)
            {
                if (this.SelectionEditorClose != null)
                {
                    this.SelectionEditorClose(this, new FormSelectionAssistant.SelectEditorCloseEventArgs());
                }
            }
        }

        private void controlFlatButtonClose_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.SelectionEditorClose != null)
            {
                this.isShiftPressed = Control.ModifierKeys == Keys.Shift;

                this.SelectionEditorClose(this, new FormSelectionAssistant.SelectEditorCloseEventArgs());

                if (Modal)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Sends choicedIndex, which is -1 if ChoicedItem never accepted an index, so that case
        /// looks the same to receivers as a close.
        /// </summary>
        private void controlFlatButtonOk_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.SelectionEditorClose != null)
            {
                this.isShiftPressed = Control.ModifierKeys == Keys.Shift;

                this.SelectionEditorClose(this, new FormSelectionAssistant.SelectEditorOkEventArgs(this.choicedIndex));

                if (Modal)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Resets placement and content so the next show starts at automatic placement with an
        /// empty list.
        /// </summary>
        private void FormSelectionAssistant_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.CustomPosition = false;
            this.CustomPosPoint = Point.Empty;
            this.Reference = 0;
            this.Clear();
        }

        #endregion Controls

        #region CustomPosition 
        /// <summary>
        /// Starts a drag: switches to custom placement and stores the window origin minus the
        /// pointer's screen position. Example: window at (300,200), click at screen (350,220) gives
        /// (-50,-20). When the parent's client rectangle is available, its screen origin is
        /// subtracted as well, so MoveWindow gets coordinates relative to the parent.
        /// </summary>
        private void FormSelectionAssistant_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Cursor.Current = Cursors.SizeAll;
                this.CustomPosition = true;
                this.CustomPosPoint = DesktopLocation;
                customRefPoint = Point.Subtract(customPosPoint, (Size)PointToScreen(e.Location));
                API.RECT ret;
                if (API.GetClientRect(ParentHandle, out ret))  // working area of parent client area
                {
                    Point loc = ret.Location;
                    API.ClientToScreen(ParentHandle, ref loc);

                    customRefPoint.X -= loc.X;
                    customRefPoint.Y -= loc.Y;
                }
            }
        }
        private void FormSelectionAssistant_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) // is left mouse button down ?
            {
                if (this.customPosition)
                {
                    // Skips the move when the pointer has not changed since the last stored
                    // position.
                    if (Control.MousePosition.X != this.customPosPoint.X || Control.MousePosition.Y != this.customPosPoint.Y)
                    {
                        this.Invalidate();
                        // Keeps the grab point under the pointer by moving the window to the
                        // pointer plus the stored offset.
                        API.MoveWindow(
                            this.Handle,
                            Control.MousePosition.X + customRefPoint.X,
                            Control.MousePosition.Y + customRefPoint.Y,
                            this.Width,
                            this.Height,
                            0x01);
                        CustomPosPoint = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    }
                }
            }
        }

        private void FormSelectionAssistant_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The final position stored is the window's top-left corner. With Reference 0,
                // later calls to UpdateWindowRect keep the passed coordinates.
                CustomPosPoint = DesktopLocation;
                Cursor.Current = Cursors.Default;
                this.Refresh();
            }
            // After any mouse button is released, keyboard focus goes back to the parent window.
            if (e.Button != 0 && this.ParentHandle != IntPtr.Zero)
            {
                API.SetFocus(this.ParentHandle);
            }
        }
        #endregion CustomPosition

        #region Delegates
        /// <summary>
        /// ArgsID 0 marks a step request; Shift and Next carry the modifier state and the
        /// direction.
        /// </summary>
        public class SelectNextEventArgs : DotNetCallbackArgs
        {
            public SelectNextEventArgs(bool shift, bool moveNext) : base()
            {
                this.AddParam(new DotNetCallbackArgsParamInt32("ArgsID", 0));
                this.AddParam(new DotNetCallbackArgsParamBool("Shift", shift));
                this.AddParam(new DotNetCallbackArgsParamBool("Next", moveNext));
            }
        }
        /// <summary>
        /// ArgsID 1 with Index -1 marks a cancel.
        /// </summary>
        public class SelectEditorCloseEventArgs : DotNetCallbackArgs
        {
            public SelectEditorCloseEventArgs() : base()
            {
                this.AddParam(new DotNetCallbackArgsParamInt32("ArgsID", 1));
                this.AddParam(new DotNetCallbackArgsParamInt32("Index", -1));
            }
        }
        /// <summary>
        /// Shares ArgsID 1 with the close arguments; receivers tell Ok from cancel only by Index.
        /// </summary>
        public class SelectEditorOkEventArgs : DotNetCallbackArgs
        {
            public SelectEditorOkEventArgs(int index) : base()
            {
                this.AddParam(new DotNetCallbackArgsParamInt32("ArgsID", 1));
                this.AddParam(new DotNetCallbackArgsParamInt32("Index", index));
            }
        }
        /// <summary>
        /// Raised by Escape, Enter, the Close and Ok buttons, and by Leave when no Ok button is
        /// shown.
        /// </summary>
        public event DotNetCallbackEventHandler SelectionEditorClose;
        /// <summary>
        /// Raised by Tab, Shift+Tab and the Prev and Next buttons.
        /// </summary>
        public event DotNetCallbackEventHandler SelectionNext;
        #endregion Delegates
        #region Code-Generierter Teil

		/// <summary>
		///  Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Created in InitializeComponent; their designer positions and sizes are replaced by the
		/// constructor and CalcSize.
		/// </summary>
		private utilUIDotNet.Controls.ControlFlatButton controlFlatButtonNext;
        private utilUIDotNet.Controls.ControlFlatButton controlFlatButtonPrev;
        private utilUIDotNet.Controls.ControlFlatButton controlFlatButtonClose;
        private utilUIDotNet.Controls.ControlFlatButton controlFlatButtonOk;

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Unhooks every handler attached in InitializeComponent before the components are
			// released.
			this.controlFlatButtonNext.MouseUp -= new MouseEventHandler(controlFlatButtonNext_MouseUp);
			this.controlFlatButtonPrev.MouseUp -= new MouseEventHandler(controlFlatButtonPrev_MouseUp);
			this.controlFlatButtonClose.MouseUp -= new MouseEventHandler(controlFlatButtonClose_MouseUp);
			this.controlFlatButtonOk.MouseUp -= new MouseEventHandler(controlFlatButtonOk_MouseUp);

			this.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.FormSelectionAssistant_FormClosed);
			this.VisibleChanged -= new System.EventHandler(this.FormSelectionAssistant_VisibleChanged);
			this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.FormSelectionAssistant_KeyDown);
			this.Leave -= new System.EventHandler(this.FormSelectionAssistant_Leave);
			this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.FormSelectionAssistant_MouseDown);
			this.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.FormSelectionAssistant_MouseMove);
			this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.FormSelectionAssistant_MouseUp);

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.controlFlatButtonNext = new utilUIDotNet.Controls.ControlFlatButton();
            this.controlFlatButtonPrev = new utilUIDotNet.Controls.ControlFlatButton();
            this.controlFlatButtonClose = new utilUIDotNet.Controls.ControlFlatButton();
            this.controlFlatButtonOk = new utilUIDotNet.Controls.ControlFlatButton();
            this.SuspendLayout();
            // 
            // controlFlatButtonNext
            // 
            this.controlFlatButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.controlFlatButtonNext.BackColor = System.Drawing.SystemColors.Control;
            this.controlFlatButtonNext.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.NotChecked;
            this.controlFlatButtonNext.HorizontalOffset = 0;
            this.controlFlatButtonNext.Image = null;
            this.controlFlatButtonNext.Location = new System.Drawing.Point(321, 90);
            this.controlFlatButtonNext.Name = "controlFlatButtonNext";
            this.controlFlatButtonNext.Size = new System.Drawing.Size(16, 16);
            this.controlFlatButtonNext.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Tolbar;
            this.controlFlatButtonNext.TabIndex = 0;
            this.controlFlatButtonNext.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.controlFlatButtonNext.TooltipText = "";
            this.controlFlatButtonNext.TransparentColor = System.Drawing.Color.Empty;
            this.controlFlatButtonNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.controlFlatButtonNext_MouseUp);
            // 
            // controlFlatButtonPrev
            // 
            this.controlFlatButtonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.controlFlatButtonPrev.BackColor = System.Drawing.SystemColors.Control;
            this.controlFlatButtonPrev.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.NotChecked;
            this.controlFlatButtonPrev.HorizontalOffset = 0;
            this.controlFlatButtonPrev.Image = null;
            this.controlFlatButtonPrev.Location = new System.Drawing.Point(305, 90);
            this.controlFlatButtonPrev.Name = "controlFlatButtonPrev";
            this.controlFlatButtonPrev.Size = new System.Drawing.Size(16, 16);
            this.controlFlatButtonPrev.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Tolbar;
            this.controlFlatButtonPrev.TabIndex = 1;
            this.controlFlatButtonPrev.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.controlFlatButtonPrev.TooltipText = "";
            this.controlFlatButtonPrev.TransparentColor = System.Drawing.Color.Empty;
            this.controlFlatButtonPrev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.controlFlatButtonPrev_MouseUp);
            // 
            // controlFlatButtonClose
            // 
            this.controlFlatButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlFlatButtonClose.BackColor = System.Drawing.SystemColors.Control;
            this.controlFlatButtonClose.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.NotChecked;
            this.controlFlatButtonClose.HorizontalOffset = 0;
            this.controlFlatButtonClose.Image = null;
            this.controlFlatButtonClose.Location = new System.Drawing.Point(321, -1);
            this.controlFlatButtonClose.Name = "controlFlatButtonClose";
            this.controlFlatButtonClose.Size = new System.Drawing.Size(16, 16);
            this.controlFlatButtonClose.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Tolbar;
            this.controlFlatButtonClose.TabIndex = 2;
            this.controlFlatButtonClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.controlFlatButtonClose.TooltipText = "";
            this.controlFlatButtonClose.TransparentColor = System.Drawing.Color.Empty;
            this.controlFlatButtonClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.controlFlatButtonClose_MouseUp);
            // 
            // controlFlatButtonOk
            // 
            this.controlFlatButtonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.controlFlatButtonOk.BackColor = System.Drawing.SystemColors.Control;
            this.controlFlatButtonOk.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.NotChecked;
            this.controlFlatButtonOk.HorizontalOffset = 0;
            this.controlFlatButtonOk.Image = null;
            this.controlFlatButtonOk.Location = new System.Drawing.Point(321, 68);
            this.controlFlatButtonOk.Name = "controlFlatButtonOk";
            this.controlFlatButtonOk.Size = new System.Drawing.Size(16, 16);
            this.controlFlatButtonOk.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Tolbar;
            this.controlFlatButtonOk.TabIndex = 3;
            this.controlFlatButtonOk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.controlFlatButtonOk.TooltipText = "";
            this.controlFlatButtonOk.TransparentColor = System.Drawing.Color.Empty;
            this.controlFlatButtonOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.controlFlatButtonOk_MouseUp);
            // 
            // FormSelectionAssistant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(338, 107);
            this.ControlBox = false;
            this.Controls.Add(this.controlFlatButtonOk);
            this.Controls.Add(this.controlFlatButtonClose);
            this.Controls.Add(this.controlFlatButtonPrev);
            this.Controls.Add(this.controlFlatButtonNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectionAssistant";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSelectionAssistant_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.FormSelectionAssistant_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSelectionAssistant_KeyDown);
            this.Leave += new System.EventHandler(this.FormSelectionAssistant_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormSelectionAssistant_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormSelectionAssistant_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormSelectionAssistant_MouseUp);
            this.ResumeLayout(false);

        }
		#endregion
		#endregion
    }
}
