/*
 * Holds the table-row control for one storey entry and draws its selected and hover backgrounds.
 * The control reads its data through a typed view of the base item data. A display update first
 * runs the base update, then a typed overload when the data is storey data. Both background
 * painters fill a gradient that stops at the first vertical splitter when splitters exist.
 * Context-menu clicks go straight to the base handler.
 */
namespace cadUIDotNet.Manager
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using utilUIDotNet;
    using static utilUIDotNet.utilUI;
    using utilUIDotNet.UserControls;
    /// <summary>テーブル用プロジェクトエクスプローラ階モデル</summary>
    [ToolboxItem(false)]
    public class UserControlElementTableMgrStoreyItem : UserControlElementTableItem
    {
        #region フィールド

        /// <summary>コンポーネント</summary>
        private IContainer components;

        #endregion

        #region プロパティ

        /// <summary>
        /// Hides the base ItemData with a typed view. A direct cast throws InvalidCastException if
        /// other data is attached, and gives null when none is.
        /// </summary>
        public new UserControlElementTableMgrStoreyItemData ItemData => (UserControlElementTableMgrStoreyItemData)base.ItemData;

        #endregion

        #region メソッド

        /// <summary>コンストラクタ</summary>
        public UserControlElementTableMgrStoreyItem()
        {
            // Sets font-based autoscaling and a 312 by 118 design size. The data's Size is applied
            // later through the base class.
            InitializeComponent();
        }
        /// <summary>表示更新</summary>
        /// <param name="itemData"></param>
        /// <param name="sizeChanged">サイズ変更フラグ（true：サイズ変更あり、false：サイズ変更なし）</param>
        private void UpdateControl(UserControlElementTableMgrStoreyItemData itemData, bool sizeChanged)               // 2024/07/09
        {

        }
        /// <summary>表示更新</summary>
        /// <param name="args"></param>
        protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
        {
            // The base update runs first so the shared text and image items are refreshed. The
            // typed overload then runs only for storey data, and other data gets just the base
            // update.
            base.UpdateControl(args);
            if (args.ItemData != null && args.ItemData is UserControlElementTableMgrStoreyItemData)
            {
                UpdateControl((UserControlElementTableMgrStoreyItemData)args.ItemData, args.SizeChanged);
            }
        }

        /// <summary>背景を描画する（選択状態）</summary>
        /// <param name="graphics"></param>
        protected override void OnPaintSelection(Graphics graphics)
        {
            // Shrinks the client rectangle by 1 pixel in width and 2 in height to keep the
            // gradient off the bottom and right edges. For example, a 312 by 118 client area gives
            // 311 by 116.
            Rectangle rc = new Rectangle(base.ClientRectangle.Left, base.ClientRectangle.Top, base.ClientRectangle.Width - 1, base.ClientRectangle.Height - 2);
            // 見出しが表示されている場合は表示しない
            if (this.ItemData.VSplitterCount > 0)
            {
                // Limits the fill to the first column. With the first splitter at Left 120, the
                // width becomes 119.
                rc.Width = this.ItemData.GetVSplitterItem(0).Left - 1;
            }
            // The selected state uses the OnActive highlight colour. The hover painter below uses
            // OnOver on the same rectangle.
            base.DrawGradientBrush(graphics, rc, Colors.Highlight.OnActive());
        }
        /// <summary>背景を描画する（ハイライト状態）</summary>
        /// <param name="graphics"></param>
        protected override void OnPaintHighlight(Graphics graphics)
        {
            Rectangle rc = new Rectangle(base.ClientRectangle.Left, base.ClientRectangle.Top, base.ClientRectangle.Width - 1, base.ClientRectangle.Height - 2);
            // 見出しが表示されている場合は表示しない
            if (this.ItemData.VSplitterCount > 0)
            {
                rc.Width = this.ItemData.GetVSplitterItem(0).Left - 1;
            }
            base.DrawGradientBrush(graphics, rc, Colors.Highlight.OnOver());
        }
        /// <summary>右クリックメニューのクリック処理</summary>
        /// <param name="toolStripDropDownItem"></param>
        /// <returns>処理したかどうか（true：処理した、false：処理してない）</returns>
        public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            // Adds no menu handling of its own, so the base result decides whether the click was
            // handled.
            return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
        }
        /// <summary>コントロール固有の項目をアクティブにする（継承用）</summary>
        protected override void ProtectedActivateItem()
        {
        }
        /// <summary>リソースを解放する</summary>
        /// <param name="disposing">マネージドリソースを破棄する場合はtrue、それ以外でfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose and not from
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>コンポーネントを初期化する</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "UserControlElementTableMgrStoreyItem";
            this.Size = new Size(312, 118);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
