/*
 * A Windows Forms window that lays out a classification element tree to fill a panel and then
 * registers that tree with the base form through AddElement. The tree is exposed to callers as its
 * base type, and Dispose releases the designer container before the base cleanup runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;
using utilUIDotNet;

namespace cadUIDotNet.Manager
{
    /// <summary>
    /// 分類管理フォームクラス
    /// </summary>
    public class FormMgrClassify : FormMgrBase 
    {
        private System.ComponentModel.IContainer components = null;
        private utilUIDotNet.Controls.ControlPanel controlPanelClassify;
        private UserControlElementTreeMgrClassify userControlElementTreeMgrClassify;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMgrClassify()
        {
            // This must run before AddElement, because the tree field is null until
            // InitializeComponent creates it.
            InitializeComponent();

            //UserControlElementTreeを追加
            AddElement(userControlElementTreeMgrClassify);
        }

        /// <summary>
        /// Callers see only the UserControlElementTree members here, not the derived
        /// classify-specific type.
        /// </summary>
        public utilUIDotNet.UserControls.UserControlElementTree Tree
        {
            get { return userControlElementTreeMgrClassify; } 
        }

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Skipped when there is no container, and also during finalizer-driven disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を、コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.controlPanelClassify = new utilUIDotNet.Controls.ControlPanel();
            this.userControlElementTreeMgrClassify = new UserControlElementTreeMgrClassify();
            this.controlPanelClassify.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlPanelClassify
            // 
            this.controlPanelClassify.BorderColor = System.Drawing.Color.Empty;
            this.controlPanelClassify.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            this.controlPanelClassify.Controls.Add(this.userControlElementTreeMgrClassify);
            this.controlPanelClassify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanelClassify.Location = new System.Drawing.Point(0, 25);
            this.controlPanelClassify.Name = "controlPanelClassify";
            this.controlPanelClassify.Size = new System.Drawing.Size(287, 341);
            this.controlPanelClassify.TabIndex = 3;
            // 
            // userControlElementTreeMgrClassify
            // 
            this.userControlElementTreeMgrClassify.AllowDrop = true;
            this.userControlElementTreeMgrClassify.AutoHeight = false;
            this.userControlElementTreeMgrClassify.ContextMenuStripCount = 2;
            this.userControlElementTreeMgrClassify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlElementTreeMgrClassify.EnabledTree = false;
            this.userControlElementTreeMgrClassify.Font = new System.Drawing.Font("Arial", 8F);
            this.userControlElementTreeMgrClassify.LevelShifting = 16;
            this.userControlElementTreeMgrClassify.Location = new System.Drawing.Point(0, 0);
            this.userControlElementTreeMgrClassify.MultiSelect = false;
            this.userControlElementTreeMgrClassify.Name = "userControlElementTreeMgrClassify";
            this.userControlElementTreeMgrClassify.Size = new System.Drawing.Size(287, 341);
            this.userControlElementTreeMgrClassify.TabIndex = 4;
            this.userControlElementTreeMgrClassify.Updating = false;
            this.userControlElementTreeMgrClassify.Version = ((uint)(0u));
            // 
            // FormMgrClassify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 366);
            this.Controls.Add(this.controlPanelClassify);
            this.Name = "FormMgrClassify";
            this.Text = "FormMgrClassify";
            this.Controls.SetChildIndex(this.controlPanelClassify, 0);
            this.controlPanelClassify.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
