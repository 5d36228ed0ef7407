using System.Windows.Forms;
using utilUIDotNet.Controls;

namespace cadUIDotNet.Settings
{
    partial class FormLicenseExpired
    {
        private string LinkAction1;
        private string LinkAction2;
        private string LinkAction3;
        private string LinkAction4;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ControlButton btnAction1;
        private ControlButton btnAction2;
        private ControlLabel tbMainText;
        private ControlLabel tbHeader;
        private ControlLabel tbAction1Header;
        private ControlLabel tbAction2;
        private ControlLabel tbAction2Header;
        private ControlLabel tbAction3Header;
        private ControlLabel tbAction3;
        private ControlButton btnAction3;
        private ControlLabel tbAction4Header;
        private ControlLabel tbAction4;
        private ControlButton btnAction4;
        private PictureBox pictureBox1;
        private ControlLabel tbAction1;
        private Panel panel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicenseExpired));
            this.tbMainText = new utilUIDotNet.Controls.ControlLabel();
            this.tbHeader = new utilUIDotNet.Controls.ControlLabel();
            this.tbAction1Header = new utilUIDotNet.Controls.ControlLabel();
            this.tbAction2 = new utilUIDotNet.Controls.ControlLabel();
            this.tbAction2Header = new utilUIDotNet.Controls.ControlLabel();
            this.tbAction3Header = new utilUIDotNet.Controls.ControlLabel();
            this.tbAction3 = new utilUIDotNet.Controls.ControlLabel();
            this.tbAction4Header = new utilUIDotNet.Controls.ControlLabel();
            this.tbAction4 = new utilUIDotNet.Controls.ControlLabel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnAction4 = new utilUIDotNet.Controls.ControlButton();
            this.btnAction3 = new utilUIDotNet.Controls.ControlButton();
            this.btnAction2 = new utilUIDotNet.Controls.ControlButton();
            this.btnAction1 = new utilUIDotNet.Controls.ControlButton();
            tbAction1 = new utilUIDotNet.Controls.ControlLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbMainText
            // 
            this.tbMainText.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbMainText.Location = new System.Drawing.Point(9, 287);
            this.tbMainText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbMainText.Name = "tbMainText";
            this.tbMainText.Size = new System.Drawing.Size(584, 73);
            this.tbMainText.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbMainText.TabIndex = 11;
            this.tbMainText.Text = resources.GetString("tbMainText.Text");
            this.tbMainText.TooltipText = "";
            this.tbMainText.WordWrap = true;
            // 
            // tbHeader
            // 
            this.tbHeader.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.tbHeader.Location = new System.Drawing.Point(10, 255);
            this.tbHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbHeader.Name = "tbHeader";
            this.tbHeader.Size = new System.Drawing.Size(583, 22);
            this.tbHeader.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbHeader.TabIndex = 10;
            this.tbHeader.Text = "CAD#12072#Dein PELVOLIN Testzeitraum ist abgelaufen";
            this.tbHeader.TooltipText = "";
            this.tbHeader.WordWrap = true;
            // 
            // tbAction1Header
            // 
            this.tbAction1Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAction1Header.Location = new System.Drawing.Point(10, 372);
            this.tbAction1Header.Margin = new System.Windows.Forms.Padding(4, 3, 0, 3);
            this.tbAction1Header.Name = "tbAction1Header";
            this.tbAction1Header.Size = new System.Drawing.Size(376, 22);
            this.tbAction1Header.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbAction1Header.TabIndex = 12;
            this.tbAction1Header.Text = "CAD#12074#Du willst mit PELVOLIN richtig loslegen?";
            this.tbAction1Header.TooltipText = "";
            this.tbAction1Header.WordWrap = false;
            // 
            // tbAction2
            // 
            this.tbAction2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAction2.Location = new System.Drawing.Point(10, 467);
            this.tbAction2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbAction2.Name = "tbAction2";
            this.tbAction2.Size = new System.Drawing.Size(378, 47);
            this.tbAction2.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbAction2.TabIndex = 15;
            this.tbAction2.Text = "CAD#12078#Unsere Expert:innen zeigen dir gerne, wie deine Herausforderungen mit E" +
    "LITECAD optimal gelöst werden.LITECAD optimal gelöst werden.";
            this.tbAction2.TooltipText = "";
            this.tbAction2.WordWrap = true;
            // 
            // tbAction2Header
            // 
            this.tbAction2Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAction2Header.Location = new System.Drawing.Point(10, 445);
            this.tbAction2Header.Margin = new System.Windows.Forms.Padding(4, 3, 0, 3);
            this.tbAction2Header.Name = "tbAction2Header";
            this.tbAction2Header.Size = new System.Drawing.Size(376, 19);
            this.tbAction2Header.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbAction2Header.TabIndex = 16;
            this.tbAction2Header.Text = "CAD#12077#Persönliche Beratung gewünscht?";
            this.tbAction2Header.TooltipText = "";
            this.tbAction2Header.WordWrap = false;
            // 
            // tbAction3Header
            // 
            this.tbAction3Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAction3Header.Location = new System.Drawing.Point(10, 513);
            this.tbAction3Header.Margin = new System.Windows.Forms.Padding(4, 3, 0, 3);
            this.tbAction3Header.Name = "tbAction3Header";
            this.tbAction3Header.Size = new System.Drawing.Size(376, 19);
            this.tbAction3Header.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbAction3Header.TabIndex = 19;
            this.tbAction3Header.Text = "CAD#12080#Mehr Zeit zum Testen?";
            this.tbAction3Header.TooltipText = "";
            this.tbAction3Header.WordWrap = false;
            // 
            // tbAction3
            // 
            this.tbAction3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAction3.Location = new System.Drawing.Point(10, 531);
            this.tbAction3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbAction3.Name = "tbAction3";
            this.tbAction3.Size = new System.Drawing.Size(378, 44);
            this.tbAction3.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbAction3.TabIndex = 18;
            this.tbAction3.Text = "CAD#12081#Zu viel zu tun, noch nicht alle Besonderheiten getestet - wir kennen da" +
    "s, melde dich einfach.s, melde dich einfach.";
            this.tbAction3.TooltipText = "";
            this.tbAction3.WordWrap = true;
            // 
            // tbAction4Header
            // 
            this.tbAction4Header.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAction4Header.Location = new System.Drawing.Point(10, 579);
            this.tbAction4Header.Margin = new System.Windows.Forms.Padding(4, 3, 0, 3);
            this.tbAction4Header.Name = "tbAction4Header";
            this.tbAction4Header.Size = new System.Drawing.Size(376, 19);
            this.tbAction4Header.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbAction4Header.TabIndex = 22;
            this.tbAction4Header.Text = "CAD#12083#Wie findest du PELVOLIN?";
            this.tbAction4Header.TooltipText = "";
            this.tbAction4Header.WordWrap = false;
            // 
            // tbAction4
            // 
            this.tbAction4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAction4.Location = new System.Drawing.Point(10, 600);
            this.tbAction4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbAction4.Name = "tbAction4";
            this.tbAction4.Size = new System.Drawing.Size(388, 40);
            this.tbAction4.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbAction4.TabIndex = 21;
            this.tbAction4.Text = "CAD#12084#Wir sind erst zufrieden, wenn du es bist. Sag uns deine Meinung.";
            this.tbAction4.TooltipText = "";
            this.tbAction4.WordWrap = true;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox1.Image = global::cadUIDotNet.Properties.Resources.expired_header;
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(606, 233);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 23;
            pictureBox1.TabStop = false;
            // 
            // btnAction4
            // 
            this.btnAction4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAction4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnAction4.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Min;
            this.btnAction4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction4.FlatAppearance.BorderSize = 0;
            this.btnAction4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAction4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAction4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAction4.Image = null;
            this.btnAction4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAction4.Label = "CAD#12085#Feedback geben";
            this.btnAction4.Location = new System.Drawing.Point(411, 604);
            this.btnAction4.Margin = new System.Windows.Forms.Padding(4);
            this.btnAction4.Name = "btnAction4";
            this.btnAction4.Size = new System.Drawing.Size(182, 26);
            this.btnAction4.TabIndex = 20;
            this.btnAction4.Text = "CAD#12085#Feedback geben";
            this.btnAction4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAction4.TooltipText = "";
            this.btnAction4.Click += new System.EventHandler(this.btnAction4_Click);
            // 
            // btnAction3
            // 
            this.btnAction3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAction3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnAction3.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Min;
            this.btnAction3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction3.FlatAppearance.BorderSize = 0;
            this.btnAction3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAction3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAction3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAction3.Image = null;
            this.btnAction3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAction3.Label = "CAD#12082#Verlängerung anfragen";
            this.btnAction3.Location = new System.Drawing.Point(411, 531);
            this.btnAction3.Margin = new System.Windows.Forms.Padding(4);
            this.btnAction3.Name = "btnAction3";
            this.btnAction3.Size = new System.Drawing.Size(182, 26);
            this.btnAction3.TabIndex = 17;
            this.btnAction3.Text = "CAD#12082#Verlängerung anfragen";
            this.btnAction3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAction3.TooltipText = "";
            this.btnAction3.Click += new System.EventHandler(this.btnAction3_Click);
            // 
            // btnAction2
            // 
            this.btnAction2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAction2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnAction2.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Min;
            this.btnAction2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction2.FlatAppearance.BorderSize = 0;
            this.btnAction2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAction2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAction2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAction2.Image = null;
            this.btnAction2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAction2.Label = "CAD#12079#Termin anfragen";
            this.btnAction2.Location = new System.Drawing.Point(411, 458);
            this.btnAction2.Margin = new System.Windows.Forms.Padding(4);
            this.btnAction2.Name = "btnAction2";
            this.btnAction2.Size = new System.Drawing.Size(182, 26);
            this.btnAction2.TabIndex = 7;
            this.btnAction2.Text = "CAD#12079#Termin anfragen";
            this.btnAction2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAction2.TooltipText = "";
            this.btnAction2.Click += new System.EventHandler(this.btnAction2_Click);
            // 
            // btnAction1
            // 
            this.btnAction1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAction1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.btnAction1.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Min;
            this.btnAction1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction1.FlatAppearance.BorderSize = 0;
            this.btnAction1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(45)))), ((int)(((byte)(38)))));
            this.btnAction1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAction1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAction1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnAction1.Image = null;
            this.btnAction1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAction1.Label = "CAD#12076#Angebot anfragen";
            this.btnAction1.Location = new System.Drawing.Point(411, 387);
            this.btnAction1.Margin = new System.Windows.Forms.Padding(4);
            this.btnAction1.Name = "btnAction1";
            this.btnAction1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAction1.Size = new System.Drawing.Size(182, 26);
            this.btnAction1.TabIndex = 5;
            this.btnAction1.Text = "CAD#12076#Angebot anfragen";
            this.btnAction1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAction1.TooltipText = "";
            this.btnAction1.Click += new System.EventHandler(this.btnAction1_Click);
            // 
            // tbAction1
            // 
            this.tbAction1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAction1.Location = new System.Drawing.Point(10, 391);
            this.tbAction1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tbAction1.Name = "tbAction1";
            this.tbAction1.Size = new System.Drawing.Size(378, 51);
            this.tbAction1.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.tbAction1.TabIndex = 24;
            this.tbAction1.Text = "CAD#12075#Hol dir die effizienteste 3D Planungssoftware für deinen Arbeitsalltag.";
            this.tbAction1.TooltipText = "";
            this.tbAction1.WordWrap = true;

            // panel1
            // 
            this.panel1.Controls.Add(pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(606, 233);
            this.panel1.TabIndex = 25;
            // 
            // FormLicenseExpired
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(606, 658);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbAction1);
            this.Controls.Add(this.tbAction4Header);
            this.Controls.Add(this.tbAction4);
            this.Controls.Add(this.btnAction4);
            this.Controls.Add(this.tbAction3Header);
            this.Controls.Add(this.tbAction3);
            this.Controls.Add(this.btnAction3);
            this.Controls.Add(this.tbAction2Header);
            this.Controls.Add(this.tbAction2);
            this.Controls.Add(this.tbAction1Header);
            this.Controls.Add(this.tbMainText);
            this.Controls.Add(this.tbHeader);
            this.Controls.Add(this.btnAction2);
            this.Controls.Add(this.btnAction1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicenseExpired";
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CAD#12071#Testversion abgelaufen";

            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
