/*
 * Shows one issue comment in a user control: its text in an editable box, with its viewpoint
 * snapshot or a placeholder tile beside it. Assigning Comment looks up the parent issue and checks
 * whether the creator matches the current driver name, then UpdateContent reloads the text, the
 * image and the read-only state. Edits are not written back here: Return, Escape and focus loss
 * raise SaveCommentTextChanges or AbortCommentTextEdit, and handlers read CommentEditText. Taking
 * a snapshot is delegated to a TakeSnapshotClick handler, and the control keeps that image and
 * disposes it later.
 */
using PRIVIVEX;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Entities;
using BCF_Manager.IssueModels;
using Filters;
using Interop.Descriptors;
using Interop.Streams;
using Bindings;
using Configuration;

namespace BCF_Manager {
    /// <summary>
    /// The events are stored in the inherited Events list, keyed by the static objects below, so
    /// each event costs no field until a handler is added.
    /// </summary>
    public class UcEditComment : UserControl {

        // Instance variables
        private bool mIsInitializing;
        /// <summary>
        /// Holds the snapshot width that ReflowLayout applies, starting from the designer width
        /// (176).
        /// </summary>
        private int mSnapshotImageWidth;
        /// <summary>
        /// Gap between the snapshot's right edge and the client edge, measured at construction.
        /// </summary>
        private int mSnapshotImageRight;
        private NativeWrapper mComment;
        private NativeObject mParentIssue;
        private bool mIsCommentCreatedByCurrentUser;
        /// <summary>
        /// Image produced by a TakeSnapshotClick handler; the control owns it and disposes it in
        /// UpdateContent.
        /// </summary>
        private System.Drawing.Image mNewSnapshotImage;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCommentLabel;
        private System.Windows.Forms.ToolTip toolTipMgr;
        private System.Windows.Forms.TextBox edCommentText;
        private UcPictureBoxWithTools pictSnapshot;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        // Events
        public event EditCommentShowLargeSnapshotEventHandler ShowLargeSnapshotClick {
            add { Events.AddHandler(EVENT_SHOW_LARGE_SNAPSHOT, value); }
            remove { Events.RemoveHandler(EVENT_SHOW_LARGE_SNAPSHOT, value); }
        }
        public event EventHandler ShowViewpointInfoClick {
            add { Events.AddHandler(EVENT_SHOW_VIEWPOINT_INFO, value); }
            remove { Events.RemoveHandler(EVENT_SHOW_VIEWPOINT_INFO, value); }
        }
        public event EditCommentTakeSnapshotEventHandler TakeSnapshotClick {
            add { Events.AddHandler(EVENT_TAKE_SNAPSHOT, value); }
            remove { Events.RemoveHandler(EVENT_TAKE_SNAPSHOT, value); }
        }
        public event EventHandler SaveCommentTextChanges {
            add { Events.AddHandler(EVENT_COMMIT_COMMENT_TEXT_CHANGES, value); }
            remove { Events.RemoveHandler(EVENT_COMMIT_COMMENT_TEXT_CHANGES, value); }
        }
        public event EventHandler AbortCommentTextEdit {
            add { Events.AddHandler(EVENT_ABORT_COMMENT_TEXT_EDIT, value); }
            remove { Events.RemoveHandler(EVENT_ABORT_COMMENT_TEXT_EDIT, value); }
        }

        private static readonly object EVENT_SHOW_LARGE_SNAPSHOT = new object();
        private static readonly object EVENT_SHOW_VIEWPOINT_INFO = new object();
        private static readonly object EVENT_TAKE_SNAPSHOT = new object();
        private static readonly object EVENT_COMMIT_COMMENT_TEXT_CHANGES = new object();
        private static readonly object EVENT_ABORT_COMMENT_TEXT_EDIT = new object();


        #region Public properties

