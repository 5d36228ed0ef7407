/*
 * Draws a flat button whose look follows a check state and a style: setting either updates the
 * border, back colour and repaint, and OnPaint adds a highlight frame over the base drawing when
 * checked. An image can have one colour made transparent in place, a translated tool tip is shown
 * through an owned ToolTip, and HorizontalOffset becomes the left padding at each layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.Controls
{
    /// <summary>
    /// A flat image button as tool and command buttons use it: a check state drawn as a pressed
    /// frame, an image with a key colour drawn transparent, and a tool tip.
    /// </summary>
    public class ControlFlatButton : Button
    {
        /// <summary>
        /// Only Checked changes the look; None, Unchecked and NotChecked all draw alike.
        /// </summary>
        public enum CheckedStates
        {
            None,
            Checked,
            Unchecked,
            NotChecked,
        }

        public enum Styles
        {
            Flat,
            Tolbar,
            Standard,
            Image,
        }

        private readonly ToolTip toolTip = new ToolTip();
        private CheckedStates checkedState = CheckedStates.None;
        private Styles style = Styles.Flat;
        private Color transparentColor = Color.Empty;
        private string tooltipText;

        public ControlFlatButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            UseVisualStyleBackColor = false;
            BackColor = Color.Transparent;
        }

        public CheckedStates CheckedState
        {
            get { return checkedState; }
            set
            {
                // Setting the same state again skips UpdateLook, so no repaint is queued.
                if (checkedState == value)
                    return;
                checkedState = value;
                UpdateLook();
            }
        }

        public Styles Style
        {
            get { return style; }
            set
            {
                style = value;
                // Standard keeps the system button drawing; Flat, Tolbar and Image all use the
                // flat drawing.
                FlatStyle = value == Styles.Standard ? FlatStyle.Standard : FlatStyle.Flat;
                UpdateLook();
            }
        }

        /// <summary>Space in pixels left of the image and text.</summary>
        public int HorizontalOffset { get; set; }

        /// <summary>Colour of the image drawn transparent.</summary>
        public Color TransparentColor
        {
            get { return transparentColor; }
            set
            {
                transparentColor = value;
                ApplyTransparency();
            }
        }

        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                // The translated text is stored, so the getter returns that rather than the value
                // given.
                tooltipText = TrtMsg.TranslateText(value);
                toolTip.SetToolTip(this, tooltipText);
            }
        }

        /// <summary>The name of the resource image last given with SetImageResource.</summary>
        public string ImageResourceName { get; private set; } = "";

        public void SetImageResource(string name, Image image)
        {
            ImageResourceName = name ?? "";
            Image = image;
            ApplyTransparency();
        }

        public new HorizontalAlignment TextAlign
        {
            // Only MiddleLeft and MiddleRight read back as Left and Right; any other
            // ContentAlignment, including top or bottom rows set through the base, reads as
            // Center.
            get { return base.TextAlign == ContentAlignment.MiddleLeft ? HorizontalAlignment.Left : base.TextAlign == ContentAlignment.MiddleRight ? HorizontalAlignment.Right : HorizontalAlignment.Center; }
            set { base.TextAlign = value == HorizontalAlignment.Left ? ContentAlignment.MiddleLeft : value == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter; }
        }

        /// <summary>Height of one line of the caption.</summary>
        public int TextHeight => TextRenderer.MeasureText("Ag", Font).Height;

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (checkedState == CheckedStates.Checked && style != Styles.Image)
            {
                // Width - 1 and Height - 1 keep the right and bottom edge of the one-pixel pen
                // inside the control; on a 24 by 24 button the frame runs from 0 to 23.
                Rectangle frame = new Rectangle(0, 0, Width - 1, Height - 1);
                using (Pen pen = new Pen(SystemColors.Highlight))
                    pevent.Graphics.DrawRectangle(pen, frame);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The left padding is rewritten from HorizontalOffset before each layout, so a left
            // padding set directly is overwritten; top, right and bottom are kept.
            Padding = new Padding(HorizontalOffset, Padding.Top, Padding.Right, Padding.Bottom);
            base.OnLayout(levent);
        }

        private void UpdateLook()
        {
            // A one-pixel border appears only on a checked Tolbar button; the highlight back
            // colour goes with any checked style.
            FlatAppearance.BorderSize = style == Styles.Tolbar && checkedState == CheckedStates.Checked ? 1 : 0;
            BackColor = checkedState == CheckedStates.Checked ? utilUI.Colors.Highlight.OnActive() : Color.Transparent;
            Invalidate();
        }

        private void ApplyTransparency()
        {
            // MakeTransparent changes the bitmap itself; an image that is not a Bitmap, or an
            // empty key colour, leaves the image as it is.
            if (Image is Bitmap bitmap && transparentColor != Color.Empty)
                bitmap.MakeTransparent(transparentColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
