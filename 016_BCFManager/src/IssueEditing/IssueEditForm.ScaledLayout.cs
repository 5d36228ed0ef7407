/*
 * Builds, at runtime, part of the issue-edit form's layout, sizing each new control by a scale
 * factor so it keeps its proportions at any display scaling. The label combo, the clear-deadline
 * button, the approver and notification combos and a column of five snapshot buttons are each
 * placed beside controls that must already be laid out, since their Location and Width are read
 * here. Each new control is then added to one of three group boxes. The same partial class
 * overrides disposal and window creation parameters.
 */
using FlatControls;
using ThemedControls;

namespace IssueEditing {
    internal partial class IssueEditForm : System.Windows.Forms.Form {
        /// <summary>
        /// When disposing is true, managed resources are released: the designer's component
        /// container and the image held in currentImage. base.Dispose runs in either case so the
        /// window handle is still torn down.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                    this.currentImage?.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override System.Windows.Forms.CreateParams CreateParams {
            get {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the window
                // and all its children double-buffered, reducing flicker when the many child
                // controls redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Must run after the controls it measures (pnlLabels, dtpDeadline, txtApprovers,
        /// txtNotification, pictPreview) have their final position and size, because every new
        /// control is placed from their current Location and Width.
        /// </summary>
        private void InitializeLayout2() {
            // Every pixel size below is a base value times this factor, so at a factor of 1.5 a
            // base of 18 becomes 27.
            float dpi = GetScaleFactor();

            {
                cmbLabels = new BCF_Manager.ImagedComboBox();
                // With a variable owner-drawn mode the items' heights and drawing come from the
                // control's measure and draw handling, not the system.
                cmbLabels.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
                cmbLabels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cmbLabels.FormattingEnabled = true;
                cmbLabels.ItemHeight = 13;
                // Starting one pixel inside the panel's right edge makes the combo's border
                // overlap the panel's last column instead of leaving a seam.
                int leftEnd = pnlLabels.Location.X + pnlLabels.Width - 1;
                cmbLabels.Location = new System.Drawing.Point(leftEnd, pnlLabels.Location.Y);
                cmbLabels.MaxDropDownItems = 15;
                cmbLabels.Name = "lblLabel";
                // For example, at a factor of 1.5 this gives 27 by 28 pixels; the cast truncates,
                // so 1.25 gives 22 by 23.
                cmbLabels.Size = new System.Drawing.Size((int)(18f * dpi), (int)(19f * dpi));
                cmbLabels.TabIndex = 2;
                cmbLabels.TabStop = true;
                cmbLabels.SelectedIndexChanged += this.OnLabelsLeave;
                cmbLabels.KeyDown += this.OnLabelsKeyDown;
                cmbLabels.MouseDown += this.OnLabelsMouseDown;
                cmbLabels.BringToFront();
            }

            // Common edge length for the square buttons: 26 pixels at a factor of 1, 39 at 1.5.
            int standardHeight = (int)(26f * dpi);
            // Half the height difference between a button and the date picker, used to centre the
            // button on the picker. With a 39-pixel button and a 23-pixel picker this is 8, so the
            // button starts 8 pixels above the picker.
            int sideLength = (standardHeight - dtpDeadline.Height) / 2;

            {
                btnClearDeadline = new FlatButton();
                btnClearDeadline.AccessibleName = "btnClearDeadline";
                btnClearDeadline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnClearDeadline.Image = ObmeRen.Properties.Resources.deletebase64;
                // Leaves a 4-pixel gap to the right of the date picker, unlike the combos, which
                // overlap their neighbour by one pixel.
                int leftEnd = dtpDeadline.Location.X + dtpDeadline.Width + 4;
                btnClearDeadline.Location = new System.Drawing.Point(leftEnd, dtpDeadline.Location.Y - sideLength);
                btnClearDeadline.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
                btnClearDeadline.Name = "btnClearDeadline";
                btnClearDeadline.Size = new System.Drawing.Size(standardHeight, standardHeight);
                btnClearDeadline.TabIndex = 8;
                btnClearDeadline.UseVisualStyleBackColor = true;
                btnClearDeadline.Click += this.OnClearDeadlineClick;
            }

            // Locations set above are interpreted in the client coordinates of the group the
            // control is added to.
            grpIssueTop.Controls.Add(cmbLabels);
            grpIssueTop.Controls.Add(btnClearDeadline);

            {
                cmbApprovers = new BorderedComboBox();
                cmbApprovers.AccessibleName = "lblApprover";
                cmbApprovers.BorderColor = System.Drawing.Color.FromArgb(122, 122, 122);
                cmbApprovers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cmbApprovers.DropDownWidth = 50;
                // Same one-pixel overlap as the label combo, here against the right edge of the
                // approver text box.
                int leftEnd = txtApprovers.Location.X + txtApprovers.Width - 1;
                cmbApprovers.Location = new System.Drawing.Point(leftEnd, txtApprovers.Location.Y);
                cmbApprovers.ForeColor = System.Drawing.Color.FromArgb(0, 120, 215);
                cmbApprovers.FormattingEnabled = true;
                cmbApprovers.Items.AddRange(new object[] {
                    "Option 1",
                    "Option 2",
                    "Option 3",
                    "Option 4",
                    "Option 5"
                });
                cmbApprovers.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
                cmbApprovers.Name = "lblApprover";
                cmbApprovers.Size = new System.Drawing.Size((int)(18f * dpi), (int)(21f * dpi));
                cmbApprovers.TabIndex = 15;
                cmbApprovers.TabStop = true;
                cmbApprovers.SelectedIndexChanged += this.OnApproverToggled;
            }

            grpIssueBottom.Controls.Add(cmbApprovers);

            {
                cmbNotification = new BorderedComboBox();
                cmbNotification.AccessibleName = "Notification";
                cmbNotification.BorderColor = System.Drawing.Color.FromArgb(122, 122, 122);
                cmbNotification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cmbNotification.DropDownWidth = 80;
                cmbNotification.ForeColor = System.Drawing.Color.FromArgb(0, 120, 215);
                cmbNotification.FormattingEnabled = true;
                cmbNotification.Items.AddRange(new object[] {
                    "Option 1",
                    "Option 2",
                    "Option 3",
                    "Option 4",
                    "Option 5"
                });
                // The combo is added to grpCommentSnapshot, so this position only lines up with
                // txtNotification when both share that parent's coordinates.
                int leftEnd = txtNotification.Location.X + txtNotification.Width - 1;
                cmbNotification.Location = new System.Drawing.Point(leftEnd, txtNotification.Location.Y);
                cmbNotification.Margin = new System.Windows.Forms.Padding(5);
                cmbNotification.Name = "Notification";
                cmbNotification.Size = new System.Drawing.Size((int)(18f * dpi), (int)(21f * dpi));
                cmbNotification.TabIndex = 17;
                cmbNotification.SelectedIndexChanged += this.OnNotificationItemClicked;
            }

            // All five snapshot buttons share this left edge, 5 pixels to the right of the preview
            // picture.
            int buttonLeft = pictPreview.Location.X + pictPreview.Width + 5;
            // Keeps the centre of the first button where a 26-pixel button at top 19 would have
            // it: at a factor of 1.5, 19 + (39 - 26) / 2 = 25.
            int btnTop = 19 + (standardHeight - 26) / 2;

            {
                btnTakeSnapshot = new FlatButton();
                btnTakeSnapshot.AccessibleName = "btnTakeSnapshot";
                // Anchoring top and right keeps the button column at a fixed distance from the
                // group's right edge when the form is resized.
                btnTakeSnapshot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                btnTakeSnapshot.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
                btnTakeSnapshot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnTakeSnapshot.Image = ObmeRen.Properties.Resources.camerabase64;
                btnTakeSnapshot.Location = new System.Drawing.Point(buttonLeft, btnTop);
                btnTakeSnapshot.Name = "btnTakeSnapshot";
                btnTakeSnapshot.Size = new System.Drawing.Size(standardHeight, standardHeight);
                btnTakeSnapshot.TabIndex = 18;
                btnTakeSnapshot.UseVisualStyleBackColor = true;
                btnTakeSnapshot.Click += this.ResetViewpointState;
            }

            {
                btnChangeSnapshot = new FlatButton();
                btnChangeSnapshot.AccessibleName = "btnChangeSnapshot";
                btnChangeSnapshot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                btnChangeSnapshot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnChangeSnapshot.Image = ObmeRen.Properties.Resources.copybase64;
                // Each following button starts one button height plus one pixel below the previous
                // one; at a factor of 1.5 the five tops are 25, 65, 105, 145 and 185.
                btnChangeSnapshot.Location = new System.Drawing.Point(buttonLeft,
                    btnTakeSnapshot.Location.Y + standardHeight + 1);
                btnChangeSnapshot.Name = "btnChangeSnapshot";
                btnChangeSnapshot.Size = new System.Drawing.Size(standardHeight, standardHeight);
                btnChangeSnapshot.TabIndex = 19;
                btnChangeSnapshot.UseVisualStyleBackColor = true;
                btnChangeSnapshot.Click += this.RefreshSnapshotFlags;
            }

            {
                // Button for pasting snapshot from clipboard
                btnPasteSnapshot = new FlatButton();
                btnPasteSnapshot.AccessibleName = "btnPasteSnapshot";
                btnPasteSnapshot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                btnPasteSnapshot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnPasteSnapshot.Image = ObmeRen.Properties.Resources.thumbbase64;
                btnPasteSnapshot.Location = new System.Drawing.Point(buttonLeft, btnChangeSnapshot.Location.Y + standardHeight + 1);
                btnPasteSnapshot.Name = "btnPasteSnapshot";
                btnPasteSnapshot.Size = new System.Drawing.Size(standardHeight, standardHeight);
                btnPasteSnapshot.TabIndex = 20;
                btnPasteSnapshot.UseVisualStyleBackColor = true;
                btnPasteSnapshot.Click += this.OnPasteSnapshot;
            }

            {
                btnEditSnapshot = new FlatButton();
                btnEditSnapshot.AccessibleName = "btnEditSnapshot";
                btnEditSnapshot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                btnEditSnapshot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnEditSnapshot.Image = ObmeRen.Properties.Resources.editbase64;
                btnEditSnapshot.Location = new System.Drawing.Point(buttonLeft, btnPasteSnapshot.Location.Y + standardHeight + 1);
                btnEditSnapshot.Name = "btnEditSnapshot";
                btnEditSnapshot.Size = new System.Drawing.Size(standardHeight, standardHeight);
                btnEditSnapshot.TabIndex = 21;
                btnEditSnapshot.UseVisualStyleBackColor = true;
                btnEditSnapshot.Click += this.OnSnapshotUpdated;
            }

            {
                btnDeleteSnapshot = new FlatButton();
                btnDeleteSnapshot.AccessibleName = "btnDeleteSnapshot";
                btnDeleteSnapshot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                btnDeleteSnapshot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnDeleteSnapshot.Image = ObmeRen.Properties.Resources.deletebase64;
                btnDeleteSnapshot.Location = new System.Drawing.Point(buttonLeft, btnEditSnapshot.Location.Y + standardHeight + 1);
                btnDeleteSnapshot.Name = "btnDeleteSnapshot";
                btnDeleteSnapshot.Size = new System.Drawing.Size(standardHeight, standardHeight);
                btnDeleteSnapshot.TabIndex = 22;
                btnDeleteSnapshot.UseVisualStyleBackColor = true;
                btnDeleteSnapshot.Click += this.OnClearSnapshot;
            }

            // The buttons are positioned from one another's Location before any is added, so the
            // order of these Add calls does not affect positions, only the order of the group's
            // child collection.
            grpCommentSnapshot.Controls.Add(cmbNotification);
            grpCommentSnapshot.Controls.Add(btnDeleteSnapshot);
            grpCommentSnapshot.Controls.Add(btnTakeSnapshot);
            grpCommentSnapshot.Controls.Add(btnEditSnapshot);
            grpCommentSnapshot.Controls.Add(btnChangeSnapshot);
            grpCommentSnapshot.Controls.Add(btnPasteSnapshot);
        }
    }
}