        /// <summary>
        /// Zero, negative and unchanged values are ignored, so layout runs only on a real change;
        /// for example, setting 200 makes pictSnapshot 200 wide.
        /// </summary>
        public int SnapshotImageWidth {
            get { return mSnapshotImageWidth; }
            set {
                if (value > 0 && value != mSnapshotImageWidth) {
                    mSnapshotImageWidth = value;
                    ReflowLayout();
                }
            }
        }

        /// <summary>
        /// Unlike the width, zero is accepted here; an actual change triggers a reflow.
        /// </summary>
        public int SnapshotImageRight {
            get { return mSnapshotImageRight; }
            set {
                if (value >= 0 && value != mSnapshotImageRight) {
                    mSnapshotImageRight = value;
                    ReflowLayout();
                }
            }
        }

        /// <summary>
        /// Assigning null clears the parent issue and the author flag, so UpdateContent shows
        /// empty, read-only text and the placeholder tile.
        /// </summary>
        internal NativeWrapper Comment {
            get { return mComment; }
            set {
                mComment = value;
                mParentIssue = value != null ? value.GetIssue() : null;
                // The flag is reset first so that a comment without a creator is treated as not
                // the current user's.
                mIsCommentCreatedByCurrentUser = false;
                if (mComment != null) {
                    var lLastChild = mComment.GetCreator();
                    if (lLastChild != null)
                        mIsCommentCreatedByCurrentUser = lLastChild.GetComment() == AppSettings.mDataModel.GetDriverName();
                }
                UpdateContent();
            }
        }

        /// <summary>
        /// Save and abort handlers get EventArgs.Empty, so this is where they read the edited,
        /// possibly unsaved text.
        /// </summary>
        public string CommentEditText {
            get { return edCommentText.Text; }
        }

        #endregion


        /// <summary>
        /// The flag is kept true across both init calls, so resize events raised while the designer
        /// sets sizes do not push a zero width into the snapshot.
        /// </summary>
        public UcEditComment() {
            // This call is required by the Windows.Forms Designer.
            mIsInitializing = true;
            InitializeComponent();
            InitializeLocalState();
            mIsInitializing = false;
        }

        /// <summary>
        /// Runs after InitializeComponent, so the designer values are read back: with them the
        /// right gap is 564 - (388 + 176) = 0.
        /// </summary>
        void InitializeLocalState() {

            // Snapshot image width
            mSnapshotImageWidth = pictSnapshot.Width;

            // Snapshot image right
            mSnapshotImageRight = (ClientSize.Width - pictSnapshot.Right);

            Localize();
            UpdateContent();
        }

        // Called externally after application language setting is loaded/changed.
        public void Localize() {
            lblCommentLabel.Text = Localization.GetText(AppSettings.GUI_LBL_COMMENT);
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            ReflowLayout();
        }

        protected override void OnPaintBackground(PaintEventArgs e) {
            base.OnPaintBackground(e);

            // Paint border (TextBox draw it itself badly .. )
            e.Graphics.DrawRectangle(SystemPens.ControlLight, edCommentText.Left - 2, edCommentText.Top - 2, edCommentText.Width + 4, edCommentText.Height + 3);
        }

        /// <summary>
        /// Forwards a double click on the snapshot to this control's own DoubleClick event.
        /// </summary>
        void UcEditComment_DoubleClick(object sender, EventArgs e) {
            OnDoubleClick(e);
        }

