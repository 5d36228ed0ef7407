/*
 * A composite WinForms control that combines an editable combo box, an optional preview picture
 * and a menu button, and re-raises their events as its own. LayoutParts places the three parts
 * whenever size, font, preview image or dock style changes. Each key press raises Autofill at once
 * and restarts a one-shot timer, which raises it once more when typing stops. The nested argument
 * classes carry name, variant and related data between the control's listeners and the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Util;

namespace cadUIDotNet.Manager
{
    /// <summary>
    /// Choice of a named type (view depth, depth name): an editable list with a preview image in
    /// front and a menu button behind it. The menu button raises Click, typing raises Autofill with
    /// the KeyPressEventArgs, and a pause in typing raises Autofill once more from the timer, which
    /// asks the listener to commit.
    /// </summary>
    public class UserControlTypeControl : UserControl
    {
        public enum TextboxDockStyle { None, Fill }

        private readonly PictureBox preview;
        private readonly ComboBox comboBox;
        private readonly Button menuButton;
        private readonly System.Timers.Timer autofillTimer;
        /// <summary>
        /// Fill is the default, so the menu button stays hidden until the style is set to None.
        /// </summary>
        private TextboxDockStyle textBoxDockStyle = TextboxDockStyle.Fill;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler Autofill;

        public UserControlTypeControl()
        {
            preview = new PictureBox { Visible = false, SizeMode = PictureBoxSizeMode.Zoom };
            comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            menuButton = new Button { Text = "…", FlatStyle = FlatStyle.Flat, TabStop = false };
            menuButton.FlatAppearance.BorderSize = 0;
            // AutoReset false makes the timer one-shot. SynchronizingObject this marshals Elapsed
            // onto the control's thread, so listeners may touch the UI.
            autofillTimer = new System.Timers.Timer(utilUIDotNet.utilUI.Times.AutoCommitValue) { AutoReset = false, SynchronizingObject = this };

            comboBox.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            comboBox.KeyPress += ComboBox_KeyPress;
            menuButton.Click += (s, e) => OnClick(e);
            // Here the sender is the timer rather than the control and the arguments are empty.
            // This lets a listener tell the delayed call apart from the one raised for each key.
            autofillTimer.Elapsed += (s, e) => Autofill?.Invoke(autofillTimer, EventArgs.Empty);

            Controls.Add(comboBox);
            Controls.Add(preview);
            Controls.Add(menuButton);
            Size = new Size(191, 21);
            LayoutParts();
        }

        public ComboBox.ObjectCollection Items => comboBox.Items;

        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return comboBox.Text; }
            set { comboBox.Text = value; }
        }

        public HorizontalAlignment TextAlign { get; set; } = HorizontalAlignment.Left;

        /// <summary>Fill: the list takes the whole width; None: room is kept for image and button.</summary>
        public TextboxDockStyle TextBoxDockStyle
        {
            get { return textBoxDockStyle; }
            set { textBoxDockStyle = value; LayoutParts(); }
        }

        public void SetPreviewImage(Bitmap bitmap)
        {
            preview.Image = bitmap;
            preview.Visible = bitmap != null;
            LayoutParts();
        }

        public void ClearPreviewImage()
        {
            SetPreviewImage(null);
        }

        private void ComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stopping before each restart means the timer fires only after AutoCommitValue has
            // passed since the last key; after Return it is not restarted, so no delayed call
            // follows.
            autofillTimer.Stop();
            Autofill?.Invoke(this, e);
            if (e.KeyChar != '\r')
                autofillTimer.Start();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutParts();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutParts();
        }

        private void LayoutParts()
        {
            // Calls from OnSizeChanged or OnFontChanged that arrive before the constructor has
            // created the parts do nothing.
            if (comboBox == null)
                return;
            int h = Height;
            int left = 0, right = Width;
            // Example with Width 191 and Height 21 in None style and a visible preview: the
            // preview takes 0 to 21 and left becomes 23. The button sits at 170 and right becomes
            // 168, so the list gets x 23 and width 145. Without the preview the list gets x 0 and
            // width 168.
            if (textBoxDockStyle == TextboxDockStyle.None)
            {
                if (preview.Visible)
                {
                    preview.SetBounds(0, 0, h, h);
                    left = h + 2;
                }
                menuButton.Visible = true;
                menuButton.SetBounds(Width - h, 0, h, h);
                right = Width - h - 2;
            }
            else
            {
                menuButton.Visible = false;
            }
            // Math.Max keeps the width at zero when the control is narrower than image and button
            // together.
            comboBox.SetBounds(left, 0, Math.Max(0, right - left), h);
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is not a child control, so it is disposed here explicitly.
            if (disposing)
                autofillTimer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Request for the type menu at the given screen position; the host sets Name.</summary>
        public class TypeCtrlEventArgs : DotNetCallbackArgs
        {
            public string Name { get; set; }
            public IntPtr ParentHandle { get; }
            public int PosX { get; }
            public int PosY { get; }
            public int Variant { get; set; }
            public List<string> ExcludeList { get; set; }

            public TypeCtrlEventArgs(string name, IntPtr parentHandle, int posX, int posY, int variant = 0, List<string> exclude = null)
            {
                Name = name;
                ParentHandle = parentHandle;
                PosX = posX;
                PosY = posY;
                Variant = variant;
                ExcludeList = exclude;
            }
        }

        /// <summary>Completion of a typed name; Active asks the host to commit it.</summary>
        public class TypeCtrlAutofillArgs : DotNetCallbackArgs
        {
            public string Name { get; set; }
            public string Guid { get; set; }
            public bool Active { get; set; }
            public int Variant { get; set; }

            public TypeCtrlAutofillArgs(string name, string guid, bool active, int variant = 0)
            {
                Name = name;
                Guid = guid;
                Active = active;
                Variant = variant;
            }

            /// <summary>
            /// Without a guid, the Guid property is the empty string.
            /// </summary>
            public TypeCtrlAutofillArgs(string name, bool active, int variant = 0)
                : this(name, "", active, variant)
            {
            }
        }

        public class TypeCtrlIconArgs : DotNetCallbackArgs
        {
            public Bitmap Bitmap { get; set; }
            public int Variant { get; set; }
            public string Name { get; set; } = string.Empty;

            public TypeCtrlIconArgs(string name, int variant = 0)
            {
                Name = name;
                Variant = variant;
            }
        }
    }
}
