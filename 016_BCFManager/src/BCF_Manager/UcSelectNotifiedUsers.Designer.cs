using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager
{
    /// <summary>
    /// User control to manage the set of (BCF) users which should be notified about an issue.
    /// </summary>
    public partial class UcSelectNotifiedUsers
    {

        // Hinweis: Der folgende Prozeduraufruf ist für den Windows Form-Designer erforderlich.
        // Das Ändern kann mit dem Windows Form-Designer erfolgen.  
        // Ändern Sie die Prozedur nicht mit dem Code-Editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblNotifyLabel = new Label();
            cbbNotify = new System.Windows.Forms.ComboBox();
            toolTipMgr = new System.Windows.Forms.ToolTip(components);
            SuspendLayout();
            // 
            // lblNotifyLabel
            // 
            lblNotifyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblNotifyLabel.AutoSize = true;
            lblNotifyLabel.Location = new System.Drawing.Point(0, 0);
            lblNotifyLabel.Name = "lblNotifyLabel";
            lblNotifyLabel.Size = new System.Drawing.Size(128, 13);
            lblNotifyLabel.TabIndex = 2;
            lblNotifyLabel.Text = "Notifieble users";
            // 
            // cbbNotify
            // 
            cbbNotify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbbNotify.DrawMode = DrawMode.OwnerDrawFixed;
            cbbNotify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbNotify.FormattingEnabled = true;
            cbbNotify.Location = new System.Drawing.Point(0, 16);
            cbbNotify.Name = "cbbNotify";
            cbbNotify.Size = new System.Drawing.Size(128, 21);
            cbbNotify.TabIndex = 3;
            cbbNotify.DrawItem += comboBoxDrawItem;
            cbbNotify.SelectedIndexChanged += ComboBoxSelectedIndexChanged;
            // 
            // UcSelectNotifiedUsers
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(cbbNotify);
            Controls.Add(lblNotifyLabel);
            Name = "UcSelectNotifiedUsers";
            Size = new System.Drawing.Size(128, 40);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ComboBox cbbNotify;

        private System.Windows.Forms.Label lblNotifyLabel;
        private System.Windows.Forms.ToolTip toolTipMgr;
    }
}
