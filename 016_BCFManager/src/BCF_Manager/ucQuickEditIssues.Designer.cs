namespace BCF_Manager
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public sealed partial class UcQuickEditIssues
    {
        private IContainer components;
        private Panel pnlRoot;
        private Button btnActionClose;
        private Button btnActionReopen;
        private Button btnActionReactivate;
        private Button btnActionResolveAndClose;
        private Button btnActionResolve;
        private ComboBox cbbAssignableUsers;
        private Label lblAssignTo;
        private ToolTip toolTipController;
        private Panel pnlIssueStatusActions;
        private Panel pnlBottomLine;
        private Label lblIssueStatus;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlRoot = new Panel();
            this.pnlIssueStatusActions = new Panel();
            this.btnActionClose = new Button();
            this.cbbAssignableUsers = new ComboBox();
            this.btnActionResolve = new Button();
            this.btnActionReopen = new Button();
            this.btnActionResolveAndClose = new Button();
            this.btnActionReactivate = new Button();
            this.lblAssignTo = new Label();
            this.lblIssueStatus = new Label();
            this.pnlBottomLine = new Panel();
            this.toolTipController = new ToolTip(this.components);
            this.pnlRoot.SuspendLayout();
            this.pnlIssueStatusActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.BackColor = Color.Transparent;
            this.pnlRoot.Controls.Add(this.pnlIssueStatusActions);
            this.pnlRoot.Controls.Add(this.pnlBottomLine);
            this.pnlRoot.Dock = DockStyle.Fill;
            this.pnlRoot.Location = new Point(0, 0);
            this.pnlRoot.Name = ResourceLookup.ResourceLookup.GetString(37874);
            this.pnlRoot.Size = new Size(670, 56);
            this.pnlRoot.TabIndex = 0;
            // 
            // pnlIssueStatusActions
            // 
            this.pnlIssueStatusActions.BackColor = Color.Transparent;
            this.pnlIssueStatusActions.Controls.Add(this.btnActionClose);
            this.pnlIssueStatusActions.Controls.Add(this.cbbAssignableUsers);
            this.pnlIssueStatusActions.Controls.Add(this.btnActionResolve);
            this.pnlIssueStatusActions.Controls.Add(this.btnActionReopen);
            this.pnlIssueStatusActions.Controls.Add(this.btnActionResolveAndClose);
            this.pnlIssueStatusActions.Controls.Add(this.btnActionReactivate);
            this.pnlIssueStatusActions.Controls.Add(this.lblAssignTo);
            this.pnlIssueStatusActions.Controls.Add(this.lblIssueStatus);
            this.pnlIssueStatusActions.Dock = DockStyle.Fill;
            this.pnlIssueStatusActions.Location = new Point(0, 0);
            this.pnlIssueStatusActions.Name = ResourceLookup.ResourceLookup.GetString(37892);
            this.pnlIssueStatusActions.Padding = new Padding(6, 4, 6, 4);
            this.pnlIssueStatusActions.Size = new Size(670, 55);
            this.pnlIssueStatusActions.TabIndex = 1;
            // 
            // btnActionClose
            // 
            this.btnActionClose.AutoSize = true;
            this.btnActionClose.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.btnActionClose.Location = new Point(380, 23);
            this.btnActionClose.Name = ResourceLookup.ResourceLookup.GetString(37938);
            this.btnActionClose.TabIndex = 5;
            this.btnActionClose.Text = ResourceLookup.ResourceLookup.GetString(30834);
            this.btnActionClose.UseVisualStyleBackColor = true;
            this.btnActionClose.Click += new System.EventHandler(this.BtnAction_Click);
            // 
            // cbbAssignableUsers
            // 
            this.cbbAssignableUsers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbbAssignableUsers.BackColor = SystemColors.Window;
            this.cbbAssignableUsers.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbbAssignableUsers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbAssignableUsers.FormattingEnabled = true;
            this.cbbAssignableUsers.Location = new Point(484, 25);
            this.cbbAssignableUsers.Name = ResourceLookup.ResourceLookup.GetString(37970);
            this.cbbAssignableUsers.Size = new Size(176, 21);
            this.cbbAssignableUsers.TabIndex = 5;
            this.cbbAssignableUsers.DrawItem += new DrawItemEventHandler(this.CbbAssignableUsers_DrawItem);
            this.cbbAssignableUsers.SelectedIndexChanged += new System.EventHandler(this.CbbAssignableUsers_SelectedIndexChanged);
            // 
            // btnActionResolve
            // 
            this.btnActionResolve.AutoSize = true;
            this.btnActionResolve.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.btnActionResolve.Location = new Point(9, 23);
            this.btnActionResolve.Name = ResourceLookup.ResourceLookup.GetString(38010);
            this.btnActionResolve.TabIndex = 1;
            this.btnActionResolve.Text = ResourceLookup.ResourceLookup.GetString(36674);
            this.btnActionResolve.UseVisualStyleBackColor = true;
            this.btnActionResolve.Click += new System.EventHandler(this.BtnAction_Click);
            // 
            // btnActionReopen
            // 
            this.btnActionReopen.AutoSize = true;
            this.btnActionReopen.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.btnActionReopen.Location = new Point(295, 23);
            this.btnActionReopen.Name = ResourceLookup.ResourceLookup.GetString(38046);
            this.btnActionReopen.TabIndex = 4;
            this.btnActionReopen.Text = ResourceLookup.ResourceLookup.GetString(36800);
            this.btnActionReopen.UseVisualStyleBackColor = true;
            this.btnActionReopen.Click += new System.EventHandler(this.BtnAction_Click);
            // 
            // btnActionResolveAndClose
            // 
            this.btnActionResolveAndClose.AutoSize = true;
            this.btnActionResolveAndClose.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.btnActionResolveAndClose.Location = new Point(96, 23);
            this.btnActionResolveAndClose.Name = ResourceLookup.ResourceLookup.GetString(38080);
            this.btnActionResolveAndClose.Size = new Size(108, 23);
            this.btnActionResolveAndClose.TabIndex = 2;
            this.btnActionResolveAndClose.Text = ResourceLookup.ResourceLookup.GetString(36604);
            this.btnActionResolveAndClose.UseVisualStyleBackColor = true;
            this.btnActionResolveAndClose.Click += new System.EventHandler(this.BtnAction_Click);
            // 
            // btnActionReactivate
            // 
            this.btnActionReactivate.AutoSize = true;
            this.btnActionReactivate.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.btnActionReactivate.Location = new Point(209, 23);
            this.btnActionReactivate.Name = ResourceLookup.ResourceLookup.GetString(38132);
            this.btnActionReactivate.TabIndex = 3;
            this.btnActionReactivate.Text = ResourceLookup.ResourceLookup.GetString(36720);
            this.btnActionReactivate.UseVisualStyleBackColor = true;
            this.btnActionReactivate.Click += new System.EventHandler(this.BtnAction_Click);
            // 
            // lblAssignTo
            // 
            this.lblAssignTo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblAssignTo.AutoSize = true;
            this.lblAssignTo.BackColor = Color.Transparent;
            this.lblAssignTo.Location = new Point(481, 7);
            this.lblAssignTo.Name = ResourceLookup.ResourceLookup.GetString(38174);
            this.lblAssignTo.Size = new Size(50, 13);
            this.lblAssignTo.TabIndex = 4;
            this.lblAssignTo.Text = ResourceLookup.ResourceLookup.GetString(38200);
            // 
            // lblIssueStatus
            // 
            this.lblIssueStatus.AutoSize = true;
            this.lblIssueStatus.BackColor = Color.Transparent;
            this.lblIssueStatus.Location = new Point(8, 7);
            this.lblIssueStatus.Name = ResourceLookup.ResourceLookup.GetString(35368);
            this.lblIssueStatus.Size = new Size(40, 13);
            this.lblIssueStatus.TabIndex = 6;
            this.lblIssueStatus.Text = ResourceLookup.ResourceLookup.GetString(38222);
            // 
            // pnlBottomLine
            // 
            this.pnlBottomLine.BackColor = SystemColors.ControlLight;
            this.pnlBottomLine.Dock = DockStyle.Bottom;
            this.pnlBottomLine.Location = new Point(0, 55);
            this.pnlBottomLine.Name = ResourceLookup.ResourceLookup.GetString(38240);
            this.pnlBottomLine.Size = new Size(670, 1);
            this.pnlBottomLine.TabIndex = 1;
            this.pnlBottomLine.Visible = false;
            // 
            // UcQuickEditIssues
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlRoot);
            this.Name = ResourceLookup.ResourceLookup.GetString(38270);
            this.Size = new Size(670, 56);
            this.pnlRoot.ResumeLayout(false);
            this.pnlIssueStatusActions.ResumeLayout(false);
            this.pnlIssueStatusActions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
