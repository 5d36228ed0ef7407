/*
 * Shows a single item of the classify tree and exposes its data as
 * UserControlElementTreeMgrClassifyItemData. It defines the item command codes that the owning
 * tree stores in its menu Tags. It also changes how clicks, double-clicks and activation behave. A
 * left click can change the selection directly instead of reaching the base handler. Activation
 * starts editing the item's first text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
	[ToolboxItem(false)]
	public class UserControlElementTreeMgrClassifyItem : 
                    UserControlElementTreeMgrDefaultItem
	{
        #region Constants

        /// <summary>
        /// Item command codes run 1100–1109, clear of the tree-wide range 1000–1003.
        /// </summary>
        public const ushort ConstCommandClassifyManagerItem = 1100;
        public const ushort ConstCommandActivate            = 1101;
        public const ushort ConstCommandDeactivate          = 1102;
        public const ushort ConstCommandActivationInvert    = 1103;
        public const ushort ConstCommandSelect              = 1104;
        public const ushort ConstCommandDeselect            = 1105;
        public const ushort ConstCommandSelectionInvert     = 1106;
        public const ushort ConstCommandRename              = 1107;
        public const ushort ConstCommandChangeOrder         = 1108;
        public const ushort ConstCommandSelectByPattern     = 1109;
        
        #endregion // constants

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;

		public UserControlElementTreeMgrClassifyItem()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Hides the base property, and the cast throws InvalidCastException if the base holds
        /// another item data type.
        /// </summary>
        public new UserControlElementTreeMgrClassifyItemData ItemData
        {
            get
            {
                return (UserControlElementTreeMgrClassifyItemData)base.ItemData;
            }
        }

        private void UpdateControl(UserControlElementTreeMgrClassifyItemData itemData, bool sizeChanged)
		{
        }

        /// <summary>
        /// The base update runs first; the typed overload is called only when the item data is of
        /// the classify type, which also rules out null.
        /// </summary>
        protected override void UpdateControl(UpdateControlArgs args)
        {
            base.UpdateControl(args);

            if (args.ItemData != null && args.ItemData is UserControlElementTreeMgrClassifyItemData)
                UpdateControl((UserControlElementTreeMgrClassifyItemData)args.ItemData, args.SizeChanged);
        }
       
		
		/// <summary>
		/// The activation state is reset before the base handles the double-click.
		/// </summary>
		protected override void TextItemMouseDoubleClick(int index, MouseEventArgs e)
		{
            ItemData.ResetActivateItem();

            base.TextItemMouseDoubleClick(index, e);
		}

        /// <summary>
        /// Take three items that are already selected: a left click on any of them calls SelectItem
        /// with the current modifier keys and returns. The base handler still runs for any other
        /// button, for the sole selected item, and during a rectangle selection.
        /// </summary>
        protected override void TextItemMouseClick(int index, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!ItemData.Selected || ItemData.ParentElement.SelectedItems.Count > 1)
                {
                    if (!ItemData.ParentElement.IsRectangleSelecting)
                    {
                        SelectItem(e.Button, Control.ModifierKeys);
                        return;
                    }
                }
            }

            base.TextItemMouseClick(index, e);
        }
        
        /// <summary>
        /// With zero text items nothing happens; otherwise editing starts on text item 0.
        /// </summary>
        protected override void ProtectedActivateItem()
        {
            if (ItemData.TextCount > 0)
                ItemData.GetTextItem(0).BeginEdit();
        }

		/// <summary> 
		/// Bereinigt alle verwendeten Ressourcen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only when disposing is true.
			if( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            //
            // UserControlElementTreeMgrClassifyItem
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControlElementTreeMgrClassifyItem";
            this.Size = new System.Drawing.Size(312, 110);
            this.ResumeLayout(false);
		}
		#endregion	
	}
}
