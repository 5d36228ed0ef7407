/*
 * Shows a line type as its number followed by the line type icon, clipped into a box, and lets the
 * user pick another type through a dialog raised by callback. UpdateControl copies the number, a
 * cloned icon and the font from the bound data, and re-measures the number text whenever the
 * number or font changes. OnPaint uses that measurement to place text and icon, and records the
 * drawn right edge in currentWidth. Click, double-click and Enter are acted on only inside that
 * recorded width and only when the data is not locked. They send a
 * SelectLineTypeDialogCallbackEventArgs and write the chosen type back to the data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using CutilDotNet.Util;

using static utilUIDotNet.utilUI;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
    [System.ComponentModel.ToolboxItem(false)]
    public class UserControlPropertyLineType : UserControlPropertyBase
    {
        /// <summary>
        /// 文字列表示の最大幅。それ以上の幅が与えられた場合は色表示の幅を変更する
        /// </summary>
        private int maximumWidth;

        /// <summary>
        /// UserControlPropertyLineType 要素へ LineType を設定したときの仮想キャッシュ
        /// </summary>
        private int currentLineType;

        /// <summary>
        /// UserControlPropertyLineType 要素へ描画を行った際の横幅の仮想キャッシュ
        /// </summary>
        private int currentWidth;

        /// <summary>
        /// UserControlPropertyLineType 要素へ設定した線種アイコン
        /// </summary>
        private Icon lineTypeIcon;

        /// <summary>
        /// UserControlPropertyLineType 要素へ設定した文字列の大きさ
        /// </summary>
        private Size textSize;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlPropertyLineType()
            : base(true)
        {
            // All drawing is done in OnPaint into a double buffer, so the number, icon and
            // highlight appear together without flicker.
            SetStyle(ControlStyles.UserPaint
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.DoubleBuffer
            | ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            lineTypeIcon = null;
            // Starts at -1 so that the first UpdateControl measures the text, unless the data's
            // LineType is also -1.
            currentLineType = -1;
            // The box width limit scales with display DPI; wider controls still draw the box only
            // up to this width.
            maximumWidth = DpiScale.ScaledValue(80);
            textSize = Size.Empty;
        }

        /// <summary>
        /// Dispose メソッド。要素を消去する
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するには True; それ以外は false</param>
        protected override void Dispose(bool disposing)
        {
            // The icon is a clone made in UpdateControl, so disposing it leaves the data's own
            // icon untouched.
            if (disposing && lineTypeIcon != null) { lineTypeIcon.Dispose(); }
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Font プロパティ
        /// </summary>
        public new Font Font
        {
            get { return base.Font; }
            set
            {
                // A null font is ignored and the current font stays; measuring runs only when a
                // different font object is assigned.
                if (!(value is null))
                {
                    if (!ReferenceEquals(base.Font, value))
                    {
                        base.Font = value;

                        using (Graphics g = CreateGraphics())
                        {
                            // An extra digit "1" is appended before measuring to give one
                            // character of slack after the number. For line type 12 the width of
                            // "121" is measured; before the first UpdateControl, currentLineType
                            // is -1 and "-11" is measured.
                            textSize = g.MeasureString(currentLineType.ToString() + 1.ToString(), base.Font).ToSize();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update メソッド。要素のレイアウトを更新する
        /// </summary>
        /// <param name="lineTypeData">更新線種要素の情報</param>
        /// <param name="sizeChanged">サイズの変更があった場合 True; それ以外は False</param>
        private void UpdateControl(UserControlPropertyLineTypeData lineTypeData, bool sizeChanged)
        {
            // Measuring is redone only when the number changes, because MeasureString needs a
            // Graphics created for the control.
            if (currentLineType != lineTypeData.LineType)
            {
                currentLineType = lineTypeData.LineType;

                // 文字表示を行うために、文字幅を取得する
                using (Graphics g = CreateGraphics())
                {
                    textSize = g.MeasureString(currentLineType.ToString() + 1.ToString(), Font).ToSize();
                }
            }

            // Compared by reference: a new icon object from the data replaces the copy, while the
            // same object keeps the existing copy. The clone gives this control its own icon to
            // dispose.
            if (!ReferenceEquals(lineTypeIcon, lineTypeData.LineTypeIcon))
            {
                if (!(lineTypeIcon is null))
                {
                    lineTypeIcon.Dispose();
                }
                lineTypeIcon = lineTypeData.LineTypeIcon is null ? null : (Icon)lineTypeData.LineTypeIcon.Clone();
            }

            // Assigned after measuring, so the Font setter measures the current number again with
            // the new font.
            if (!ReferenceEquals(Font, lineTypeData.Font))
            {
                Font = lineTypeData.Font;
            }
        }

        /// <summary>
        /// UpdateControl メソッド。要素の表示内容を更新する
        /// </summary>
        /// <param name="args">更新と描画要素の情報</param>
        protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
        {
            base.UpdateControl(args);

            if (!(args.ItemData is null) && args.ItemData is UserControlPropertyLineTypeData)
            {
                UpdateControl((UserControlPropertyLineTypeData)args.ItemData, args.SizeChanged);
            }
        }

        /// <summary>
        /// UserControlPropertyLineType 要素をユーザが描画するイベントをオーバーライド
        /// </summary>
        /// <param name="e">PaintEventArgs クラス</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            UserControlPropertyLineTypeData lineTypeData;
            Rectangle rect, rectLine;

            if (!(ItemData is null))
            {
                // Nothing is drawn until a text size has been measured, because every rectangle
                // below is derived from it.
                if (ItemData is UserControlPropertyLineTypeData && !textSize.IsEmpty)
                {
                    int marginSpace = DpiScale.ScaledValue(2);

                    lineTypeData = (UserControlPropertyLineTypeData)ItemData;
                    rect = new Rectangle(0, 1, textSize.Width, Height);

                    SetFontBrush(lineTypeData.FontColor);
                    e.Graphics.DrawString(currentLineType.ToString(), Font, FontBrush, rect, Fonts.Formats.NoWrapNoLimitAndLineCentered);

                    // アイコンがあればその高さを表示箱の高さとする
                    int boxSize = textSize.Height;
                    if (!(lineTypeIcon is null))
                    {
                        boxSize = lineTypeIcon.Height;
                    }

                    // The box ends at the narrower of the control width and maximumWidth, minus
                    // three margins after the text; with margin 2 and text width 20, a control 60
                    // wide gives a box 60 - 20 - 6 = 34 wide. The top is (Height + text height) /
                    // 2 - box height. For Height 32, text height 14 and icon height 16 the box
                    // starts at y = 7, and its bottom at 23 lines up with the bottom of the
                    // vertically centred number.
                    if (Width < maximumWidth)
                    {
                        rectLine = new Rectangle(textSize.Width, (Height + textSize.Height) / 2 - boxSize, Width - textSize.Width - (marginSpace * 3), boxSize);
                    }
                    else
                    {
                        rectLine = new Rectangle(textSize.Width, (Height + textSize.Height) / 2 - boxSize, maximumWidth - textSize.Width - (marginSpace * 3), boxSize);
                    }

                    // アイコンを表示箱で切り取って描画する
                    if (!(lineTypeIcon is null))
                    {
                        // The icon is converted to a bitmap on each paint and drawn unscaled,
                        // clipped to the box.
                        using (Bitmap iconBitmap = lineTypeIcon.ToBitmap())
                        {
                            e.Graphics.DrawImageUnscaledAndClipped(iconBitmap, rectLine);
                        }
                    }

                    // The highlight uses the width recorded by the previous paint, because
                    // currentWidth is updated only afterwards.
                    if (Focused && lineTypeData.IsContainerItem)
                    {
                        DrawGradientBrush(e.Graphics, new Rectangle(0, 0, currentWidth + 1, DisplayRectangle.Height), Colors.Highlight.OnOver());
                    }

                    // The box's right edge becomes the clickable width used by the click and Enter
                    // handlers. Until the first paint it is 0, and no click or Enter is acted on.
                    currentWidth = rectLine.Right;
                }
            }
        }

        /// <summary>
        /// 線種コンテナをクリックしたときの線種テーブルの表示の処理
        /// </summary>
        /// <param name="lineTypeData">表示要素の情報</param>
        /// <param name="pos">マウスカーソルのスクリーン上の座標</param>
        private void SelectLineType(UserControlPropertyLineTypeData lineTypeData, Point pos)
        {
            // Nothing happens without a parent element, since it is required by the callback
            // arguments.
            if ((!(ItemData is null)) && !(ItemData.ParentElement is null))
            {
                SelectLineTypeDialogCallbackEventArgs e = new SelectLineTypeDialogCallbackEventArgs(ItemData.ParentElement, Handle, pos.X, pos.Y, lineTypeData.LineType, lineTypeData.EnableNoLinetype, lineTypeData.EnableFreeLinetypes);
                // When Callback returns true, NewLineType holds the choice; otherwise the data is
                // left as it was.
                if (Callback(e))
                {
                    // A result of 0 outside a container leaves the data unchanged. Inside a
                    // container it clears the parent's HasItems, so the container's next layout
                    // shows its placeholder instead of its children.
                    if (e.NewLineType == 0)
                    {
                        // コンテナ内で未入力が選択された場合は親を未入力にする
                        if (lineTypeData.IsContainerItem)
                        {
                            ((UserControlPropertyContainerBaseData)lineTypeData.Parent).HasItems = false;
                            lineTypeData.NotifyValueChanged();
                        }
                    }
                    else
                    {
                        // Flagging the parent makes its next layout recalculate child sizes, since
                        // the number's width may change.
                        if (lineTypeData.IsContainerItem)
                        {
                            ((UserControlPropertyContainerBaseData)(lineTypeData.Parent)).ChildControlHasChanged = true;
                        }
                        lineTypeData.LineType = e.NewLineType;
                        lineTypeData.NotifyValueChanged();
                    }
                }
                // Runs whether or not a selection was accepted.
                ProtectedActivateItem();
            }
        }

        /// <summary>
        /// 線種のクリック及び、ダブルクリックのイベント処理の本体
        /// </summary>
        /// <param name="e">EventArgs クラス</param>
        /// <param name="pos">クラスイベントの座標</param>
        /// <param name="doubleClicked">ダブルクリックの際に呼び出される場合 True; クリックの際に呼び出される場合は False</param>
        private void SelectLineType(EventArgs e, Point pos, bool doubleClicked)
        {
            UserControlPropertyLineTypeData lineTypeData;

            if ((!(ItemData is null)) && ItemData is UserControlPropertyLineTypeData)
            {
                lineTypeData = (UserControlPropertyLineTypeData)ItemData;
                if (!lineTypeData.Locked)
                {
                    // The hit area runs from x = 0 to the drawn box's right edge over the full
                    // height; clicks to the right of the box are ignored.
                    Rectangle rect = new Rectangle(0, 0, currentWidth, Height);
                    if (rect.Contains(pos))
                    {
                        // The dialog position is passed in screen coordinates.
                        pos = PointToScreen(pos);
                        SelectLineType(lineTypeData, pos);
                    }
                }
            }
        }

        /// <summary>
        /// UserControlPropertyLineType 要素がクリックされた
        /// </summary>
        private void UserControlPropertyLineType_Click(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates and is read when the event is handled; it is
            // converted to client coordinates for the hit test.
            Point pos = PointToClient(MousePosition);
            SelectLineType(e, pos, false);
        }

        /// <summary>
        /// UserControlPropertyLineType 要素がダブルクリックされた
        /// </summary>
        private void UserControlPropertyLineType_DoubleClick(object sender, EventArgs e)
        {
            Point pos = PointToClient(MousePosition);
            SelectLineType(e, pos, false);
        }

        /// <summary>
        /// UserControlPropertyLineType 要素の KeyDown イベント
        /// </summary>
        /// <param name="e">KeyEventArgs クラス</param>
        private void UserControlPropertyLineType_KeyDown(object sender, KeyEventArgs e)
        {
            if ((!(ItemData is null))
            && ItemData is UserControlPropertyLineTypeData)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter uses a point halfway across the drawn width. It passes the hit test
                    // once something has been painted, and the dialog then opens at that point on
                    // screen.
                    SelectLineType(e, new Point(currentWidth / 2, 0), false);
                }
            }
        }

        /// <summary>
        /// コンポーネント設計サポート用のメソッド。
        /// メソッドの内容はコード エディタを使用して修正しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            Name = "UserControlPropertyLineType";
            Size = new Size(80, 32);
            DoubleClick += new EventHandler(UserControlPropertyLineType_DoubleClick);
            Click += new EventHandler(UserControlPropertyLineType_Click);
            KeyDown += new System.Windows.Forms.KeyEventHandler(UserControlPropertyLineType_KeyDown);
            ResumeLayout(false);
        }

        /// <summary>
        /// CAD ダイアログ表示用コールバック
        /// </summary>
        public class SelectLineTypeDialogCallbackEventArgs : ElementCallbackArgs
        {
            private IntPtr parentHandle;
            private int posX, posY;
            private int lineType;
            /// <summary>
            /// Filled in by the callback's handler and read by the control only after Callback
            /// returns true.
            /// </summary>
            private int newLineType;
            private bool enableNoLinetype;
            private bool enableFreeLinetypes;

            /// <summary>
            /// 線種選択ダイアログを持つ親の Windows ハンドル
            /// </summary>
            public IntPtr ParentHandle
            {
                get { return parentHandle; }
            }

            /// <summary>
            /// 表示する横座標
            /// </summary>
            public int PosX
            {
                get { return posX; }
            }

            /// <summary>
            /// 表示する縦座標
            /// </summary>
            public int PosY
            {
                get { return posY; }
            }

            /// <summary>
            /// 現在の線種
            /// </summary>
            public int LineType
            {
                get { return lineType; }
            }

            /// <summary>
            /// UI で選択された線種
            /// </summary>
            public int NewLineType
            {
                get { return newLineType; }
                set { newLineType = value; }
            }

            /// <summary>
            /// 未入力を表示するか
            /// </summary>
            public bool EnableNoLinetype
            {
                get { return enableNoLinetype; }
                set { enableNoLinetype = value; }
            }

            /// <summary>
            /// 無効線種を表示するか
            /// </summary>
            public bool EnableFreeLinetypes
            {
                get { return enableFreeLinetypes; }
                set { enableFreeLinetypes = value; }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="parentHandle">親の Windows ハンドル</param>
            public SelectLineTypeDialogCallbackEventArgs(UserControlElement element, IntPtr parentHandle, int posX, int posY, int lineType, bool enableNoLinetype, bool enableFreeLinetypes)
                : base(element)
            {
                this.parentHandle = parentHandle;

                this.posX = posX;
                this.posY = posY;

                this.lineType = lineType;

                this.enableNoLinetype = enableNoLinetype;
                this.enableFreeLinetypes = enableFreeLinetypes;
            }
        }
    }
}
