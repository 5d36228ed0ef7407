/*
 * A table view for the storey manager. It exposes the base's element and item context menu strips
 * as settable properties. It keeps a ShowItemNames flag, and a change to that flag asks the parent
 * FormMgrStorey to save its configuration. It runs drop-down menu commands only while that parent
 * form is in Table style.
 */
using System.ComponentModel;
using System.Windows.Forms;

using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    [ToolboxItem(true)]
    public class UserControlElementTableMgrStorey : UserControlElementTable
    {
        //----------------------------------------------------------------------------------------------------------------
        // フィールド
        //----------------------------------------------------------------------------------------------------------------
        // 記号表示モード
        private bool _showItemNames;

        private IContainer components;

        //----------------------------------------------------------------------------------------------------------------
        // プロパティ
        //----------------------------------------------------------------------------------------------------------------
        public ContextMenuStrip ElementContextMenu { get { return ContextMenuStripElement; } 
                                                     // Plain passthroughs, so FormMgrStorey can assign
                                                     // the shared strips the same way it does for the
                                                     // tree view.
                                                     set { ContextMenuStripElement = value; } }
        public ContextMenuStrip ElementItemContextMenu { get { return ContextMenuStripElementItem; } 
                                                         set { ContextMenuStripElementItem = value; } }
        public bool ShowItemNames
        {
            get { return _showItemNames; }
            set
            {
                if (value != _showItemNames)
                {
                    _showItemNames = value;

                    // With no parent form, or a parent of another type, the new value is kept but
                    // nothing is saved.
                    if (ParentForm is FormMgrStorey form)
                    {
                        form.TriggerSaveUIConfig();
                    }
                }
            }
        }

        //----------------------------------------------------------------------------------------------------------------
        // 関数
        //----------------------------------------------------------------------------------------------------------------
        public UserControlElementTableMgrStorey()
        {
            InitializeComponent();

            ContextMenuStripCount = 2;

            // 初期値設定
            _showItemNames = false;
        }

        /// <summary>
        /// The same strips are also assigned to the tree view, so this check lets the table handle
        /// a command only while Table is the active style. Otherwise it returns false without
        /// running it.
        /// </summary>
        public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            // 表形式の場合のみコマンドを実行
            if (ParentForm is FormMgrStorey form &&
                form.DisplayStyle == FormMgrStorey.DisplayStyleType.Table)
            {
                return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
            }

            return false;
        }

        /// <summary>
        /// 表示項目に関連付けられているコンテキストメニューを表示
        /// </summary>
        public void ShowContextMenuForRow(UserControlElementTableItem sourceItem, MouseEventArgs e)
        {
            // Does nothing if either the item menu or the row is null. The menu opens at
            // Control.MousePosition, the cursor's screen position, rather than at a position taken
            // from e.
            if (ElementItemContextMenu != null && sourceItem != null)
            {
                sourceItem.ShowContextMenu(Control.MousePosition, ElementItemContextMenu);
            }
        }

        // リソースを破棄します。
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
            // UserControlElementTableMgrStorey
            // 
            this.Name = "UserControlElementTableMgrStorey";
            this.ResumeLayout(false);
        }
    }
}
