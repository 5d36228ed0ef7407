/*
 * Wraps the WPF view in a Windows Forms host window, registers that view with the shared model and
 * connects at once, so the view exists before Connect reads its credential fields.
 */
using System.Windows.Forms;
using System.ComponentModel;
using cadUIDotNet.Manager;
using CutilDotNet.Translation;

namespace GarmeVik
{
    public class FormMgrBELNOROBim : FormMgrBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHost;
        private BELNOROBimServiceView belnoroBimServiceView;

        public FormMgrBELNOROBim()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this translated title replaces the one the
            // designer code assigns.
            Text = TrtMsg.Get(TrtMsg.Group.Basis, 11913, "BELNORO-BIM Plugin");

            BELNOROBimServiceModel.Instance.SetView(belnoroBimServiceView);
            BELNOROBimServiceModel.Instance.Connect();
        }

        private void FormMgrBELNOROBim_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is always cancelled, so the form stays open.
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.belnoroBimServiceView = new BELNOROBimServiceView();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(0, 25);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(512, 743);
            this.elementHost.TabIndex = 1;
            this.elementHost.Text = "elementHost";
            this.elementHost.Child = belnoroBimServiceView;
            // 
            // FormMgrBELNOROBim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 768);
            this.Controls.Add(this.elementHost);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormMgrBELNOROBim";
            Text = "CAD#11913#BELNORO-BIM Plugin";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMgrBELNOROBim_FormClosing);
            this.Controls.SetChildIndex(this.elementHost, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
