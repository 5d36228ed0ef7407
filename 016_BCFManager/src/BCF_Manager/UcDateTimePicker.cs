/*
 * Wraps a DateTimePicker and a clear button into a deadline editor that stores its deadline as
 * whole days after 1 January 1970, with 0 meaning no deadline. The empty state is a blank Text
 * under a resource-string CustomFormat, and DateIsValid treats a date as set only when Text parses
 * with DATE_FORMAT. Entering or clicking the picker restores DATE_FORMAT, refreshes the clear
 * button and raises DateUpdated with GetDeadLineInDays, and the clear button blanks the picker and
 * reports 0.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using BcfManagerResources;
using Configuration;
using ButtonIcons;
using FlatControls;

namespace BCF_Manager
{
    /// <summary>
    /// Wrapper class for a <see cref="DateTimePicker"/> control
    /// with support for deadline settings
    /// </summary>
    public sealed class UcDateTimePicker : UserControl
    {
        /// <summary>
        /// Eventhandler for updated date events
        /// </summary>
        public EventHandler DateUpdated;

        /// <summary>
        /// Event arguments for the DateUpdated event
        /// </summary>
        public class DateUpdatedEventArgs : EventArgs
        {
            /// <summary>
            /// Read-only DaysSinceEpoch field
            /// </summary>
            public readonly int DaysSinceEpoch;

            /// <summary>
            /// Event arguments for Date Updated
            /// </summary>
            public DateUpdatedEventArgs(int days)
            {
                DaysSinceEpoch = days;
            }
        }

        /// <summary>
        /// Pattern shared by the picker's display and DateIsValid's parsing, so a date counts as
        /// set only while it is shown in this format.
        /// </summary>
        private readonly string DATE_FORMAT;

        private readonly DateTime MAX_DATE_TIME;
        private readonly DateTime MIN_DATE_TIME;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainTableLayout;
        private DateTimePicker dtpDeadline;
        private FlatButton btnClearDeadline;

        /// <summary>
        /// Ctor
        /// </summary>
        public UcDateTimePicker()
        {
            DATE_FORMAT = AppSettings.DATE_DMY_FORMAT;
            MIN_DATE_TIME = new DateTime(1970, 1, 1);
            // This upper bound keeps GetDeadLineInDays' int cast of total seconds in range: 18
            // January 2038 is 24854 days, or 2147385600 seconds, after MIN_DATE_TIME, which is
            // below int.MaxValue.
            MAX_DATE_TIME = new DateTime(2038, 1, 18, 0, 0, 0, 0);

            InitializeComponent();

            // The bounds are set after InitializeComponent because the picker is created there.
            dtpDeadline.MinDate = MIN_DATE_TIME;
            dtpDeadline.MaxDate = MAX_DATE_TIME;

            ImageLookup.IconScaling.ApplyControlIcons(new[] { new ButtonIcons.ButtonIcon(btnClearDeadline, "Clear") });

            // Replaces the designer's Short format, because CustomFormat only takes effect in
            // Custom mode.
            dtpDeadline.Format = DateTimePickerFormat.Custom;

            // The control starts with no deadline.
            ClearDeadline();
        }

        /// <summary>
        /// Enable or disable the components on this control
        /// </summary>
        public void SetEnabled(bool enabled)
        {
            dtpDeadline.Enabled = enabled;
            btnClearDeadline.Enabled = enabled;
        }

        /// <summary>
        /// Reset control to no deadline set
        /// </summary>
        public void Reset()
        {
            ClearDeadline();
        }

        /// <summary>
        /// Number of days since epoch at midnight of date.
        /// </summary>
        public int GetDeadLineInDays()
        {
            // A cleared or unparsable picker reports 0, the same value that SetDeadLineInDays
            // treats as no deadline.
            if (!DateIsValid())
            {
                return 0;
            }

            var deadLine = dtpDeadline.Value;

            var deadLineDiff = deadLine.Date - MIN_DATE_TIME;

            // Date drops the time of day, so the division lands on whole days. For example, 10
            // days after MIN_DATE_TIME gives 864000 seconds, which becomes 10 when divided by the
            // seconds per day.
            return ((int)deadLineDiff.TotalSeconds) / AppSettings.iSecondsInADay;
        }

        /// <summary>
        /// Sets days since the epoch when document is due.
        /// </summary>
        /// <param name="deadLineInDays">Number of days from 1. Jan 1970.</param>
        public void SetDeadLineInDays(int deadLineInDays)
        {
            // Zero and negative values clear the picker, so 1 January 1970 itself cannot be shown
            // as a deadline.
            if (deadLineInDays <= 0)
            {
                ClearDeadline();
                ConfigureClearDeadlineButton();
                return;
            }

            // The format is restored before Value is set so the date becomes visible and
            // DateIsValid passes.
            dtpDeadline.CustomFormat = DATE_FORMAT;

            var deadLine = MIN_DATE_TIME;

            deadLine = deadLine.AddSeconds(deadLineInDays * AppSettings.iSecondsInADay);

            dtpDeadline.Value = deadLine;
            dtpDeadline.Checked = true;
            SetEnabled(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dtpDeadline = new DateTimePicker();
            mainTableLayout = new TableLayoutPanel();
            btnClearDeadline = new FlatButton();
            mainTableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // mainTableLayout
            // 
            mainTableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            mainTableLayout.ColumnCount = 3;
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle());
            mainTableLayout.ColumnStyles.Add(new ColumnStyle());
            mainTableLayout.Controls.Add(dtpDeadline, 0, 0);
            mainTableLayout.Controls.Add(btnClearDeadline, 2, 0);
            mainTableLayout.Dock = DockStyle.Fill;
            mainTableLayout.Location = new System.Drawing.Point(0, 0);
            mainTableLayout.Margin = new Padding(0);
            mainTableLayout.Name = "mainTableLayout";
            mainTableLayout.RowCount = 1;
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.Size = new System.Drawing.Size(133, 24);
            mainTableLayout.TabIndex = 0;
            // 
            // dtpDeadline
            // 
            dtpDeadline.AccessibleName = "dtpDeadline";
            dtpDeadline.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpDeadline.Format = DateTimePickerFormat.Short;
            dtpDeadline.Location = new System.Drawing.Point(2, 2);
            dtpDeadline.Margin = new Padding(2, 0, 4, 0);
            dtpDeadline.Name = "dtpDeadline";
            dtpDeadline.Size = new System.Drawing.Size(105, 20);
            dtpDeadline.TabIndex = 4;
            dtpDeadline.TabStop = false;
            dtpDeadline.ValueChanged += new EventHandler(DateTimePicker_ValueChanged);
            dtpDeadline.DropDown += delegate (object sender, EventArgs e)
            {
                if (dtpDeadline.Value == MIN_DATE_TIME)
                {
                    dtpDeadline.Value = DateTime.Now;
                }
            };
            dtpDeadline.Enter +=  new EventHandler(DateTimePicker_Enter);
            dtpDeadline.MouseDown += new MouseEventHandler(DateTimePicker_MouseDown);
            // 
            // btnClearDeadline
            // 
            btnClearDeadline.AccessibleName = "btnClearDeadline";
            btnClearDeadline.Anchor = AnchorStyles.Right;
            btnClearDeadline.AutoSize = true;
            btnClearDeadline.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnClearDeadline.FlatAppearance.BorderSize = 0;
            btnClearDeadline.FlatStyle = FlatStyle.Flat;
            btnClearDeadline.Image = Resources.Icon_Delete_16;
            btnClearDeadline.Location = new System.Drawing.Point(111, 1);
            btnClearDeadline.Margin = new Padding(0);
            btnClearDeadline.Name = "btnClearDeadline";
            btnClearDeadline.Size = new System.Drawing.Size(22, 22);
            btnClearDeadline.TabIndex = 7;
            btnClearDeadline.TabStop = false;
            btnClearDeadline.UseVisualStyleBackColor = true;
            btnClearDeadline.Click += new EventHandler(btnClearDeadline_Click);
            // 
            // UserControl_DateTimePicker
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            Controls.Add(mainTableLayout);
            Margin = new Padding(0);
            Name = "UserControl_DateTimePicker";
            Size = new System.Drawing.Size(133, 24);
            mainTableLayout.ResumeLayout(false);
            mainTableLayout.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Called every time a new value is selected in the calendar
        /// </summary>
        private void DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // The button is refreshed before the validity check, so a cleared picker still
            // disables it.
            ConfigureClearDeadlineButton();

            if (!DateIsValid())
            {
                return;
            }

            // DateUpdated is a public delegate field rather than an event, so it stays null until
            // a handler is attached.
            if (DateUpdated != null)
            {
                DateUpdated(this, new DateUpdatedEventArgs(GetDeadLineInDays()));
            }
        }

        private void DateTimePicker_Enter(object sender, EventArgs e)
        {
            // Restoring the format turns a cleared picker back into a shown date, so just focusing
            // it sets a deadline and reports it.
            dtpDeadline.CustomFormat = DATE_FORMAT;
            ConfigureClearDeadlineButton();

            if (DateUpdated != null)
            {
                DateUpdated(this, new DateUpdatedEventArgs(GetDeadLineInDays()));
            }
        }

        private void DateTimePicker_MouseDown(object sender, MouseEventArgs e)
        {
            dtpDeadline.CustomFormat = DATE_FORMAT;
            ConfigureClearDeadlineButton();

            if (DateUpdated != null)
            {
                DateUpdated(this, new DateUpdatedEventArgs(GetDeadLineInDays()));
            }
        }

        private bool DateIsValid()
        {
            if (dtpDeadline.Text == string.Empty)
            {
                return false;
            }

            DateTime date;
            // The parsed value is discarded; only whether Text matches DATE_FORMAT matters.
            return DateTime.TryParseExact(dtpDeadline.Text, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        void btnClearDeadline_Click(object sender, EventArgs e)
        {
            ClearDeadline();

            if (DateUpdated != null)
            {
                // Text is now empty, so listeners receive 0.
                DateUpdated(this, new DateUpdatedEventArgs(GetDeadLineInDays()));
            }
        }

        private void ClearDeadline()
        {
            // Showing the resource string in place of a date pattern makes DateIsValid fail until
            // DATE_FORMAT is restored.
            dtpDeadline.CustomFormat = ResourceLookup.ResourceLookup.GetString(16270);
            dtpDeadline.Text = string.Empty;
        }

        private void ConfigureClearDeadlineButton()
        {
            // Clearing is offered only while a parsable date is shown.
            btnClearDeadline.Enabled = DateIsValid();
        }
    }
}
