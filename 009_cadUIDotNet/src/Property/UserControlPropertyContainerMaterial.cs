/*
 * Lets a property dialog row pick or clear a material and supplies its tooltips, working on
 * ItemData cast to UserControlPropertyContainerMaterialData. Clicks and double-clicks go to
 * ChangeMaterial, which acts by which child control sent the event. Depending on that child, it
 * clears the material or calls SelectMaterial. SelectMaterial passes a
 * SelectMaterialDialogCallbackEventArgs to Callback and, if the callback accepts, writes the
 * chosen name and key back and raises NotifyValueChanged. FillToolTip follows a similar branch on
 * the sender's type to choose the tooltip text.
 */
using CutilDotNet;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using utilUIDotNet.UserControls;
using static cadUIDotNet.Property.UserControlPropertyContainerMaterial;

namespace cadUIDotNet.Property
{
    /// <summary>
    /// プロパティダイアログ中のユーザーコントロール（マテリアル）
    /// </summary>
    [ToolboxItem(false)]
    public partial class UserControlPropertyContainerMaterial : UserControlPropertyContainerBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlPropertyContainerMaterial()
        {
            InitializeComponent();
            // ChangeMaterial and FillToolTip only act when the event args are
            // PropertyContainerEventArgs that name the child sender.
            this.AdoptClickEventFromChild = true;
        }
        /// <summary>
        /// マテリアルの変更
        /// </summary>
        /// <param name="e"></param>
        private void ChangeMaterial(EventArgs e)
        {
            //コンテナのデータを取得する
            UserControlPropertyContainerMaterialData thisItemData = this.ItemData as UserControlPropertyContainerMaterialData;
            // A failed cast gives null, so data of another type is ignored. Locked data ignores
            // every click.
            if (thisItemData != null && !thisItemData.Locked)
            {
                if (e is UserControlPropertyBase.PropertyContainerEventArgs)
                {
                    object sender = ((UserControlPropertyBase.PropertyContainerEventArgs)e).Sender;
                    // Bitmap children are matched by their ItemData instance. Any string value
                    // child opens the dialog with no further check.
                    if (sender is UserControlPropertyBitmap)
                    {
                        UserControlPropertyBitmap word = (UserControlPropertyBitmap)sender;
                        // The changing bitmap works as a toggle: if MaterialName is non-empty it
                        // blanks the long name and key and notifies. Otherwise it opens the
                        // dialog, but only when a parent element exists.
                        if (word.ItemData == thisItemData.MaterialChangingBitmapData)
                        {
                            if (!string.IsNullOrEmpty(thisItemData.MaterialName))
                            {
                                thisItemData.MaterialLongName = "";
                                thisItemData.MaterialKey = "";
                                thisItemData.NotifyValueChanged();
                            }
                            else if (this.ItemData.ParentElement != null)
                            {
                                //マテリアルの選択ダイアログを表示する
                                SelectMaterial(thisItemData);
                            }
                        }
                        // The main material bitmap always opens the dialog when a parent element
                        // exists, and the return ends the handling there.
                        if (word.ItemData == thisItemData.MaterialBitmapData &&
                            this.ItemData.ParentElement != null)
                        {
                            //マテリアルの選択ダイアログを表示する
                            SelectMaterial(thisItemData);
                            return;
                        }
                    }
                    else if (sender is UserControlPropertyValueString)
                    {
                        //マテリアルの選択ダイアログを表示する
                        SelectMaterial(thisItemData);
                    }
                }
            }
        }
        /// <summary>
        /// マテリアルの選択
        /// </summary>
        /// <param name="itemData"></param>
        private void SelectMaterial(UserControlPropertyContainerMaterialData itemData)
        {
            // The dialog opens at the current screen mouse position. It starts from the current
            // long name and key.
            if (itemData != null)
            {
                //ダイアログの呼び出し
                var eventArgs = new SelectMaterialDialogCallbackEventArgs(
                    this.ItemData.ParentElement, this.Handle, Control.MousePosition.X, Control.MousePosition.Y, itemData.MaterialLongName, itemData.MaterialKey);
                // Only a true result copies the values back and notifies, so a declined dialog
                // leaves the data and listeners untouched.
                if (Callback(eventArgs))
                {
                    itemData.MaterialLongName = eventArgs.MaterialName;
                    itemData.MaterialKey = eventArgs.MaterialKey;

                    itemData.NotifyValueChanged();
                }
            }
        }
        protected override void OnClick(EventArgs e)
        {
            // The material is changed before base.OnClick raises Click, so Click subscribers
            // already see the new values.
            ChangeMaterial(e);
            base.OnClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            // A double-click runs the same material logic as a single click.
            ChangeMaterial(e);
            base.OnDoubleClick(e);
        }

