/*
 * A Windows Forms control that paints one image centred in its client area, either fitted inside
 * it or filling it, and shows a tooltip over it. Setting Image or SizeMode, or resizing, calls
 * Invalidate, so OnPaint recomputes the scale from the current Width and Height each time. Setting
 * Tooltip pushes the text to a ToolTip owned by the components container, which Dispose releases.
 * The nested PictureItem holds an icon with its tooltip, state flags, bounds and a derived id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BCF_Manager
{
    public sealed class UcPictureBoxWithTools : Control
    {
        public enum ImageSizeMode
        {
            MinScale = 0,
            Zoom = 1
        }

        private Image mImage;
        private ImageSizeMode mSizeMode;
        private string mTooltip;
        private IContainer components;
        private ToolTip toolTipController;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UcPictureBoxWithTools()
        {
            // The ToolTip must exist before the Tooltip setter runs, because RegisterEntry reads
            // toolTipController.
            InitializeComponent();

            // Each paint fills the background and then draws the image, so double buffering keeps
            // the two steps from showing separately.
            DoubleBuffered = true;
            mSizeMode = ImageSizeMode.Zoom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
            components = new Container();
            toolTipController = new ToolTip(components);
            SuspendLayout();
            Padding = new Padding(5);
            ResumeLayout(false);
        }

        public Image Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => mImage;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                mImage = value;
                Invalidate();
            }
        }

        public ImageSizeMode SizeMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => mSizeMode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning the same mode again skips the repaint.
                if (mSizeMode != value)
                {
                    mSizeMode = value;
                    Invalidate();
                }
            }
        }

        public string Tooltip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => mTooltip;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                mTooltip = value;
                // Passing true makes RegisterEntry apply the text whatever the ToolTip's Tag
                // holds.
                RegisterEntry(true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // In MinScale the image can leave bands of the client area uncovered, so the whole
            // rectangle is cleared first.
            pe.Graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);

            if (Image != null)
            {
                float scaleWidth = (float)Width / Image.Width;
                float scaleHeight = (float)Height / Image.Height;
                float scale;
                // For a 200x100 control and a 400x100 image, scaleWidth is 0.5 and scaleHeight is
                // 1. MinScale takes 0.5 and draws 200x50 at y=25. Zoom takes 1 and draws 400x100
                // at x=-100, cropping both sides.
                if (SizeMode == ImageSizeMode.MinScale)
                    scale = Math.Min(scaleWidth, scaleHeight);
                else
                    scale = Math.Max(scaleWidth, scaleHeight);
                float x = (Width - scale * Image.Width) / 2;
                float y = (Height - scale * Image.Height) / 2;

                var cpaintGraphics = pe.Graphics;
                cpaintGraphics.DrawImage(Image, x, y, scale * Image.Width, scale * Image.Height);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnResize(EventArgs e)
        {
            // A repaint is needed because the scale and offsets depend on the control's size.
            Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RegisterEntry(bool force = false)
        {
            // Without force, the text is reapplied only while Tag is non-null, and Tag is cleared
            // afterwards.
            if (force || toolTipController.Tag != null)
            {
                toolTipController.SetToolTip(this, Tooltip);
                toolTipController.Tag = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The ToolTip was created with this container, so disposing the container disposes
                // the ToolTip too.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        sealed class PictureItem
        {
            public readonly int UniqueId;

            public Image IconImage { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public string Tooltip { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public bool Enabled { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public bool Visible { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public Rectangle Bounds { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PictureItem(Image iconImage, string tooltip)
            {
                IconImage = iconImage;
                Tooltip = tooltip;
                Enabled = true;
                Visible = true;

                // The icon's hash is shifted into the upper 16 bits and the item's own hash is
                // masked to the lower 16. A null iconImage throws here.
                UniqueId = (iconImage.GetHashCode() << 16) | (GetHashCode() & 0xFFFF);
            }
        }
    }
}
