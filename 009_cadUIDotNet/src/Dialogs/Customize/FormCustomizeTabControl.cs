/*
 * Hosts a tab control of customization pages in a fixed-size dialog and forwards every page add,
 * remove and lookup call straight to that control, by window handle, control object or index. The
 * number exposed as TabPageVisible also chooses which manual topic the help button or F1 opens.
 * When the form closes, subscribers to FormCustomizeDotNetEvents receive a WindowClosedEventArgs,
 * so outside code learns that the window went away.
 */
using CutilDotNet.Helper;
using CutilDotNet.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Forms;

namespace cadUIDotNet.Dialogs.Customize
{
    public class FormCustomizeTabControl : FormDialog
    {
        /// <summary>
        /// The tab control is built with this container, and Dispose releases the container only
        /// when called from code, not from a finalizer.
        /// </summary>
        private IContainer components;
        private ControlTabControl controlTabSheet;

        public event DotNetCallbackEventHandler FormCustomizeDotNetEvents;

        public FormCustomizeTabControl() : base(false)
        {
            InitializeComponent();

            ShowCentered = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region methods
        /// <summary>
        /// Returns whatever index the tab control reports; GetPageIndex and RemovePage(int) use
        /// that same control's numbering.
        /// </summary>
        public int AddPage(IntPtr pageControlHandle, string pageName)
        {
            return controlTabSheet.AddPage(pageControlHandle, pageName);
        }


        public int AddPage(System.Windows.Forms.Control pageControl, string pageName)
        {
            return controlTabSheet.AddPage(pageControl, pageName);
        }


        public void RemovePage(IntPtr pageControlHandle)
        {
            controlTabSheet.RemovePage(pageControlHandle);
        }


        public void RemovePage(System.Windows.Forms.Control pageControl)
        {
            controlTabSheet.RemovePage(pageControl);
        }


        public void RemovePage(int index)
        {
            controlTabSheet.RemovePage(index);
        }


        public int GetPageIndex(IntPtr pageControlHandle)
        {
            return controlTabSheet.GetPageIndex(pageControlHandle);
        }


        public int GetPageIndex(System.Windows.Forms.Control pageControl)
        {
            return controlTabSheet.GetPageIndex(pageControl);
        }

        #endregion

        #region properties
        /// <summary>
        /// Setting this switches the tab control's shown page; the help handler reads it back to
        /// pick the manual topic.
        /// </summary>
        public int TabPageVisible
        {
            get
            {
                return controlTabSheet.TabPageVisible;
            }
            set
            {
                controlTabSheet.TabPageVisible = value;
            }
        }



        #endregion

        #region FormClosing
        /// <summary>
        /// With no subscribers the null check skips raising; the arguments always carry one Int32
        /// parameter, "ArgsID", set to 0.
        /// </summary>
        private void FormCustomizeTabControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (FormCustomizeDotNetEvents != null)
            {
                FormCustomizeDotNetEvents(this, new WindowClosedEventArgs());
            }
        }

        public class WindowClosedEventArgs : DotNetCallbackArgs
        {
            public WindowClosedEventArgs()
                : base()
            {
                AddParam(new DotNetCallbackArgsParamInt32("ArgsID", 0));
            }
        }

        #region HelpButtonClicked
        /// <summary>
        /// Cancelling keeps WinForms from entering its question-mark help mode, so one click opens
        /// the manual directly.
        /// </summary>
        private void FormCustomizeTabControl_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            FormCustomizeTabControl_HandleHelp();
            e.Cancel = true;
        }
        #endregion

        #region HelpRequested
        /// <summary>
        /// Marking the request handled stops F1 help from bubbling up to parent controls.
        /// </summary>
        private void FormCustomizeTabControl_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FormCustomizeTabControl_HandleHelp();
            hlpevent.Handled = true;
        }
        #endregion

        #region HandleHelp
        private void FormCustomizeTabControl_HandleHelp()
        {
            // For example, TabPageVisible 1 opens "SHORTCUT"; any value other than 0 or 1 opens no
            // help.
            if (TabPageVisible == 0)
                ManualHelper.CallManualHelp("TOOLBARS");
            else if (TabPageVisible == 1)
                ManualHelper.CallManualHelp("SHORTCUT");
        }
        #endregion
        #endregion

        #region InitializeComponent
        /// <summary>
        /// The help and closing handlers are attached here, so they are active from construction
        /// onward.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            controlTabSheet = new ControlTabControl(components);
            SuspendLayout();

            // controlTabSheet
            controlTabSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            controlTabSheet.Location = new System.Drawing.Point(3, 3);
            controlTabSheet.Margin = new System.Windows.Forms.Padding(2);
            controlTabSheet.Name = "controlTabSheet";
            controlTabSheet.SelectedIndex = 0;
            controlTabSheet.Size = new System.Drawing.Size(492, 400);
            controlTabSheet.TabIndex = 0;

            // FormCustomizeTabControl
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(607, 426);
            Controls.Add(controlTabSheet);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            HideOnClose = true;
            HelpButton = true;
            HelpButtonClicked += FormCustomizeTabControl_HelpButtonClicked;
            HelpRequested += FormCustomizeTabControl_HelpRequested;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormCustomizeTabControl";
            Padding = new Padding(3);
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "CAD#3579#Anpassen";
            FormClosing += FormCustomizeTabControl_FormClosing;
            ResumeLayout(false);
        }
        #endregion
    }
}
