using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BCF_Manager;
using CutilDotNet.Translation;
using cadUIDotNet.Manager;
using static utilUIDotNet.utilUI;
using AppInterface.Properties;

namespace jaltaTraDotNet
{
    /// <summary>
    /// Implementation of user interface for the dialog window.
    /// </summary>
    public class JaltaTraView : FormMgrBase
    {
        /// <summary>
        /// Takes in a model aka an instance of the jaltaTraDotNet dll singleton and then links them to the UI dialog.
        /// </summary>
        /// <param name="model">The jaltaTraDotNet dll instance.</param>
        public JaltaTraView(JaltaTraInterface model)
        {
            ////
            //// user interface configuration
            ////
            this.InitializeComponent();

            // Initialize the dialog
            this.dlgJaltaTra.Initialize();

            // Force the applet dialog to link to the default catia text color
            this.dlgJaltaTra.ForeColor = Colors.DefaultTextColor;

            // Translate the window title
            this.Text = TrtMsg.Get(TrtMsg.Group.CAD, 11835, "JaltaTra Plugin");

            // Set source of data model and launch the UI
            this.model_ = model;

            // Register the view with the model
            this.model_.SetView(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">If we were disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this guard only disposes it when
            // something else sets it; the base Dispose still runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// On Window Close.
        /// </summary>
        /// <param name="sender">Where the signal is sent from.</param>
        /// <param name="e">The emitted signal.</param>
        private void wJaltaTraView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Let the dlgJaltaTra handle saving on exit
            if (!this.dlgJaltaTra.SaveOnExit(true))
            {
                // Stop the closing process
                e.Cancel = true;
                // When SaveOnExit returns false, Cancel keeps the form open so unsaved work is not
                // lost; returning true lets the close go ahead.
                return;
            }
        }

        /// <summary>
        /// Initialize the user interface.
        /// </summary>
        private void InitializeComponent()
        {
            dlgJaltaTra = new DlgMain();
            SuspendLayout();
            // 
            // dlgJaltaTra
            // 
            dlgJaltaTra.AccessibleName = "DlgMain";
            dlgJaltaTra.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dlgJaltaTra.AutoValidate = AutoValidate.EnablePreventFocusChange;
            dlgJaltaTra.Enabled = false;
            dlgJaltaTra.FilterText = "";
            dlgJaltaTra.Location = new Point(10, 11);
            dlgJaltaTra.Name = "dlgJaltaTra";
            dlgJaltaTra.Size = new Size(588, 675);
            dlgJaltaTra.TabIndex = 0;
            // 
            // jaltaTraView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(610, 696);
            Controls.Add(dlgJaltaTra);
            Margin = new Padding(2);
            Name = "JaltaTraView";
            Text = "CAD#11835#JaltaTra Plugin";
            FormClosing += wJaltaTraView_FormClosing;
            ResumeLayout(false);
            this.Icon = Resources.JaltaTra_Icon;
        }

        /// <summary>
        /// Internal reference to model. "getter"
        /// </summary>
        private JaltaTraInterface model_;

        /// <summary>
        /// Component that contains all UI components for this view.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Main UI window.
        /// </summary>
        private DlgMain dlgJaltaTra;
    }
}
