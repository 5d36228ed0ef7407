/*
 * Holds the state behind a bitmap property control: a bitmap name, an image index into that
 * bitmap, a transparent color, and an optional raw image handle used in place of a named bitmap.
 * Changing the name resets the index to -1 and calls Update. Changing the index calls Update
 * unless AlreadyUpdating is set, so setting that flag first lets an index be stored without an
 * Update call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
    public class UserControlPropertyBitmapData : UserControlPropertyBaseData
    {
        private Color transparentColor;
        private int imageIndex;
        private string bitmapName;
        private IntPtr hImage;
        private bool  alreadyUpdating;
        private bool  bitmapWithoutList;

        /// <summary>
        /// Write-only flag; it stays in effect until a caller clears it, and only the ImageIndex
        /// setter reads it.
        /// </summary>
        public bool  AlreadyUpdating
        {
            set
            {
                alreadyUpdating = value;
            }
        }

        public bool IsBitmapWithoutList
        {
            get { return bitmapWithoutList; }
        }

        public UserControlPropertyBitmapData()
            : base()
        {
            transparentColor = Color.Empty;
            bitmapName = null;
            imageIndex = -1;
            alreadyUpdating = false;
            bitmapWithoutList = false;
            hImage = IntPtr.Zero;
        }

        protected override string GetControlType()
        {
            return typeof(UserControlPropertyBitmap).Name;
        }
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlPropertyBitmap();
        }

        protected override void LoadControl()
        {
            base.LoadControl();
        }

        public Color TransparentColor
        {
            get
            {
                return transparentColor;
            }
            set
            {
                transparentColor = value;
            }
        }

        public int ImageIndex
        {
            get
            {
                return imageIndex;
            }
            set
            {
                // Update runs only on a real change, so assigning the current index again costs
                // nothing.
                if (imageIndex != value)
                {
                    imageIndex = value;
                    if(!alreadyUpdating)
                        Update(); 
                }
            }
        }
        public string BitmapName
        {
            get
            {
                return bitmapName;
            }
            set
            {
                if (bitmapName != value)
                {
                    bitmapName = value;
                    // The index is reset through the field, not the ImageIndex setter, so a name
                    // change triggers exactly one Update and drops the index that belonged to the
                    // previous bitmap.
                    imageIndex = -1;
                    Update();
                }
            }
        }
        public  IntPtr BitmapWithoutList
        {
            get
            {
                return hImage;
            }
            set
            {
                hImage = value;
                // IsBitmapWithoutList follows the handle: any nonzero handle sets it, IntPtr.Zero
                // clears it.
                if (hImage != IntPtr.Zero)
                    bitmapWithoutList = true;
                else
                    bitmapWithoutList = false;
            }
        }
    }   
}
