/*
 * Turns the typing in a search text box into a filter expression. Each text change restarts a
 * half-second timer, and Commit runs when the timer ticks or at once on Enter. Commit reports only
 * a real change, both as FilterExprChanged and as a callback to the host.
 */
using System;
using System.Windows.Forms;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using utilUIDotNet.Controls.Basic;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// A filter field: the text typed (after a short pause, or at once on Enter) becomes the
    /// filter expression, told through FilterExprChanged and as DataFilterEventArgs callback.
    /// </summary>
    public class UserControlDataFilter : UserControlBase
    {
        private readonly ControlTextBox textBox = new ControlTextBox(true);
        /// <summary>
        /// 500 ms of pause after the last keystroke commits the text.
        /// </summary>
        private readonly Timer delay = new Timer { Interval = 500 };
        private string filterExpr;

        public event EventHandler FilterExprChanged;

        public UserControlDataFilter() : base(false)
        {
            textBox.Dock = DockStyle.Fill;
            textBox.SearchField = true;
            textBox.TooltipText = TrtMsg.Get(TrtMsg.Group.CAD, 2175, "Suchen");
            textBox.TextChanged += (s, e) =>
            {
                // Restarting on each change means only the last keystroke counts.
                delay.Stop();
                delay.Start();
            };
            textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter is consumed here and does not reach the text box as a key press.
                    e.SuppressKeyPress = true;
                    Commit();
                }
            };
            delay.Tick += (s, e) => Commit();
            Controls.Add(textBox);
            Height = textBox.PreferredHeight;
        }

        /// <summary>The filter; null or empty filters nothing.</summary>
        public string FilterExpr
        {
            get { return filterExpr; }
            set
            {
                filterExpr = value;
                textBox.Text = value ?? "";
                // Setting the text starts the timer; stopping it here keeps a value set in code
                // from being committed and reported.
                delay.Stop();
            }
        }

        private void Commit()
        {
            delay.Stop();
            // Empty text becomes null, so clearing the field reports no filter.
            string text = textBox.Text.Length > 0 ? textBox.Text : null;
            // When Enter follows a tick that already committed the same text, nothing is raised a
            // second time.
            if (text == filterExpr)
                return;
            filterExpr = text;
            FilterExprChanged?.Invoke(this, EventArgs.Empty);
            // The callback goes to the host through the form the control sits on.
            Callback(new DataFilterEventArgs(filterExpr));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                delay.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The filter expression changed.</summary>
        public class DataFilterEventArgs : DotNetCallbackArgs
        {
            public DataFilterEventArgs(string filterExpr)
            {
                FilterExpr = filterExpr;
                // The callback parameter holds an empty string when the filter is null.
                AddParam(new DotNetCallbackArgsParamString("FilterExpr", filterExpr ?? ""));
            }

            public string FilterExpr { get; }
        }
    }
}
