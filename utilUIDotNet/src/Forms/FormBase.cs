using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using CutilDotNet.Util;
using CutilDotNet.Translation;
using utilUIDotNet.Config;

namespace utilUIDotNet.Forms
{
    /// <summary>
    /// Base of the product's forms: theme colours, translated captions, window state kept in the
    /// registry, placement relative to the host window, and the callback channel through which the
    /// form and the controls on it talk to the host.
    /// </summary>
    public class FormBase : Form
    {
        private IntPtr parentHandle;

        /// <summary>
        /// Raised for each callback of the form or of a control on it; the sender is the one that
        /// raised it.
        /// </summary>
        public event DotNetCallbackEventHandler CallbackEvent;

        public FormBase() : this(false)
        {
        }

        public FormBase(bool useWhiteBackground)
        {
            UseWhiteBackground = useWhiteBackground;
            HideOnClose = false;
            FormState = ConfigState.Normal;
            Font = utilUI.Fonts.DefaultFont;
            BackColor = utilUI.Colors.ActiveControlBackColor(useWhiteBackground);
            ForeColor = utilUI.Colors.ActiveControlForeColor();
        }

        protected FormBase(IntPtr parent, bool useWhiteBackground) : this(useWhiteBackground)
        {
            parentHandle = parent;
        }

        public bool UseWhiteBackground { get; set; }

        /// <summary>When set, closing by the user hides the form and keeps it for the next showing.</summary>
        public bool HideOnClose { get; set; }

        public ConfigState FormState { get; set; }

        /// <summary>The host window the form belongs to: the handle given, else the owner's.</summary>
        public IntPtr ParentHandle
        {
            get
            {
                if (parentHandle != IntPtr.Zero)
                    return parentHandle;
                return Owner != null ? Owner.Handle : IntPtr.Zero;
            }
        }

        /// <summary>The position last given to UpdateWindowRect, in the host window's client coordinates.</summary>
        public Point RelLocation { get; private set; }

        /// <summary>Gives the form the icon of the named resource image.</summary>
        public void SetIconFromResource(string name)
        {
            using (Stream stream = typeof(FormBase).Assembly.GetManifestResourceStream("utilUIDotNet.blank.ico"))
                Icon = new Icon(stream);
            ShowIcon = true;
        }

        /// <summary>
        /// Places the form at (x, y) of the host window's client area (of the screen without a
        /// host window); a width and height above 0 set its size.
        /// </summary>
        public virtual void UpdateWindowRect(int x, int y, int width, int height)
        {
            RelLocation = new Point(x, y);
            Point location = RelLocation;
            Control parent = ParentHandle != IntPtr.Zero ? Control.FromHandle(ParentHandle) : null;
            if (parent != null)
                location = parent.PointToScreen(location);
            if (width > 0 && height > 0)
                Bounds = new Rectangle(location, new Size(width, height));
            else
                Location = location;
            UpdateRegion();
        }

        /// <summary>The outline of a shaped form; an empty path keeps the form rectangular.</summary>
        protected virtual void ControlPath(ref GraphicsPath path)
        {
        }

        private void UpdateRegion()
        {
            GraphicsPath path = new GraphicsPath();
            ControlPath(ref path);
            if (path.PointCount > 0)
                Region = new Region(path);
        }

        /// <summary>Reads the kept window position and size.</summary>
        protected virtual void LoadUIConfig()
        {
            if ((FormState & ConfigState.REGISTRY_POSITION) == 0 && (FormState & ConfigState.FIRST_CALL) == 0)
                return;
            using (UtConfig config = new UtConfig(Name))
            {
                int x = 0, y = 0, width = 0, height = 0;
                if (config.GetInt("left", ref x) != 0 || config.GetInt("top", ref y) != 0)
                    return;
                Rectangle bounds = new Rectangle(x, y, Width, Height);
                if (FormBorderStyle == FormBorderStyle.Sizable || FormBorderStyle == FormBorderStyle.SizableToolWindow)
                {
                    if (config.GetInt("width", ref width) == 0 && config.GetInt("height", ref height) == 0)
                        bounds.Size = new Size(width, height);
                }
                // A position no screen shows any more is not restored.
                if (Screen.FromRectangle(bounds).WorkingArea.IntersectsWith(bounds))
                {
                    StartPosition = FormStartPosition.Manual;
                    Bounds = bounds;
                }
            }
        }

        /// <summary>Keeps the window position and size.</summary>
        protected virtual void SaveUIConfig()
        {
            if ((FormState & ConfigState.REGISTRY_POSITION) == 0 && (FormState & ConfigState.FIRST_CALL) == 0)
                return;
            Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            using (UtConfig config = new UtConfig(Name))
            {
                config.ChgInt("left", bounds.Left);
                config.ChgInt("top", bounds.Top);
                config.ChgInt("width", bounds.Width);
                config.ChgInt("height", bounds.Height);
            }
        }

        /// <summary>Raises a callback of the form itself.</summary>
        protected bool Callback(DotNetCallbackArgs args)
        {
            return RaiseCallback((object)this, args);
        }

        /// <summary>Raises a callback for the form or a control on it; answers whether a listener handled it.</summary>
        internal bool RaiseCallback(object sender, DotNetCallbackArgs args)
        {
            CallbackEvent?.Invoke(sender, args);
            return args.Handled;
        }

        /// <summary>Raises a callback of a control through the form it sits on.</summary>
        internal static bool RaiseCallback(Control control, DotNetCallbackArgs args)
        {
            for (Control c = control?.Parent; c != null; c = c.Parent)
            {
                if (c is FormBase form)
                    return form.RaiseCallback(control, args);
            }
            return false;
        }

        protected override void OnLoad(EventArgs e)
        {
            if ((FormState & ConfigState.Maximizable) != 0)
                MaximizeBox = true;
            if ((FormState & ConfigState.Minimizable) != 0)
                MinimizeBox = true;
            TrtMsg.Translate(this);
            LoadUIConfig();
            base.OnLoad(e);
            UpdateRegion();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel)
                return;
            SaveUIConfig();
            if (HideOnClose && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateRegion();
        }
    }
}
