/*
 * Builds the connection dialog: workspace picker, user switch, owner-drawn project list, filter,
 * OK/Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectSelection
{
    internal partial class ConnectForm : Form
    {
        /// <summary>
        /// Enter triggers Connect, not OK, since AcceptButton is btnConnect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.connectTableLayout = new TableLayoutPanel();
            this.workspaceComboBox = new ComboBox();
            this.btnConnect = new Button();
            this.btnCancel = new Button();
            this.lblService = new Label();
            this.lblProject = new Label();
            this.lblSeparator = new Label();
            this.btnOK = new Button();
            this.btnFilter = new Button();
            this.lblFilterInfo = new Label();
            this.ToolTip1 = new ToolTip(this.components);
            this.lvProjects = new ListView();
            this.colHdrProject = new ColumnHeader();
            this.pnlProjectList = new Panel();
            this.lblCurrentUser = new Label();
            this.linkSwitchUser = new Label();
            this.connectTableLayout.SuspendLayout();
            this.pnlProjectList.SuspendLayout();
            this.SuspendLayout();
            // 
            // connectTableLayout
            // 
            this.connectTableLayout.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.connectTableLayout.AutoSize = true;
            this.connectTableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.connectTableLayout.ColumnCount = 2;
            this.connectTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.connectTableLayout.ColumnStyles.Add(new ColumnStyle());
            this.connectTableLayout.Controls.Add(this.workspaceComboBox, 0, 0);
            this.connectTableLayout.Controls.Add(this.btnConnect, 1, 0);
            this.connectTableLayout.Location = new Point(12, 29);
            this.connectTableLayout.Name = DecryptString(16310);
            this.connectTableLayout.RowCount = 1;
            this.connectTableLayout.RowStyles.Add(new RowStyle());
            this.connectTableLayout.Size = new Size(380, 29);
            this.connectTableLayout.TabIndex = 31;
            // 
            // workspaceComboBox
            // 
            this.workspaceComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.workspaceComboBox.FormattingEnabled = true;
            this.workspaceComboBox.Location = new Point(3, 4);
            this.workspaceComboBox.Name = DecryptString(16350);
            this.workspaceComboBox.Size = new Size(272, 21);
            this.workspaceComboBox.TabIndex = 1;
            this.workspaceComboBox.DropDown += new EventHandler(this.ConnectToService);
            this.workspaceComboBox.SelectedIndexChanged += new EventHandler(this.HandleConnectionChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = AnchorStyles.Right;
            this.btnConnect.AutoSize = true;
            this.btnConnect.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnConnect.Location = new Point(281, 3);
            this.btnConnect.MinimumSize = new Size(96, 22);
            this.btnConnect.Name = DecryptString(16366);
            this.btnConnect.Size = new Size(96, 23);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = DecryptString(16390);
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new EventHandler(this.OnConnectClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(312, 334);
            this.btnCancel.Name = DecryptString(13052);
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = DecryptString(13074);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblService
            // 
            this.lblService.Location = new Point(9, 12);
            this.lblService.Name = DecryptString(16408);
            this.lblService.Size = new Size(95, 13);
            this.lblService.TabIndex = 21;
            this.lblService.Text = DecryptString(16432);
            // 
            // lblProject
            // 
            this.lblProject.Location = new Point(9, 117);
            this.lblProject.Name = DecryptString(16470);
            this.lblProject.Size = new Size(361, 13);
            this.lblProject.TabIndex = 22;
            this.lblProject.Text = DecryptString(16494);
            this.lblProject.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSeparator
            // 
            this.lblSeparator.BorderStyle = BorderStyle.Fixed3D;
            this.lblSeparator.Location = new Point(12, 107);
            this.lblSeparator.Name = DecryptString(16514);
            this.lblSeparator.Size = new Size(378, 2);
            this.lblSeparator.TabIndex = 23;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(224, 334);
            this.btnOK.Name = DecryptString(13030);
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = DecryptString(13044);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.HandleSaveClick);
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnFilter.Image = GetFilterImage();
            this.btnFilter.Location = new Point(12, 276);
            this.btnFilter.Name = DecryptString(16542);
            this.btnFilter.Size = new Size(24, 24);
            this.btnFilter.TabIndex = 4;
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new EventHandler(this.ShowFilterDialog);
            // 
            // lblFilterInfo
            // 
            this.lblFilterInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblFilterInfo.AutoEllipsis = true;
            this.lblFilterInfo.Location = new Point(40, 281);
            this.lblFilterInfo.Margin = new Padding(0);
            this.lblFilterInfo.Name = DecryptString(16564);
            this.lblFilterInfo.Size = new Size(348, 42);
            this.lblFilterInfo.TabIndex = 25;
            this.lblFilterInfo.Text = DecryptString(16594);
            // 
            // lvProjects
            // 
            this.lvProjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvProjects.BackColor = GetProjectListBackColor();
            this.lvProjects.BorderStyle = BorderStyle.None;
            this.lvProjects.Columns.AddRange(new ColumnHeader[]
            {
                this.colHdrProject
            });
            this.lvProjects.FullRowSelect = true;
            this.lvProjects.HeaderStyle = ColumnHeaderStyle.None;
            this.lvProjects.HideSelection = false;
            this.lvProjects.LabelWrap = false;
            this.lvProjects.Location = new Point(1, 1);
            this.lvProjects.Margin = new Padding(0);
            this.lvProjects.MultiSelect = false;
            this.lvProjects.Name = DecryptString(16620);
            this.lvProjects.OwnerDraw = true;
            this.lvProjects.Size = new Size(376, 134);
            this.lvProjects.Sorting = SortOrder.Ascending;
            this.lvProjects.TabIndex = 3;
            this.lvProjects.UseCompatibleStateImageBehavior = false;
            this.lvProjects.View = View.Details;
            this.lvProjects.DrawItem += new DrawListViewItemEventHandler(this.DrawProjectItem);
            this.lvProjects.SelectedIndexChanged += new EventHandler(this.UpdateProjectSelectionState);
            // 
            // colHdrProject
            // 
            this.colHdrProject.Text = DecryptString(16644);
            // 
            // pnlProjectList
            // 
            this.pnlProjectList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlProjectList.BackColor = GetProjectPanelBackColor();
            this.pnlProjectList.Controls.Add(this.lvProjects);
            this.pnlProjectList.Location = new Point(12, 133);
            this.pnlProjectList.Name = DecryptString(16662);
            this.pnlProjectList.Size = new Size(378, 136);
            this.pnlProjectList.TabIndex = 27;
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.Location = new Point(12, 63);
            this.lblCurrentUser.Name = DecryptString(16694);
            this.lblCurrentUser.Size = new Size(292, 13);
            this.lblCurrentUser.TabIndex = 28;
            this.lblCurrentUser.Text = DecryptString(16726);
            this.lblCurrentUser.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // linkSwitchUser
            // 
            this.linkSwitchUser.AutoSize = true;
            this.linkSwitchUser.Cursor = GetSwitchUserCursor();
            this.linkSwitchUser.Location = new Point(12, 84);
            this.linkSwitchUser.Name = DecryptString(16756);
            this.linkSwitchUser.Size = new Size(71, 13);
            this.linkSwitchUser.TabIndex = 30;
            this.linkSwitchUser.TabStop = true;
            this.linkSwitchUser.Text = DecryptString(16788);
            this.linkSwitchUser.Click += new EventHandler(this.OnReconnectClick);
            // 
            // ConnectForm
            // 
            this.AcceptButton = this.btnConnect;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(402, 365);
            this.Controls.Add(this.linkSwitchUser);
            this.Controls.Add(this.lblCurrentUser);
            this.Controls.Add(this.pnlProjectList);
            this.Controls.Add(this.connectTableLayout);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.lblProject);
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.lblFilterInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = GetFormIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = DecryptString(16820);
            this.StartPosition = FormStartPosition.CenterParent;
            this.connectTableLayout.ResumeLayout(false);
            this.connectTableLayout.PerformLayout();
            this.pnlProjectList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
