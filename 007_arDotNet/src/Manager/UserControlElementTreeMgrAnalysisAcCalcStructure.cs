/*
 * Element tree for the analysis form that places its first item differently from the rest. The
 * first entry of AllItemList gets indent 0, the tree's full width, zero height and a forced
 * expanded state. Every other item is placed by the base class.
 */
using System.Drawing;
using System.Windows.Forms;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using cadUIDotNet.Manager;
using utilUIDotNet.UserControls;
using utilUIDotNet.Util;
using utilUIDotNet.Controls.Basic;
using arDotNet.Provider.Cad;
using arDotNet.Provider;
using utilUIDotNet.Controls;
using cadUIDotNet;

namespace arDotNet.Manager
{
    [System.ComponentModel.ToolboxItem(true)]
    public class UserControlElementTreeMgrAnalysisAcCalcStructure : cadUIDotNet.Manager.UserControlElementTreeMgrAnalysisBase
    {
        private System.ComponentModel.IContainer components = null;

        public UserControlElementTreeMgrAnalysisAcCalcStructure()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Example: with three items, the first gets X 0 and Size (tree width, 0) and stays
        /// expanded, while items two and three get base.GetItemPosX(itemData, posX).
        /// </summary>
        protected override int GetItemPosX(UserControlElementTreeItemData itemData, int posX)
        {
            // The Count check avoids indexing an empty list, and ReferenceEquals matches only that
            // exact object, never an equal copy.
            if (AllItemList.Count > 0 && object.ReferenceEquals(AllItemList[0], itemData))
            {
                // Zero height and forced expansion let the first item act as a root whose children
                // show directly without a visible row.
                itemData.Size = new Size(this.Size.Width, 0);
                itemData.Expanded = true;
                return 0;
            }

            return base.GetItemPosX(itemData, posX);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the base class does the real
            // cleanup.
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
            // UserControlElementTreeMgrAnalysisAcCalcStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControlElementTreeMgrAnalysisAcCalcStructure";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
