/*
 * Edits the maximum number of clipping planes for wall export through a text box, starting at 20.
 * The value is kept in wallMaxClipping_, not in the inherited SettingValue. The WallMaxClipping
 * setter stores it and calls UpdateControl, which writes it back into the text box. The box's
 * TextChanged handler parses the typed text, stores the result and calls UpdateData, while
 * isUpdating stops the text written by UpdateControl from being parsed again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Einstellung für den Export in ein IFC Dokument
    /// </summary>
    public class UserControlSettingExportWall : UserControlSettingExportBase
    {
        #region Constants

        /// <summary>
        /// Starting limit, used both as the initial value and as the fallback for text that does
        /// not parse.
        /// </summary>
        private const uint EXPORT_WALL_MAX_CLIPPING_PLANES = 20;

        #endregion

        #region Properties

        /// <summary>
        /// Raised while UpdateControl sets the text so the TextChanged handler does not treat it as
        /// user input; it keeps its default false until then.
        /// </summary>
        private bool isUpdating;

        private uint wallMaxClipping_ = EXPORT_WALL_MAX_CLIPPING_PLANES;
        public uint WallMaxClipping
        {
            get { return wallMaxClipping_; }
            set
            {
                wallMaxClipping_ = value;

                // Every assignment, the constructor's included, rewrites the text box, so
                // InitializeComponent has to run before the first set.
                UpdateControl();
            }
        }
        #endregion

        #region Creation

        /// <summary>
        /// Constructor
        /// </summary>
        public UserControlSettingExportWall()
            : base()
        {
            InitializeComponent();

            // Goes through the setter so the box starts out showing "20".
            this.WallMaxClipping = UserControlSettingExportWall.EXPORT_WALL_MAX_CLIPPING_PLANES;
        }
        #endregion

        #region Control Event Handling

        /// <summary>
        /// Control aktualisieren.
        /// </summary>
        protected override void UpdateControl()
        {
            this.isUpdating = true;

            // Any TextChanged this assignment raises is skipped by the handler because isUpdating
            // is true here.
            this.userControlTextBoxMaxClipping.Text = this.WallMaxClipping.ToString();

            this.isUpdating = false;
        }

        /// <summary>
        /// Eventhandler für die Änderung der Anzahl der Clippingebenen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Parameter</param>
        private void userControlTextBoxMaxClipping_TextChanged(object sender, EventArgs e)
        {
            if (!this.isUpdating)
            {
                // TryParse overwrites num, setting it to 0 on failure, so the else branch restores
                // the limit separately.
                UInt32 num = UserControlSettingExportWall.EXPORT_WALL_MAX_CLIPPING_PLANES;

                // Only digits within the uint range parse. Empty text, "-5", "abc" or a value
                // above 4294967295 falls back to 20, and the box keeps the typed text. Zero is
                // accepted. A leading zero is normalised, so "007" is shown as "7".
                if (UInt32.TryParse(this.userControlTextBoxMaxClipping.Text, out num))
                {
                    // The setter rewrites the box with the parsed number; the nested TextChanged
                    // is ignored because UpdateControl raises isUpdating first. Typing "12" stores
                    // 12 and leaves "12" in the box.
                    this.WallMaxClipping = num;
                }
                else
                {
                    // Writes the field rather than the property, so UpdateControl is not called
                    // and the typed text stays while the stored limit goes back to 20.
                    this.wallMaxClipping_ = UserControlSettingExportWall.EXPORT_WALL_MAX_CLIPPING_PLANES;
                }

                // Called for each edit not made by UpdateControl, whether or not the text parsed.
                UpdateData();
            }
        }

        #endregion

        #region Control Designer Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch does not run and
            // only base.Dispose does.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.userControlGroupBoxWallRep = new utilUIDotNet.Controls.ControlGroupBox();
            this.controlLabelMaxClipping = new utilUIDotNet.Controls.ControlLabel();
            this.userControlTextBoxMaxClipping = new utilUIDotNet.UserControls.UserControlTextBox();
            this.userControlGroupBoxWallRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxWallRep
            // 
            this.userControlGroupBoxWallRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxWallRep.Controls.Add(this.controlLabelMaxClipping);
            this.userControlGroupBoxWallRep.Controls.Add(this.userControlTextBoxMaxClipping);
            this.userControlGroupBoxWallRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxWallRep.Name = "userControlGroupBoxWallRep";
            this.userControlGroupBoxWallRep.Size = new System.Drawing.Size(496, 54);
            this.userControlGroupBoxWallRep.TabIndex = 6;
            this.userControlGroupBoxWallRep.TabStop = false;
            this.userControlGroupBoxWallRep.Text = "AR#880#Darstellung";
            // 
            // controlLabelMaxClipping
            // 
            this.controlLabelMaxClipping.AutoSize = true;
            this.controlLabelMaxClipping.Location = new System.Drawing.Point(6, 22);
            this.controlLabelMaxClipping.MaximumSize = new System.Drawing.Size(287, 19);
            this.controlLabelMaxClipping.Name = "controlLabelMaxClipping";
            this.controlLabelMaxClipping.Size = new System.Drawing.Size(284, 15);
            this.controlLabelMaxClipping.Style = utilUIDotNet.Controls.ControlLabelStyle.NORMAL;
            this.controlLabelMaxClipping.TabIndex = 16;
            this.controlLabelMaxClipping.Text = "AR#5426#Maximale Anzahl an Clippingebenen##IFC";
            this.controlLabelMaxClipping.TooltipText = "";
            this.controlLabelMaxClipping.WordWrap = true;
            // 
            // userControlTextBoxMaxClipping
            // 
            this.userControlTextBoxMaxClipping.AllowDrop = true;
            this.userControlTextBoxMaxClipping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlTextBoxMaxClipping.AutoSize = true;
            this.userControlTextBoxMaxClipping.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.userControlTextBoxMaxClipping.Location = new System.Drawing.Point(430, 21);
            this.userControlTextBoxMaxClipping.MaxLength = 32767;
            this.userControlTextBoxMaxClipping.Multiline = false;
            this.userControlTextBoxMaxClipping.Name = "userControlTextBoxMaxClipping";
            this.userControlTextBoxMaxClipping.PasswordChar = '\0';
            this.userControlTextBoxMaxClipping.ReadOnly = false;
            this.userControlTextBoxMaxClipping.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.userControlTextBoxMaxClipping.SelectedText = "";
            this.userControlTextBoxMaxClipping.Size = new System.Drawing.Size(50, 20);
            this.userControlTextBoxMaxClipping.TabIndex = 15;
            this.userControlTextBoxMaxClipping.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.userControlTextBoxMaxClipping.TextBoxDockStyle = utilUIDotNet.UserControls.UserControlTextBox.TextboxDockStyle.LEFT;
            this.userControlTextBoxMaxClipping.TooltipText = "";
            this.userControlTextBoxMaxClipping.WordWrap = false;
            this.userControlTextBoxMaxClipping.TextChanged += new System.EventHandler(this.userControlTextBoxMaxClipping_TextChanged);
            // 
            // UserControlSettingExportWall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxWallRep);
            this.Name = "UserControlSettingExportWall";
            this.Size = new System.Drawing.Size(509, 181);
            this.userControlGroupBoxWallRep.ResumeLayout(false);
            this.userControlGroupBoxWallRep.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxWallRep;
        private utilUIDotNet.Controls.ControlLabel controlLabelMaxClipping;
        private utilUIDotNet.UserControls.UserControlTextBox userControlTextBoxMaxClipping;
        #endregion
    }
}
