/*
 * Models one storey node of the tree explorer with one text item and five image slots. The
 * properties here use slots 1 through 4: storey type, visible, locked and modified. Slot 0 gets no
 * accessor in this class. Every accessor checks the relevant count first, so missing items read as
 * an empty string, Color.Empty or -1, and writes to them are ignored. GetControlType and
 * GenerateControl pair the data with UserControlElementTreeMgrStoreyItem.
 */
namespace cadUIDotNet.Manager
{
    using System.Drawing;
    using static utilUIDotNet.utilUI;
    using utilUIDotNet.UserControls;
    /// <summary>ツリー用プロジェクトエクスプローラ階モデル</summary>
    public class UserControlElementTreeMgrStoreyItemData : UserControlElementTreeMgrDefaultItemData
    {
        #region プロパティ

        /// <summary>テキスト</summary>
        public string Text
        {
            // Unlike the table variant, this getter checks TextCount and returns an empty string
            // when there is no text item.
            get { if (base.TextCount > 0) { return (base.GetTextItem(0).Text); } return (""); }
            set { if (base.TextCount > 0) { base.GetTextItem(0).Text = value; } }
        }
        /// <summary>テキスト色</summary>
        public Color TextColor
        {
            // Returns Color.Empty when there is no text item, so callers can detect that no colour
            // is available.
            get { if (base.TextCount > 0) { return (base.GetTextItem(0).TextColor); } return (Color.Empty); }
            set { if (base.TextCount > 0) { base.GetTextItem(0).TextColor = value; } }
        }
        /// <summary>テキストフォント</summary>
        public Font TextFont
        {
            set { if (base.TextCount > 0) { base.GetTextItem(0).Font = value; } }
        }
        /// <summary>階種別イメージのインデックス</summary>
        public int ImageStoreyType
        {
            // The storey-type image is slot 1 here rather than slot 0 as in the table data. Code
            // that moves between the two models must keep track of this offset.
            get { if (base.ImageCount > 1) { return (base.GetImageItem(1).ImageIndex); } return (-1); }
            set { if (base.ImageCount > 1) { base.GetImageItem(1).ImageIndex = value; } }
        }
        /// <summary>階種別イメージのオーバーレイ追加</summary>
        public int ImageOverlayType
        {
            set
            {
                if (base.ImageCount > 1)
                {
                    UserControlElementItemData.ImageItem imageItem = base.GetImageItem(1);
                    // Clearing also drops any team-locked overlay on slot 1, so set the type
                    // overlay first and the team-locked overlay after it.
                    imageItem.ClearOverlays();                                          // 追加していれば削除する
                    imageItem.AddOverlay(value);
                }
            }
        }
        /// <summary>稼働中のオーバーレイ追加（チーム稼働中）</summary>
        public int ImageOverlayTeamLocked
        {
            set
            {
                if (base.ImageCount > 1)
                {
                    // Adds without clearing, so each set stacks one more overlay on slot 1 until
                    // RemoveOverlayTeamLocked removes it by index.
                    base.GetImageItem(1).AddOverlay(value);
                }
            }
        }
        /// <summary>稼働中のオーバーレイ削除（チーム稼働中）</summary>
        public void RemoveOverlayTeamLocked(int index)
        {
            if (base.ImageCount > 1)
            {
                base.GetImageItem(1).RemoveOverlay(index);
            }
        }
        /// <summary>可視イメージのインデックス</summary>
        public int ImageStoreyVisible
        {
            // Slot 2 holds the visibility image, and the getter returns -1 unless at least three
            // slots exist.
            get { if (base.ImageCount > 2) { return (base.GetImageItem(2).ImageIndex); } return (-1); }
            set { if (base.ImageCount > 2) { base.GetImageItem(2).ImageIndex = value; } }
        }
        /// <summary>稼働イメージのインデックス</summary>
        public int ImageStoreyLocked
        {
            // Slot 3 holds the locked image, and the getter returns -1 unless at least four slots
            // exist.
            get { if (base.ImageCount > 3) { return (base.GetImageItem(3).ImageIndex); } return (-1); }
            set { if (base.ImageCount > 3) { base.GetImageItem(3).ImageIndex = value; } }
        }
        /// <summary>変更イメージのインデックス</summary>
        public int ImageStoreyModified
        {
            // Slot 4 holds the modified image, and the getter needs all five slots.
            get { if (base.ImageCount > 4) { return (base.GetImageItem(4).ImageIndex); } return (-1); }
            set { if (base.ImageCount > 4) { base.GetImageItem(4).ImageIndex = value; } }
        }
        #endregion

        #region メソッド
        /// <summary>コンストラクタ</summary>
        public UserControlElementTreeMgrStoreyItemData():base()
        {
            this.TextCount = 1;                 // 名称
            // Five slots put every accessor above in range. A lower count would make the higher
            // slots read -1 and ignore writes.
            this.ImageCount = 5;                // アイコンx2、可視、稼働、変更
        }
        /// <summary>コントロール種類</summary>
        /// <returns></returns>
        protected override string GetControlType()
        {
            // Returns the tree control's type name, which matches the control built by
            // GenerateControl below.
            return typeof(UserControlElementTreeMgrStoreyItem).Name;
        }
        /// <summary>コントロール生成</summary>
        /// <returns></returns>
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeMgrStoreyItem();
        }

        #endregion

    }




}
