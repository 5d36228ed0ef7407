using System.Drawing;
using System.Windows.Forms;
using BcfManagerResources;
using PRIVIVEX;

namespace BCF_Manager
{
    /// <summary>
    /// Main dialog and controller of the BCF Manager UI.
    /// </summary>
    public partial class DlgMain : UserControl
    {
        #region Properties...
        /// <summary>
        /// Override the base font as loaded by the control
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                // Assignments are skipped in the designer and while the base font is null or
                // unchanged, so the issue table is never restyled with a null font and setting the
                // same font twice does no work.
                if (!this.DesignMode && base.Font != null && base.Font != value)
                {
                    base.Font = value;

                    // Passes base.Font after assignment so the table gets the font the control
                    // actually keeps.
                    MelreTia.SetVGTableTextFont(dgvIssues, base.Font);
                }
            }
        }
        #endregion Properties
    }
}
