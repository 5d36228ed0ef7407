/*
 * Shows a borderless frame with a tab-stop ruler around a text area the caller describes, and
 * passes ruler edits on as DotNetCallbackArgs events. UpdateWindowRect turns the text rectangle
 * into the form rectangle by adding the border on each side and room for the ruler above.
 * ControlPath describes the outer frame with the text area as a gap, so only the ruler and a thin
 * border are drawn over the text. Tab stops are pushed in through SetTabStop, SetTabStopStd and
 * the remove methods. Edits made on the ruler come back as TabStopChanged, TabStopStdChanged and
 * TextAssistantClicked, with Position and Adjustment values as named parameters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using utilUIDotNet.Forms;
using utilUIDotNet.UserControls;
using CutilDotNet.Util;

namespace cadUIDotNet.InputAssistant
{
    public class FormTextAssistant : FormBase
    {
        /// <summary>
        /// Frame thickness in pixels on every side; set to 1 in the constructor and used by both
        /// UpdateWindowRect and ControlPath.
        /// </summary>
        private int borderWidth;
        /// <summary>
        /// Height of the text area. UpdateWindowRect compares it when deciding to pin a window that
        /// would start above the top edge.
        /// </summary>
        private int textHeight;

        #region WinFormsDesignerFields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelRuler;
        private utilUIDotNet.UserControls.UserControlTabStopRuler userControlTabStopRuler;
        #endregion

        #region Callbacks
        public event DotNetCallbackEventHandler TabStopChanged;
        public event DotNetCallbackEventHandler TabStopStdChanged;
        public event DotNetCallbackEventHandler TextAssistantClicked;
        #endregion

        /// <summary>
        /// The input is the text area rectangle, and the form rectangle is worked out again only
        /// when x, y, width or height differ from RelLocation or the current size. Example with a
        /// 25-high ruler panel whose Bottom is 26, border 1, and x=100, y=200, width=300,
        /// height=50: rulerHeight = 25 + 2 + 1 = 28, x = 99, y = 200 - 26 - 1 = 173, height = 78,
        /// width = 302.
        /// </summary>
        public override void UpdateWindowRect(int x, int y, int width, int height)
        {
            // Check to update the rulerposition
            if (x != RelLocation.X || y != RelLocation.Y || Width != width || Height != height)
            {
                int rulerHeight = panelRuler.Height + 2 * borderWidth + 1;
                x -= borderWidth;
                // Move the top of the formular above the ruler
                y -= panelRuler.Bottom;
                y -= borderWidth;
                // In case the panel is above the top edge, just fixed
                // that the upper part of the helpPanel is on the top
                if ((y < 0) && (y + height > textHeight - rulerHeight))
                {
                    height = y + height;
                    y = 0;
                }

                // Calculate formular size
                height += rulerHeight;
                width += 2 * borderWidth;

                // Set rectangle
                base.UpdateWindowRect(x, y, width, height);
            }
        }

        public int RulerPosLeft
        {
            // Given in the same coordinates as RelLocation, so the ruler's Left within the form is
            // the value minus RelLocation.X.
            get => userControlTabStopRuler.Left + RelLocation.X;
            set => userControlTabStopRuler.Left = value - RelLocation.X;
        }

        public int RulerWidth
        {
            get => userControlTabStopRuler.Width;
            set
            {
                if (userControlTabStopRuler.Width != value)
                {
                    userControlTabStopRuler.Width = value;
                }
            }
        }

        public double RulerScale
        {
            get => userControlTabStopRuler.LinesDistance;
            set => userControlTabStopRuler.LinesDistance = value;
        }

        public int RulerHeight => panelRuler.Height;

        public int TextHeight
        {
            get => textHeight;
            set => textHeight = value;
        }

        public FormTextAssistant()
        {
            InitializeComponent();
            borderWidth = 1;
            textHeight = 0; // Will be corrected before use in any way
                            // Set the rulerproperties
            userControlTabStopRuler.MeasureString = "cm";
            userControlTabStopRuler.RulerStyle = RulerStyle.WithTicks_In_UnderHalf_Out_Top;
            userControlTabStopRuler.LinesInBetween = 3;
        }

        public void SetTabStop(UserControlTabStopRuler.Tabulator tabStop)
        {
            // A null tab stop, or one at a negative position, is ignored without notice.
            if (tabStop != null && tabStop.Position >= 0)
            {
                userControlTabStopRuler.SetTabStop(tabStop);
            }
        }

        public void SetTabStopStd(double tabStopStdSize)
        {
            userControlTabStopRuler.TabStopStdSize = tabStopStdSize;
        }

        public void RemoveTabStop(float position)
        {
            userControlTabStopRuler.RemoveTabStop(position);
        }

        public void RemoveAllTabStops()
        {
            userControlTabStopRuler.RemoveAllTabStops();
        }

        /// <summary>
        /// Adds two closed rectangles: the whole form, then the area below the ruler inset by
        /// borderWidth, which the default alternate fill leaves as a hole. With a 302x78 form,
        /// border 1 and ruler Bottom 26, the hole is at (1, 27) and 300x50 in size. That is exactly
        /// the text area given to UpdateWindowRect.
        /// </summary>
        protected override void ControlPath(ref GraphicsPath path)
        {
            // Rectangle to fill - Whole formular
            Rectangle frameRect = new Rectangle(0, 0, Width, Height);
            path.AddRectangle(frameRect);
            path.CloseFigure();

            // Gap in the formular - Put formular in the assigned display
            frameRect = new Rectangle(borderWidth, panelRuler.Bottom + borderWidth, Width - 2 * borderWidth, Height - panelRuler.Bottom - 2 * borderWidth);
            path.AddRectangle(frameRect);
            path.CloseFigure();
        }

        #region EventHandling of the RulerPanel and UserControl
        private void userControlTabStopRuler_TabStopChanged(UserControlTabStopRuler.Tabulator item,
                                                            double newPosition,
                                                            Adjustment newAdjust)
        {
            // Null items are dropped; the args pair the item's Position and Adjust with the new
            // position and adjustment.
            if (item != null)
            {
                if (TabStopChanged != null)
                {
                    DotNetCallbackArgs args = new TabStopChangedEventArgs(item.Position, item.Adjust, newPosition, newAdjust);
                    TabStopChanged(this, args);
                }
            }
        }

        private void userControlTabStopRuler_TabStopStdChanged(double position)
        {
            if (TabStopStdChanged != null)
            {
                DotNetCallbackArgs args = new TabStopStdChangedEventArgs(position);
                TabStopStdChanged(this, args);
            }
        }

        private void userControlTabStopRuler_Click(object sender, EventArgs e)
        {
            // The sender passed on is the ruler, not this form, unlike the other two events.
            if (TextAssistantClicked != null)
            {
                DotNetCallbackArgs args = new DotNetCallbackArgs();
                TextAssistantClicked(sender, args);
            }
        }
        #endregion

        #region Windows Form Designer generated code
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
        /// panelTop is docked at the top but hidden, so it takes no space, and panelRuler sits just
        /// under the 1-pixel top padding. The ruler is anchored left and not right, so widening the
        /// panel does not stretch it; RulerWidth sets its width.
        /// </summary>
        private void InitializeComponent()
        {
            panelTop = new System.Windows.Forms.Panel();
            panelRuler = new System.Windows.Forms.Panel();
            userControlTabStopRuler = new utilUIDotNet.UserControls.UserControlTabStopRuler();
            panelRuler.SuspendLayout();
            SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.BackColor = System.Drawing.SystemColors.Control;
            panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(1, 1);
            panelTop.Name = "panelTop";
            panelTop.Size = new System.Drawing.Size(387, 25);
            panelTop.TabIndex = 2;
            panelTop.Visible = false;
            // 
            // panelRuler
            // 
            panelRuler.BackColor = System.Drawing.SystemColors.Control;
            panelRuler.Controls.Add(userControlTabStopRuler);
            panelRuler.Dock = System.Windows.Forms.DockStyle.Top;
            panelRuler.Location = new System.Drawing.Point(1, 26);
            panelRuler.Name = "panelRuler";
            panelRuler.Size = new System.Drawing.Size(387, 25);
            panelRuler.TabIndex = 3;
            // 
            // userControlTabStopRuler
            // 
            userControlTabStopRuler.AllowDrop = true;
            userControlTabStopRuler.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            userControlTabStopRuler.BackColor = System.Drawing.Color.White;
            userControlTabStopRuler.ForeColor = System.Drawing.Color.Black;
            userControlTabStopRuler.LinesDistance = 28.346456692913385D;
            userControlTabStopRuler.LinesInBetween = 3;
            userControlTabStopRuler.Location = new System.Drawing.Point(12, 5);
            userControlTabStopRuler.MeasureString = "cm";
            userControlTabStopRuler.Name = "userControlTabStopRuler";
            userControlTabStopRuler.RulerStyle = utilUIDotNet.UserControls.RulerStyle.WithTicks_In_UnderHalf_Out_Top;
            userControlTabStopRuler.Size = new System.Drawing.Size(373, 20);
            userControlTabStopRuler.TabIndex = 8;
            userControlTabStopRuler.TabStopStdSize = 0D;
            userControlTabStopRuler.TabStopChanged += new utilUIDotNet.UserControls.UserControlTabStopRuler.TabStopChangedEventHandler(userControlTabStopRuler_TabStopChanged);
            userControlTabStopRuler.TabStopStdChanged += new utilUIDotNet.UserControls.UserControlTabStopRuler.TabStopStdChangedEventHandler(userControlTabStopRuler_TabStopStdChanged);
            userControlTabStopRuler.Click += userControlTabStopRuler_Click;
            // 
            // FormTextAssistant
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ControlDark;
            ClientSize = new System.Drawing.Size(389, 160);
            ControlBox = false;
            Controls.Add(panelRuler);
            Controls.Add(panelTop);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FormTextAssistant";
            Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "";
            panelRuler.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Positions are sent as reals and adjustments as their enum names through ToString. The
        /// four parameters come in the order Position, NewPosition, Adjustment, NewAdjustment.
        /// </summary>
        public class TabStopChangedEventArgs : DotNetCallbackArgs
        {
            public TabStopChangedEventArgs(double position, Adjustment adjustment, double newPosition, Adjustment newAdjustment)
            {
                AddParam(new DotNetCallbackArgsParamReal("Position", position));
                AddParam(new DotNetCallbackArgsParamReal("NewPosition", newPosition));
                AddParam(new DotNetCallbackArgsParamString("Adjustment", adjustment.ToString(), DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
                AddParam(new DotNetCallbackArgsParamString("NewAdjustment", newAdjustment.ToString(), DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            }
        }

        /// <summary>
        /// Carries the new standard tab stop size as a single Position parameter.
        /// </summary>
        public class TabStopStdChangedEventArgs : DotNetCallbackArgs
        {
            public TabStopStdChangedEventArgs(double position)
            {
                AddParam(new DotNetCallbackArgsParamReal("Position", position));
            }
        }
    }
}