        private void edCommentText_KeyDown(object sender, KeyEventArgs e) {
            // Escape with no modifiers undoes unsaved edits by reloading the stored comment text.
            if (e.KeyCode == Keys.Escape && !e.Control && !e.Alt && !e.Shift) {
                if (edCommentText.Modified) {
                    // Setting Text fires TextChanged, which marks the box modified, so Modified is
                    // cleared afterwards, and the caret is moved to the end.
                    edCommentText.Text = mComment != null ? mComment.GetText() : string.Empty;
                    edCommentText.Modified = false;
                    edCommentText.Select(edCommentText.Text.Length, 0);
                }
                e.Handled = true;
                OnAbortCommentTextEdit();
            } else if (e.KeyCode == Keys.Return && !e.Control && !e.Alt && !e.Shift) {
                OnSaveCommentTextChanges();
                // Clearing Modified after the save keeps the later focus loss from raising a
                // second save.
                edCommentText.Modified = false;
                // Without SuppressKeyPress the multiline box would still insert the newline.
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void edCommentText_KeyUp(object sender, KeyEventArgs e) {
        }

        /// <summary>
        /// Leaving the box saves only when something changed since the last load, save or undo.
        /// </summary>
        private void edCommentText_LostFocus(object sender, EventArgs e) {
            if (edCommentText.Modified) {
                OnSaveCommentTextChanges();
                edCommentText.Modified = false;
            }
        }

        /// <summary>
        /// No event is raised for a null image.
        /// </summary>
        private void OnShowLargeSnapshot(Image image) {
            if (image != null) {
                EditCommentShowLargeSnapshotEventHandler handler = Events[EVENT_SHOW_LARGE_SNAPSHOT] as EditCommentShowLargeSnapshotEventHandler;
                handler?.Invoke(this, new EditCommentShowLargeSnapshotEventArgs(image));
            }
        }

        private void OnShowViewpointInfo() {
            EventHandler handler = Events[EVENT_SHOW_VIEWPOINT_INFO] as EventHandler;
            handler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The snapshot is shown and kept only if a handler exists and sets IsHandled; otherwise
        /// the current picture stays.
        /// </summary>
        private void DoTakeSnapshot() {
            EditCommentTakeSnapshotEventHandler lHandler = Events[EVENT_TAKE_SNAPSHOT] as EditCommentTakeSnapshotEventHandler;
            if (lHandler != null) {
                EditCommentTakeSnapshotEventArgs lEventArgs = new EditCommentTakeSnapshotEventArgs();
                lHandler(this, lEventArgs);
                if (lEventArgs.IsHandled) {
                    mNewSnapshotImage = lEventArgs.SnapshotImage;
                    pictSnapshot.Image = mNewSnapshotImage;
                }
            }
        }

        private void OnSaveCommentTextChanges() {
            EventHandler handler = Events[EVENT_COMMIT_COMMENT_TEXT_CHANGES] as EventHandler;
            handler?.Invoke(this, EventArgs.Empty);
        }

        private void OnAbortCommentTextEdit() {
            EventHandler handler = Events[EVENT_ABORT_COMMENT_TEXT_EDIT] as EventHandler;
            handler?.Invoke(this, EventArgs.Empty);
        }

        protected void ReflowLayout() {

            // Skipped during construction, when mSnapshotImageWidth has not yet been read from the
            // designer and is still zero.
            if (mIsInitializing)
                return;

            pictSnapshot.Width = mSnapshotImageWidth;
        }

        void UpdateContent() {

            string lCommentText = string.Empty;

            /// Load snapshot if existing
            /// render image based on a copy of input image stream
            Image lSnapshotImage = BcfManagerResources.Resources.Image_CommentTileEmpty;
            // Both the comment and its parent issue are required; otherwise the box stays empty
            // and the placeholder tile is shown.
            if (mComment != null && mParentIssue != null) {
                lCommentText = mComment.GetText();
                if (mComment.HasViewPoint()) {
                    var lProxy = mComment.GetViewPoint();
                    if (lProxy != null && lProxy.HasSnapshot()) {
                        var lImageStream = lProxy.GetItem();
                        if (lImageStream != null) {
                            try {
                                // Copy image binary content to avoid locking issues
                                uint lSize = lImageStream.GetPosition();
                                byte[] lBytes = new byte[lSize];
                                lImageStream.Read(lBytes, lSize);
                                lSnapshotImage = (Image)AppSettings.BytesToImage(lBytes);
                            } catch (Exception) {
                                // Load fails, simply ignore.
                            }
                        }
                    }
                }
            }

            // Comment is only dereferenced when the author flag is true, and that flag is only set
            // for a non-null comment. An empty comment is therefore read-only and never reaches
            // IsOperationAllowed.
            var lCanModify = mIsCommentCreatedByCurrentUser && Comment.IsOperationAllowed(IssueOperation.operationCommentActionEdit);

            // Load new content
            edCommentText.Text = lCommentText;
            // Loading text fires TextChanged, which sets Modified; clearing it keeps a freshly
            // loaded comment from being saved on focus loss.
            edCommentText.Modified = false;
            pictSnapshot.Image = lSnapshotImage;
            edCommentText.ReadOnly = !lCanModify;

            // Dispose previous snapshot image
            if (mNewSnapshotImage != null) {
                // The picture box was given the new image above, so the old taken snapshot is no
                // longer displayed when it is disposed.
                mNewSnapshotImage.Dispose();
                mNewSnapshotImage = null;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            components = new System.ComponentModel.Container();
            lblCommentLabel = new System.Windows.Forms.Label();
            toolTipMgr = new System.Windows.Forms.ToolTip(components);
            edCommentText = new System.Windows.Forms.TextBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            pictSnapshot = new UcPictureBoxWithTools();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblCommentLabel
            // 
            lblCommentLabel.AutoSize = true;
            lblCommentLabel.Location = new System.Drawing.Point(5, 0);
            lblCommentLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            lblCommentLabel.Name = "lblCommentLabel";
            lblCommentLabel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 4);
            lblCommentLabel.Size = new System.Drawing.Size(51, 19);
            lblCommentLabel.TabIndex = 0;
            lblCommentLabel.Text = "Comment";
            // 
            // edCommentText
            // 
            edCommentText.AcceptsReturn = true;
            edCommentText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            edCommentText.BorderStyle = BorderStyle.None;
            edCommentText.Location = new Point(4, 23);
            edCommentText.Margin = new Padding(4);
            edCommentText.Multiline = true;
            edCommentText.Name = "edCommentText";
            edCommentText.ScrollBars = ScrollBars.Vertical;
            edCommentText.Size = new Size(380, 78);
            edCommentText.TabIndex = 4;
            edCommentText.KeyDown += edCommentText_KeyDown;
            edCommentText.KeyUp += edCommentText_KeyUp;
            edCommentText.LostFocus += edCommentText_LostFocus;
            edCommentText.TextChanged += edCommentText_TextChanged;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(lblCommentLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(pictSnapshot, 1, 0);
            tableLayoutPanel1.Controls.Add(edCommentText, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(564, 105);
            tableLayoutPanel1.TabIndex = 6;
            // 
            // pictSnapshot
            // 
            pictSnapshot.Anchor = AnchorStyles.None;
            pictSnapshot.BackColor = Color.White;
            pictSnapshot.Image = null;
            pictSnapshot.Location = new Point(388, 0);
            pictSnapshot.Margin = new Padding(0);
            pictSnapshot.Name = "pictSnapshot";
            pictSnapshot.Padding = new Padding(5);
            tableLayoutPanel1.SetRowSpan(pictSnapshot, 2);
            pictSnapshot.Size = new Size(176, 105);
            pictSnapshot.SizeMode = UcPictureBoxWithTools.ImageSizeMode.Zoom;
            pictSnapshot.TabIndex = 5;
            pictSnapshot.Text = "pictSnapshot";
            pictSnapshot.Tooltip = null;
            pictSnapshot.DoubleClick += UcEditComment_DoubleClick;
            // 
            // UcEditComment
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.Control;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(5);
            Name = "UcEditComment";
            Size = new Size(564, 105);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// Any change, including setting Text in code, marks the box modified, which is why each
        /// code path that loads text clears the flag right after.
        /// </summary>
        private void edCommentText_TextChanged(object sender, EventArgs e) {
            edCommentText.Modified = true;
        }
    }
}
