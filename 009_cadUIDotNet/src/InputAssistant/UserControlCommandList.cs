/*
 * A horizontally scrollable strip of UserControlCommand buttons, with left and right scroll
 * buttons that turn on once there are more commands than VisibleCommandCount. Commands are added
 * one at a time, or replaced as a set through SetCommandList, which rebuilds only when names,
 * bitmaps or tooltips differ. A child's Name serves as its command string: clicks become a Command
 * event carrying that name, and key presses are forwarded as KeyPressAny. The shared state is the
 * child list, the index firstCommand of the leftmost shown child and the two scroll flags. Each
 * change to it ends in UpdateSize, which gives all children one size, places the visible window of
 * them and resizes the strip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cadUIDotNet.InputAssistant
{
    /// <summary>
    /// Steuerelement für eine blätterbare Liste von Befehlstasten
    /// </summary>
    [ToolboxItem(false)]
    public class UserControlCommandList : utilUIDotNet.UserControls.UserControlBase
    {
        #region Definitionen
        /// <summary>
        /// Handlers receive the Name of the clicked child, which is the command string it was added
        /// with.
        /// </summary>
        public delegate void CommandEventHandler(string strCommand);
        public event CommandEventHandler Command;

        /// <summary>
        /// This nested delegate hides System.Windows.Forms.KeyPressEventHandler inside the class,
        /// which is why InitializeComponent spells the framework type out in full.
        /// </summary>
        public delegate void KeyPressEventHandler(KeyPressEventArgs e);
        public event KeyPressEventHandler KeyPressAny;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Anzahl der Befehlstasten
        /// </summary>
        public int CommandCount { get => listCommandControls.Count; }

        /// <summary>
        /// Anzahl der sichtbaren Befehlstasten
        /// </summary>
        public int VisibleCommandCount
        {
            get { return visibleCommandCount; }
            set
            {
                // Only the layout is redone here; the scroll button flags are set by adding,
                // removing and Reset.
                if (visibleCommandCount != value)
                {
                    visibleCommandCount = value;
                    UpdateSize();
                }
            }
        }

        /// <summary>
        /// Größe der Steuerelemente
        /// </summary>
        public Size CommandButtonSize
        {
            get { return commandButtonSize; }
            set
            {
                if (!commandButtonSize.Equals(value))
                {
                    commandButtonSize = value;
                    UpdateSize();
                }
            }
        }

        /// <summary>
        /// Größe des Anzeigebildes in den Steuerelementen
        /// </summary>
        public System.Drawing.Size CommandImageSize
        {
            get
            {
                // The image area is the button size minus a DPI-scaled margin of 2 in each
                // direction. The setter adds the margin back: if ScaledValue(2) returns 2, a 24x24
                // image gives a 26x26 button.
                return new Size(CommandButtonSize.Width - utilUIDotNet.utilUI.DpiScale.ScaledValue(2),
                                CommandButtonSize.Height - utilUIDotNet.utilUI.DpiScale.ScaledValue(2));
            }
            set { CommandButtonSize = new Size(value.Width + utilUIDotNet.utilUI.DpiScale.ScaledValue(2), value.Height + utilUIDotNet.utilUI.DpiScale.ScaledValue(2)); }
        }

        /// <summary>
        /// Transparentfarbe der Bitmaps
        /// </summary>
        public Color DefaultTransparentColor
        {
            get { return defaultTransparentColor; }
            set
            {
                defaultTransparentColor = value;
                // Existing children are recoloured here; children added later get the colour in
                // AddCommandControl.
                for (int i = 0; i < listCommandControls.Count; i++)
                    listCommandControls[i].TransparentColor = value;
            }
        }
        #endregion

        #region Attribute
        /// <summary>
        /// Liste der einzelnen Befehlsknöpfe
        /// </summary>
        private List<UserControlCommand> listCommandControls;

        /// <summary>
        /// Anzahl der sichtbaren Befehlstasten
        /// </summary>
        private int visibleCommandCount;

        /// <summary>
        /// Index der am linken Rand dargestellten Befehlstaste
        /// </summary>
        private int firstCommand;

        /// <summary>
        /// Größe der Steuerelemente
        /// </summary>
        private Size commandButtonSize;

        /// <summary>
        /// Höhenunterschied der Befehlstasten mit aktiven Auf-/Abblendbuttons
        /// </summary>
        private Point commandButtonsShift;

        /// <summary>
        /// Transparentfarbe für Bitmaps
        /// </summary>
        private Color defaultTransparentColor;

        /// <summary>
        /// gibt an, ob das ScrollLeft-Steuerelement aktiv ist
        /// </summary>
        private bool buttonScrollLeftActive;

        /// <summary>
        /// gibt an, ob das ScrollRight-Steuerelement aktiv ist
        /// </summary>
        private bool buttonScrollRightActive;
        #endregion

        #region Designer-Elemente
        private System.ComponentModel.IContainer components;
        private utilUIDotNet.Controls.ControlFlatButton buttonScrollLeft;
        private utilUIDotNet.Controls.ControlFlatButton buttonScrollRight;
        #endregion

        public UserControlCommandList()
            : base()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            utilUIDotNet.Util.ResourceImageList imageResources = utilUIDotNet.utilUI.ResourceImageList;
            System.Drawing.Size imageDim = utilUIDotNet.utilUI.DpiScale.ScaledSize(utilUIDotNet.utilUI.TinyButtonSize);
            buttonScrollLeft.Image = imageResources.GetBitmap("navi_left_", imageDim.Width, imageDim.Height, utilUIDotNet.utilUI.Colors.TransparencyImage);
            buttonScrollRight.Image = imageResources.GetBitmap("navi_right_", imageDim.Width, imageDim.Height, utilUIDotNet.utilUI.Colors.TransparencyImage);

            listCommandControls = new List<UserControlCommand>();
            visibleCommandCount = 5;
            firstCommand = 0;
            commandButtonSize = Size;
            commandButtonsShift = new Point(0, 0);
            defaultTransparentColor = utilUIDotNet.utilUI.Colors.TransparencyImage;
            buttonScrollLeftActive = false;
            buttonScrollRightActive = false;
            UpdateSize();
        } // UserControlCommandList()

        // ------------------------------------------------------------------------

        #region öffentliche Methoden

        /// <summary>
        /// setzt die Transparentfarbe des angegeben Steuerelements
        /// </summary>
        /// <param name="index">Steuerelementindex</param>
        /// <param name="transparentColor">neue Transparentfarbe</param>
        public void SetTransparentColor(int index, Color transparentColor)
        {
            // An index at or beyond the count is ignored.
            if (index < listCommandControls.Count)
                listCommandControls[index].TransparentColor = transparentColor;
        } // SetTransparentColor()

        /// <summary>
        /// Fügt eine weitere Befehlstaste hinzu. Ihr Aussehen wird durch die übergebenen Bitmap bestimmt.
        /// </summary>
        /// <param name="strCommand">Befehl der Taste</param>
        /// <param name="strBitmap">Name der Bitmap für Taste</param>
        /// <param name="strTip">Hilfetext für ToolTip</param>
        /// <param name="isActive">gibt an, ob die Taste aktiv ist</param>
        public void AddCommandControl(String strCommand, string strBitmap, string strTip, bool isActive)
        {
            utilUIDotNet.Util.ResourceImageList imageResources = utilUIDotNet.utilUI.ResourceImageList;
            // Command bitmaps are requested at the DPI-scaled tool button size and keyed by their
            // resource name.
            System.Drawing.Size imageDim = utilUIDotNet.utilUI.DpiScale.ScaledSize(utilUIDotNet.utilUI.ToolButtonSize);

            UserControlCommand commandControl = new UserControlCommand();
            commandControl.Name = strCommand;
            // The name is stored with the image, so SetCommandList can later tell whether this
            // button already shows the requested bitmap.
            commandControl.SetImageResource(strBitmap, imageResources.GetBitmap(strBitmap, imageDim.Width, imageDim.Height, DefaultTransparentColor));
            // Each loaded image resets the button size for the whole list, and UpdateSize pushes
            // that size to every child. The size follows the most recently added command that has
            // an image.
            if (commandControl.Image != null)
                CommandImageSize = commandControl.Image.Size;
            // A null tip is stored as "", matching the "" that SetCommandList uses for missing
            // tips.
            commandControl.ToolTip = (strTip == null) ? "" : strTip;
            commandControl.CommandActive = isActive;

            AddCommandControl(commandControl);
        } // AddCommandControl(strCommand, strBitmap, strTip)

        /// <summary>
        /// Fügt eine weitere Befehlstaste hinzu.
        /// </summary>
        public void AddCommandControl(UserControlCommand cmdCtrl)
        {
            // The list's own size and colour replace whatever the caller set on the child, and its
            // two events are routed into this list.
            cmdCtrl.CommandButtonSize = CommandButtonSize;
            cmdCtrl.TransparentColor = DefaultTransparentColor;
            cmdCtrl.ClickCommand += new EventHandler(CommandControl_ClickCommand);
            cmdCtrl.KeyPressAny += new EventHandler(CommandControl_KeyPressAny);

            listCommandControls.Add(cmdCtrl);

            // Example: with VisibleCommandCount 5, adding the sixth command turns both scroll
            // buttons on.
            if (VisibleCommandCount < listCommandControls.Count)
            {
                buttonScrollLeftActive = true;
                buttonScrollRightActive = true;
            }

            if (cmdCtrl.CommandActive)
            {
                // An active new command is scrolled into view at the right edge. Example: 7
                // commands, firstCommand 0 and 5 visible give a shift of 2, so firstCommand
                // becomes 2 and indices 2 to 6 show.
                int shift = listCommandControls.Count - firstCommand - VisibleCommandCount;
                if (shift > 0)
                    firstCommand += shift;
            }

            // The layout runs before the child joins Controls, so it is already placed and shown
            // or hidden when it appears.
            UpdateSize();
            Controls.Add(cmdCtrl);
        } // AddCommandControl(cmdCtrl)

        /// <summary>
        /// entfernt eine Befehlstaste aus der Steuerelement-Liste
        /// </summary>
        /// <param name="index">zu entfernen Taste</param>
        public void RemoveCommandControl(int index)
        {
            if (index < listCommandControls.Count)
            {
                listCommandControls[index].Dispose();
                Controls.Remove(listCommandControls[index]);
                listCommandControls.RemoveAt(index);

                // Once every command fits, both scroll buttons are switched off.
                if (VisibleCommandCount >= CommandCount)
                {
                    buttonScrollLeftActive = false;
                    buttonScrollRightActive = false;
                }
                // firstCommand is clamped so the visible window does not run past the end.
                // Example: 7 commands, 5 visible and firstCommand 2; removing one leaves 6, so the
                // maximum is 1 and firstCommand becomes 1.
                int maxFirstCommand = CommandCount - VisibleCommandCount;
                if (maxFirstCommand < 0) maxFirstCommand = 0;
                if (firstCommand > maxFirstCommand)
                    firstCommand = maxFirstCommand;
                UpdateSize();
            }
        } // RemoveCommandControl(index)

        /// <summary>
        /// Ändert den aktiven Befehl
        /// </summary>
        /// <param name="strCommand">zu aktivierender Befehl</param>
        public void ActivateCommand(string strCommand)
        {
            int iActive = -1;
            int iNew = -1;
            // One pass finds both the active child and the child whose Name matches, and stops as
            // soon as both are found.
            for (int i = 0; i < listCommandControls.Count; i++)
            {
                if (listCommandControls[i].CommandActive)
                    iActive = i;
                if (listCommandControls[i].Name.Equals(strCommand))
                    iNew = i;
                if (iActive >= 0 && iNew >= 0)
                    break;
            }
            // Nothing changes if the name is not found or is already the active one; the strip is
            // not scrolled to the new command.
            if (iNew >= 0 && iNew < listCommandControls.Count && iActive != iNew)
            {
                listCommandControls[iNew].CommandActive = true;
                if (iActive >= 0 && iActive < listCommandControls.Count)
                {
                    listCommandControls[iActive].CommandActive = false;
                }
            }
        } // ActivateCommand(strCommand)

        /// <summary>
        /// Entfernt alle Steuerelemente
        /// </summary>
        public void Reset()
        {
            // Children are disposed and removed from the end of the list, so the remaining indices
            // stay valid.
            while (listCommandControls.Count > 0)
            {
                listCommandControls[listCommandControls.Count - 1].Dispose();
                Controls.Remove(listCommandControls[listCommandControls.Count - 1]);
                listCommandControls.RemoveAt(listCommandControls.Count - 1);
            }
            firstCommand = 0;
            buttonScrollLeftActive = false;
            buttonScrollRightActive = false;
            UpdateSize();
        } // Reset()

        /// <summary>
        /// Ändert/Ersetzt die Liste der aktiven Befehlsknöpfe
        /// </summary>
        /// <param name="cmdList">Befehle der Tasten</param>
        /// <param name="bmpList">Bitmap-Namen der Tasten</param>
        /// <param name="tipList">Hilfetexte der Tasten</param>
        /// <param name="activeCmd">Index des aktiven Befehls</param>
        public bool SetCommandList(List<string> cmdList, List<string> bmpList, List<string> tipList, int activeCmd)
        {
            // Returns true if any button changed. The old buttons are kept only if the count
            // matches and each index has the same name, bitmap name and tooltip, with missing
            // bitmap or tip entries read as "".
            bool updateNeeded = false;
            bool oldCmdsOK = (listCommandControls.Count == cmdList.Count);
            for (int i = 0; oldCmdsOK && i < listCommandControls.Count; i++)
            {
                string oldImage = (i < bmpList.Count) ? bmpList[i] : "";
                string oldTip = (i < tipList.Count) ? tipList[i] : "";
                if (!listCommandControls[i].Name.Equals(cmdList[i])
                 || !listCommandControls[i].ImageResourceName.Equals(oldImage)
                 || !listCommandControls[i].ToolTip.Equals(oldTip))
                {
                    oldCmdsOK = false;
                }
                // During the comparison, every child except activeCmd is unchecked, even if a
                // rebuild follows.
                if (i != activeCmd && listCommandControls[i].CommandActive)
                {
                    listCommandControls[i].CommandActive = false;
                    updateNeeded = true;
                }
            }

            if (oldCmdsOK)
            {
                // Example: same lists with activeCmd moved from 1 to 3. The loop unchecks 1, then
                // 3 is checked here, and true is returned. An activeCmd of -1 or out of range
                // leaves no button active.
                if (activeCmd >= 0 && activeCmd < listCommandControls.Count
                 && !listCommandControls[activeCmd].CommandActive)
                {
                    listCommandControls[activeCmd].CommandActive = true;
                    updateNeeded = true;
                }
            }
            else
            {
                // For a rebuild, each command is added again with activeCmd marking the active
                // one, so AddCommandControl scrolls it into view.
                Reset();
                for (int i = 0; i < cmdList.Count; i++)
                    AddCommandControl(cmdList[i], (i < bmpList.Count) ? bmpList[i] : "", (i < tipList.Count) ? tipList[i] : "", (i == activeCmd));
                updateNeeded = true;
            }
            return updateNeeded;
        } // SetCommandList(cmdList, bmpList, activeCmd)

        #endregion

        #region private Methoden
        /// <summary>
        /// Passt die Steuerelement-Größe dem Inhalt an (nach Anzeigen der Auf-/Abblendbuttons und Scroll-Buttons).
        /// </summary>
        private void UpdateSize()
        {
            // The first pass gives every child the shared size and tracks the largest upper-strip
            // offset, so command buttons can sit on one line. Example: with a 32 command height,
            // child A has both 8-pixel strips (height 48, offset 8) and child B has none (height
            // 32, offset 0). Taken in that order, the offset is 8 and the heights are 48 and 40,
            // so the strip is 48 high.
            commandButtonsShift.X = 0;
            commandButtonsShift.Y = 0;

            UserControlCommand ctrl;
            int userControlHeight = CommandButtonSize.Height;
            for (int i = 0; i < listCommandControls.Count; i++)
            {
                ctrl = listCommandControls[i];
                ctrl.CommandButtonSize = CommandButtonSize;
                if (ctrl.CommandButtonHeightShift > commandButtonsShift.Y)
                    commandButtonsShift.Y = ctrl.CommandButtonHeightShift;
                int height = ctrl.Height + commandButtonsShift.Y - ctrl.CommandButtonHeightShift;
                if (height > userControlHeight)
                    userControlHeight = height;
            }

            // Width is the shown button count, capped at CommandCount, times the button width,
            // plus each active scroll button. The left one also shifts every child right by its
            // width.
            int visibleCmd = (VisibleCommandCount < CommandCount) ? VisibleCommandCount : CommandCount;
            int userControlWidth = visibleCmd * CommandButtonSize.Width;

            if (buttonScrollLeftActive)
            {
                userControlWidth += buttonScrollLeft.Width;
                commandButtonsShift.X += buttonScrollLeft.Width;
                buttonScrollLeft.Visible = true;
            }
            else
                buttonScrollLeft.Visible = false;
            if (buttonScrollRightActive)
            {
                userControlWidth += buttonScrollRight.Width;
                buttonScrollRight.Visible = true;
            }
            else
                buttonScrollRight.Visible = false;

            // The second pass places children from firstCommand on, side by side. Each child's Y
            // is the shared offset minus its own, so the command buttons line up. Example: width
            // 32, a left scroll button 8 wide and firstCommand 2: index 2 goes to x 8, index 3 to
            // x 40, and indices 0 and 1 are hidden.
            for (int i = 0, iVisible = 0; i < listCommandControls.Count; i++)
            {
                ctrl = listCommandControls[i];
                if (i >= firstCommand && iVisible < visibleCmd)
                {
                    ctrl.Location = new System.Drawing.Point(
                        commandButtonsShift.X + iVisible * CommandButtonSize.Width,
                        commandButtonsShift.Y - ctrl.CommandButtonHeightShift);
                    iVisible++;
                    ctrl.Visible = true;
                }
                else
                    ctrl.Visible = false;
            }
            // As in the single control, a zero width or height leaves the current size in place.
            if (userControlWidth > 0 && userControlHeight > 0)
            {
                Size = new Size(userControlWidth, userControlHeight);
            }
        } // UpdateSize()

        #endregion

        #region Button Events
        private void CommandControl_ClickCommand(object sender, EventArgs e)
        {
            // The command string sent out is the Name of the child that raised the click.
            if (sender != null && sender is UserControlCommand && Command != null)
                Command(((UserControlCommand)sender).Name);
        }

        private void CommandControl_KeyPressAny(object sender, EventArgs e)
        {
            // Forwarded only when the arguments are KeyPressEventArgs, which is what
            // UserControlCommand passes along.
            if (sender != null && sender is UserControlCommand && e is KeyPressEventArgs && KeyPressAny != null)
                KeyPressAny((KeyPressEventArgs)e);
        }

        private void buttonScrollLeft_Click(object sender, EventArgs e)
        {
            // At the first command the click does nothing, but focus still moves to the scroll
            // button.
            if (firstCommand > 0)
            {
                firstCommand--;
                UpdateSize();
            }
            buttonScrollLeft.Focus();
        }

        private void buttonScrollRight_Click(object sender, EventArgs e)
        {
            // Scrolling right stops when the last command is visible. Example: 7 commands with 5
            // visible allow firstCommand up to 2.
            if (firstCommand + VisibleCommandCount < listCommandControls.Count)
            {
                firstCommand++;
                UpdateSize();
            }
            buttonScrollRight.Focus();
        }

        private void buttonScroll_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses on either scroll button reach the same KeyPressAny subscribers as those
            // from command buttons.
            if (KeyPressAny != null)
                KeyPressAny(e);
        }
        #endregion // Button Events

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the scroll buttons are docked; command children are placed by absolute Location in
        /// UpdateSize.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonScrollRight = new utilUIDotNet.Controls.ControlFlatButton();
            this.buttonScrollLeft = new utilUIDotNet.Controls.ControlFlatButton();
            this.SuspendLayout();
            // 
            // buttonScrollRight
            // 
            this.buttonScrollRight.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.None;
            this.buttonScrollRight.Dock = DockStyle.Right;
            this.buttonScrollRight.HorizontalOffset = 0;
            this.buttonScrollRight.Image = null;
            this.buttonScrollRight.Location = new System.Drawing.Point(167, 0);
            this.buttonScrollRight.Name = "buttonScrollRight";
            this.buttonScrollRight.Size = new System.Drawing.Size(8, 173);
            this.buttonScrollRight.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Standard;
            this.buttonScrollRight.TabIndex = 1;
            this.buttonScrollRight.TextAlign = HorizontalAlignment.Center;
            this.buttonScrollRight.TooltipText = "";
            this.buttonScrollRight.TransparentColor = System.Drawing.Color.White;
            this.buttonScrollRight.Click += new EventHandler(this.buttonScrollRight_Click);
            this.buttonScrollRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonScroll_KeyPress);
            // 
            // buttonScrollLeft
            // 
            this.buttonScrollLeft.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.None;
            this.buttonScrollLeft.Dock = DockStyle.Left;
            this.buttonScrollLeft.HorizontalOffset = 0;
            this.buttonScrollLeft.Image = null;
            this.buttonScrollLeft.Location = new System.Drawing.Point(0, 0);
            this.buttonScrollLeft.Name = "buttonScrollLeft";
            this.buttonScrollLeft.Size = new System.Drawing.Size(8, 173);
            this.buttonScrollLeft.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Standard;
            this.buttonScrollLeft.TabIndex = 0;
            this.buttonScrollLeft.TextAlign = HorizontalAlignment.Center;
            this.buttonScrollLeft.TooltipText = "";
            this.buttonScrollLeft.TransparentColor = System.Drawing.Color.White;
            this.buttonScrollLeft.Click += new EventHandler(this.buttonScrollLeft_Click);
            this.buttonScrollLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonScroll_KeyPress);
            // 
            // UserControlCommandList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.buttonScrollRight);
            this.Controls.Add(this.buttonScrollLeft);
            this.Name = "UserControlCommandList";
            this.ResumeLayout(false);
        }

        #endregion // Designer
    } // class UserControlCommandList
} // namespace cadUIDotNet.InputAssistant
