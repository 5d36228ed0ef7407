/*
 * Arranges a row of child property items side by side inside one container control. When the bound
 * container data reports no items, it hides them and shows a grey italic placeholder label
 * instead. The overriding UpdateControl accepts only container data and passes it to the private
 * layout method. That method recalculates child sizes only when the data or a child has changed,
 * and lays out again only when the size, the sizes or the shown mode changed. Pressing Enter or
 * clicking the placeholder switches the data to the has-items state, expands the parent tree item
 * and activates the first child.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using utilUIDotNet;
using static utilUIDotNet.utilUI;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
    [System.ComponentModel.ToolboxItem(false)]
    public class UserControlPropertyContainerBase : UserControlPropertyBase
    {
        /// <summary>
        /// プロパティのコンテナにアイテムがない場合に表示するラベル
        /// </summary>
        private ControlLabel label;
        private bool adoptClickEventFromChild;
        // アイテムが存在するため要素を表示していた場合 true、アイテムがないためラベル表示を行っていた場合 false
        private bool showElements;
        // "斜体" フォントを保持する (lazy-init; フォント自体が変更されたら作り直す)
        private Font italicFont;
        private System.ComponentModel.IContainer components;

        // 子要素のクリックイベントを採用するかどうか
        public bool AdoptClickEventFromChild
        {
            get { return adoptClickEventFromChild; }
            set { adoptClickEventFromChild = value; }
        }

        // 各プロパティ項目の間隔
        private int maxSpaceOffset = 2;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public UserControlPropertyContainerBase()
            : base(true)
        {
            InitializeComponent();

            label = null;
            adoptClickEventFromChild = false;
            // Starts true so that an empty container takes the label branch on its first layout,
            // because showElements then differs from HasItems.
            showElements = true;
            italicFont = null;
        }

        /// <summary>
        /// Dispose メソッド。要素を消去する
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するには True; それ以外は false</param>
        protected override void Dispose(bool disposing)
        {
            // This control owns the cached italic font and the placeholder label only borrows it,
            // so it is released here.
            if (disposing && italicFont != null) { italicFont.Dispose(); }
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 引数のフォントのサイズとフォント名を保持した斜体フォントを返す
        /// </summary>
        private Font GetItalicFont(Font font)
        {
            // Reuses one cached italic font and rebuilds it only when the source font's name or
            // size differs, disposing the old one. A change from 9pt to 10pt yields a new italic
            // 10pt font, while a change of style alone keeps the cached one.
            if (italicFont == null)
            {
                italicFont = new Font(font.Name, font.Size, FontStyle.Italic);
            }
            else  // italicFont != null
            {
                if (italicFont.Name != font.Name || italicFont.Size != font.Size)
                {
                    italicFont.Dispose();
                    italicFont = new Font(font.Name, font.Size, FontStyle.Italic);
                }
            }
            return italicFont;
        }

        /// <summary>
        /// Update メソッド。要素のレイアウトを更新する
        /// </summary>
        /// <param name="args">更新要素の情報</param>
        private void UpdateControl(UserControlPropertyContainerBaseData containerBaseData, UserControlElementItem.UpdateControlArgs args)
        {
            // 子と自分のサイズの変更
            int childControlWidth = 0;
            // Set when child sizes were recalculated in this call; that alone forces the layout
            // below.
            bool fCalced = false;

            // Child measurements are recomputed only when the bound data changed or a child set
            // ChildControlHasChanged. The flag is cleared at once, so later updates skip this step
            // until a child sets it again.
            if (args.DataItemChanged || containerBaseData.ChildControlHasChanged)
            {
                containerBaseData.CalculateControls();
                containerBaseData.ChildControlHasChanged = false;
                fCalced = true;
            }

            // Layout runs when the size changed, sizes were just recalculated, or the mode on
            // screen (items or placeholder) no longer matches HasItems. While the control is
            // hidden nothing is laid out and showElements keeps its old value, so a pending mode
            // switch is retried on a later update.
            if (args.SizeChanged || fCalced || showElements != containerBaseData.HasItems)
            {
                if (Visible)
                {
                    int posRight = 0;

                    if (containerBaseData.HasItems)
                    {
                        if (args.SizeChanged || fCalced)
                        {
                            // A size change or a recalculation computes the sizes once more before
                            // the visible set is chosen.
                            containerBaseData.CalculateControls();
                        }

                        containerBaseData.CalcVisibleControls();

                        foreach (UserControlPropertyContainerBaseData.ContainerItem item in containerBaseData.Items)
                        {
                            // A locked container locks every child; otherwise each child gets back
                            // its own lock state stored in its ContainerItem.
                            if (containerBaseData.Locked)
                            {
                                item.Item.Locked = true;
                            }
                            else
                            {
                                item.Item.Locked = item.Locked;
                            }

                            if (item.Item.Visible)
                            {
                                // Children are placed left to right from x = 0, each at the
                                // running posRight.
                                item.Item.Location = new Point(posRight, 0);
                                childControlWidth = item.Width;
                                // An item overflows when its preferred width plus the gap passes
                                // the container width. Example with width 346 and gap 2: an item
                                // 160 wide at posRight 200 needs 362, so it overflows. The
                                // remaining 144 is at least a MinimumWidth of 100, so the item is
                                // shrunk to 346 - 200 - 4 = 142.
                                if (posRight + childControlWidth + maxSpaceOffset > Size.Width)
                                {
                                    if (Size.Width - (posRight + maxSpaceOffset) >= item.MinimumWidth)
                                    {
                                        childControlWidth = Size.Width - posRight - (2 * maxSpaceOffset);
                                    }
                                    else
                                    {
                                        // When even the minimum width does not fit, an item whose
                                        // DisplayPriority is not 1 is hidden; the size assigned
                                        // below is then its MinimumWidth.
                                        if (item.DisplayPriority != 1)
                                        {
                                            childControlWidth = 0;
                                            item.Item.Visible = false;
                                        }

                                        childControlWidth = item.MinimumWidth;
                                    }
                                }
                                item.Item.Font = containerBaseData.Font;
                                item.Item.Size = new Size(childControlWidth, Size.Height);
                                item.Item.Refresh();

                                // The next position comes from the child's actual right edge after
                                // resizing, plus the gap, not from the computed width.
                                posRight = item.Item.Control.Right + maxSpaceOffset;

                                // Value-type children get the container's full width and left
                                // position, not the bounds of their own slot.
                                if (item.Item is UserControlPropertyValueBaseData)
                                {
                                    var valueBaseData = (UserControlPropertyValueBaseData)item.Item;
                                    valueBaseData.SubItemWidth = Width;
                                    valueBaseData.SubItemPos = Left;
                                }
                            }

                        }

                        if (label != null)
                        {
                            label.Visible = false;
                        }
                    }
                    else
                    {
                        // The placeholder label is created on the first empty layout only, then
                        // reused, and simply hidden while items exist.
                        if (label == null)
                        {
                            label = new ControlLabel();
                            Controls.Add(label);
                            label.Click += new System.EventHandler(this.label_Click);
                            label.WordWrap = false;
                        }
                        label.Font = GetItalicFont(containerBaseData.Font);
                        label.ForeColor = SystemColors.GrayText;
                        label.Location = new Point(0, 0);
                        // It covers the whole client area, so a click anywhere on an empty
                        // container reaches label_Click.
                        label.Size = ClientSize;
                        label.Text = containerBaseData.EmptyText;
                        label.Visible = true;
                        label.BackColor = Color.Transparent;

                        foreach (UserControlPropertyContainerBaseData.ContainerItem item in containerBaseData.Items)
                        {
                            item.Item.Visible = false;
                        }
                    }
                    // Records which mode is now on screen for the next update's comparison.
                    showElements = containerBaseData.HasItems;
                }
            }
        }

        /// <summary>
        /// UpdateControl メソッド。要素の表示内容を更新する
        /// </summary>
        /// <param name="args">更新と描画要素の情報</param>
        protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
        {
            base.UpdateControl(args);

            if (!(args.ItemData is null) && args.ItemData is UserControlPropertyContainerBaseData)
            {
                UpdateControl((UserControlPropertyContainerBaseData)args.ItemData, args);
            }
        }

        /// <summary>
        /// コンテナをアイテムありの状態にする
        /// </summary>
        private void SetToHasItem()
        {
            if (!(ItemData is null) && ItemData is UserControlPropertyContainerBaseData)
            {
                UserControlPropertyContainerBaseData containerBaseData = (UserControlPropertyContainerBaseData)ItemData;
                // Does nothing when the container is locked or already has items, so repeated
                // Enter presses or clicks do not activate the first child again.
                if (!containerBaseData.Locked && !containerBaseData.HasItems)
                {
                    containerBaseData.HasItems = true;
                    if (!(containerBaseData.Parent is null) && containerBaseData.Parent is UserControlElementTreeItemData)
                    {
                        ((UserControlElementTreeItemData)containerBaseData.Parent).Expanded = true;
                    }
                    // 最初の子アイテムをアクティブにする
                    if ((!(containerBaseData.Items is null)) && containerBaseData.Items.Count > 0)
                    {
                        if (!(containerBaseData.Items[0].Item is null))
                        {
                            containerBaseData.Items[0].Item.SetActivateItem(0L);
                        }
                    }

                    // Runs last, after HasItems, the parent's expansion and the first child's
                    // activation are all set.
                    ItemData.Refresh();
                }
            }
        }

        /// <summary>
        /// UserControlPropertyBase の KeyDown イベントをオーバーライド
        /// </summary>
        /// <param name="e">KeyEventArgs クラス</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keys are dropped without reaching the base handler when the bound data is not
            // container data or is locked.
            if ((!(ItemData is null))
            && ItemData is UserControlPropertyContainerBaseData)
            {
                // ロックされていない場合のみ処理する
                if (!((UserControlPropertyContainerBaseData)ItemData).Locked)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Enter switches an empty container to having items and is not passed on
                        // to the base handler.
                        SetToHasItem();
                        return;
                    }

                    base.OnKeyDown(e);
                }
            }
        }

        /// <summary>
        /// アイテムがない場合に表示するラベルがクリックされた
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            if ((!(ItemData is null))
            && ItemData is UserControlPropertyContainerBaseData)
            {
                // ロックされていない場合のみ処理する
                if (!((UserControlPropertyContainerBaseData)ItemData).Locked)
                {
                    SetToHasItem();
                }
            }
        }

        /// <summary>
        /// Lets code in this assembly raise the container's Click, which runs
        /// UserControlPropertyContainerBase_Click, just as a user click would.
        /// </summary>
        internal void ExecuteClick(EventArgs e)
        {
            OnClick(e);
        }

        /// <summary>
        /// Same for DoubleClick, raised through OnDoubleClick.
        /// </summary>
        internal void ExecuteDoubleClick(EventArgs e)
        {
            OnDoubleClick(e);
        }

        private void UserControlPropertyContainerBase_Click(object sender, EventArgs e)
        {
            if ((!(ItemData is null))
            && ItemData is UserControlPropertyContainerBaseData)
            {
                SelectParentItem((UserControlPropertyContainerBaseData)ItemData);
            }
        }

        /// <summary>
        /// コンポーネント設計サポート用のメソッド。
        /// メソッドの内容はコード エディタを使用して修正しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = SystemColors.Control;
            Name = "UserControlPropertyContainerBase";
            Size = new Size(346, 30);
            Click += new EventHandler(UserControlPropertyContainerBase_Click);
            ResumeLayout(false);
        }
    }
}
