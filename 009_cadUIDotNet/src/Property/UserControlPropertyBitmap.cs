/*
 * A property-grid control that shows one bitmap taken from an item's data and passes clicks on for
 * locked items. The base class calls UpdateControl with UpdateControlArgs. When the item holds
 * UserControlPropertyBitmapData, the image is loaded either from a raw bitmap handle or from the
 * parent element's image list, where it is added by name if absent. The control then resizes and
 * repaints. OnPaint scales the stored image into the stored width and height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.UserControls;
using static utilUIDotNet.utilUI;

namespace cadUIDotNet.Property
{
    [
    ToolboxItem(false)
    ]
    public class UserControlPropertyBitmap : UserControlPropertyBase
    {
        /// <summary>
        /// Destination size used by OnPaint; both start at 1 and are copied from the control's
        /// Width and Height whenever the size changes or a list image is loaded.
        /// </summary>
        private int imageHeight;
        private int imageWidth;
        private Image propertyImage;
        private IContainer components;

        public UserControlPropertyBitmap() : base(true)
        {
            // With user painting and double buffering on, OnPaint draws the whole control itself
            // without flicker.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            InitializeComponent();
            imageHeight = 1;
            imageWidth = 1;
            propertyImage = null;
        }

        private void UpdateControl(UserControlPropertyBitmapData bitmapData, UpdateControlArgs args)
        {
            int imageIndex = -1;
            bool heightUpdated = false;
            // The image is reloaded when the item changed and has a name, when a name has no
            // cached index yet (-1), or on every update for a raw-handle bitmap.
            if ((args.DataItemChanged &&
                bitmapData.BitmapName != null) ||
                (bitmapData.BitmapName != null && bitmapData.ImageIndex == -1) ||
                bitmapData.IsBitmapWithoutList)
            {
                if (bitmapData.IsBitmapWithoutList)
                {
                    propertyImage = Image.FromHbitmap(bitmapData.BitmapWithoutList);
                }
                else if (bitmapData.ParentElement != null)
                {
                    // The height is taken before AddResource so a newly added resource is loaded
                    // at the row's height, and heightUpdated forces the resize step below.
                    imageHeight = Height;
                    heightUpdated = true;
                    if (bitmapData.ImageIndex >= 0)
                    {
                        propertyImage = bitmapData.ParentElement.ImageList[bitmapData.ImageIndex];
                    }
                    else
                    {
                        imageIndex = bitmapData.ParentElement.ImageList.IndexOf(bitmapData.BitmapName);
                        // A negative index means the name was not found, so the resource is added
                        // at the current height with the shared transparency colour.
                        if (imageIndex < 0)
                        {
                            imageIndex = bitmapData.ParentElement.ImageList.AddResource(bitmapData.BitmapName, imageHeight,
                                Colors.TransparencyImage, false);
                        }
                        if (imageIndex >= 0)
                        {
                            propertyImage = bitmapData.ParentElement.ImageList[imageIndex];
                        }
                        // Once a non-negative index is stored, the second condition above no
                        // longer reloads on every update.
                        bitmapData.ImageIndex = imageIndex;
                    }
                }
                // Transparency is applied after each reload unless TransparentColor is
                // Color.Empty.
                if (propertyImage != null && bitmapData.TransparentColor != Color.Empty)
                {
                    ((Bitmap)propertyImage).MakeTransparent(bitmapData.TransparentColor);
                }
            }
            if (args.SizeChanged || heightUpdated)
            {
                if (propertyImage != null)
                {
                    // The control is made two pixels wider than the image, so a 32-pixel image
                    // gives a 34-pixel control, and imageWidth takes that full width.
                    Width = propertyImage.Width + 2;
                }
                imageWidth = Width;
                imageHeight = Height;
                this.Refresh();
            }
        }

        protected override void UpdateControl(UpdateControlArgs args)
        {
            base.UpdateControl(args);
            // The base class handles its part first; the bitmap work runs only for bitmap data.
            if ((args.ItemData != null) && (args.ItemData is UserControlPropertyBitmapData))
            {
                UpdateControl((UserControlPropertyBitmapData)args.ItemData, args);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //Draw the base class
            base.OnPaint(e);

            if (propertyImage != null)
            {
                // The source is the whole image and the destination is the stored size, so the
                // image is stretched to fit.
                Rectangle destRect = new Rectangle(0, 0, imageWidth, imageHeight);
                Rectangle sourceRect = new Rectangle(new Point(0, 0), propertyImage.Size);
                e.Graphics.DrawImage(propertyImage, destRect, sourceRect, GraphicsUnit.Pixel);
            }
        }

        private void SelectImage(EventArgs e, bool doubleClicked)
        {
            // Clicks are passed on only for locked bitmap items; otherwise they are dropped.
            if (ItemData != null &&
                ItemData is UserControlPropertyBitmapData &&
                ((UserControlPropertyBitmapData)ItemData).Locked)
            {
                PropertyContainerEventArgs args = new PropertyContainerEventArgs(this);
                if (doubleClicked)
                {
                    base.OnDoubleClick(args);
                }
                else
                {
                    base.OnClick(args);
                }
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            // The incoming args are replaced with PropertyContainerEventArgs that carry this
            // control.
            PropertyContainerEventArgs args = new PropertyContainerEventArgs(this);
            base.OnMouseHover(args);
        }

        protected override void OnClick(EventArgs e)
        {
            SelectImage(e, false);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            SelectImage(e, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ForeColor = SystemColors.ControlText;
            this.Name = "UserControlPropertyBitmap";
            this.Size = new Size(60, 30);
            this.ResumeLayout(false);
        }

    }
}
