/*
 * A form that shows storeys either as a tree or as a table, with exactly one of the two views
 * visible at a time according to DisplayStyle. The constructor builds both views and registers
 * them with the base through AddElement. It gives both views the same pair of context menu strips
 * from one shared menu object, then selects the Table style. The chosen style and the table's
 * ShowItemNames flag are stored under the form's Name through UtConfig. A style change is written
 * only after LoadUIConfig has set _isInitialized, so the style read during loading is not saved
 * straight back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using utilUIDotNet;
using utilUIDotNet.Config;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class FormMgrStorey : FormMgrBase
    {
        /// <summary>
        /// Selects which of the two views is visible; the style is persisted as a single
        /// "usingTree" boolean.
        /// </summary>
        public enum DisplayStyleType
        {
            Table,
            Tree
        }

        //----------------------------------------------------------------------------------------------------------------
        // フィールド
        //----------------------------------------------------------------------------------------------------------------
        private DisplayStyleType _displayStyle;

        /// <summary>
        /// One menu object serves both views, so a menu command reaches the same strips whether it
        /// comes from the tree or the table.
        /// </summary>
        private UserControlMgrStoreyContextMenu _mgrStoreyContextMenu;

        // UIコンフィグ初期化完了フラグ
        private bool _isInitialized;

        private System.ComponentModel.IContainer components;
        private UserControlElementTreeMgrStorey userControlElementTreeMgrStorey;
        private UserControlElementTableMgrStorey userControlElementTableMgrStorey;

        //----------------------------------------------------------------------------------------------------------------
        // プロパティ
        //----------------------------------------------------------------------------------------------------------------
        public DisplayStyleType DisplayStyle
        {
            get { return _displayStyle; }
            set
            {
                // Visibility and saving run only on a real change, but Refresh below runs on every
                // assignment.
                if (_displayStyle != value)
                {
                    _displayStyle = value;

                    this.userControlElementTreeMgrStorey.Visible = (value == DisplayStyleType.Tree);
                    this.userControlElementTableMgrStorey.Visible = (value == DisplayStyleType.Table);

                    // フォーム初期化時のUIコンフィグ読込み中は保存しない
                    if (_isInitialized)
                    {
                        SaveUIConfig();
                    }
                }

                Refresh();  // 強制更新
            }
        }

        public UserControlMgrStoreyContextMenu MgrStoreyContextMenu { get { return _mgrStoreyContextMenu; } }
        public UserControlElementTree Tree { get { return this.userControlElementTreeMgrStorey; } }
        public UserControlElementTable Table { get { return this.userControlElementTableMgrStorey; } }

        //----------------------------------------------------------------------------------------------------------------
        // 関数
        //----------------------------------------------------------------------------------------------------------------

        // Constructer, Destructer
        public FormMgrStorey() : base(true)
        {
            InitializeComponent();

            // ツリービュー、表ビュー共通で使用するコンテキストメニューを生成
            _mgrStoreyContextMenu = new UserControlMgrStoreyContextMenu();
            
            // ヘッダを表示するためにAddElementでエレメントを登録
            AddElement(this.userControlElementTreeMgrStorey);

            AddElement(this.userControlElementTableMgrStorey);

            // エレメント単位のコンテキストメニューを登録
            this.userControlElementTreeMgrStorey.ElementContextMenu = _mgrStoreyContextMenu.ControlContextMenuStrip;
            this.userControlElementTreeMgrStorey.ElementItemContextMenu = _mgrStoreyContextMenu.ControlContextMenuStripForItems;
            this.userControlElementTableMgrStorey.ElementContextMenu = _mgrStoreyContextMenu.ControlContextMenuStrip;
            this.userControlElementTableMgrStorey.ElementItemContextMenu = _mgrStoreyContextMenu.ControlContextMenuStripForItems;

            // _displayStyle is first set to Tree so that assigning Table differs and runs the
            // setter, which hides the tree and shows the table; _isInitialized is still false, so
            // nothing is saved.
            _displayStyle = DisplayStyleType.Tree;
            DisplayStyle = DisplayStyleType.Table;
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

        /// <summary>
        /// Lets child controls ask for a save; the table view calls this when its ShowItemNames
        /// changes.
        /// </summary>
        public void TriggerSaveUIConfig()
        {
            SaveUIConfig();
        }

        // UIコンフィグ保存
        protected override void SaveUIConfig()
        {
            // Settings are keyed by the form's Name, so each form instance with a different Name
            // keeps its own values.
            using (var config = new UtConfig(Name))
            {
                config.ChgBool("usingTree", _displayStyle == DisplayStyleType.Tree);

                if (userControlElementTableMgrStorey != null)
                {
                    config.ChgBool("showItemNames", userControlElementTableMgrStorey.ShowItemNames);
                }
            }

            base.SaveUIConfig();
        }

        // UIコンフィグ読込み
        protected override void LoadUIConfig()
        {
            using (var config = new UtConfig(Name))
            {
                // use_tree starts false, so Table is the fallback when GetBool does not set it.
                bool use_tree = default;
                config.GetBool("usingTree", ref use_tree);
                DisplayStyle = use_tree ? DisplayStyleType.Tree : DisplayStyleType.Table;

                // Setting ShowItemNames here can call TriggerSaveUIConfig, which saves without
                // checking _isInitialized.
                if (userControlElementTableMgrStorey != null)
                {
                    bool showItemNames = default;
                    config.GetBool("showItemNames", ref showItemNames);
                    userControlElementTableMgrStorey.ShowItemNames = showItemNames;
                }
            }

            // フォーム初期化時のUIコンフィグ読込み
            _isInitialized = true;

            base.LoadUIConfig();
        }

        /// <summary>
        /// Both views fill the same client area at the same location. The final SetChildIndex calls
        /// leave the table at index 0, in front of the tree, though Visible decides which one
        /// shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlElementTreeMgrStorey = new UserControlElementTreeMgrStorey();
            this.userControlElementTableMgrStorey = new UserControlElementTableMgrStorey();
            this.SuspendLayout();
            // 
            // userControlElementTreeMgrStorey
            // 
            this.userControlElementTreeMgrStorey.AllowDrop = true;
            this.userControlElementTreeMgrStorey.ContextMenuStripCount = 2;
            this.userControlElementTreeMgrStorey.Dock = DockStyle.Fill;
            this.userControlElementTreeMgrStorey.ElementContextMenu = null;
            this.userControlElementTreeMgrStorey.ElementItemContextMenu = null;
            this.userControlElementTreeMgrStorey.EnabledTree = false;
            this.userControlElementTreeMgrStorey.Font = new Font("Arial", 8F);
            this.userControlElementTreeMgrStorey.LevelShifting = 16;
            this.userControlElementTreeMgrStorey.Location = new Point(0, 25);
            this.userControlElementTreeMgrStorey.MultiSelect = false;
            this.userControlElementTreeMgrStorey.Name = "userControlElementTreeMgrStorey";
            this.userControlElementTreeMgrStorey.Size = new Size(287, 341);
            this.userControlElementTreeMgrStorey.TabIndex = 0;
            this.userControlElementTreeMgrStorey.Updating = false;
            this.userControlElementTreeMgrStorey.Version = 0U;
            // 
            // userControlElementTableMgrStorey
            // 
            this.userControlElementTableMgrStorey.AllowDrop = true;
            this.userControlElementTableMgrStorey.ColumnHeight = 0;
            this.userControlElementTableMgrStorey.ColumnPosition = default(UserControlElementTable.DockingPosition);
            this.userControlElementTableMgrStorey.ContextMenuStripCount = 2;
            this.userControlElementTableMgrStorey.Dock = DockStyle.Fill;
            this.userControlElementTableMgrStorey.ElementContextMenu = null;
            this.userControlElementTableMgrStorey.ElementItemContextMenu = null;
            this.userControlElementTableMgrStorey.EnabledTable = false;
            this.userControlElementTableMgrStorey.Font = new Font("Arial", 8F);
            this.userControlElementTableMgrStorey.HorizontalScrollEnabled = true;
            this.userControlElementTableMgrStorey.Location = new Point(0, 25);
            this.userControlElementTableMgrStorey.MultiSelect = false;
            this.userControlElementTableMgrStorey.Name = "userControlElementTableMgrStorey";
            this.userControlElementTableMgrStorey.RowWidth = 0;
            this.userControlElementTableMgrStorey.ShowColumns = true;
            this.userControlElementTableMgrStorey.ShowGrid = true;
            this.userControlElementTableMgrStorey.ShowItemNames = false;
            this.userControlElementTableMgrStorey.ShowRows = true;
            this.userControlElementTableMgrStorey.Size = new Size(287, 341);
            this.userControlElementTableMgrStorey.TabIndex = 1;
            this.userControlElementTableMgrStorey.Updating = false;
            this.userControlElementTableMgrStorey.Version = 0U;
            this.userControlElementTableMgrStorey.VerticalScrollEnabled = true;
            // 
            // FormMgrStorey
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(287, 366);
            this.Controls.Add(this.userControlElementTableMgrStorey);
            this.Controls.Add(this.userControlElementTreeMgrStorey);
            this.Name = "FormMgrStorey";
            this.Text = "FormMgrStorey";
            this.Controls.SetChildIndex(this.userControlElementTreeMgrStorey, 0);
            this.Controls.SetChildIndex(this.userControlElementTableMgrStorey, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
