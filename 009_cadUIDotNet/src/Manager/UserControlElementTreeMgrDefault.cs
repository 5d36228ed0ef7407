/*
 * Tree control for manager windows that adds only layout settings (font scaling, name, 288x210
 * size) to UserControlElementTreeDefault; ToolboxItem(false) keeps it out of the designer toolbox.
 */
using System.ComponentModel;

namespace cadUIDotNet.Manager
{
    [ToolboxItem(false)]
    public class UserControlElementTreeMgrDefault : utilUIDotNet.UserControls.UserControlElementTreeDefault
    {
        private System.ComponentModel.IContainer components;

        public UserControlElementTreeMgrDefault()
        {
            InitializeComponent();
        }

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
            this.SuspendLayout();
            // 
            // UserControlElementTreeMgrDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControlElementTreeMgrDefault";
            this.Size = new System.Drawing.Size(288, 210);
            this.ResumeLayout(false);

        }
    }
}