        public override Control FillToolTip(EventArgs e)
        {
            Control result = null;
            // The tooltip is reset first, so a sender that matches no branch leaves no stale text.
            this.ItemData.ToolTip.ResetToolTip();
            if (this.ItemData != null &&
                this.ItemData is UserControlPropertyContainerMaterialData &&
                e is UserControlPropertyBase.PropertyContainerEventArgs)
            {
                //コンテナのデータを取得する
                UserControlPropertyContainerMaterialData thisItemData = this.ItemData as UserControlPropertyContainerMaterialData;
                // A sender that is not a Control becomes null, and the method then returns null.
                Control sender = ((UserControlPropertyBase.PropertyContainerEventArgs)e).Sender as Control;
                //文字列
                if (sender != null)
                {
                    if (sender is UserControlPropertyValueString)
                    {
                        UserControlPropertyValueStringData stringData = ((UserControlPropertyValueString)sender).ItemData as UserControlPropertyValueStringData;
                        // Only the material name field uses the container's own tooltip, and it
                        // shows MaterialLongName.
                        if (stringData != null && stringData == thisItemData.MaterialNameData)
                        {
                            //自分のツールチップを使う
                            thisItemData.ToolTip.ToolTipText = thisItemData.MaterialLongName;
                            thisItemData.ToolTip.ShowToolTip = true;
                            result = sender;
                        }
                    }
                    //ビットマップ
                    else if (sender is UserControlPropertyBitmap)
                    {
                        UserControlPropertyBitmap bitmapData = (UserControlPropertyBitmap)sender;
                        // For the main material bitmap, the tooltip comes from the parent
                        // UserControlElementItem through a ToolTipEventArgs for the parent
                        // element. The sender is returned whether or not a parent element exists.
                        // Other bitmaps fill their own tooltip.
                        if (bitmapData is UserControlPropertyBitmap &&
                            bitmapData.ItemData is UserControlPropertyBitmapData &&
                            bitmapData.ItemData == thisItemData.MaterialBitmapData)
                        {
                            //自分のツールチップを使う
                            if (ItemData.ParentElement != null)
                            {
                                var eventArgs = new UserControlElementItem.ToolTipEventArgs(
                                    ItemData.ParentElement);
                                ((UserControlElementItem)Parent).Callback(eventArgs);

                            }
                            result = sender;
                        }
                        else
                        {
                            result = ((UserControlPropertyBitmap)sender).FillToolTip(e);
                        }
                    }
                    //整数
                    else if (sender is UserControlPropertyValueInteger)
                    {
                        // Integer value children fill their own tooltip.
                        result = ((UserControlPropertyValueInteger)sender).FillToolTip(e);
                    }
                }
            }
            // A null result means no control was chosen to show a tooltip.
            return result;
        }

        /// <summary>
        /// マテリアルの選択イベント
        /// </summary>
        public class SelectMaterialDialogCallbackEventArgs : ElementCallbackArgs
        {
            /// <summary>
            /// 親のハンドル
            /// </summary>
            private IntPtr parentHandle;
            /// <summary>
            /// 表示位置
            /// </summary>
            private int posX;
            /// <summary>
            /// posX and posY hold screen coordinates taken from Control.MousePosition when
            /// SelectMaterial builds these args.
            /// </summary>
            private int posY;
            /// <summary>
            /// マテリアル名
            /// </summary>
            private string materialName;
            /// <summary>
            /// マテリアルキー
            /// </summary>
            private string materialKey;

            /// <summary>
            /// This holds the container's own window handle, for use as the dialog owner.
            /// </summary>
            public IntPtr ParentHandle
            {
                get { return this.parentHandle; }
            }

            public int PosX
            {
                get { return posX; }
            }
            public int PosY
            {
                get { return posY; }
            }
            /// <summary>
            /// On entry this holds the current long name. After Callback returns true it holds the
            /// chosen name, which SelectMaterial copies to MaterialLongName.
            /// </summary>
            public string MaterialName
            {
                get { return this.materialName; }
                set { this.materialName = value; }
            }

            /// <summary>
            /// Like MaterialName, this goes in with the current key and is read back after an
            /// accepted callback.
            /// </summary>
            public string MaterialKey
            {
                get { return this.materialKey; }
                set { this.materialKey = value; }
            }

            /// <summary>
            /// The element is passed to the base class. The remaining values are stored as given,
            /// with no checks.
            /// </summary>
            public SelectMaterialDialogCallbackEventArgs(UserControlElement element, IntPtr parentHandle, int posX, int posY, string materialName, string materialKey)
                : base(element)
            {
                this.parentHandle = parentHandle;
                this.posX = posX;
                this.posY = posY;

                this.materialName = materialName;
                this.materialKey = materialKey;
            }
        }
    }
}
