/*
 * A WinForms control made of one command button in the middle, with two thin expand buttons that
 * can be shown above and below it. Clicks and key presses on the inner buttons are raised again as
 * this control's own events, with the control as sender. CommandButtonSize and the two Expand
 * flags all feed UpdateSize: the width stays the command width, and the height adds the strip of
 * each active expand button. CommandActive maps onto the command button's checked state, and the
 * image, transparency colour and tooltip are passed through to that button. The ToolTip is created
 * on first use and disposed along with the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cadUIDotNet.InputAssistant
{
    /// <summary>
    /// Zeichenbrett-Steuerelement für einzelne Befehlstaste und deren Auf-/Abblendtasten
    /// </summary>
    [ToolboxItem(false)]
    public class UserControlCommand : utilUIDotNet.UserControls.UserControlBase
    {
        #region Events
        public event EventHandler ClickCommand;
        public event EventHandler ClickExpandUp;
        public event EventHandler ClickExpandDown;
        /// <summary>
        /// Declared as a plain EventHandler, but raised with the KeyPressEventArgs of whichever
        /// inner button had focus, so subscribers must cast e to read the key.
        /// </summary>
        public event EventHandler KeyPressAny;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Größe der Steuerelemente
        /// </summary>
        public Size CommandButtonSize
        {
            get { return commandButtonSize; }
            set
            {
                // Size is a struct, so Equals compares width and height; assigning the same size
                // again skips the layout pass.
                if (!commandButtonSize.Equals(value))
                {
                    commandButtonSize = value;
                    UpdateSize();
                }
            }
        }
        private Size commandButtonSize;

        /// <summary>
        /// gibt an, ob das obere Auf-/Abblendbutton aktiv ist (sichtbar)
        /// </summary>
        public bool ExpandUpActive
        {
            set
            {
                // UpdateSize reads this flag, not buttonExpUp.Visible, because a child's Visible
                // reads false whenever an ancestor is hidden.
                if (buttonExpUpActive != value)
                {
                    buttonExpUpActive = value;
                    buttonExpUp.Visible = value;
                    UpdateSize();
                }
            }
            get { return buttonExpUpActive; }
        }
        private bool buttonExpUpActive;

        /// <summary>
        /// gibt an, ob das untere Auf-/Abblendbutton aktiv ist (sichtbar)
        /// </summary>
        public bool ExpandDownActive
        {
            set
            {
                if (buttonExpDownActive != value)
                {
                    buttonExpDownActive = value;
                    buttonExpDown.Visible = value;
                    UpdateSize();
                }
            }
            get { return buttonExpDownActive; }
        }
        private bool buttonExpDownActive;

        /// <summary>
        /// gibt an, ob die Befehlstaste aktiv ist
        /// </summary>
        public bool CommandActive
        {
            set
            {
                // true maps to Checked and false to Unchecked; the state is written only when it
                // differs, so setting the same value raises no repaint.
                if (!value && buttonCommand.CheckedState != utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Unchecked)
                    buttonCommand.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Unchecked;
                else if (value && buttonCommand.CheckedState != utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Checked)
                    buttonCommand.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Checked;
            }
            // Only Checked counts as active, so the designer's initial None state would also read
            // as inactive.
            get { return buttonCommand.CheckedState == utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Checked; }
        }

        /// <summary>
        /// gibt den ggf. benötigten Höhenoffset für das Layout zurück
        /// </summary>
        public int CommandButtonHeightShift
        {
            get
            {
                // This is how far the command button sits below the control's top edge; the list
                // uses it to line up command buttons across controls with and without an upper
                // strip.
                if (ExpandUpActive)
                    return buttonExpUp.Height;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Bitmap der Befehlstaste
        /// </summary>
        public Image Image
        {
            get { return buttonCommand.Image; }
            set { buttonCommand.Image = value; }
        }

        /// <summary>
        /// (Datei-)Name der Bitmap zur Kennzeichnung des zuletzt vorgenommenen DPI-Skalierung der Bitmap
        /// </summary>
        public string ImageResourceName
        {
            // Holds the name last given to SetImageResource; the list compares it with its bitmap
            // names to decide whether the buttons must be rebuilt.
            get { return buttonCommand.ImageResourceName; }
        }

        /// <summary>
        /// setzt das anzuzeigende Symbol mit der zugehörigen Resource
        /// </summary>
        /// <param name="name">(Datei-)Name der Bitmap zur Kennzeichnung der der Resource entnommenen (DPI-skalierten) Bitmap</param>
        /// <param name="image">interne Bitmap-Resource des Steuerelements</param>
        public void SetImageResource(string name, Image image)
        {
            buttonCommand.SetImageResource(name, image);
        }

        /// <summary>
        /// Transparentfarbe der Bitmaps
        /// </summary>
        public Color TransparentColor
        {
            get { return buttonCommand.TransparentColor; }
            set { buttonCommand.TransparentColor = value; }
        }

        /// <summary>
        /// Popup-Tooltip-Text
        /// </summary>
        public string ToolTip
        {
            // Reading the tooltip before one was ever set returns "" and does not create a ToolTip
            // object.
            get { return (toolTip == null) ? "" : toolTip.GetToolTip(buttonCommand); }
            set
            {
                if (toolTip == null)
                    toolTip = new ToolTip();
                // ShowAlways lets the tip appear even when the owning form is not the active
                // window.
                toolTip.ShowAlways = true;
                toolTip.SetToolTip(buttonCommand, value);
            }
        }
        private ToolTip toolTip;

        #endregion

        #region Designer-Elemente
        private System.ComponentModel.IContainer components;
        private utilUIDotNet.Controls.ControlFlatButton buttonExpUp;
        private utilUIDotNet.Controls.ControlFlatButton buttonCommand;
        private utilUIDotNet.Controls.ControlFlatButton buttonExpDown;
        #endregion

        public UserControlCommand()
            : base()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            utilUIDotNet.Util.ResourceImageList imageResources = utilUIDotNet.utilUI.ResourceImageList;
            // Both arrow images are loaded at the DPI-scaled tiny button size, independent of the
            // command button's size.
            System.Drawing.Size imageDim = utilUIDotNet.utilUI.DpiScale.ScaledSize(utilUIDotNet.utilUI.TinyButtonSize);
            buttonExpUp.Image = imageResources.GetBitmap("navi_up_", imageDim.Width, imageDim.Height, utilUIDotNet.utilUI.Colors.TransparencyImage);
            buttonExpDown.Image = imageResources.GetBitmap("navi_down_", imageDim.Width, imageDim.Height, utilUIDotNet.utilUI.Colors.TransparencyImage);

            // Replaces the designer's None state, so a new control reports CommandActive as false.
            buttonCommand.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Unchecked;
            buttonExpUpActive = false;
            buttonExpUp.Visible = false;
            buttonExpDownActive = false;
            buttonExpDown.Visible = false;
            toolTip = null;
            // The starting command size is the control's own designer size; with both strips
            // hidden, UpdateSize then keeps that size.
            commandButtonSize = Size;
            UpdateSize();

            // The ToolTip is not held in the components container, so it is released through this
            // handler instead.
            Disposed += new EventHandler(UserControlCommand_Disposed);
        } // UserControlCommand()

        private void UserControlCommand_Disposed(object sender, EventArgs e)
        {
            if (toolTip != null) toolTip.Dispose();
        }

        // ------------------------------------------------------------------------

        /// <summary>
        /// Passt die Steuerelement-Größe dem Inhalt an (nach Anzeigen der Auf-/Abblendbuttons).
        /// </summary>
        private void UpdateSize()
        {
            // Example: a 32x32 command size with both expand buttons 8 pixels high and active
            // gives 32 + 8 + 8 = 48, so the control becomes 32x48.
            int commandButtonsHeight = CommandButtonSize.Height;

            if (buttonExpUpActive)
                commandButtonsHeight += buttonExpUp.Height;
            if (buttonExpDownActive)
                commandButtonsHeight += buttonExpDown.Height;

            // A zero width or height leaves the current Size untouched rather than collapsing the
            // control.
            if (CommandButtonSize.Width > 0 && commandButtonsHeight > 0)
            {
                Size = new Size(CommandButtonSize.Width, commandButtonsHeight);
            }
        } // UpdateSize()

        // ------------------------------------------------------------------------

        #region Button Events

        private void buttonCommand_Click(object sender, EventArgs e)
        {
            if (ClickCommand != null)
                ClickCommand(this, e);
        }

        private void buttonExpUp_Click(object sender, EventArgs e)
        {
            if (ClickExpandUp != null)
                ClickExpandUp(this, e);
        }

        private void buttonExpDown_Click(object sender, EventArgs e)
        {
            if (ClickExpandDown != null)
                ClickExpandDown(this, e);
        }

        private void buttonCommand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyPressAny != null)
                KeyPressAny(this, e);
        }

        private void buttonExpUp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyPressAny != null)
                KeyPressAny(this, e);
        }

        private void buttonExpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyPressAny != null)
                KeyPressAny(this, e);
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
        /// The Fill-docked command button is added to Controls first, so the Top and Bottom strips
        /// claim their space before it fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonExpUp = new utilUIDotNet.Controls.ControlFlatButton();
            this.buttonCommand = new utilUIDotNet.Controls.ControlFlatButton();
            this.buttonExpDown = new utilUIDotNet.Controls.ControlFlatButton();
            this.SuspendLayout();
            // 
            // buttonExpUp
            // 
            this.buttonExpUp.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.None;
            this.buttonExpUp.Dock = DockStyle.Top;
            this.buttonExpUp.HorizontalOffset = 0;
            this.buttonExpUp.Image = null;
            this.buttonExpUp.Location = new System.Drawing.Point(0, 0);
            this.buttonExpUp.Name = "buttonExpUp";
            this.buttonExpUp.Size = new System.Drawing.Size(175, 8);
            this.buttonExpUp.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Standard;
            this.buttonExpUp.TabIndex = 0;
            this.buttonExpUp.TextAlign = HorizontalAlignment.Center;
            this.buttonExpUp.TooltipText = "";
            this.buttonExpUp.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonExpUp.Click += new EventHandler(this.buttonExpUp_Click);
            this.buttonExpUp.KeyPress += new KeyPressEventHandler(this.buttonExpUp_KeyPress);
            // 
            // buttonCommand
            // 
            this.buttonCommand.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.None;
            this.buttonCommand.Dock = DockStyle.Fill;
            this.buttonCommand.HorizontalOffset = 0;
            this.buttonCommand.Image = null;
            this.buttonCommand.Location = new System.Drawing.Point(0, 8);
            this.buttonCommand.Name = "buttonCommand";
            this.buttonCommand.Size = new System.Drawing.Size(175, 157);
            this.buttonCommand.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Standard;
            this.buttonCommand.TabIndex = 1;
            this.buttonCommand.TextAlign = HorizontalAlignment.Center;
            this.buttonCommand.TooltipText = "";
            this.buttonCommand.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonCommand.Click += new EventHandler(this.buttonCommand_Click);
            this.buttonCommand.KeyPress += new KeyPressEventHandler(this.buttonCommand_KeyPress);
            // 
            // buttonExpDown
            // 
            this.buttonExpDown.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.None;
            this.buttonExpDown.Dock = DockStyle.Bottom;
            this.buttonExpDown.HorizontalOffset = 0;
            this.buttonExpDown.Image = null;
            this.buttonExpDown.Location = new System.Drawing.Point(0, 165);
            this.buttonExpDown.Name = "buttonExpDown";
            this.buttonExpDown.Size = new System.Drawing.Size(175, 8);
            this.buttonExpDown.Style = utilUIDotNet.Controls.ControlFlatButton.Styles.Standard;
            this.buttonExpDown.TabIndex = 2;
            this.buttonExpDown.TextAlign = HorizontalAlignment.Center;
            this.buttonExpDown.TooltipText = "";
            this.buttonExpDown.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonExpDown.Click += new EventHandler(this.buttonExpDown_Click);
            this.buttonExpDown.KeyPress += new KeyPressEventHandler(this.buttonExpDown_KeyPress);
            // 
            // UserControlCommand
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.buttonCommand);
            this.Controls.Add(this.buttonExpDown);
            this.Controls.Add(this.buttonExpUp);
            this.Name = "UserControlCommand";
            this.ResumeLayout(false);
        }

        #endregion // Designer
    } // class UserControlCommand
} // namespace cadUIDotNet.InputAssistant
