/*
 * Shows files in an owner-drawn list view on a welcome screen, switched between tile and detail
 * view by two footer buttons. The constructor builds the controls and tooltips. Init then runs
 * only when a parent form is set: it copies sizes, colours and icons from that form, lays out the
 * footer buttons from the right edge, and calls UpdateExplorerContent. UpdateExplorerContent
 * clears the list and sets the view from UseTiles; it is virtual, so derived classes can add items
 * after the base clears them. Double-click handling is abstract, while the special-button,
 * context-menu and mouse-up handlers are empty virtual hooks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.Controls.Basic;
using static utilUIDotNet.utilUI;
using utilUIDotNet.UserControls;
using CutilDotNet.Translation;
using CutilDotNet.Util;

namespace cadUIDotNet.Settings
{
    public abstract class UserControlWelcomePageExplorer : UserControlBase
    {
        /// <summary>
        /// Null when the parameterless constructor is used, in which case Init returns at once.
        /// </summary>
        protected FormWelcomeScreen parentForm;
        private System.ComponentModel.IContainer components;
        private utilUIDotNet.Controls.ControlPanel controlPanelContent;
        private utilUIDotNet.Controls.ControlPanel controlPanelHeader;
        private utilUIDotNet.Controls.ControlPanel controlPanelFooter;
        protected ControlListView explorerListView;
        protected utilUIDotNet.Controls.ControlFlatButton controlFlatButtonSpecial;
        private utilUIDotNet.Controls.ControlFlatButton controlFlatButtonDetail;
        private utilUIDotNet.Controls.ControlFlatButton controlFlatButtonTile;
        protected System.Windows.Forms.ToolTip controlTip;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openFileLocationToolStripMenuItem;

        /// <summary>
        /// Read by UpdateExplorerContent and by the thumbnail loader; the Detail and Tile buttons
        /// overwrite it.
        /// </summary>
        public bool UseTiles { get; set; }

        /// <summary>
        /// InitializeComponent wires this to explorerListView.DoubleClick, so every derived class
        /// must supply it.
        /// </summary>
        protected abstract void ControlListViewCourses_DoubleClick(object sender, System.EventArgs e);

        public UserControlWelcomePageExplorer() :
            this(null, true)
        {
        }

        public UserControlWelcomePageExplorer(FormWelcomeScreen parentForm, bool useTiles)
        {
            this.parentForm = parentForm;
            UseTiles = useTiles;
            // Must run before the following lines, which use controls it creates.
            InitializeComponent();
            SetToolTips();
            explorerListView.Trimming = StringTrimming.EllipsisPath;
            // One column just under the client width holds each item's text in Details view;
            // InitializeComponent hides the column headers.
            explorerListView.AddColumn("", explorerListView.ClientSize.Width - 1);
            explorerListView.ProposedItemHeight = 28;
            this.explorerListView.HighlightColor = Colors.evnedexRedHighlight;
            openFileLocationToolStripMenuItem.Text = TrtMsg.Get(TrtMsg.Group.GENERAL, 12640, "Dateispeicherort öffnen");
        }

        protected virtual void SetToolTips()
        {
            controlTip.AutoPopDelay = 5000;
            controlTip.InitialDelay = 250;
            controlTip.ReshowDelay = 500;
            controlTip.ShowAlways = true;
            //Zuordnung der ToolTip-Anzeigetexte zu den jeweiligen Controls + deren Initialisierung 
            this.controlTip.SetToolTip(this.controlFlatButtonDetail, TrtMsg.Get(TrtMsg.Group.GENERAL, 6292, "Zur Listenansicht wechseln"));
            this.controlTip.SetToolTip(this.controlFlatButtonTile, TrtMsg.Get(TrtMsg.Group.GENERAL, 11650, "Zur Miniaturansicht wechseln"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        public void Init()
        {
            if (parentForm == null)
            {
                return;
            }

            //Dependant on ThumbSize
            this.explorerListView.TileSize = parentForm.ThumbSize;
            this.explorerListView.TileTextAlign = ControlListView.TileTextAlignment.Left;

            this.controlPanelFooter.BackColor = parentForm.TabControlBackColor;
            this.explorerListView.BackColor = parentForm.TabControlBackColor;
            this.explorerListView.ForeColor = parentForm.TabControlForeColor;
            this.explorerListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The list view takes the header panel's size, since that panel hosts it above the
            // footer.
            this.explorerListView.Width = this.controlPanelHeader.Width;
            this.explorerListView.Height = this.controlPanelHeader.Height;

            //Scaling Position of the buttons
            //Wenn Breite größer als Höhe, dass dont change Size
            if (this.controlFlatButtonDetail.Height - this.controlFlatButtonDetail.Width > 0)
            {
                this.controlFlatButtonSpecial.Size = parentForm.SquareIconSize;
                this.controlFlatButtonDetail.Size = parentForm.SquareIconSize;
                this.controlFlatButtonTile.Size = parentForm.SquareIconSize;
            }


            // Buttons are placed right to left: with a 678-wide footer and 24-wide buttons, Tile
            // lands at x=654 and Detail at 630. Special lands at 630-48=582, leaving a gap of one
            // button width.
            this.controlFlatButtonTile.Location = new Point(this.controlPanelFooter.Width - this.controlFlatButtonTile.Width, this.controlFlatButtonTile.Location.Y);
            this.controlFlatButtonDetail.Location = new Point(this.controlFlatButtonTile.Location.X - this.controlFlatButtonDetail.Width, this.controlFlatButtonDetail.Location.Y);
            this.controlFlatButtonSpecial.Location = new Point(this.controlFlatButtonDetail.Location.X - 2 * this.controlFlatButtonSpecial.Width, this.controlFlatButtonSpecial.Location.Y);

            controlFlatButtonDetail.Image = parentForm.ImageList.GetBitmap("arcalc_list_", parentForm.SquareIconSize);
            controlFlatButtonTile.Image = parentForm.ImageList.GetBitmap("rect_base_", parentForm.SquareIconSize);

            // Runs last so the sizes and colours are set before the list is rebuilt.
            UpdateExplorerContent();
        }

        /// <summary>
        /// True when UseTiles disagrees with the view currently shown.
        /// </summary>
        private bool SwitchViewNecessary()
        {
            return (UseTiles && explorerListView.View == System.Windows.Forms.View.Details) || (!UseTiles && explorerListView.View == System.Windows.Forms.View.Tile);
        }

        public virtual void UpdateExplorerContent()
        {
            explorerListView.Items.Clear();
            explorerListView.View = UseTiles ? System.Windows.Forms.View.Tile : System.Windows.Forms.View.Details;
            this.explorerListView.Invalidate();
        }


        /// <summary>
        /// The API call always assigns description. imageThumbnail keeps its incoming value when no
        /// bitmap handle comes back or when UseTiles is false.
        /// </summary>
        protected void GetThumbnailAndDescriptionFromEliteFile(string fileName, ref int imageThumbnail, out string description)
        {
            IntPtr iconHandle = ELITEAPI.GetEliteFileBitmap(fileName, FormWelcomeScreen.EliteThumbSize, out description);
            if (iconHandle != IntPtr.Zero)
            {
                Bitmap image = Bitmap.FromHbitmap(iconHandle);
                if (UseTiles)
                {
                    // The image is scaled to EliteThumbSize before it goes into the parent form's
                    // thumbnail list, keyed by file name.
                    imageThumbnail = parentForm.ImageListThumbs.AddBitmap(fileName, DpiScale.ScaledBitmap(image, FormWelcomeScreen.EliteThumbSize), System.Drawing.Color.White, true);
                }
                // FromHbitmap makes its own GDI+ bitmap, so the native handle is released here
                // once the copy exists.
                API.DeleteObject(iconHandle);
            }
        }

        public bool HasItems()
        {
            return explorerListView.Items.Count > 0;
        }

        protected virtual void ControlFlatButtonSpecial_Click(object sender, System.EventArgs e)
        {

        }

        protected virtual void OpenFileLocation(object sender, System.EventArgs e)
        {

        }

        protected virtual void ListViewMouseUp(object sender, MouseEventArgs e)
        {

        }

        private void ControlFlatButtonDetail_Click(object sender, System.EventArgs e)
        {
            // UseTiles is set before the check, so the list is cleared and rebuilt only when the
            // view really changes.
            UseTiles = false;
            if (SwitchViewNecessary())
            {
                UpdateExplorerContent();
            }
        }

        private void ControlFlatButtonTile_Click(object sender, System.EventArgs e)
        {
            UseTiles = true;
            if (SwitchViewNecessary())
            {
                UpdateExplorerContent();
            }
        }

        public int GetFooterHeight()
        {
            return controlPanelFooter.Height;
        }

        /// <summary>
        /// The content panel fills the control. The header panel with the list view fills it above
        /// a 24-pixel footer docked at the bottom. The list view, tooltip and context menu are
        /// owned by components and are freed in Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.explorerListView = new ControlListView(this.components);
            this.controlPanelContent = new utilUIDotNet.Controls.ControlPanel();
            this.controlPanelHeader = new utilUIDotNet.Controls.ControlPanel();
            this.controlPanelFooter = new utilUIDotNet.Controls.ControlPanel();
            this.controlFlatButtonSpecial = new utilUIDotNet.Controls.ControlFlatButton();
            this.controlFlatButtonDetail = new utilUIDotNet.Controls.ControlFlatButton();
            this.controlFlatButtonTile = new utilUIDotNet.Controls.ControlFlatButton();
            this.controlTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlPanelContent.SuspendLayout();
            this.controlPanelFooter.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlPanelContent
            // 
            this.controlPanelContent.BorderColor = System.Drawing.Color.Transparent;
            this.controlPanelContent.BorderStyle = utilUIDotNet.Controls.BorderStyle.All;
            this.controlPanelContent.Controls.Add(this.controlPanelHeader);
            this.controlPanelContent.Controls.Add(this.controlPanelFooter);
            this.controlPanelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanelContent.Location = new System.Drawing.Point(0, 0);
            this.controlPanelContent.Margin = new System.Windows.Forms.Padding(0);
            this.controlPanelContent.Name = "controlPanelContent";
            this.controlPanelContent.Size = new System.Drawing.Size(678, 224);
            this.controlPanelContent.TabIndex = 0;
            // 
            // controlPanelHeader
            // 
            this.controlPanelHeader.BorderColor = System.Drawing.Color.Transparent;
            this.controlPanelHeader.BorderStyle = utilUIDotNet.Controls.BorderStyle.All;
            this.controlPanelHeader.Controls.Add(this.explorerListView);
            this.controlPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.controlPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.controlPanelHeader.Name = "controlPanelHeader";
            this.controlPanelHeader.Size = new System.Drawing.Size(678, 200);
            this.controlPanelHeader.TabIndex = 1;
            // 
            // explorerListView
            // 
            this.explorerListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerListView.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.HeaderSize;
            this.explorerListView.FilterEmptyElement = -1;
            this.explorerListView.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.explorerListView.FullRowSelect = true;
            this.explorerListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.explorerListView.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.explorerListView.HighlightItems = false;
            this.explorerListView.LabelWrap = false;
            this.explorerListView.Location = new System.Drawing.Point(0, 0);
            this.explorerListView.Margin = new System.Windows.Forms.Padding(2);
            this.explorerListView.Name = "explorerListView";
            this.explorerListView.OwnerDraw = true;
            this.explorerListView.ScaledImages = false;
            this.explorerListView.SearchText = "";
            this.explorerListView.ShowItemToolTips = true;
            this.explorerListView.Size = new System.Drawing.Size(678, 200);
            this.explorerListView.TabIndex = 2;
            this.explorerListView.TileSize = new System.Drawing.Size(224, 224);
            this.explorerListView.TileTextAlign = ControlListView.TileTextAlignment.None;
            this.explorerListView.Trimming = System.Drawing.StringTrimming.None;
            this.explorerListView.UseCompatibleStateImageBehavior = false;
            this.explorerListView.View = System.Windows.Forms.View.Tile;
            this.explorerListView.DoubleClick += new System.EventHandler(ControlListViewCourses_DoubleClick);
            this.explorerListView.MouseUp += ListViewMouseUp;
            // 
            // controlPanelFooter
            // 
            this.controlPanelFooter.BorderColor = System.Drawing.Color.Transparent;
            this.controlPanelFooter.BorderStyle = utilUIDotNet.Controls.BorderStyle.All;
            this.controlPanelFooter.Controls.Add(this.controlFlatButtonSpecial);
            this.controlPanelFooter.Controls.Add(this.controlFlatButtonDetail);
            this.controlPanelFooter.Controls.Add(this.controlFlatButtonTile);
            this.controlPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlPanelFooter.Location = new System.Drawing.Point(0, 200);
            this.controlPanelFooter.Margin = new System.Windows.Forms.Padding(2);
            this.controlPanelFooter.Name = "controlPanelFooter";
            this.controlPanelFooter.Size = new System.Drawing.Size(678, 24);
            this.controlPanelFooter.TabIndex = 3;
            // 
            // controlFlatButtonSpecial
            // 
            this.controlFlatButtonSpecial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlFlatButtonSpecial.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Unchecked;
            this.controlFlatButtonSpecial.HorizontalOffset = 0;
            this.controlFlatButtonSpecial.Image = null;
            this.controlFlatButtonSpecial.Location = new System.Drawing.Point(582, 0);
            this.controlFlatButtonSpecial.Name = "controlFlatButtonSpecial";
            this.controlFlatButtonSpecial.Size = new System.Drawing.Size(24, 24);
            this.controlFlatButtonSpecial.TabIndex = 4;
            this.controlFlatButtonSpecial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.controlFlatButtonSpecial.TooltipText = "";
            this.controlFlatButtonSpecial.TransparentColor = System.Drawing.Color.Empty;
            this.controlFlatButtonSpecial.Visible = false;
            this.controlFlatButtonSpecial.Click += new System.EventHandler(this.ControlFlatButtonSpecial_Click);
            // 
            // controlFlatButtonDetail
            // 
            this.controlFlatButtonDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlFlatButtonDetail.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Unchecked;
            this.controlFlatButtonDetail.HorizontalOffset = 0;
            this.controlFlatButtonDetail.Image = null;
            this.controlFlatButtonDetail.Location = new System.Drawing.Point(630, 0);
            this.controlFlatButtonDetail.Name = "controlFlatButtonDetail";
            this.controlFlatButtonDetail.Size = new System.Drawing.Size(24, 24);
            this.controlFlatButtonDetail.TabIndex = 5;
            this.controlFlatButtonDetail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.controlFlatButtonDetail.TransparentColor = System.Drawing.Color.Empty;
            this.controlFlatButtonDetail.Click += new System.EventHandler(this.ControlFlatButtonDetail_Click);
            // 
            // controlFlatButtonTile
            // 
            this.controlFlatButtonTile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlFlatButtonTile.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Unchecked;
            this.controlFlatButtonTile.HorizontalOffset = 0;
            this.controlFlatButtonTile.Image = null;
            this.controlFlatButtonTile.Location = new System.Drawing.Point(654, 0);
            this.controlFlatButtonTile.Name = "controlFlatButtonTile";
            this.controlFlatButtonTile.Size = new System.Drawing.Size(24, 24);
            this.controlFlatButtonTile.TabIndex = 6;
            this.controlFlatButtonTile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.controlFlatButtonTile.TransparentColor = System.Drawing.Color.Empty;
            this.controlFlatButtonTile.Click += new System.EventHandler(this.ControlFlatButtonTile_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileLocationToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(199, 26);
            // 
            // openFileLocationToolStripMenuItem
            // 
            this.openFileLocationToolStripMenuItem.Name = "openFileLocationToolStripMenuItem";
            this.openFileLocationToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.openFileLocationToolStripMenuItem.Text = "Dateispeicherort öffnen";
            this.openFileLocationToolStripMenuItem.Click += OpenFileLocation;
            // 
            // UserControlWelcomePageExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlPanelContent);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UserControlWelcomePageExplorer";
            this.Size = new System.Drawing.Size(678, 224);
            this.controlPanelContent.ResumeLayout(false);
            this.controlPanelFooter.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
