/*
 * Shows a one-line title for the current issue selection in a user control. A null or empty list
 * gives a localized no-selection text, one issue gives its title with or without a number, and
 * several give a count. Callers pass a list through the Issues setter or UpdateIssues, and the
 * constructor starts with the empty case.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using BCF_Manager.UiHelpers;
using Configuration;

namespace BCF_Manager
{
    public sealed partial class UcIssuesTitle : UserControl
    {
        static void PrepareInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
        private IContainer components;
        private Panel pnlRoot;
        private Label lblIssueTitle;

        /// <summary>
        /// InitializeComponent has to run before ClearIssues, because ShowTitle writes to
        /// lblIssueTitle, which is null until InitializeComponent creates it.
        /// </summary>
        public UcIssuesTitle()
        {
            PrepareInstance(this);
            InitializeComponent();
            ClearIssues();
        }

        private void ClearIssues()
        { UpdateIssues(null); }

        /// <summary>
        /// The property is write-only; assigning null or an empty list shows the no-selection text.
        /// </summary>
        internal IList<NativeObject> Issues
        { set => UpdateIssues(value); }

        /// <summary>
        /// Redraw is turned off while the label text changes and turned back on afterwards; if
        /// ShowTitle throws, EnableRedraw is never reached.
        /// </summary>
        internal void UpdateIssues(IList<NativeObject> issues)
        { NativeMethods.DisableRedraw(this); ShowTitle(issues); NativeMethods.EnableRedraw(this); }

        void ShowTitle(IList<NativeObject> issues)
        {
            // A null list counts as zero, so null and empty lists take the same branch.
            var count = issues == null ? 0 : issues.Count;
            switch (count)
            {
                case 0:
                    lblIssueTitle.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_NO_ISSUE_SELECTED);
                    return;
                case 1:
                    var number = issues[0].GetIndex();
                    // int.MaxValue from GetIndex means the issue has no number, so only its
                    // description is formatted.
                    if (number == int.MaxValue)
                    {
                        lblIssueTitle.Text = string.Format(ResourceLookup.ResourceLookup.GetString(38308), issues[0].GetTitle());
                        return;
                    }

                    lblIssueTitle.Text = string.Format(ResourceLookup.ResourceLookup.GetString(38318), number, issues[0].GetTitle());
                    return;
                // Two or more issues; for example, three selected issues pass 3 as the format
                // argument.
                default:
                    lblIssueTitle.Text = string.Format(PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_QUICKED_MULTIISSUE_TITLE), issues.Count);
                    break;
            }
        }

        /// <summary>
        /// The components container is disposed only when disposing is true, before the base class
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlRoot = new Panel();
            lblIssueTitle = new Label();
            pnlRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            pnlRoot.BackColor = Color.Transparent;
            pnlRoot.Controls.Add(lblIssueTitle);
            pnlRoot.Dock = DockStyle.Fill;
            pnlRoot.Location = new Point(0, 0);
            pnlRoot.Name = ResourceLookup.ResourceLookup.GetString(37874);
            pnlRoot.Size = new Size(670, 22);
            pnlRoot.TabIndex = 0;
            // 
            // lblIssueTitle
            // 
            lblIssueTitle.AutoEllipsis = true;
            lblIssueTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblIssueTitle.BackColor = Color.Transparent;
            lblIssueTitle.Dock = DockStyle.Fill;
            lblIssueTitle.Location = new Point(0, 0);
            lblIssueTitle.Name = ResourceLookup.ResourceLookup.GetString(38338);
            lblIssueTitle.Padding = new Padding(6, 4, 6, 4);
            lblIssueTitle.Size = new Size(670, 22);
            lblIssueTitle.TabIndex = 1;
            lblIssueTitle.Text = ResourceLookup.ResourceLookup.GetString(38368);
            // 
            // UcIssuesTitle
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(pnlRoot);
            this.Name = ResourceLookup.ResourceLookup.GetString(38402);
            this.Size = new Size(670, 22);
            pnlRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
