/*
 * Tree item control for manager windows, built on UserControlElementTreeDefaultItem. It narrows
 * ItemData to UserControlElementTreeMgrDefaultItemData. It also hooks the update path so that,
 * after the base update, the tree item data and the size-changed flag go to a private overload.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace cadUIDotNet.Manager
{
    [ToolboxItem(false)]
    public class UserControlElementTreeMgrDefaultItem : utilUIDotNet.UserControls.UserControlElementTreeDefaultItem
    {
        private System.ComponentModel.IContainer components;

        public UserControlElementTreeMgrDefaultItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base holds item data of another type, and
        /// gives null when the base has none. Only UserControlElementTreeMgrDefaultItemData or a
        /// subclass of it, such as the assembly data, fits here.
        /// </summary>
        public new UserControlElementTreeMgrDefaultItemData ItemData
        {
            get
            {
                return (UserControlElementTreeMgrDefaultItemData)base.ItemData;
            }
        }
        #region Control
        /// <summary>
        /// Receives the tree item data and whether the size changed. It has no body, so the
        /// override below adds nothing beyond the base update.
        /// </summary>
        private void UpdateControl(utilUIDotNet.UserControls.UserControlElementTreeItemData itemData, bool sizeChanged)
        {

        }

        /// <summary>
        /// The base update runs first. The private overload is reached only when ItemData is a
        /// UserControlElementTreeItemData.
        /// </summary>
        protected override void UpdateControl(UpdateControlArgs args)
        {
            base.UpdateControl(args);

            if (null != args.ItemData && args.ItemData is utilUIDotNet.UserControls.UserControlElementTreeItemData)
            {
                UpdateControl((utilUIDotNet.UserControls.UserControlElementTreeItemData)args.ItemData, args.SizeChanged);
            }
        }
        #endregion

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
            // UserControlElementTreeMgrDefaultItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControlElementTreeMgrDefaultItem";
            this.Size = new System.Drawing.Size(389, 363);
            this.ResumeLayout(false);

        }
    }
}
