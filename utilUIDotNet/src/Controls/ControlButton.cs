using System;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.Controls
{
    /// <summary>Sizes and looks of a ControlButton.</summary>
    public enum ButtonStyles
    {
        Default,
        Standard,
        Normal,
        Small,
        Min,
        ImageOnly,
        OwnerDraw,
    }

    /// <summary>
    /// The product's push button: translated caption (Label), tool tip, style, and an OnButtonClick
    /// hook that can keep a dialog button from closing its form.
    /// </summary>
    public class ControlButton : Button
    {
        /// <summary>Answers whether the click may go on (close the dialog with the button's result).</summary>
        public delegate bool OnClickEventHandler();
        public event OnClickEventHandler OnButtonClick;

        private readonly ToolTip toolTip = new ToolTip();
        private string label;
        private string tooltipText;
        private ButtonStyles buttonStyle;

        public ControlButton()
        {
            UseVisualStyleBackColor = true;
        }

        /// <summary>The caption; a "GROUP#id#text" caption is translated.</summary>
        public string Label
        {
            get { return label; }
            set
            {
                label = value;
                Text = TrtMsg.TranslateText(value);
            }
        }

        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                tooltipText = TrtMsg.TranslateText(value);
                toolTip.SetToolTip(this, tooltipText);
            }
        }

        public ButtonStyles ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                switch (value)
                {
                    case ButtonStyles.Small:
                        Height = utilUI.DpiScale.ScaledValue(23);
                        break;
                    case ButtonStyles.Min:
                        Height = utilUI.DpiScale.ScaledValue(20);
                        Padding = Padding.Empty;
                        break;
                    case ButtonStyles.ImageOnly:
                        Text = "";
                        FlatStyle = FlatStyle.Flat;
                        FlatAppearance.BorderSize = 0;
                        break;
                    case ButtonStyles.OwnerDraw:
                        FlatStyle = FlatStyle.Flat;
                        break;
                }
            }
        }

        /// <summary>
        /// Makes the button square (its height) and places it as the index-th button of a row:
        /// from the left for 0, 1, ..., from the parent's right edge for -1, -2, ...
        /// </summary>
        public void SetSquareAndMove(int index)
        {
            int gap = utilUI.DpiScale.ScaledValue(2);
            Width = Height;
            if (index >= 0)
                Left = index * (Width + gap);
            else if (Parent != null)
                Left = Parent.ClientSize.Width + index * (Width + gap) + gap;
        }

        protected override void OnClick(EventArgs e)
        {
            if (OnButtonClick != null && !OnButtonClick())
                return;
            base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
