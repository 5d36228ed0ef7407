/*
 * Holds the data behind a pen property control: a pen number, fill, no-color and back-color
 * switches, an empty-state text and a palette type. The color is resolved lazily. Setting Pen
 * marks it stale, and the next read of Color passes a GetColorFromPenCallbackEventArgs with pen,
 * fill and back-color through Callback. If the handler returns true, its Color is used; with no
 * parent element, or when the callback returns false, SystemColors.Control is used instead.
 */
using System;
using utilUIDotNet;
using utilUIDotNet.UserControls;
using CutilDotNet.Translation;
using System.Drawing;

namespace cadUIDotNet.Property
{
    public class UserControlPropertyPenData : UserControlPropertyBaseData
    {
        public const short ColorPaletteActual = 1;
        private Int32 pen;
        private Color color;
        private bool reloadColor;

        private bool fill;
        private bool enableNoColor;
        private bool enableBackColor;

        private string emptyText;
        public Int32 Pen
        {
            get
            {
                return pen;
            }
            set
            {
                pen = value;
                // Marks the color stale on every assignment, even of the same value; the lookup
                // waits until Color is next read.
                reloadColor = true;
            }
        }

        public Color Color
        {
            get
            {
                if (reloadColor)
                {
                    // The flag is cleared before the lookup, so a fallback result stays cached
                    // until Pen is set again. Changing Fill or EnableBackColor does not mark it
                    // stale, so the cached color keeps the earlier settings.
                    reloadColor = false;
                    color = GetColorFromPen();
                }
                return color;
            }
        }

        public bool Fill
        {
            get
            {
                return fill;
            }
            set
            {
                fill = value;
            }
        }
        public bool EnableNoColor
        {
            get
            {
                return enableNoColor;
            }
            set
            {
                enableNoColor = value;
            }
        }
        public bool EnableBackColor
        {
            get
            {
                return enableBackColor;
            }
            set
            {
                enableBackColor = value;
            }
        }
        public string EmptyText
        {
            get
            {
                return emptyText;
            }
            set
            {
                emptyText = value;
            }
        }
		/// <summary>
		/// Defaults to ColorPaletteActual (1); nothing in this class reads it.
		/// </summary>
		public short ColorPaletteType{get;set;} = ColorPaletteActual;
        public UserControlPropertyPenData()
            : base()
        {
            reloadColor = true;
            enableBackColor = false;
            enableNoColor = false;
            fill = false;
            emptyText = TrtMsg.Get(TrtMsg.Group.DefCaption, 10066, "< keine Farbe >");
        }

        protected override string GetControlType()
        {
            return typeof(UserControlPropertyPen).Name;
        }
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlPropertyPen();
        }
        protected override void LoadControl()
        {
            base.LoadControl();
        }

        private Color GetColorFromPen()
        {
            // Without a parent element no callback is made, and the system control color is
            // returned.
            if(this.ParentElement != null)
            {
                // Callback 
                GetColorFromPenCallbackEventArgs callbackData = new GetColorFromPenCallbackEventArgs(ParentElement, pen, fill, enableBackColor);
                // Only the handler's Color is read back; its Fill and EnableBackColor values are
                // not copied to this object.
                if (Callback(callbackData))
                {
                    return callbackData.Color;
                }
            }
            return System.Drawing.SystemColors.Control;
        }
        /// <summary>
        /// Carries the lookup request to the element's callback: Pen is read-only, and the handler
        /// sets Color.
        /// </summary>
        public class GetColorFromPenCallbackEventArgs : ElementCallbackArgs
        {
            private Int32 pen;
            public Int32 Pen
            {
                get
                {
                    return pen;
                }
            }
            private Color color;
            public Color Color
            {
                get
                {
                    return color;
                }
                set
                {
                    color = value;
                }
            }
            private bool fill;
            public bool Fill
            {
                get
                {
                    return fill;
                }
                set
                {
                    fill = value;
                }
            }
            private bool enableBackColor;
            public bool EnableBackColor
            {
                get
                {
                    return enableBackColor;
                }
                set
                {
                    enableBackColor = value;
                }
            }
            public GetColorFromPenCallbackEventArgs(UserControlElement element, Int32 pen, bool fill, bool enableBackColor)
                : base(element)
            {
                this.pen = pen;
                this.fill = fill;
                this.enableBackColor = enableBackColor;
            }
        }
    }
}
