/*
 * Models one storey row of a table: a single text item and three image slots at indexes 0, 1 and
 * 2. The image accessors check ImageCount, so reading a missing slot returns -1 and writing to one
 * is ignored. The text accessors instead rely on the constructor having set TextCount to 1.
 * SetImagePosition centres the images inside MinimumWidth and returns where the text begins.
 * GetControlType and GenerateControl tie this data to UserControlElementTableMgrStoreyItem.
 */
namespace cadUIDotNet.Manager
{
    using System;
    using System.Drawing;
    using static utilUIDotNet.utilUI;
    using utilUIDotNet.UserControls;
    /// <summary>テーブル用プロジェクトエクスプローラ階モデル</summary>
    public class UserControlElementTableMgrStoreyItemData : UserControlElementTableItemData
    {
        #region プロパティ

        /// <summary>行位置かどうか</summary>
        public bool IsRow { get; set; } = false;

        /// <summary>テキスト</summary>
        public string Text
        {
            // Has no count check. It depends on the constructor's TextCount of 1, and would fail
            // if the count were set to 0.
            get => base.GetTextItem(0).Text;
            set => base.GetTextItem(0).Text = value;
        }
        /// <summary>テキスト色</summary>
        public Color TextColor
        {
            get => base.GetTextItem(0).TextColor;
            set => base.GetTextItem(0).TextColor = value;
        }
        /// <summary>テキストフォント</summary>
        public Font TextFont
        {
            set => base.GetTextItem(0).Font = value;
        }
        /// <summary>階種別イメージのインデックス</summary>
        public int ImageStoreyType
        {
            // Slot 0 holds the storey-type image. The getter returns -1 when no image slots exist.
            get { if (base.ImageCount > 0) { return (base.GetImageItem(0).ImageIndex); } return (-1); }
            set { if (base.ImageCount > 0) { base.GetImageItem(0).ImageIndex = value; } }
        }
        /// <summary>階種別イメージのオーバーレイ追加</summary>
        public int ImageOverlayType
        {
            set
            {
                if (base.ImageCount > 0)
                {
                    UserControlElementItemData.ImageItem imageItem = base.GetImageItem(0);
                    // Clearing first makes this setter replace overlays instead of adding to them.
                    // It also removes any overlay added through ImageOverlayTeamLocked, so set
                    // this one before that one.
                    imageItem.ClearOverlays();                                          // 追加していれば削除する
                    imageItem.AddOverlay(value);
                }
            }
        }
        /// <summary>階種別イメージのオーバーレイ追加（チーム稼働中）</summary>
        public int ImageOverlayTeamLocked
        {
            set
            {
                if (base.ImageCount > 0)
                {
                    // Adds without clearing, so repeated sets stack several overlays on slot 0.
                    // RemoveOverlayTeamLocked passes its index straight to RemoveOverlay on the
                    // same slot.
                    base.GetImageItem(0).AddOverlay(value);
                }
            }
        }
        /// <summary>階種別イメージのオーバーレイ削除（チーム稼働中）</summary>
        public void RemoveOverlayTeamLocked(int index)
        {
            if (base.ImageCount > 0)
            {
                base.GetImageItem(0).RemoveOverlay(index);
            }
        }
        /// <summary>稼働イメージのインデックス</summary>
        public int ImageStoreyLocked
        {
            // Slot 1 holds the locked image, and the getter returns -1 unless at least two slots
            // exist.
            get { if (base.ImageCount > 1) { return (base.GetImageItem(1).ImageIndex); } return (-1); }
            set { if (base.ImageCount > 1) { base.GetImageItem(1).ImageIndex = value; } }
        }
        /// <summary>変更イメージのインデックス</summary>
        public int ImageStoreyModified
        {
            // Slot 2 holds the modified image, and the getter returns -1 unless all three slots
            // exist.
            get { if (base.ImageCount > 2) { return (base.GetImageItem(2).ImageIndex); } return (-1); }
            set { if (base.ImageCount > 2) { base.GetImageItem(2).ImageIndex = value; } }
        }






        /// <summary>デフォルト幅（最小）</summary>
        int DfltWidthMin { get; set; } = DpiScale.ScaledValue(32);











        #endregion

        #region メソッド

        /// <summary>コンストラクタ</summary>
        public UserControlElementTableMgrStoreyItemData()
        {
            this.DefaultHeight = DpiScale.ScaledValue(20);       // 20ピクセルで初期化しておく
            // The minimum width starts at the DPI-scaled 32 pixels. SetMinimumWidthByImages can
            // raise it later.
            base.MinimumWidth = this.DfltWidthMin;
            this.TextCount = 1;                 // 名称
            this.ImageCount = 3;                // アイコン、稼働、変更
            // The initial size is minimum width by default height, which is 32 by 20 at 100
            // percent scaling.
            this.Size = new Size(base.MinimumWidth, this.DefaultHeight);
        }
        /// <summary>コントロール種類</summary>
        /// <returns></returns>
        protected override string GetControlType()
        {
            return (typeof(UserControlElementTableMgrStoreyItem).Name);
        }
        /// <summary>コントロール生成</summary>
        /// <returns></returns>
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTableMgrStoreyItem();
        }
        /// <summary>イメージの横位置を設定する（継承クラス用）</summary>
        /// <param name="posX"></param>
        /// <returns></returns>
        protected override int SetImagePosition(int posX)
        {
            // 先にイメージを配置しテキストが長い場合は...で省略する
            if (base.ImageCount > 0)
            {
                int imagesWidth = base.CalcImagesWidth();
                if (imagesWidth > 0)
                {
                    // Centres the whole image strip inside MinimumWidth and ignores the incoming
                    // posX. For example, a width of 32 with images 16 wide starts at 8. A strip
                    // wider than MinimumWidth gives a negative start, which is replaced by
                    // PicSpaceX.
                    posX = (base.MinimumWidth - imagesWidth) / 2;
                    if (posX < 0) posX = base.PicSpaceX;
                    for (int cnt = 0; cnt < base.ImageCount; cnt++)
                    {
                        UserControlElementItemData.ImageItem imageItem = base.GetImageItem(cnt);
                        // Null slots are skipped and do not advance the position.
                        if (imageItem != null)
                        {
                            imageItem.Left = posX;
                            // Vertical centring uses the current row height, so a size change
                            // needs the positions set again.
                            imageItem.Top = (base.Size.Height - imageItem.Size.Height) / 2;
                            posX += (imageItem.Size.Width + base.PicSpaceX);

                        }
                    }
                    // One more PicSpaceX after the last image leaves a gap before the text. The
                    // returned value is where the text starts.
                    posX += base.PicSpaceX;
                }
            }
            // With no images, or a total image width of 0, the incoming posX is returned
            // unchanged.
            return posX;
        }
        /// <summary>最小幅をイメージから設定する</summary>
        public void SetMinimumWidthByImages()
        {
            // The width is the images plus PicSpaceX on each side, but never below the default
            // minimum. For example, images 40 wide with PicSpaceX 4 give 48, and Math.Max(32, 48)
            // is 48.
            int width = base.CalcImagesWidth() + 2 * base.PicSpaceX;
            base.MinimumWidth = Math.Max(DfltWidthMin, width);
        }
        #endregion

    }
}
