/*
 * A tree item control for storey entries, based on the default manager item. ItemData returns the
 * base item data cast to the storey data type. The UpdateControl override always runs the base
 * update first, then hands the data and its size-changed flag to the typed overload. The typed
 * overload is only called when the data is storey item data.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
   /// <summary>
   /// Delivers a control which displays a tree-structure item.
   /// </summary>
   [ToolboxItem(false)]
   public class UserControlElementTreeMgrStoreyItem : UserControlElementTreeMgrDefaultItem
   {
      #region Constructor

      /// <summary>
      /// Constructor.
      /// </summary>
      public UserControlElementTreeMgrStoreyItem()
      {
         InitializeComponent();
      }

      #endregion Constructor

      #region Components

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #endregion Components

      #region Properties

      /// <summary>
      /// Gets the corresponding item data.
      /// </summary>
      public new UserControlElementTreeMgrStoreyItemData
         ItemData
      { get { return
        (UserControlElementTreeMgrStoreyItemData) base.ItemData; } }

      #endregion

      #region Content

      #region Update

      private void UpdateControl(UserControlElementTreeMgrStoreyItemData itemData, bool sizeChanged)
      {

      }

      #endregion //Update

      #endregion Content

      #region override methods

      protected override void UpdateControl(UpdateControlArgs args)
      {
         base.UpdateControl(args);
         // Item data of any other type skips the typed overload; the base update has already run
         // regardless.
         if ((args.ItemData != null) && (args.ItemData is UserControlElementTreeMgrStoreyItemData))
            UpdateControl((UserControlElementTreeMgrStoreyItemData)args.ItemData, args.SizeChanged);
      }


      /// <summary>
      /// This adds nothing and passes the menu item straight to the base implementation.
      /// </summary>
      public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
      {
         return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
      }

      /// <summary>
      /// Activating an item here triggers no action of its own.
      /// </summary>
      protected override void ProtectedActivateItem()
      { }
      #endregion override Methods

      #region Clean up

      protected override void Dispose(bool disposing)
      {
         // components is not assigned by InitializeComponent, so it can still be null at this
         // point.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion //Clean up

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         SuspendLayout();
         // 
         // UserControlElementTreeMgrStoreyItem
         // 
         AutoScaleDimensions = new SizeF(6F, 14F);
         AutoScaleMode = AutoScaleMode.Font;
         Name = "UserControlElementTreeMgrStoreyItem";
         Size = new Size(312, 118);
         ResumeLayout(false);
      }

      #endregion Windows Form Designer generated code
   }
}
