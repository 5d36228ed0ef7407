/*
 * Shows a pen as its number followed by a colour swatch, and lets the user pick another through a
 * colour dialog raised by callback. When no-colour is enabled and the pen value is 1023, it shows
 * grey italic EmptyText instead. UpdateControl re-measures the text whenever the pen number or
 * font changes. OnPaint places the text and swatch from that measurement and stores the swatch's
 * right edge in currentWidth. Click, double-click or Enter inside that width sends a
 * SelectColorDialogCallbackEventArgs. An accepted choice is written to the data and, for an item
 * inside a container, flags the container to recalculate its children.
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
    public class UserControlPropertyPen : UserControlPropertyBase
    {
        /// <summary>
        /// 文字列表示の最大幅。それ以上の幅が与えられた場合は色表示の幅を変更する
        /// </summary>
        private int maximumWidth;

        /// <summary>
        /// UserControlPropertyPen 要素へ Pen を設定したときの仮想キャッシュ
        /// </summary>
        private int currentPen;

        /// <summary>
        /// UserControlPropertyPen 要素へ描画を行った際の横幅の仮想キャッシュ
        /// </summary>
        private int currentWidth;

        /// <summary>
        /// UserControlPropertyPen 要素へ設定した文字列の大きさ
        /// </summary>
        private Size textSize;

        /// <summary>
        /// 通常フォントと大きさが等しい時に使う斜体 GUI フォント
        /// </summary>
        private Font italicFont;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlPropertyPen()
            : base(true)
        {
            // All drawing is done in OnPaint into a double buffer, so text, swatch and highlight
            // appear together without flicker.
            SetStyle(ControlStyles.UserPaint
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.DoubleBuffer
            | ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            // Starts at -1 so that the first UpdateControl measures the text, unless the data's
            // Pen is also -1.
            currentPen = -1;
            maximumWidth = DpiScale.ScaledValue(80);
            // Starts at maximumWidth so clicks and Enter are accepted before the first paint
            // records the real swatch edge.
            currentWidth = maximumWidth;
            textSize = Size.Empty;

            // Italic copy of the current font, used for EmptyText; it is rebuilt whenever Font
            // changes and disposed with the control.
            italicFont = new Font(Font, FontStyle.Italic);
        }

        /// <summary>
        /// Dispose メソッド。要素を消去する
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するには True; それ以外は False</param>
        protected override void Dispose(bool disposing)
        {
            // The italic font is always created in the constructor, so it is disposed without a
            // null check.
            if (disposing) { italicFont.Dispose(); }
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
                // A null value is still passed to the base font. Only a non-null font rebuilds the
                // italic font and triggers measuring.
                if (!ReferenceEquals(base.Font, value))
                {
                    base.Font = value;

                    if (!(value is null))
                    {
                        // The old italic font is disposed before being replaced, since this
                        // control owns it.
                        italicFont.Dispose();
                        italicFont = new Font(Font, FontStyle.Italic);

                        if ((!(ItemData is null)) && ItemData is UserControlPropertyPenData)
                        {
                            UserControlPropertyPenData penData = (UserControlPropertyPenData)ItemData;

                            using (var g = CreateGraphics())
                            {
                                // Same rule as in UpdateControl: EmptyText is measured in italics
                                // for the no-colour case, otherwise the pen number. A "1" is
                                // appended for slack in both cases, so pen 7 measures "71".
                                if (penData.EnableNoColor && penData.Pen == 1023)
                                {
                                    textSize = g.MeasureString(penData.EmptyText + 1.ToString(), italicFont).ToSize();
                                }
                                else
                                {
                                    // 文字表示を行うために、文字幅を求める
                                    textSize = g.MeasureString(penData.Pen.ToString() + 1.ToString(), Font).ToSize();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update メソッド。要素のレイアウトを更新する
        /// </summary>
        /// <param name="penData">更新 Pen 要素の情報</param>
        /// <param name="sizeChanged">サイズの変更があった場合 True; それ以外は False</param>
        private void UpdateControl(UserControlPropertyPenData penData, bool sizeChanged)
        {
            // Measuring is redone only when the pen number changes, because MeasureString needs a
            // Graphics created for the control.
            if (currentPen != penData.Pen)
            {
                currentPen = penData.Pen;

                using (var g = CreateGraphics())
                {
                    if (penData.EnableNoColor && penData.Pen == 1023)
                    {
                        textSize = g.MeasureString(penData.EmptyText + 1.ToString(), italicFont).ToSize();
                    }
                    else
                    {
                        // 文字表示を行うために、文字幅を求める
                        textSize = g.MeasureString(penData.Pen.ToString() + 1.ToString(), Font).ToSize();
                    }
                }
            }

            // Assigned after measuring, so the Font setter rebuilds the italic font and measures
            // again with the new font.
            if (!ReferenceEquals(Font, penData.Font))
            {
                Font = penData.Font;
            }
        }

        /// <summary>
        /// UpdateControl メソッド。要素の表示内容を更新する
        /// </summary>
        /// <param name="args">更新と描画要素の情報</param>
        protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
        {
            base.UpdateControl(args);

            if (!(args.ItemData is null) && args.ItemData is UserControlPropertyPenData)
            {
                UpdateControl((UserControlPropertyPenData)args.ItemData, args.SizeChanged);
            }
        }

        /// <summary>
        /// UserControlPropertyPen 要素をユーザが描画するイベントをオーバーライド
        /// </summary>
        /// <param name="e">PaintEventArgs クラス</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!(ItemData is null))
            {
                if (ItemData is UserControlPropertyPenData)
                {
                    UserControlPropertyPenData penData = (UserControlPropertyPenData)ItemData;
                    Rectangle rect = new Rectangle(0, 1, textSize.Width, Height);
                    Rectangle rectBox;

                    int marginSpace = DpiScale.ScaledValue(2);

                    // The swatch's top is at half the control height and it is half the text
                    // height tall; for Height 31 and text height 14 it spans y = 15 to 22. Its
                    // width is the narrower of Width and maximumWidth, minus the text width and
                    // three margins. With margin 2 and text width 16, a control 60 wide gives a
                    // swatch 60 - 16 - 6 = 38 wide.
                    if (Width < maximumWidth)
                    {
                        rectBox = new Rectangle(textSize.Width, Height / 2, Width - textSize.Width - (marginSpace * 3), textSize.Height / 2);
                    }
                    else
                    {
                        rectBox = new Rectangle(textSize.Width, Height / 2, maximumWidth - textSize.Width - (marginSpace * 3), textSize.Height / 2);
                    }

                    // In the no-colour case only the grey italic EmptyText is drawn and no swatch,
                    // but currentWidth is still set from the box.
                    if (penData.EnableNoColor && penData.Pen == 1023)
                    {
                        SetFontBrush(SystemColors.GrayText);
                        e.Graphics.DrawString(penData.EmptyText, italicFont, FontBrush, rect, Fonts.Formats.NoWrapNoLimitAndLineCentered);
                    }
                    else
                    {
                        SetFontBrush(penData.FontColor);
                        // The number is drawn in the data's font, which UpdateControl has also
                        // made the control font used for measuring.
                        e.Graphics.DrawString(penData.Pen.ToString(), penData.Font, FontBrush, rect, Fonts.Formats.NoWrapNoLimitAndLineCentered);
                        using (SolidBrush brush = new SolidBrush(penData.Color))
                        {
                            e.Graphics.FillRectangle(brush, rectBox);

                            // 白はグリッド線デフォルト色でわかりにくいので明示的に枠を表示してあげる
                            if (penData.Color.ToArgb() == Color.White.ToArgb())
                            {
                                // The test above compares ARGB values, so any opaque white matches
                                // whether it is named or built from components, which Color
                                // equality would not do; the outline keeps it visible against the
                                // grid.
                                using (Pen pen = new Pen(Colors.TransparencyButton))
                                {
                                    e.Graphics.DrawRectangle(pen, rectBox);
                                }
                            }
                        }
                    }

                    // The highlight uses the width recorded by the previous paint, because
                    // currentWidth is updated only afterwards.
                    if (Focused && penData.IsContainerItem)
                    {
                        DrawGradientBrush(e.Graphics, new Rectangle(0, 0, currentWidth + 1, DisplayRectangle.Height), Colors.Highlight.OnOver());
                    }
                    // The swatch's right edge becomes the clickable width used by the click and
                    // Enter handlers.
                    currentWidth = rectBox.Right;
                }
            }
        }

        /// <summary>
        /// 色コンテナをクリックしたときの色選択ダイアログの表示
        /// </summary>
        /// <param name="penData">表示 Pen 要素の情報</param>
        /// <param name="pos">マウスカーソルのスクリーン上の座標</param>
        private void SelectColor(UserControlPropertyPenData penData, Point pos)
        {
            // Nothing happens without a parent element, since it is required by the callback
            // arguments.
            if ((!(ItemData is null)) && !(ItemData.ParentElement is null))
            {
                SelectColorDialogCallbackEventArgs e = new SelectColorDialogCallbackEventArgs(ItemData.ParentElement, Handle, pos.X, pos.Y, penData.Pen, penData.Fill, penData.EnableBackColor, penData.ColorPaletteType);

                // When Callback returns true, NewPen is written back as given, with no special
                // value.
                if (Callback(e))
                {
                    if (penData.IsContainerItem)
                    {
                        ((UserControlPropertyContainerBaseData)(penData.Parent)).ChildControlHasChanged = true;
                    }
                    penData.Pen = e.NewPen;
                    penData.NotifyValueChanged();
                }

                // Runs whether or not a selection was accepted.
                ProtectedActivateItem();
            }
        }

        /// <summary>
        /// Pen のクリック及び、ダブルクリックのイベント処理の本体
        /// </summary>
        /// <param name="e">EventArgs クラス</param>
        /// <param name="pos">クラスイベントの座標</param>
        /// <param name="doubleClicked">ダブルクリックの際に呼び出される場合 True; クリックの際に呼び出される場合は False</param>
        private void SelectColor(EventArgs e, Point pos, bool doubleClicked)
        {
            UserControlPropertyPenData penData;

            if ((!(ItemData is null)) && ItemData is UserControlPropertyPenData)
            {
                penData = (UserControlPropertyPenData)ItemData;
                if (!penData.Locked)
                {
                    // The hit area runs from x = 0 to the swatch's right edge over the full
                    // height; clicks to the right of the swatch are ignored.
                    Rectangle rect = new Rectangle(0, 0, currentWidth, Height);
                    if (rect.Contains(pos))
                    {
                        // The dialog position is passed in screen coordinates.
                        pos = PointToScreen(pos);
                        SelectColor(penData, pos);
                    }
                }
            }
        }

        /// <summary>
        /// UserControlPropertyPen 要素がクリックされた
        /// </summary>
        private void UserControlPropertyPen_Click(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates and is read when the event is handled; it is
            // converted to client coordinates for the hit test.
            Point pos = PointToClient(MousePosition);
            SelectColor(e, pos, false);
        }

        /// <summary>
        /// UserControlPropertyPen 要素がダブルクリックされた
        /// </summary>
        private void UserControlPropertyPen_DoubleClick(object sender, EventArgs e)
        {
            Point pos = PointToClient(MousePosition);
            SelectColor(e, pos, true);
        }

        private void UserControlPropertyPen_KeyDown(object sender, KeyEventArgs e)
        {
            if ((!(ItemData is null))
            && ItemData is UserControlPropertyPenData)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter uses a point halfway across the recorded width, which passes the hit
                    // test, and the dialog opens at that point on screen.
                    SelectColor(e, new Point(currentWidth / 2, 0), false);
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
            Name = "UserControlPropertyPen";
            Size = new Size(60, 31);
            DoubleClick += new EventHandler(UserControlPropertyPen_DoubleClick);
            Click += new EventHandler(UserControlPropertyPen_Click);
            KeyDown += new KeyEventHandler(UserControlPropertyPen_KeyDown);
            ResumeLayout(false);
        }

        /// <summary>
        /// CAD ダイアログ表示用コールバック
        /// </summary>
        public class SelectColorDialogCallbackEventArgs : ElementCallbackArgs
        {
            private IntPtr parentHandle;
            private int posX, posY;
            private int pen;
            /// <summary>
            /// Filled in by the callback's handler and read by the control only after Callback
            /// returns true.
            /// </summary>
            private int newPen;
            private bool fill;
            private bool enableBackColor;

            /// <summary>
            /// 色選択ダイアログを持つ親の Windows ハンドル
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
            /// 現在の色
            /// </summary>
            public int Pen
            {
                get { return pen; }
            }

            /// <summary>
            /// UI で選択された色
            /// </summary>
            public int NewPen
            {
                get { return newPen; }
                set { newPen = value; }
            }

            /// <summary>
            /// 塗りつぶしかどうか
            /// </summary>
            public bool Fill
            {
                get { return fill; }
                set { fill = value; }
            }

            /// <summary>
            /// 背景色を有効にするかどうか
            /// </summary>
            public bool EnableBackColor
            {
                get { return enableBackColor; }
                set { enableBackColor = value; }
            }

            /// <summary>
            /// 色ダイアログのパレット種類
            /// </summary>
            public short ColorPaletteType { get; set; } = 1;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="parentHandle">親の Windows ハンドル</param>
            public SelectColorDialogCallbackEventArgs(UserControlElement element, IntPtr parentHandle, int posX, int posY, int pen, bool fill, bool enableBackColor, short colorPaletteType = 1)
                : base(element)
            {
                this.parentHandle = parentHandle;

                this.posX = posX;
                this.posY = posY;

                this.pen = pen;
                this.fill = fill;
                this.enableBackColor = enableBackColor;

                // Both the property initializer and the parameter default to 1, so callers that
                // omit it get palette type 1.
                ColorPaletteType = colorPaletteType;
            }
        }
    }
}
