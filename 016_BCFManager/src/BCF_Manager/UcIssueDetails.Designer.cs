using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BCF_Manager.IssueModels;

namespace BCF_Manager
{
    public sealed partial class UcIssueDetails : UserControl
    {
        #region Events

        // Events
        private static readonly object EVENT_ACTIVE_PAGE_CHANGED = new object();
        private static readonly object EVENT_ISSUECHANGED = new object();
        private static readonly object EVENT_COMMENTSSELECTIONCHANGED = new object();
        private static readonly object EVENT_COMMENTDOUBLECLICK = new object();
        private static readonly object EVENT_COMMENTSKEYDOWN = new object();
        private static readonly object EVENT_COMMENTSKEYUP = new object();
        private static readonly object EVENT_COMMENTQUICKACTIONITEMCLICK = new object();

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelDetailSelector = new System.Windows.Forms.Panel();
            this.radioSummary = new System.Windows.Forms.RadioButton();
            this.radioComments = new System.Windows.Forms.RadioButton();
            this.ucIssueComments = new UcIssueDetailComments();
            this.ucIssueSummary = new UcIssueDetailSummary();
            this.panelDetailControlContainer = new System.Windows.Forms.Panel();
            this.panelDetailSelector.SuspendLayout();
            this.panelDetailControlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDetailSelector
            // 
            this.panelDetailSelector.BackColor = System.Drawing.SystemColors.Control;
            this.panelDetailSelector.Controls.Add(this.radioSummary);
            this.panelDetailSelector.Controls.Add(this.radioComments);
            this.panelDetailSelector.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDetailSelector.Location = new System.Drawing.Point(0, 0);
            this.panelDetailSelector.Name = "panelDetailSelector";
            this.panelDetailSelector.Size = new System.Drawing.Size(480, 28);
            this.panelDetailSelector.TabIndex = 0;
            this.panelDetailSelector.Resize += new System.EventHandler(this.PanelDetailSelector_Resize);
            // 
            // radioComments
            // 
            this.radioComments.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioComments.Location = new System.Drawing.Point(0, 0);
            this.radioComments.Name = "radioComments";
            this.radioComments.Size = new System.Drawing.Size(160, 28);
            this.radioComments.TabIndex = 0;
            this.radioComments.TabStop = false;
            this.radioComments.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            this.radioComments.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioComments.UseVisualStyleBackColor = true;
            // 
            // radioSummary
            // 
            this.radioSummary.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioSummary.Location = new System.Drawing.Point(160, 0);
            this.radioSummary.Name = "radioSummary";
            this.radioSummary.Size = new System.Drawing.Size(160, 28);
            this.radioSummary.TabIndex = 1;
            this.radioSummary.TabStop = false;
            this.radioSummary.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            this.radioSummary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioSummary.UseVisualStyleBackColor = true;
            // 
            // panelDetailControlContainer
            // 
            this.panelDetailControlContainer.BackColor = System.Drawing.SystemColors.Control;
            this.panelDetailControlContainer.Controls.Add(this.ucIssueComments);
            this.panelDetailControlContainer.Controls.Add(this.ucIssueSummary);
            this.panelDetailControlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetailControlContainer.Location = new System.Drawing.Point(0, 28);
            this.panelDetailControlContainer.Name = "panelDetailControlContainer";
            this.panelDetailControlContainer.Size = new System.Drawing.Size(480, 292);
            this.panelDetailControlContainer.TabIndex = 1;
            // 
            // ucIssueComments
            // 
            this.ucIssueComments.Location = new System.Drawing.Point(0, 0);
            this.ucIssueComments.Name = "ucIssueComments";
            this.ucIssueComments.Size = new System.Drawing.Size(480, 292);
            this.ucIssueComments.TabIndex = 0;
            this.ucIssueComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucIssueComments.Visible = false;
            // 
            // ucIssueSummary
            // 
            this.ucIssueSummary.Location = new System.Drawing.Point(0, 0);
            this.ucIssueSummary.Name = "ucIssueSummary";
            this.ucIssueSummary.Size = new System.Drawing.Size(480, 292);
            this.ucIssueSummary.TabIndex = 1;
            this.ucIssueSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucIssueSummary.Visible = false;
            // 
            // UcIssueDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelDetailControlContainer);
            this.Controls.Add(this.panelDetailSelector);
            this.Name = "UcIssueDetails";
            this.Size = new System.Drawing.Size(480, 320);
            this.panelDetailSelector.ResumeLayout(false);
            this.panelDetailControlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #region Fields

        private Panel panelDetailSelector;
        private Panel panelDetailControlContainer;
        private RadioButton radioComments;
        private RadioButton radioSummary;
        private UcIssueDetailComments ucIssueComments;
        private UcIssueDetailSummary ucIssueSummary;
        private DetailPage mActivePage;
        private IList<NativeObject> mIssues;
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
