/*
 * Shows a single image in a resizable tool window, scaled to fit, either read from a snapshot file
 * or passed in by the caller. Both entry points open the form modally, so they return only after
 * it closes. The constructor restores the window's position and size from AppSettings. The closing
 * handler writes them back and saves the settings, so each preview reopens where the last one was
 * left.
 */
using BcfManagerResources;
using Configuration;
using PRIVIVEX;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ImagePreview
{
    internal class ImagePreviewForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictPreview;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Sits off-screen, but as the form's CancelButton it lets the Escape key close the dialog.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        public ImagePreviewForm()
        {
            InitializeComponent();
            ApplyLocalizedText();

            // Applied after InitializeComponent so the stored values replace the designer
            // defaults; Manual start position keeps Location from being overridden.
            this.Location = new Point(AppSettings.iZoomScreenPosX, AppSettings.iZoomScreenPosY);
            this.Height = AppSettings.iZoomScreenSizeY;
            this.Width = AppSettings.iZoomScreenSizeX;

            RefreshSizes();
        }

        public void ApplyLocalizedText()
        {
            this.Text = ResourceLookup.ResourceLookup.GetString(16066) + Localization.GetText(AppSettings.GUI_BIG_SNAPSHOT);
            toolTip1.SetToolTip(pictPreview, Localization.GetText(AppSettings.GUI_TLTP_RESIZE_CLICK));
        }

        /// <summary>
        /// Runs at startup and on every resize so the picture follows the client area.
        /// </summary>
        private void RefreshSizes()
        {
            pictPreview.Width = base.ClientSize.Width;
            pictPreview.Height = base.ClientSize.Height;
        }

        public void LoadImageFile(String filename)
        {
            try
            {
                // The snapshot file name is appended to the given base path. The stream is
                // disposed when the block ends, so a copy of the image made from it is shown.
                using (System.IO.FileStream fs = new FileStream(filename + AppSettings.FILE_SNAPSHOT, FileMode.Open, FileAccess.Read))
                using (Image loaded = Image.FromStream(fs))
                {
                    pictPreview.Image = new Bitmap(loaded);
                    pictPreview.Invalidate();
                }
            }
            catch (Exception e)
            {
                // A missing or unreadable file only gets logged here, and the dialog still opens
                // with whatever image the box already holds.
                AppSettings.HandleIgnoredException(e);
            }

            this.ShowDialog();
        }


        public void DisplayImage(Image img)
        {
            // The caller's image is shown as given, without a copy.
            pictPreview.Image = img;
            pictPreview.Invalidate();
            this.ShowDialog();
        }


        private void ImagePreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the outer size, not the client size, matching what the constructor sets.
            AppSettings.iZoomScreenPosY = this.Location.Y;
            Point p = this.Location;
            AppSettings.iZoomScreenPosX = p.X;
            Size s = this.Size;
            AppSettings.iZoomScreenSizeY = s.Height;
            AppSettings.iZoomScreenSizeX = s.Width;

            AppSettings.SaveSettingsToRegistry();
        }

        private void ImagePreviewForm_Resize(object sender, EventArgs e)
        {
            RefreshSizes();
        }

        private void pictPreview_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ImagePreviewForm_Shown(object sender, EventArgs e)
        {
            AppSettings.ResetWindowLocation(this);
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePreviewForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictPreview = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(-100, -50);
            this.btnCancel.Name = ResourceLookup.ResourceLookup.GetString(13018);
            this.btnCancel.Size = new System.Drawing.Size(61, 32);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = ResourceLookup.ResourceLookup.GetString(13040);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pictPreview
            // 
            this.pictPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictPreview.Location = new System.Drawing.Point(0, 0);
            this.pictPreview.Name = ResourceLookup.ResourceLookup.GetString(34366);
            this.pictPreview.Size = new System.Drawing.Size(648, 708);
            this.pictPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictPreview.TabIndex = 20;
            this.pictPreview.TabStop = false;
            this.pictPreview.WaitOnLoad = true;
            this.pictPreview.Click += new System.EventHandler(this.pictPreview_Click);
            // 
            // ImagePreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(648, 708);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = Resources.Icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 150);
            this.Name = ResourceLookup.ResourceLookup.GetString(37148);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImagePreviewForm_FormClosing);
            this.Shown += new System.EventHandler(this.ImagePreviewForm_Shown);
            this.Resize += new System.EventHandler(this.ImagePreviewForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
