using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace SettingsDialog {
    partial class DlgSettings {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Declared for the designer; `InitializeComponent` creates and lays out every one of
        /// these, and `Dispose` releases them with the form.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.TextBox tb_Email;
        private System.Windows.Forms.Label lblEmail;
        /// <summary>
        /// This checkbox is hidden by the designer. Its `Checked` value is still loaded from
        /// `bProxyUse` when the dialog opens.
        /// </summary>
        private System.Windows.Forms.CheckBox chckProxy;
        private System.Windows.Forms.CheckBox chkKeepProjection;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox grpZoomTo;
        private System.Windows.Forms.CheckBox chkStayInOrtho;
        private System.Windows.Forms.Label lblZoomToExplanation;
        private System.Windows.Forms.GroupBox grpAdvProxy;
        private System.Windows.Forms.Button btnTestConnect;
        private System.Windows.Forms.TextBox txtProxyPort;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.TextBox txtProxyName;
        private System.Windows.Forms.TextBox txtProxyServer;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.Label lblProxyName;
        private System.Windows.Forms.Label lblProxyHost;
        private System.Windows.Forms.GroupBox grpViewName;
        private System.Windows.Forms.Label lblViewName;
        private System.Windows.Forms.TextBox txtViewName;
        private System.Windows.Forms.Label lblViewExtensionExplanation;
        private System.Windows.Forms.GroupBox grpSystem;
        private System.Windows.Forms.ComboBox cmbLanguages;
        private System.Windows.Forms.OpenFileDialog openFileImportLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Label lblProxy;
        private System.Windows.Forms.Label lblAssignedToExplanation;
        private System.Windows.Forms.CheckBox chkProxyEnabled;
        private System.Windows.Forms.CheckBox chkAllowStatisticsTracking;
        /// <summary>
        /// Hidden together with its label; the combo is never filled or read in this form.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCoordinateBase;
        private System.Windows.Forms.Label lblCoordinateBase;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // `components` holds only the tooltip. The controls themselves are disposed by the
            // base `Form` through its `Controls` collection.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Always call the base, even when `disposing` is false, so the window handle is
            // released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.grpZoomTo = new System.Windows.Forms.GroupBox();
            this.grpAdvProxy = new System.Windows.Forms.GroupBox();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.txtProxyName = new System.Windows.Forms.TextBox();
            this.txtProxyServer = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.lblProxyName = new System.Windows.Forms.Label();
            this.lblProxyHost = new System.Windows.Forms.Label();
            this.grpViewName = new System.Windows.Forms.GroupBox();
            this.lblViewName = new System.Windows.Forms.Label();
            this.txtViewName = new System.Windows.Forms.TextBox();
            this.lblViewExtensionExplanation = new System.Windows.Forms.Label();
            this.grpSystem = new System.Windows.Forms.GroupBox();
            this.chkAllowStatisticsTracking = new System.Windows.Forms.CheckBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguages = new System.Windows.Forms.ComboBox();
            this.openFileImportLanguage = new System.Windows.Forms.OpenFileDialog();
            this.lblAssignedToExplanation = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chckProxy = new System.Windows.Forms.CheckBox();
            this.chkKeepProjection = new System.Windows.Forms.CheckBox();
            this.chkStayInOrtho = new System.Windows.Forms.CheckBox();
            this.lblZoomToExplanation = new System.Windows.Forms.Label();
            this.tb_Email = new System.Windows.Forms.TextBox();
            this.btnTestConnect = new System.Windows.Forms.Button();
            this.lblProxy = new System.Windows.Forms.Label();
            this.chkProxyEnabled = new System.Windows.Forms.CheckBox();
            this.cmbCoordinateBase = new System.Windows.Forms.ComboBox();
            this.lblCoordinateBase = new System.Windows.Forms.Label();
            this.grpSettings.SuspendLayout();
            this.grpZoomTo.SuspendLayout();
            this.grpAdvProxy.SuspendLayout();
            this.grpViewName.SuspendLayout();
            this.grpSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSettings
            // 
            this.grpSettings.AccessibleName = GetResourceText(31438);
            this.grpSettings.Controls.Add(this.lblAssignedToExplanation);
            this.grpSettings.Controls.Add(this.tb_Email);
            this.grpSettings.Controls.Add(this.lblEmail);
            this.grpSettings.Location = new System.Drawing.Point(12, 6);
            this.grpSettings.Name = GetResourceText(31438);
            this.grpSettings.Size = new System.Drawing.Size(454, 70);
            this.grpSettings.TabIndex = 0;
            this.grpSettings.TabStop = false;
            // 
            // grpZoomTo
            // 
            this.grpZoomTo.AccessibleName = GetResourceText(31886);
            this.grpZoomTo.Controls.Add(this.cmbCoordinateBase);
            this.grpZoomTo.Controls.Add(this.lblCoordinateBase);
            this.grpZoomTo.Controls.Add(this.lblZoomToExplanation);
            this.grpZoomTo.Controls.Add(this.chkStayInOrtho);
            this.grpZoomTo.Location = new System.Drawing.Point(12, 82);
            this.grpZoomTo.Name = GetResourceText(31886);
            this.grpZoomTo.Size = new System.Drawing.Size(454, 99);
            this.grpZoomTo.TabIndex = 1;
            this.grpZoomTo.TabStop = false;
            this.grpZoomTo.Text = GetResourceText(31908);
            // 
            // grpAdvProxy
            // 
            this.grpAdvProxy.AccessibleName = GetResourceText(32202);
            this.grpAdvProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpAdvProxy.Controls.Add(this.chkProxyEnabled);
            this.grpAdvProxy.Controls.Add(this.lblProxy);
            this.grpAdvProxy.Controls.Add(this.btnTestConnect);
            this.grpAdvProxy.Controls.Add(this.txtProxyPort);
            this.grpAdvProxy.Controls.Add(this.lblProxyPort);
            this.grpAdvProxy.Controls.Add(this.txtProxyPassword);
            this.grpAdvProxy.Controls.Add(this.txtProxyName);
            this.grpAdvProxy.Controls.Add(this.txtProxyServer);
            this.grpAdvProxy.Controls.Add(this.lblProxyPassword);
            this.grpAdvProxy.Controls.Add(this.lblProxyName);
            this.grpAdvProxy.Controls.Add(this.lblProxyHost);
            this.grpAdvProxy.Location = new System.Drawing.Point(12, 271);
            this.grpAdvProxy.Name = GetResourceText(32202);
            this.grpAdvProxy.Size = new System.Drawing.Size(454, 215);
            this.grpAdvProxy.TabIndex = 3;
            this.grpAdvProxy.TabStop = false;
            this.grpAdvProxy.Text = GetResourceText(32228);
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(386, 100);
            this.txtProxyPort.Name = GetResourceText(32352);
            this.txtProxyPort.Size = new System.Drawing.Size(55, 20);
            this.txtProxyPort.TabIndex = 5;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AccessibleName = GetResourceText(32380);
            this.lblProxyPort.Location = new System.Drawing.Point(289, 103);
            this.lblProxyPort.Name = GetResourceText(32380);
            this.lblProxyPort.Size = new System.Drawing.Size(91, 13);
            this.lblProxyPort.TabIndex = 4;
            this.lblProxyPort.Text = GetResourceText(32408);
            this.lblProxyPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.AccessibleName = GetResourceText(32420);
            this.txtProxyPassword.Location = new System.Drawing.Point(136, 152);
            this.txtProxyPassword.Name = GetResourceText(32420);
            this.txtProxyPassword.PasswordChar = '•';
            this.txtProxyPassword.Size = new System.Drawing.Size(305, 20);
            this.txtProxyPassword.TabIndex = 9;
            // 
            // txtProxyName
            // 
            this.txtProxyName.AccessibleName = GetResourceText(32456);
            this.txtProxyName.Location = new System.Drawing.Point(136, 126);
            this.txtProxyName.Name = GetResourceText(32456);
            this.txtProxyName.Size = new System.Drawing.Size(305, 20);
            this.txtProxyName.TabIndex = 7;
            // 
            // txtProxyServer
            // 
            this.txtProxyServer.AccessibleName = GetResourceText(32484);
            this.txtProxyServer.Location = new System.Drawing.Point(136, 100);
            this.txtProxyServer.Name = GetResourceText(32484);
            this.txtProxyServer.Size = new System.Drawing.Size(140, 20);
            this.txtProxyServer.TabIndex = 3;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AccessibleName = GetResourceText(32516);
            this.lblProxyPassword.Location = new System.Drawing.Point(9, 155);
            this.lblProxyPassword.Name = GetResourceText(32516);
            this.lblProxyPassword.Size = new System.Drawing.Size(120, 13);
            this.lblProxyPassword.TabIndex = 8;
            this.lblProxyPassword.Text = GetResourceText(32552);
            // 
            // lblProxyName
            // 
            this.lblProxyName.AccessibleName = GetResourceText(32572);
            this.lblProxyName.Location = new System.Drawing.Point(9, 129);
            this.lblProxyName.Name = GetResourceText(32572);
            this.lblProxyName.Size = new System.Drawing.Size(120, 13);
            this.lblProxyName.TabIndex = 6;
            this.lblProxyName.Text = GetResourceText(32600);
            // 
            // lblProxyHost
            // 
            this.lblProxyHost.AccessibleName = GetResourceText(32620);
            this.lblProxyHost.Location = new System.Drawing.Point(9, 103);
            this.lblProxyHost.Name = GetResourceText(32620);
            this.lblProxyHost.Size = new System.Drawing.Size(120, 13);
            this.lblProxyHost.TabIndex = 2;
            this.lblProxyHost.Text = GetResourceText(32648);
            // 
            // grpViewName
            // 
            this.grpViewName.AccessibleName = GetResourceText(32666);
            this.grpViewName.Controls.Add(this.lblViewExtensionExplanation);
            this.grpViewName.Controls.Add(this.txtViewName);
            this.grpViewName.Controls.Add(this.lblViewName);
            this.grpViewName.Location = new System.Drawing.Point(12, 186);
            this.grpViewName.Name = GetResourceText(32666);
            this.grpViewName.Size = new System.Drawing.Size(454, 81);
            this.grpViewName.TabIndex = 2;
            this.grpViewName.TabStop = false;
            this.grpViewName.Text = GetResourceText(32692);
            // 
            // lblViewName
            // 
            this.lblViewName.AccessibleName = GetResourceText(32944);
            this.lblViewName.Location = new System.Drawing.Point(9, 27);
            this.lblViewName.Name = GetResourceText(32944);
            this.lblViewName.Size = new System.Drawing.Size(267, 13);
            this.lblViewName.TabIndex = 0;
            this.lblViewName.Text = GetResourceText(32970);
            // 
            // txtViewName
            // 
            this.txtViewName.AccessibleName = GetResourceText(32918);
            this.txtViewName.Location = new System.Drawing.Point(280, 24);
            this.txtViewName.MaxLength = 50;
            this.txtViewName.Name = GetResourceText(32918);
            this.txtViewName.Size = new System.Drawing.Size(164, 20);
            this.txtViewName.TabIndex = 1;
            // 
            // lblViewExtensionExplanation
            // 
            this.lblViewExtensionExplanation.AccessibleName = GetResourceText(32710);
            this.lblViewExtensionExplanation.Font = new System.Drawing.Font(GetResourceText(19396), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewExtensionExplanation.Location = new System.Drawing.Point(10, 49);
            this.lblViewExtensionExplanation.Name = GetResourceText(32710);
            this.lblViewExtensionExplanation.Size = new System.Drawing.Size(434, 29);
            this.lblViewExtensionExplanation.TabIndex = 3;
            this.lblViewExtensionExplanation.Text = GetResourceText(32768);
            // 
            // grpSystem
            // 
            this.grpSystem.AccessibleName = GetResourceText(33012);
            this.grpSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpSystem.Controls.Add(this.chkAllowStatisticsTracking);
            this.grpSystem.Controls.Add(this.cmbLanguages);
            this.grpSystem.Controls.Add(this.lblLanguage);
            this.grpSystem.Location = new System.Drawing.Point(12, 494);
            this.grpSystem.Name = GetResourceText(33038);
            this.grpSystem.Size = new System.Drawing.Size(453, 85);
            this.grpSystem.TabIndex = 4;
            this.grpSystem.TabStop = false;
            this.grpSystem.Text = GetResourceText(33060);
            // 
            // chkAllowStatisticsTracking
            // 
            this.chkAllowStatisticsTracking.AccessibleName = GetResourceText(33076);
            this.chkAllowStatisticsTracking.Location = new System.Drawing.Point(12, 53);
            this.chkAllowStatisticsTracking.Name = GetResourceText(33076);
            this.chkAllowStatisticsTracking.Size = new System.Drawing.Size(429, 17);
            this.chkAllowStatisticsTracking.TabIndex = 11;
            this.chkAllowStatisticsTracking.Text = GetResourceText(33132);
            this.chkAllowStatisticsTracking.UseVisualStyleBackColor = true;
            this.chkAllowStatisticsTracking.Click += new System.EventHandler(this.chkAllowStatisticsTracking_Click);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AccessibleName = GetResourceText(33214);
            this.lblLanguage.Location = new System.Drawing.Point(9, 25);
            this.lblLanguage.Name = GetResourceText(33214);
            this.lblLanguage.Size = new System.Drawing.Size(262, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = GetResourceText(33240);
            // 
            // cmbLanguages
            // 
            this.cmbLanguages.AccessibleName = GetResourceText(33186);
            this.cmbLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguages.FormattingEnabled = true;
            this.cmbLanguages.Location = new System.Drawing.Point(280, 22);
            this.cmbLanguages.Name = GetResourceText(33186);
            this.cmbLanguages.Size = new System.Drawing.Size(164, 21);
            this.cmbLanguages.TabIndex = 1;
            this.cmbLanguages.SelectedIndexChanged += new System.EventHandler(this.cmbLanguages_SelectedIndexChanged);
            // 
            // openFileImportLanguage
            // 
            this.openFileImportLanguage.Filter = GetResourceText(33278);
            this.openFileImportLanguage.ReadOnlyChecked = true;
            this.openFileImportLanguage.ShowReadOnly = true;
            this.openFileImportLanguage.Title = GetResourceText(33348);
            // 
            // lblAssignedToExplanation
            // 
            this.lblAssignedToExplanation.AccessibleName = GetResourceText(31464);
            this.lblAssignedToExplanation.BackColor = System.Drawing.Color.Transparent;
            this.lblAssignedToExplanation.Font = new System.Drawing.Font(GetResourceText(19396), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssignedToExplanation.Location = new System.Drawing.Point(10, 45);
            this.lblAssignedToExplanation.Name = GetResourceText(31464);
            this.lblAssignedToExplanation.Size = new System.Drawing.Size(434, 28);
            this.lblAssignedToExplanation.TabIndex = 11;
            this.lblAssignedToExplanation.Text = GetResourceText(31516);
            // 
            // lblEmail
            // 
            this.lblEmail.AccessibleName = GetResourceText(31670);
            this.lblEmail.Location = new System.Drawing.Point(9, 21);
            this.lblEmail.Name = GetResourceText(31670);
            this.lblEmail.Size = new System.Drawing.Size(120, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = GetResourceText(31690);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = GetResourceText(13030);
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(301, 594);
            this.btnOK.Name = GetResourceText(13030);
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 50;
            this.btnOK.Text = GetResourceText(13044);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = GetResourceText(13052);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(387, 594);
            this.btnCancel.Name = GetResourceText(13052);
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 60;
            this.btnCancel.Text = GetResourceText(13074);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chckProxy
            // 
            this.chckProxy.AccessibleName = GetResourceText(31704);
            this.chckProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chckProxy.AutoSize = true;
            this.chckProxy.Location = new System.Drawing.Point(182, 598);
            this.chckProxy.Name = GetResourceText(31704);
            this.chckProxy.Size = new System.Drawing.Size(101, 17);
            this.chckProxy.TabIndex = 30;
            this.chckProxy.Text = GetResourceText(31726);
            this.chckProxy.UseVisualStyleBackColor = true;
            this.chckProxy.Visible = false;
            // 
            // chkKeepProjection
            // 
            this.chkKeepProjection.AccessibleName = GetResourceText(31760);
            this.chkKeepProjection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkKeepProjection.Location = new System.Drawing.Point(12, 598);
            this.chkKeepProjection.Name = GetResourceText(31760);
            this.chkKeepProjection.Size = new System.Drawing.Size(237, 17);
            this.chkKeepProjection.TabIndex = 25;
            this.chkKeepProjection.Text = GetResourceText(31798);
            this.chkKeepProjection.UseVisualStyleBackColor = true;
            this.chkKeepProjection.Visible = false;
            // 
            // chkStayInOrtho
            // 
            this.chkStayInOrtho.AccessibleName = GetResourceText(32116);
            this.chkStayInOrtho.Location = new System.Drawing.Point(12, 48);
            this.chkStayInOrtho.Name = GetResourceText(32116);
            this.chkStayInOrtho.Size = new System.Drawing.Size(429, 17);
            this.chkStayInOrtho.TabIndex = 1;
            this.chkStayInOrtho.Text = GetResourceText(32148);
            this.chkStayInOrtho.UseVisualStyleBackColor = true;
            this.chkStayInOrtho.Click += new System.EventHandler(this.chkStayInOrtho_Click);
            // 
            // lblZoomToExplanation
            // 
            this.lblZoomToExplanation.AccessibleName = GetResourceText(31926);
            this.lblZoomToExplanation.Font = new System.Drawing.Font(GetResourceText(19396), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoomToExplanation.Location = new System.Drawing.Point(10, 66);
            this.lblZoomToExplanation.Name = GetResourceText(31926);
            this.lblZoomToExplanation.Size = new System.Drawing.Size(434, 28);
            this.lblZoomToExplanation.TabIndex = 2;
            this.lblZoomToExplanation.Text = GetResourceText(31970);
            this.lblZoomToExplanation.Visible = false;
            // 
            // tb_Email
            // 
            this.tb_Email.AccessibleName = GetResourceText(31650);
            this.tb_Email.Location = new System.Drawing.Point(136, 19);
            this.tb_Email.Margin = new System.Windows.Forms.Padding(12);
            this.tb_Email.Name = GetResourceText(31650);
            this.tb_Email.Size = new System.Drawing.Size(305, 20);
            this.tb_Email.TabIndex = 10;
            this.tb_Email.TextChanged += new System.EventHandler(this.tb_Email_TextChanged);
            // 
            // btnTestConnect
            // 
            this.btnTestConnect.AccessibleName = GetResourceText(31842);
            this.btnTestConnect.Location = new System.Drawing.Point(386, 178);
            this.btnTestConnect.Name = GetResourceText(31842);
            this.btnTestConnect.Size = new System.Drawing.Size(55, 23);
            this.btnTestConnect.TabIndex = 10;
            this.btnTestConnect.Text = GetResourceText(31874);
            this.btnTestConnect.UseVisualStyleBackColor = true;
            this.btnTestConnect.Click += new System.EventHandler(this.btnTestConnect_Click);
            // 
            // lblProxy
            // 
            this.lblProxy.AccessibleName = GetResourceText(32332);
            this.lblProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProxy.Font = new System.Drawing.Font(GetResourceText(19396), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxy.Location = new System.Drawing.Point(12, 48);
            this.lblProxy.Name = GetResourceText(32332);
            this.lblProxy.Size = new System.Drawing.Size(429, 49);
            this.lblProxy.TabIndex = 1;
            // 
            // chkProxyEnabled
            // 
            this.chkProxyEnabled.AccessibleName = GetResourceText(32256);
            this.chkProxyEnabled.Location = new System.Drawing.Point(12, 22);
            this.chkProxyEnabled.Name = GetResourceText(32256);
            this.chkProxyEnabled.Size = new System.Drawing.Size(429, 17);
            this.chkProxyEnabled.TabIndex = 0;
            this.chkProxyEnabled.Text = GetResourceText(32290);
            this.chkProxyEnabled.UseVisualStyleBackColor = true;
            this.chkProxyEnabled.CheckedChanged += new System.EventHandler(this.chkProxyEnabled_CheckedChanged);
            // 
            // cmbCoordinateBase
            // 
            this.cmbCoordinateBase.AccessibleName = GetResourceText(33500);
            this.cmbCoordinateBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCoordinateBase.FormattingEnabled = true;
            this.cmbCoordinateBase.Location = new System.Drawing.Point(280, 19);
            this.cmbCoordinateBase.Name = GetResourceText(33500);
            this.cmbCoordinateBase.Size = new System.Drawing.Size(164, 21);
            this.cmbCoordinateBase.Sorted = false;
            this.cmbCoordinateBase.TabIndex = 4;
            this.cmbCoordinateBase.Visible = false;
            // 
            // lblCoordinateBase
            // 
            this.lblCoordinateBase.AccessibleName = GetResourceText(33382);
            this.lblCoordinateBase.Location = new System.Drawing.Point(9, 22);
            this.lblCoordinateBase.Name = GetResourceText(33382);
            this.lblCoordinateBase.Size = new System.Drawing.Size(267, 13);
            this.lblCoordinateBase.TabIndex = 3;
            this.lblCoordinateBase.Text = GetResourceText(33420);
            this.lblCoordinateBase.Visible = false;
            // 
            // DlgSettings
            // 
            this.AccessibleName = GetResourceText(33538);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(478, 628);
            this.Controls.Add(this.chckProxy);
            this.Controls.Add(this.grpSystem);
            this.Controls.Add(this.grpViewName);
            this.Controls.Add(this.grpAdvProxy);
            this.Controls.Add(this.grpZoomTo);
            this.Controls.Add(this.chkKeepProjection);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = BcfManagerResources.Resources.Icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetResourceText(33538);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.grpZoomTo.ResumeLayout(false);
            this.grpAdvProxy.ResumeLayout(false);
            this.grpAdvProxy.PerformLayout();
            this.grpViewName.ResumeLayout(false);
            this.grpViewName.PerformLayout();
            this.grpSystem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
