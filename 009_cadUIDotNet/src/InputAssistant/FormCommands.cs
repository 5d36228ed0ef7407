/*
 * Shows a borderless popup, kept out of the taskbar, that holds a UserControlCommandList of
 * command buttons and passes its events on as DotNetCallbackArgs. A chosen command raises
 * CallbackCommand with a "Command" string, and Escape raises CallbackFix with a "Fix" value of 0.
 * Showing and hiding fade the window's opacity with one Timer: OnVisibleChanged starts a fade-in,
 * and SetVisibleCore turns the hiding of a visible window into a fade-out. fadingTimer_Tick moves
 * Opacity by fadingSteps every 30 ms until it reaches opacityMax or opacityMin, and only at the
 * bottom does it really hide the window through the base SetVisibleCore.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Util;
using utilUIDotNet.Forms;
using static utilUIDotNet.utilUI;

namespace cadUIDotNet.InputAssistant
{
    public class FormCommands : FormBase
    {
        /// <summary>
        /// Direction of the current fade: true while fading in, false while fading out or idle.
        /// Each tick reads it, so changing it mid-fade reverses the fade without restarting the
        /// timer.
        /// </summary>
        private bool isFadingIn;
        /// <summary>
        /// Opacity at which a fade-in stops; the check runs after each step is added, so Opacity
        /// can pass it by up to one step.
        /// </summary>
        private double opacityMax;
        private double opacityMin;
        /// <summary>
        /// Amount added or removed per 30 ms tick; with 0.05, going from 0.01 to 0.85 takes (0.85 -
        /// 0.01) / 0.05 = 16.8, so 17 ticks, about half a second.
        /// </summary>
        private double fadingSteps;
        private Timer fadingTimer;
        private System.ComponentModel.IContainer components;
        private UserControlCommandList commandList;

        public event DotNetCallbackEventHandler CallbackCommand;
        public event DotNetCallbackEventHandler CallbackFix;

        public double OpacityMax
        {
            get => opacityMax;
            set => opacityMax = value;
        }

        public double OpacityMin
        {
            get => opacityMin;
            set => opacityMin = value;
        }

        public double FadingSteps
        {
            get => fadingSteps;
            set => fadingSteps = value;
        }

        public int CommandCount => commandList.CommandCount;

        public FormCommands()
        {
            // Set styles to avoid flickering during initialization
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            // Replaces the 46x46 image size and empty transparent color set in
            // InitializeComponent, so it must run after that call.
            commandList.DefaultTransparentColor = Colors.TransparencyButton;
            commandList.CommandImageSize = new Size(24, 24);

            // Fading controls to move window in and out by using the opacity
            opacityMax = 0.85;
            opacityMin = 0.01;
            fadingTimer = new Timer();
            fadingTimer.Tick += fadingTimer_Tick;
            fadingTimer.Interval = 30;
            fadingSteps = 0.05;
            isFadingIn = false;
        }

        public void AddCommand(string strCommand, string strBitmap, string strTip, bool isActive)
        {
            commandList.AddCommandControl(strCommand, strBitmap, strTip, isActive);
        }

        public void ActivateCommand(string strCommand)
        {
            commandList.ActivateCommand(strCommand);
        }

        public void Reset()
        {
            commandList.Reset();
        }

        public bool SetCommandList(List<string> cmdList, List<string> bmpList, List<string> tipList, int activeCmd)
        {
            return commandList.SetCommandList(cmdList, bmpList, tipList, activeCmd);
        }

        /// <summary>
        /// Wired to commandList.Command; with no CallbackCommand subscriber the chosen command is
        /// dropped.
        /// </summary>
        private void commandList_Command(string strCommand)
        {
            if (CallbackCommand != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                args.AddParam(new DotNetCallbackArgsParamString("Command", strCommand, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
                CallbackCommand(this, args);
            }
        }

        private void commandList_KeyPressAny(KeyPressEventArgs e)
        {
            // If the "escape" key is pressed, what is not eventhandled by the usercontrol,
            // elseware a dotnet fix event is thrown.
            if (e.KeyChar == (char)27)
            {
                // Other keys are ignored here, and without a subscriber Escape has no effect
                // either.
                if (CallbackFix != null)
                {
                    DotNetCallbackArgs args = new DotNetCallbackArgs();
                    args.AddParam(new DotNetCallbackArgsParamInt32("Fix", 0));
                    CallbackFix(this, args);
                }
            }
        }

        /// <summary>
        /// The passed width and height are replaced by the list's size, and y is taken as the
        /// bottom edge. For example, y = 500 with a 217-high list puts the top at 283.
        /// </summary>
        public override void UpdateWindowRect(int x, int y, int width, int height)
        {
            // Make sure the window size is correct
            width = commandList.Width;
            height = commandList.Height;
            y -= height;

            // Update the window rectangle
            base.UpdateWindowRect(x, y, width, height);

            Refresh();
        }

        /// <summary>
        /// A request in the direction already set is ignored, so repeated shows do nothing. A
        /// running timer is reused, so a fade-out can be turned around midway.
        /// </summary>
        private void FadeWindow(bool value)
        {
            if (isFadingIn == value)
            {
                return;
            }
            if (!fadingTimer.Enabled)
            {
                fadingTimer.Start();
            }
            isFadingIn = value;
        }

        /// <summary>
        /// Only hiding a window that is visible is delayed. Showing, and hiding an already hidden
        /// window, go straight to the base.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // Only if the window is visible and the value to set
            // is 'False' do fading
            if (Visible && !value)
            {
                FadeWindow(value);
            }
            else
            {
                base.SetVisibleCore(value);
            }
        }

        /// <summary>
        /// Runs after the window has become visible, so the fade-in starts from whatever Opacity is
        /// left.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Only fading in
            if (Visible)
            {
                FadeWindow(Visible);
            }
        }

        private void fadingTimer_Tick(object sender, EventArgs e)
        {
            // Any tick that is not a visible fade-in lowers opacity, including a fade-in whose
            // window has meanwhile been hidden.
            if (Visible && isFadingIn)
            {
                Opacity += fadingSteps;
                if (Opacity >= opacityMax)
                {
                    fadingTimer.Stop();
                }
            }
            else
            {
                // Opacity is left near opacityMin, so the next show fades in from almost
                // transparent.
                Opacity -= fadingSteps;
                if (Opacity <= opacityMin)
                {
                    fadingTimer.Stop();
                    // Call SetVisibleCore() of the base class because this class
                    // overrides SetVisibleCore() again
                    base.SetVisibleCore(false);
                }
            }
        }

        #region Windows-Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list and the client area both start at 180x217, and the form at 0.4 opacity. The
        /// list's Command and KeyPressAny events are the only links from the list back to this
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            commandList = new UserControlCommandList();
            SuspendLayout();
            // 
            // commandList
            // 
            commandList.AllowDrop = true;
            commandList.CommandButtonSize = new Size(48, 48);
            commandList.CommandImageSize = new Size(46, 46);
            commandList.DefaultTransparentColor = Color.Empty;
            commandList.Font = new Font("Arial", 8F);
            commandList.Location = new Point(0, 0);
            commandList.Margin = new Padding(2, 3, 2, 3);
            commandList.Name = "commandList";
            commandList.Size = new Size(180, 217);
            commandList.TabIndex = 0;
            commandList.VisibleCommandCount = 10;
            commandList.Command += commandList_Command;
            commandList.KeyPressAny += commandList_KeyPressAny;
            // 
            // FormCommands
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(180, 217);
            ControlBox = false;
            Controls.Add(commandList);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(2, 3, 2, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormCommands";
            Opacity = 0.4;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }
        #endregion
    }
}
