using System.ComponentModel;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
   /// <summary>
   /// Layer filter item
   /// </summary>
   [ToolboxItem( false )]
   public class UserControlElementTreeMgrLayerFilterItem : UserControlElementTreeMgrDefaultItem
   {
      #region - (Interfaces) Properties

      /// <summary>
      /// ItemData accessor
      /// </summary>
      public new UserControlElementTreeMgrLayerFilterItemData ItemData
      {
         get {
            // Throws InvalidCastException if the base holds data of another type; a null base
            // value is returned as null.
            return (UserControlElementTreeMgrLayerFilterItemData) base.ItemData;
         }
      }

      #endregion

      #region - (Interfaces) Constants

      /// <summary>
      /// Command: open layer manager
      /// </summary>
      public const ushort ConstCommandLayerManagerItem = 1100;

      /// <summary>
      /// Command: set invisible
      /// </summary>
      public const ushort ConstCommandSetInvisible = 1101;

      /// <summary>
      /// Command: set visible
      /// </summary>
      public const ushort ConstCommandSetVisible = 1102;

      /// <summary>
      /// Command: set only this visible
      /// </summary>
      public const ushort ConstCommandSetOnlyVisible = 1103;

      /// <summary>
      /// Command: select
      /// </summary>
      public const ushort ConstCommandSelect = 1104;

      /// <summary>
      /// Command: rename
      /// </summary>
      public const ushort ConstCommandRename = 1105;

      /// <summary>
      /// Command: delete
      /// </summary>
      public const ushort ConstCommandDelete = 1106;

      /// <summary>
      /// Command: add filter
      /// </summary>
      public const ushort ConstCommandAddFilter = 1107;

      #endregion

      /// <summary>
      /// Constructor
      /// </summary>
      public UserControlElementTreeMgrLayerFilterItem()
      {
         InitializeComponent();
      }

      #region - (Interfaces) Methodes

      /// <summary>
      /// Called only with non-null filter item data and does nothing yet; this is the place for
      /// filter-specific redraw.
      /// </summary>
      private void UpdateControl( UserControlElementTreeMgrLayerFilterItemData itemData, bool sizeChanged )
      {

      }

      protected override void UpdateControl( UpdateControlArgs args )
      {
         // Base update runs first so the typed update sees the base state.
         base.UpdateControl( args );

         // LayerManagerListItemデータの場合
         if (args.ItemData != null && args.ItemData is UserControlElementTreeMgrLayerFilterItemData) {
            UpdateControl( (UserControlElementTreeMgrLayerFilterItemData) args.ItemData, args.SizeChanged );
         }
      }

      protected override void TextItemMouseDoubleClick( int index, MouseEventArgs e )
      {
         // The activation state is reset before the base handles the double click, so this order
         // must stay.
         ItemData.ResetActivateItem();
         base.TextItemMouseDoubleClick( index, e );
      }

      /// <summary>
      /// A left click selects through SelectItem and skips the base handler when the item is not
      /// yet selected, or when several items are selected. That second case lets a click on one of
      /// many selected items narrow the selection. During a rectangle selection, or for other
      /// buttons, the base handles the click.
      /// </summary>
      protected override void TextItemMouseClick( int index, MouseEventArgs e )
      {
         // LeftButton?
         if (e.Button == MouseButtons.Left) {
            // 今まで選択されていないデータ?
            if (!ItemData.Selected || ItemData.ParentElement.SelectedItems.Count > 1) {
               // 矩形Move中?
               if (!ItemData.ParentElement.IsRectangleSelecting) {
                  // 指定したデータを選択
                  SelectItem( e.Button, ModifierKeys );
                  // Returning here keeps the base from handling the same click a second time.
                  return;
               }
            }
         }

         base.TextItemMouseClick( index, e );
      }

      /// <summary>
      /// Activation starts in-place editing of the first text item; an item with no text items is
      /// left unchanged.
      /// </summary>
      protected override void ProtectedActivateItem()
      {
         if (ItemData.TextCount > 0) {
            ItemData.GetTextItem( 0 ).BeginEdit();
         }
      }

      #endregion

      #region - Component Designer generated code

      /// <summary>
      /// Stays null unless the designer adds components; Dispose checks for that.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #region - (Private Methodes) Clean up any resources being used.

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #endregion

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // UserControlElementTreeMgrLayerFilterItem
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "UserControlElementTreeMgrLayerFilterItem";
         this.Size = new System.Drawing.Size( 312, 110 );
         this.ResumeLayout( false );
      }

      #endregion
   }
}
