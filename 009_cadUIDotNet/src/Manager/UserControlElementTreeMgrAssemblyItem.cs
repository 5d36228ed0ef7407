/*
 * A tree item for assembly entries that defines string command identifiers and gives a typed view
 * of its item data. It reacts to mouse input: entering the item sends a get-dependents callback
 * for its parent element, and leaving sends the matching clear callback, both before the base
 * handling runs. A left double-click starts editing a text item, and a click on image index 3 is
 * executed here instead of in the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
   [ToolboxItem(false)]
   public class UserControlElementTreeMgrAssemblyItem : UserControlElementTreeMgrDefaultItem
   {
      /// <summary>
      /// The string values are the identifiers, not the constant names, and some differ from them;
      /// ConstCommandSetScope carries Aufbauen and ConstCommandSaveExtern carries StoreExtern.
      /// </summary>
      public const string ConstCommandAdd = "Add";
      public const string ConstCommandAddPat = "AddPat";
      public const string ConstCommandDelete = "Delete";
      public const string ConstCommandDefine = "Define";
      public const string ConstCommandSetVisible = "SetVisible";
      public const string ConstCommandInverVisibility = "InvertVisibility";
      public const string ConstCommandSetScope = "Aufbauen";
      public const string ConstCommandRename = "Rename";
      public const string ConstCommandActivate = "Activate";
      public const string ConstCommandLoad = "Load";
      public const string ConstCommandUnload = "Unload";
      public const string ConstCommandCreatePlot = "CreatePlot";
      public const string ConstCommandShowPosition = "ShowPosition";
      public const string ConstCommandSaveExtern = "StoreExtern";
      public const string ConstCommandReintegrateExtern = "ReintegrateExtern";
      public const string ConstCommandSwapExtern = "SwapExtern";
      public const string ConstCommandAssemblyList = "AssemblyList";
      public const string ConstCommandSummaryList = "SummaryList";
      public const string ConstCommandPartList = "PartList";
      public const string ConstCommandCopyUnref = "CopyUnref";
      public const string ConstCommandDissolveReference = "DissolveReference";
      public const string ConstCommandNone = "None";

      /// <summary>
      /// Each separator has its own distinct value, so separators in different positions can be
      /// told apart.
      /// </summary>
      public const string ConstCommandSeparator1 = "Separator1";
      public const string ConstCommandSeparator2 = "Separator2";
      public const string ConstCommandSeparator3 = "Separator3";

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      public UserControlElementTreeMgrAssemblyItem()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The cast throws InvalidCastException when the base item data is of another type, and
      /// SetExpanded and the mouse handlers all go through this property.
      /// </summary>
      public UserControlElementTreeMgrAssemblyItemData ItemData
      {
         get
         {
            return (UserControlElementTreeMgrAssemblyItemData)base.ItemData;
         }
      }

      private void UpdateControl(UserControlElementTreeMgrAssemblyItemData itemData, bool sizeChanged)
      {
      }

      protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
      {
         base.UpdateControl(args);

         // This type check guards the cast, so other item data types get only the base update.
         if (args.ItemData is UserControlElementTreeMgrAssemblyItemData)
         {
            UpdateControl((UserControlElementTreeMgrAssemblyItemData)args.ItemData, args.SizeChanged);
         }
      }

      public void SetExpanded(bool value)
      {
         // The value is written through the typed ItemData, so this throws when the item holds
         // data of another type.
         ItemData.Expanded = value;
      }

      protected override void TextItemMouseDoubleClick(int index, MouseEventArgs e)
      {
         // Only the left button starts editing; other buttons are ignored and the base handler is
         // not called.
         if (e.Button == MouseButtons.Left)
         {
            ItemData.GetTextItem(index).BeginEdit();
         }
      }

      public class ItemGetDependentsEventArgs : ElementCallbackArgs
      {
         public ItemGetDependentsEventArgs(UserControlElement element) : base(element)
         {
         }
      }

      protected override void ItemMouseEnter(EventArgs e)
      {
         // The callback carries the parent element rather than this item, and the enter and leave
         // handlers send paired get and clear callbacks for that same element.
         ItemGetDependentsEventArgs g = new ItemGetDependentsEventArgs(this.ItemData.ParentElement);

         Callback(g);

         base.ItemMouseEnter(e);
      }

      public class ItemClearDependentsEventArgs : ElementCallbackArgs
      {
         public ItemClearDependentsEventArgs(UserControlElement element) : base(element)
         {
         }
      }

      protected override void ItemMouseLeave(EventArgs e)
      {
         ItemClearDependentsEventArgs g = new ItemClearDependentsEventArgs(this.ItemData.ParentElement);
         Callback(g);

         base.ItemMouseLeave(e);
      }

      protected override void ImageItemMouseClick(int index, MouseEventArgs e)
      {
         // Index 3 is handled here and never reaches the base; e.g. a click on index 2 goes to
         // base.ImageItemMouseClick.
         if (index == 3)
         {
            ExecuteImageItemClicked(index);
         }
         else 
            base.ImageItemMouseClick(index, e);
      }


      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The components are disposed only when disposing is true, while base.Dispose runs in
         // both cases.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose(disposing);
      }


      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // UserControlElementTreeMgrAssemblyItem
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.Name = "UserControlElementTreeMgrAssemblyItem";
         this.ResumeLayout(false);
      }
   }
}
