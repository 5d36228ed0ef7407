/*
 * Pairs a data object for one analysis tree row with the control that draws it. The data class
 * names and creates that control type. The control routes each update through the base class first
 * and then to a typed overload. Loading, menu handling and disposal otherwise fall through to the
 * base classes.
 */
using System.Windows.Forms;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using cadUIDotNet.Manager;
using utilUIDotNet.UserControls;
using utilUIDotNet.Controls;
using utilUIDotNet;

namespace arDotNet.Manager
{
    /// <summary>
    /// Row data for the analysis tree; the base class calls these overrides to learn which control
    /// shows the row and to create it.
    /// </summary>
    public class UserControlElementTreeMgrAnalysisItemDataAcCalcStructure : UserControlElementTreeMgrAnalysisItemDataBase
    {
        public UserControlElementTreeMgrAnalysisItemDataAcCalcStructure()
            : base()
        {
        }

        /// <summary>
        /// Returns the same type that GenerateControl creates, so both overrides must change
        /// together if the control type changes.
        /// </summary>
        protected override string GetControlType()
        {
            return typeof(UserControlElementTreeMgrAnalysisItemAcCalcStructure).Name;
        }

        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeMgrAnalysisItemAcCalcStructure();
        }

        /// <summary>
        /// Adds nothing beyond the base loading yet.
        /// </summary>
        protected override void LoadControl()
        {
            base.LoadControl();
        }
    }

    [System.ComponentModel.ToolboxItem(false)]
    public class UserControlElementTreeMgrAnalysisItemAcCalcStructure : cadUIDotNet.Manager.UserControlElementTreeMgrAnalysisItemBase
    {
        private System.ComponentModel.IContainer components = null;

        public UserControlElementTreeMgrAnalysisItemAcCalcStructure()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base holds data of another type, so use it
        /// only on rows created by the matching data class.
        /// </summary>
        public UserControlElementTreeMgrAnalysisItemDataAcCalcStructure ItemData
        {
            get { return (UserControlElementTreeMgrAnalysisItemDataAcCalcStructure)base.ItemData; }
        }

        /// <summary>
        /// Empty, so an update currently changes nothing beyond what the base UpdateControl already
        /// did.
        /// </summary>
        private void UpdateControl(UserControlElementTreeMgrAnalysisItemDataAcCalcStructure itemData, bool sizeChanged)
        {
        }

        /// <summary>
        /// Base handling runs first, so the typed overload always sees a control the base has
        /// already updated.
        /// </summary>
        protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
        {
            base.UpdateControl(args);

            if (args.ItemData != null)
            {
                // The as-cast yields null for data of another type, so such rows are skipped
                // silently instead of raising an exception.
                UserControlElementTreeMgrAnalysisItemDataAcCalcStructure itemData = args.ItemData as UserControlElementTreeMgrAnalysisItemDataAcCalcStructure;
                if (itemData != null)
                {
                    UpdateControl(itemData, args.SizeChanged);
                }
            }
        }

        /// <summary>
        /// Every menu command is left to the base item, and its result is returned as is.
        /// </summary>
        public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
        }

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose has work to do.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControlElementTreeMgrAnalysisItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "UserControlElementTreeMgrAnalysisItem";
            this.Size = new System.Drawing.Size(312, 110);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
