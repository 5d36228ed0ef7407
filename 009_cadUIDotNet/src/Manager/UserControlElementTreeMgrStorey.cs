using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
   /// <summary>
   /// Delivers a control which displays a tree-structure.
   /// </summary>
   [ToolboxItem(true)]
   public class UserControlElementTreeMgrStorey
      : UserControlElementTreeMgrDefault
   {
      #region Properties

      /// <summary>
      /// Gets or sets the context menu the element. Menu displayed when right click on the element.
      /// </summary>
      public ContextMenuStrip ElementContextMenu
      {
         // Pass-through to the inherited menu, so this property and ContextMenuStripElement always
         // hold the same menu.
         get
         { return ContextMenuStripElement; }
         set
         { ContextMenuStripElement = value; }
      }

      /// <summary>
      /// Gets or sets the context menu the element item. Menu displayed when right click on the element item.
      /// </summary>
      public ContextMenuStrip ElementItemContextMenu
      {
         get
         { return ContextMenuStripElementItem; }
         set
         { ContextMenuStripElementItem = value; }
      }

      #endregion Properties

      #region Constructor

      /// <summary>
      /// Constructor.
      /// </summary>
      public UserControlElementTreeMgrStorey()
      {
         InitializeComponent();
         // Runs after InitializeComponent, so nothing the designer sets can replace this level
         // shifting.
         DefineLevelShifting(1, 0);
      }

      #endregion Constructor

      #region Components

      /// <summary>
      /// Needed by the framework.
      /// </summary>
      private System.ComponentModel.IContainer components;

      #endregion Components

      #region override methods

      /// <summary>
      /// Only forwards to the base, so storey trees run menu items exactly like the default tree.
      /// </summary>
      public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
      {
         return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
      }

      protected override int GetItemPosX(UserControlElementTreeItemData itemData, int posX)
      {
         return base.GetItemPosX(itemData, posX);
      }

      #endregion override methods

      #region Clean up

      /// <summary>
      /// The designer container is released only on explicit disposal, never from the finalizer
      /// path. The base disposal always runs last.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion Clean up

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         SuspendLayout();
         // 
         // UserControlElementTreeMgrStorey
         // 
         AutoScaleDimensions = new SizeF(6F, 14F);
         Name = "UserControlElementTreeMgrStorey";
         ResumeLayout(false);
      }

      #endregion Windows Form Designer generated code
   }
}
