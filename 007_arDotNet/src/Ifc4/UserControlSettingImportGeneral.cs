/*
 * A settings page for IFC import options that exposes each option as a typed property read from
 * and written to its own control. Two group boxes of radio buttons supply Int16 choices, and four
 * check boxes supply flags. Every control change calls UpdateData. A change of load type or coding
 * level also notifies the parent FormIfc4ImportSetting, but only when TryGetParent finds one. The
 * auto-fill check box is enabled only while the Obstat check box is both enabled and checked, and
 * UpdateObstat reapplies that rule whenever either of those states can change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace arDotNet.Ifc4
{
    /// <summary>
    /// IFCインポート設定ダイアログの一般ページ
    /// </summary>
    public class UserControlSettingImportGeneral : UserControlSettingImportBase
    {
        #region プロパティ

        /// <summary>
        /// コーディングレベル ( 1 = 建築オブジェクトを作図, 2 = 形状のみ配置 )
        /// </summary>
        public Int16 CodingLevel
        {
            get {
                // GetValue reports the selected radio button's Value through the out parameter: 1
                // for MakeArchitectureObjects and 2 for OnlyGeometry, as set in
                // InitializeComponent.
                userControlGroupBoxCodingLevel.GetValue(out Int16 value);
                return value;
            }
            set { userControlGroupBoxCodingLevel.SetValue( value ); }
        }
        /// <summary>
        /// ロードタイプ ( 1 = 新規に開く, 2 = 図面に追加 )
        /// </summary>
        public Int16 LoadType
        {
            get {
                // The radio buttons here carry Value 1 for LoadNew and 2 for LoadAppend, which
                // matches the numbers in the summary above.
                userControlGroupBoxLoadType.GetValue(out Int16 value);
                return value;
            }
            set { userControlGroupBoxLoadType.SetValue( value ); }
        }
        /// <summary>
        /// プロパティのCal値生成
        /// </summary>
        public bool CalcGenerate
        {
            get { return checkBoxCalcGenerate.Checked; }
            set { checkBoxCalcGenerate.Checked = value; }
        }
        /// <summary>
        /// 「Obstat」プロパティ利用フラグ
        /// </summary>
        public bool ObstatEnabled
        {
            get { return checkBoxObstatEnabled.Checked; }
            set
            {
                // The check box is set first so that UpdateObstat reads the new Checked state.
                checkBoxObstatEnabled.Checked = value;
                // Called directly so the auto-fill box's enabled state follows the new value right
                // away.
                UpdateObstat();
            }
        }
        /// <summary>
        /// 「Obstat」プロパティに基づいて開口を自動充填するか
        /// </summary>
        public bool ObstatAutoFillOpen
        {
            get { return checkBoxObstatAutoFillOpen.Checked; }
            set { checkBoxObstatAutoFillOpen.Checked = value; }
        }
        /// <summary>
        /// プロパティ名'LoadBearing'のBOOL値チェックの有無
        /// </summary>
        public bool UseLoadBearing
        {
            get { return checkBoxUseLoadBearing.Checked; }
            set { checkBoxUseLoadBearing.Checked = value; }
        }
        /// <summary>
        /// ロードパラメータの変更を無効化するか
        /// </summary>
        public bool DisableLoadParam
        {
            // Write-only, so callers cannot read the lock state back. Only the two load radio
            // buttons are disabled; the group box and its current selection stay as they are.
            set
            {
                userControlRadioButtonLoadAppend.Enabled = !value;
                userControlRadioButtonLoadNew.Enabled = !value;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlSettingImportGeneral()
            : base()
        {
            // Must run before UpdateObstat, because it creates the check boxes that UpdateObstat
            // reads.
            InitializeComponent();

            // The designer starts ObstatEnabled as checked, so the auto-fill box starts enabled.
            UpdateObstat();
        }

        /// <summary>
        /// プロパティのCal値生成を変更可能にするか設定するフラグ
        /// </summary>
        /// <param name="flag">true = 変更可能</param>
        public void EnableCalcGenerateUI( bool flag )
        {
            // Only the check box's Enabled state changes. Its Checked value is kept, and
            // CalcGenerate still returns it.
            checkBoxCalcGenerate.Enabled = flag;
        }

        /// <summary>
        /// 「Obstat」プロパティの利用を変更可能にするか設定するフラグ
        /// </summary>
        /// <param name="flag">true = 利用可能</param>
        public void EnableObstatUI( bool flag )
        {
            checkBoxObstatEnabled.Enabled = flag;
            // Disabling the Obstat box must also disable auto-fill. For example,
            // EnableObstatUI(false) makes UpdateObstat compute false && checked, which gives
            // false.
            UpdateObstat();
        }

        /// <summary>
        /// Obstat用のUI更新
        /// </summary>
        private void UpdateObstat()
        {
            // Only Enabled is changed; Checked is left alone. With Enabled true and Checked false
            // the result is false, and ObstatAutoFillOpen still returns whatever it held before.
            checkBoxObstatAutoFillOpen.Enabled = checkBoxObstatEnabled.Enabled && checkBoxObstatEnabled.Checked;
        }


        #region UIイベント

        /// <summary>
        /// ロードタイプ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlGroupBoxLoadType_CheckedChanged(object sender, EventArgs e)
        {
            // The parent is notified only when this page is hosted in a FormIfc4ImportSetting.
            // Otherwise only UpdateData runs.
            if (TryGetParent(out FormIfc4ImportSetting parent)) {
                parent.UpdatePosition();
            }

            UpdateData();
        }

        /// <summary>
        /// コーディングレベル
        /// </summary>
		private void userControlGroupBoxCodingLevel_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the load-type handler, but the parent's UpdateCodingLevel is called
            // instead.
            if (TryGetParent(out FormIfc4ImportSetting parent)) {
                parent.UpdateCodingLevel();
            }

            UpdateData();
        }

        /// <summary>
        /// プロパティ設定
        /// </summary>
        private void userControlGroupBoxObstat_CheckedChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// プロパティ「Obstat」
        /// </summary>
        private void checkBoxObstatEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // UpdateData runs before UpdateObstat adjusts the auto-fill box's enabled state.
            UpdateData();
            UpdateObstat();
        }

        /// <summary>
        /// プロパティ「Cal値生成」
        /// </summary>
		private void checkBoxCalcGenerate_CheckedChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// プロパティ「Obstatによる開口自動充填」
        /// </summary>
        private void checkBoxObstatAutoFillOpen_CheckedChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// プロパティ「LoadBearing」
        /// </summary>
        private void checkBoxUseLoadBearing_CheckedChanged(object sender, EventArgs e)
        {
            UpdateData();
        }


        #endregion

        #region 表示デザイナにより自動生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each pair of radio buttons is told apart only by Value (1 or 2) inside its group box.
        /// The group box is what reads and sets the choice.
        /// </summary>
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonOnlyGeometry;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonMakeArchitectureObjects;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonLoadAppend;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonLoadNew;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxLoadType;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCodingLevel;
        /// <summary>
        /// The CheckedChanged event of this box is wired to
        /// userControlGroupBoxObstat_CheckedChanged, which only calls UpdateData.
        /// </summary>
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxProperties;
        private utilUIDotNet.UserControls.UserControlCheckBox checkBoxCalcGenerate;
        private utilUIDotNet.UserControls.UserControlCheckBox checkBoxObstatEnabled;
        private utilUIDotNet.UserControls.UserControlCheckBox checkBoxObstatAutoFillOpen;
        private utilUIDotNet.UserControls.UserControlCheckBox checkBoxUseLoadBearing;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true. The base call still runs in
            // both cases and disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlRadioButtonMakeArchitectureObjects = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonOnlyGeometry = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonLoadAppend = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonLoadNew = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlGroupBoxLoadType = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlGroupBoxCodingLevel = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlGroupBoxProperties = new utilUIDotNet.Controls.ControlGroupBox();
            this.checkBoxCalcGenerate = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.checkBoxObstatEnabled = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.checkBoxObstatAutoFillOpen = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.checkBoxUseLoadBearing = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxLoadType.SuspendLayout();
            this.userControlGroupBoxCodingLevel.SuspendLayout();
            this.userControlGroupBoxProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlRadioButtonMakeArchitectureObjects
            // 
            this.userControlRadioButtonMakeArchitectureObjects.AllowDrop = true;
            this.userControlRadioButtonMakeArchitectureObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonMakeArchitectureObjects.Checked = false;
            this.userControlRadioButtonMakeArchitectureObjects.Label = "AR#4329#Architekturobjekte erzeugen";
            this.userControlRadioButtonMakeArchitectureObjects.Location = new System.Drawing.Point(12, 11);
            this.userControlRadioButtonMakeArchitectureObjects.Name = "userControlRadioButtonMakeArchitectureObjects";
            this.userControlRadioButtonMakeArchitectureObjects.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonMakeArchitectureObjects.TabIndex = 2;
            this.userControlRadioButtonMakeArchitectureObjects.Value = ((short)(1));
            // 
            // userControlRadioButtonOnlyGeometry
            // 
            this.userControlRadioButtonOnlyGeometry.AllowDrop = true;
            this.userControlRadioButtonOnlyGeometry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonOnlyGeometry.Checked = false;
            this.userControlRadioButtonOnlyGeometry.Label = "AR#4330#Nur Geometrie erzeugen";
            this.userControlRadioButtonOnlyGeometry.Location = new System.Drawing.Point(12, 32);
            this.userControlRadioButtonOnlyGeometry.Name = "userControlRadioButtonOnlyGeometry";
            this.userControlRadioButtonOnlyGeometry.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonOnlyGeometry.TabIndex = 3;
            this.userControlRadioButtonOnlyGeometry.Value = ((short)(2));
            // 
            // userControlRadioButtonLoadAppend
            // 
            this.userControlRadioButtonLoadAppend.AllowDrop = true;
            this.userControlRadioButtonLoadAppend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonLoadAppend.Checked = false;
            this.userControlRadioButtonLoadAppend.Label = "AR#4344#IFC - Datei zur aktuellen Zeichnung hinzufügen";
            this.userControlRadioButtonLoadAppend.Location = new System.Drawing.Point(12, 32);
            this.userControlRadioButtonLoadAppend.Name = "userControlRadioButtonLoadAppend";
            this.userControlRadioButtonLoadAppend.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonLoadAppend.TabIndex = 1;
            this.userControlRadioButtonLoadAppend.Value = ((short)(2));
            // 
            // userControlRadioButtonLoadNew
            // 
            this.userControlRadioButtonLoadNew.AllowDrop = true;
            this.userControlRadioButtonLoadNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonLoadNew.Checked = false;
            this.userControlRadioButtonLoadNew.Label = "AR#4343#IFC - Datei als neue Zeichnung laden";
            this.userControlRadioButtonLoadNew.Location = new System.Drawing.Point(12, 11);
            this.userControlRadioButtonLoadNew.Name = "userControlRadioButtonLoadNew";
            this.userControlRadioButtonLoadNew.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonLoadNew.TabIndex = 0;
            this.userControlRadioButtonLoadNew.Value = ((short)(1));
            // 
            // userControlGroupBoxLoadType
            // 
            this.userControlGroupBoxLoadType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxLoadType.Controls.Add(this.userControlRadioButtonLoadAppend);
            this.userControlGroupBoxLoadType.Controls.Add(this.userControlRadioButtonLoadNew);
            this.userControlGroupBoxLoadType.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxLoadType.Name = "userControlGroupBoxLoadType";
            this.userControlGroupBoxLoadType.Size = new System.Drawing.Size(496, 64);
            this.userControlGroupBoxLoadType.TabIndex = 2;
            this.userControlGroupBoxLoadType.TabStop = false;
            this.userControlGroupBoxLoadType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxLoadType_CheckedChanged);
            // 
            // userControlGroupBoxCodingLevel
            // 
            this.userControlGroupBoxCodingLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonOnlyGeometry);
            this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlRadioButtonMakeArchitectureObjects);
            this.userControlGroupBoxCodingLevel.Location = new System.Drawing.Point(3, 70);
            this.userControlGroupBoxCodingLevel.Name = "userControlGroupBoxCodingLevel";
            this.userControlGroupBoxCodingLevel.Size = new System.Drawing.Size(496, 64);
            this.userControlGroupBoxCodingLevel.TabIndex = 3;
            this.userControlGroupBoxCodingLevel.TabStop = false;
            this.userControlGroupBoxCodingLevel.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCodingLevel_CheckedChanged);
            // 
            // userControlGroupBoxProperties
            // 
            this.userControlGroupBoxProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxProperties.Controls.Add(this.checkBoxCalcGenerate);
            this.userControlGroupBoxProperties.Controls.Add(this.checkBoxObstatEnabled);
            this.userControlGroupBoxProperties.Controls.Add(this.checkBoxObstatAutoFillOpen);
            this.userControlGroupBoxProperties.Controls.Add(this.checkBoxUseLoadBearing);
            this.userControlGroupBoxProperties.Location = new System.Drawing.Point(3, 137);
            this.userControlGroupBoxProperties.Name = "userControlGroupBoxProperties";
            this.userControlGroupBoxProperties.Size = new System.Drawing.Size(496, 106);
            this.userControlGroupBoxProperties.TabIndex = 3;
            this.userControlGroupBoxProperties.TabStop = false;
            this.userControlGroupBoxProperties.CheckedChanged += new System.EventHandler(this.userControlGroupBoxObstat_CheckedChanged);
            // 
            // checkBoxCalcGenerate
            // 
            this.checkBoxCalcGenerate.AllowDrop = true;
            this.checkBoxCalcGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxCalcGenerate.AutoSize = true;
            this.checkBoxCalcGenerate.Caption = "AR#4522#Eigenschaften für freie Objekte erzeugen";
            this.checkBoxCalcGenerate.Checked = false;
            this.checkBoxCalcGenerate.Location = new System.Drawing.Point(14, 11);
            this.checkBoxCalcGenerate.Name = "checkBoxCalcGenerate";
            this.checkBoxCalcGenerate.Size = new System.Drawing.Size(478, 25);
            this.checkBoxCalcGenerate.TabIndex = 4;
            this.checkBoxCalcGenerate.CheckedChanged += new System.EventHandler(this.checkBoxCalcGenerate_CheckedChanged);
            // 
            // checkBoxObstatEnabled
            // 
            this.checkBoxObstatEnabled.AllowDrop = true;
            this.checkBoxObstatEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxObstatEnabled.AutoSize = true;
            this.checkBoxObstatEnabled.Caption = "AR#5518#Umbaustatus berücksichtigen";
            this.checkBoxObstatEnabled.Checked = true;
            this.checkBoxObstatEnabled.Location = new System.Drawing.Point(14, 32);
            this.checkBoxObstatEnabled.Name = "checkBoxObstatEnabled";
            this.checkBoxObstatEnabled.Size = new System.Drawing.Size(478, 25);
            this.checkBoxObstatEnabled.TabIndex = 4;
            this.checkBoxObstatEnabled.CheckedChanged += new System.EventHandler(this.checkBoxObstatEnabled_CheckedChanged);
            // 
            // checkBoxObstatAutoFillOpen
            // 
            this.checkBoxObstatAutoFillOpen.AllowDrop = true;
            this.checkBoxObstatAutoFillOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxObstatAutoFillOpen.AutoSize = true;
            this.checkBoxObstatAutoFillOpen.Caption = "AR#5519#Öffnungen automatisch ausfüllen";
            this.checkBoxObstatAutoFillOpen.Checked = false;
            this.checkBoxObstatAutoFillOpen.Location = new System.Drawing.Point(34, 53);
            this.checkBoxObstatAutoFillOpen.Name = "checkBoxObstatAutoFillOpen";
            this.checkBoxObstatAutoFillOpen.Size = new System.Drawing.Size(458, 25);
            this.checkBoxObstatAutoFillOpen.TabIndex = 4;
            this.checkBoxObstatAutoFillOpen.CheckedChanged += new System.EventHandler(this.checkBoxObstatAutoFillOpen_CheckedChanged);
            // 
            // checkBoxUseLoadBearing
            // 
            this.checkBoxUseLoadBearing.AllowDrop = true;
            this.checkBoxUseLoadBearing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxUseLoadBearing.AutoSize = true;
            this.checkBoxUseLoadBearing.Caption = "AR#5615#Eigenschaft \'LoadBearing\' berücksichtigen##do not translate \'LoadBearing\'";
            this.checkBoxUseLoadBearing.Checked = true;
            this.checkBoxUseLoadBearing.Location = new System.Drawing.Point(14, 74);
            this.checkBoxUseLoadBearing.Name = "checkBoxUseLoadBearing";
            this.checkBoxUseLoadBearing.Size = new System.Drawing.Size(478, 25);
            this.checkBoxUseLoadBearing.TabIndex = 4;
            this.checkBoxUseLoadBearing.CheckedChanged += new System.EventHandler(this.checkBoxUseLoadBearing_CheckedChanged);
            // 
            // UserControlSettingImportGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxLoadType);
            this.Controls.Add(this.userControlGroupBoxCodingLevel);
            this.Controls.Add(this.userControlGroupBoxProperties);
            this.Name = "UserControlSettingImportGeneral";
            this.Size = new System.Drawing.Size(509, 252);
            this.userControlGroupBoxLoadType.ResumeLayout(false);
            this.userControlGroupBoxCodingLevel.ResumeLayout(false);
            this.userControlGroupBoxProperties.ResumeLayout(false);
            this.userControlGroupBoxProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
