/*
 * A Windows Forms property-manager tree built on UserControlElementTree. It adds two tagged
 * context menus, keeps its own property font sized to the control's font, indents nested property
 * rows, and can line up the first vertical splitter of every row just past the widest measured
 * text. Splitter alignment is a one-shot request: SetVSplitterAutoPos arms it and the next
 * EndUpdate runs it, while a splitter double-click arms and runs it at once. OnOk commits pending
 * values before raising its callback and returns the Clicked flag the callback leaves behind;
 * OnCancel raises its callback without committing anything.
 */
namespace cadUIDotNet.Manager
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using cadUIDotNet.Property;
    using utilUIDotNet.UserControls;
    using utilUIDotNet.Controls;

    /// <summary>
    /// Managertree
    /// </summary>
    [ToolboxItem(true)]
    public class UserControlElementTreeMgrProperty : UserControlElementTree
	{
        #region public class OnOkEventArgs
        /// <summary>
        /// OnOk creates this with Clicked set to true, passes it to Callback and returns Clicked
        /// afterwards, so a handler can change the result through the setter.
        /// </summary>
        public class OnOkEventArgs : ElementCallbackArgs
        {
            private bool clicked_ = false;

            #region public properties
            public bool Clicked {
                get { return clicked_; }
                set { clicked_ = value; }
            }
            #endregion

            public OnOkEventArgs(UserControlElement element, bool clicked)
                : base(element)
            {
                clicked_ = clicked;
            }
        }
        #endregion
        #region public class OnCancelEventArgs
		/// <summary>
		/// Carries only the element; OnCancel commits nothing, so handlers see the values as they
		/// were before the dialog was confirmed.
		/// </summary>
		public class OnCancelEventArgs : ElementCallbackArgs
		{
            public OnCancelEventArgs(UserControlElement element)
                : base(element)
            {
            }
        }
        #endregion

        #region private properties
        /// <summary>
        /// Owned by this control: cloned in the constructor, replaced in FontSizeChanged and
        /// disposed in Dispose.
        /// </summary>
        private Font propertyFont;
        #endregion
        #region Properties
        /// <summary>
        /// Font
        /// </summary>
        public Font PropertyFont {
            get { return propertyFont; }
        }
        /// <summary>
        /// RefreshVSplitterPos reads this only to skip moving splitters that already sit at the
        /// computed position; that method never writes it.
        /// </summary>
        private int splitterPosition = 0;
        /// <summary>
        /// Splitterposition
        /// </summary>
        public int SplitterPosition {
            get { return splitterPosition; }
            set { splitterPosition = value; }
        }
        /// <summary>
        /// One-shot request flag; RefreshVSplitterPos clears it whether or not any splitter moved.
        /// </summary>
        private bool isVSplitterAutoPos = false;
        #endregion

        #region Constructor
        /// <summary>
        /// Initialisierung
        /// </summary>
        public UserControlElementTreeMgrProperty()
        {
            // Double buffering combined with user painting lets the tree draw its rows itself
            // without visible flicker while it repaints.
            SetStyle(
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.UserPaint,
                true
            );

			InitializeComponent();

			//Keine horizontale Scrollbar nötig.
			this.HorizontalScrollBarEnabled = false;

			//Managertree Menü zuweisen
			this.toolStripMenuItemMgrAddCalc.Tag = "AddCalc";
			// Tags act as command keys, so the same key (for example "AddCalc") is shared by an
			// item in the manager menu and its twin in the item menu.
			this.toolStripMenuItemMgrAddRecord.Tag = "AddRecord";
            this.toolStripMenuItemMgrAddAttribute.Tag = "AddAttr";
            this.toolStripMenuItemMgrDefineAttribute.Tag = "DefineAttr";
            this.toolStripMenuItemMgrShowInfo.Tag = "ShowInfo";
            // contextMenuStrip serves as the element-level menu and contextMenuStripForItems as
            // the item-level menu.
            this.ContextMenuStripElement = contextMenuStrip;

			//Tree Menü zuweisen
			this.toolStripMenuItemAddAttrToPos.Tag = "AddAttrToPos";
            this.toolStripMenuItemDelAttrFromPos.Tag = "DelAttrFromPos";
			this.toolStripMenuItemConfigure.Tag = "Configure";
			this.toolStripMenuItemExtended.Tag = "Extended";
			this.toolStripMenuItemNewParam.Tag = "NewParam";
            this.toolStripMenuItemDeleteParam.Tag = "DeleteParam";
            // This runs after InitializeComponent, so it replaces the designer's "ConfigAttrs" tag
            // with "ModifyParam"; SaveToCopies is not retagged and keeps its designer tag.
            this.toolStripMenuItemModifyParam.Tag = "ModifyParam";
			this.toolStripMenuItemSpecial.Tag = "Special";
			this.toolStripMenuItemAttrsToScr.Tag = "AttrToScr";
			this.toolStripMenuItemAttrToIdentParts.Tag = "AttrToIdentParts";
            this.toolStripMenuItemAddCalc.Tag = "AddCalc";
            this.toolStripMenuItemAddRecord.Tag = "AddRecord";
			this.toolStripMenuItemAddAttribute.Tag = "AddAttr";
            this.toolStripMenuItemShowAttribute.Tag = "ShowAttr";
            this.toolStripMenuItemDefineAttribute.Tag = "DefineAttr";
			this.toolStripMenuItemDelete.Tag = "Delete";
			this.toolStripMenuItemUpdateCalc.Tag = "UpdateCalc";
			this.toolStripMenuItemShowInfo.Tag = "ShowInfo";
            this.ContextMenuStripElementItem = contextMenuStripForItems;
			
			//Font setzen
			propertyFont = this.Font.Clone() as Font;

            Translate();
		}
        #endregion

        #region public methods
        public void SetVSplitterAutoPos() {
            this.isVSplitterAutoPos = true;
        }
        /// <summary>
        /// The recalculation waits until base.EndUpdate has finished, so it measures the rows as
        /// they stand after the batch of changes.
        /// </summary>
        public override void EndUpdate()
        {
            base.EndUpdate();
            if (isVSplitterAutoPos) {
                RefreshVSplitterPos();
            }
        }
        /// <summary>
        /// Takes the right edge (Left + MeasuredWidth) of the last text item of each measuring row
        /// and keeps the maximum. Example: rows ending at 40+60=100 and 20+110=130 give 130; on a
        /// 440-wide control whose splitterPosition is 0, every property row with a splitter gets
        /// its first splitter moved to 130 and the control repaints.
        /// </summary>
        private void RefreshVSplitterPos() {
            int wordMaxX = 0;
            foreach (UserControlElementItemData itemData in this.AllItemList) {
                if (itemData.TextCount > 0 && itemData.IsMeasuringText) {
                    UserControlElementItemData.TextItem textItem = itemData.GetTextItem(itemData.TextCount - 1);
                    if (textItem != null && wordMaxX < textItem.MeasuredWidth + textItem.Left) {
                        wordMaxX = textItem.MeasuredWidth + textItem.Left;
                    }
                }
            }
            // A width of the control or more (e.g. 500 on a 440-wide control) leaves every
            // splitter where it is, and so does a value equal to splitterPosition.
            if (wordMaxX != this.splitterPosition && wordMaxX < this.Width) {
                System.Collections.IEnumerator ie = this.AllItemList.GetEnumerator();
                while (ie.MoveNext()) {
                    UserControlElementTreeMgrPropertyItemData itemData = ie.Current as UserControlElementTreeMgrPropertyItemData;
                    // Only UserControlElementTreeMgrPropertyItemData rows that have at least one
                    // splitter are moved, and only their first splitter.
                    if(itemData != null && 0 < itemData.VSplitterCount) {
                        itemData.GetVSplitterItem(0).Left = wordMaxX;
                    }
                }
                this.Refresh();
            }
            this.isVSplitterAutoPos = false;
        }
        /// <summary>
        /// Recomputes immediately instead of waiting for EndUpdate; the flag has been cleared again
        /// before base.DoubleClickVSplitter runs.
        /// </summary>
        public override void DoubleClickVSplitter(UserControlElementItemVSplitter splitter)
        {
            this.isVSplitterAutoPos = true;
            RefreshVSplitterPos();
            base.DoubleClickVSplitter(splitter);
        }
        #endregion 
        #region internal methods
        public override void NotifyUpdate(UserControlElement.NotifyUpdateBase notifyUpdateBase)
        {
            base.NotifyUpdate(notifyUpdateBase);
        }
        /// <summary>
        /// Ignores posX and starts from the parent row's X. A row without property data is indented
        /// 8 px when its parent has a nonzero height; a property row is indented 8 px only when its
        /// parent is a property row too. Example: parent at X=16 gives 24.
        /// </summary>
        protected override int GetItemPosX(UserControlElementTreeItemData itemData, int posX) {
            //親ノードの開始位置取得
            int x = 0;
            if (itemData != null) {
                UserControlElementTreeMgrPropertyItemData mgrItemData = itemData as UserControlElementTreeMgrPropertyItemData;
                if (mgrItemData != null) {
                    if (itemData.ParentCollection != null && itemData.ParentCollection.ParentItem != null) {
                        x = itemData.ParentCollection.ParentItem.Location.X;
                        if (mgrItemData.PropertyItemData == null) {
                            if (itemData.ParentCollection.ParentItem.Size.Height > 0) {
                                x += 8;
                            }
                        } else {
                            UserControlElementTreeMgrPropertyItemData parentatablemgrItemData = itemData.ParentCollection.ParentItem as UserControlElementTreeMgrPropertyItemData;
                            if (parentatablemgrItemData != null && parentatablemgrItemData.PropertyItemData != null)
                            {
                                x += 8;
                            }
                        }
                    }
                    // Rows without property data whose first text is null are collapsed to height
                    // 0, so their own children without property data then get no extra 8 px.
                    if (mgrItemData.PropertyItemData == null && mgrItemData.TextCount > 0 && mgrItemData.GetTextItem(0).Text == null)
                    {
                        mgrItemData.Size = new Size(mgrItemData.Size.Width, 0);
                    }
                }
            }
            return x;
        }
        /// <summary>
        /// Alle Werte Zwischenspeichern für OK Button
        /// </summary>
        public void CommitValues()
        {
            // For each property row, an edit still in progress is closed with RestoreItem(true),
            // and then the row notifies its value only if Changed is set.
            System.Collections.IEnumerator ie = this.AllItemList.GetEnumerator();
            while (ie.MoveNext()) {
                UserControlElementTreeMgrPropertyItemData itemData = ie.Current as UserControlElementTreeMgrPropertyItemData;
                if (itemData != null && itemData.PropertyItemData != null) {
                    UserControlPropertyValueBaseData data = itemData.PropertyItemData as UserControlPropertyValueBaseData;
                    if (data != null && data.Editing) {
                        data.RestoreItem(true);
                    }
                    if (itemData.PropertyItemData != null && itemData.Changed) {
                        itemData.PropertyItemData.NotifyValueChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Wenn Fontgröße sich ändert, löst Baum ein EventHandler der von ManagerTree diese Methode aufruft.
        /// </summary>
        public override void FontSizeChanged()
        {
            // A new font is built only when none exists or its size differs from this.Font, and
            // the old font is disposed first. It takes the name and style of Fonts.DefaultFont,
            // not those of this.Font.
            if (propertyFont == null)
            {
                propertyFont = new Font(utilUIDotNet.utilUI.Fonts.DefaultFont.Name, this.Font.Size, utilUIDotNet.utilUI.Fonts.DefaultFont.Style);
            }
            else if(propertyFont.Size != this.Font.Size)
            {
                propertyFont.Dispose();
                propertyFont = new Font(utilUIDotNet.utilUI.Fonts.DefaultFont.Name, this.Font.Size, utilUIDotNet.utilUI.Fonts.DefaultFont.Style);
            }
            // The base handler runs after the font has been replaced, so anything it triggers
            // already sees the new size.
            base.FontSizeChanged();
        }
        #endregion

        #region protected methods
        /// <summary>
        /// components owns both context menus, because they were created with this.components, so
        /// disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (propertyFont != null)
                {
                    propertyFont.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region public methods
        /// <summary>
        /// Wird von CAD über Callback ausgelöst
        /// </summary>
        public bool OnOk()
        {
            // Committing first means the OK handler sees values that are no longer being edited
            // and have been notified.
            CommitValues();
            OnOkEventArgs args = new OnOkEventArgs(this, true);
            Callback(args);
            return args.Clicked;
        }
        /// <summary>
        /// Wird von CAD über Callback ausgelöst
        /// </summary>
		public void OnCancel()
		{
            Callback(new OnCancelEventArgs(this));
		}
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Container that owns the two context menus built in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ControlContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemMgrAddCalc;
        private ToolStripMenuItem toolStripMenuItemMgrAddRecord;
        private ToolStripMenuItem toolStripMenuItemMgrAddAttribute;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItemMgrShowInfo;
        private ControlContextMenuStrip contextMenuStripForItems;
        private ToolStripMenuItem toolStripMenuItemAddAttrToPos;
        private ToolStripMenuItem toolStripMenuItemDelAttrFromPos;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemConfigure;
        private ToolStripMenuItem toolStripMenuItemExtended;
        private ToolStripMenuItem toolStripMenuItemNewParam;
        private ToolStripMenuItem toolStripMenuItemDeleteParam;
        private ToolStripMenuItem toolStripMenuItemModifyParam;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemSpecial;
        private ToolStripMenuItem toolStripMenuItemAttrToIdentParts;
        private ToolStripMenuItem toolStripMenuItemAttrsToScr;
        private ToolStripMenuItem toolStripMenuItemSaveToCopies;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItemAddCalc;
        private ToolStripMenuItem toolStripMenuItemAddRecord;
        private ToolStripMenuItem toolStripMenuItemAddAttribute;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItemDelete;
        private ToolStripMenuItem toolStripMenuItemUpdateCalc;
        private ToolStripMenuItem toolStripMenuItemShowInfo;
        private ToolStripMenuItem toolStripMenuItemMgrDefineAttribute;
        private ToolStripMenuItem toolStripMenuItemDefineAttribute;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ControlToolStripMenuItem toolStripMenuItemShowAttribute;

        /// <summary>
        /// Designer layout for both menus. Separators carry group tags such as "CalcSep",
        /// "BELNOROSep" and "DBSep", and the constructor's tag assignments run afterwards and take
        /// precedence.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new ControlContextMenuStrip(this.components);
            this.toolStripMenuItemMgrAddCalc = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripMenuItemMgrDefineAttribute = new ToolStripMenuItem();
            this.toolStripMenuItemMgrAddAttribute = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripMenuItemMgrShowInfo = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolStripMenuItemMgrAddRecord = new ToolStripMenuItem();
            this.contextMenuStripForItems = new ControlContextMenuStrip(this.components);
            this.toolStripMenuItemAddAttrToPos = new ToolStripMenuItem();
            this.toolStripMenuItemDelAttrFromPos = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItemSpecial = new ToolStripMenuItem();
            this.toolStripMenuItemAttrToIdentParts = new ToolStripMenuItem();
            this.toolStripMenuItemAttrsToScr = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItemExtended = new ToolStripMenuItem();
            this.toolStripMenuItemConfigure = new ToolStripMenuItem();
            this.toolStripMenuItemNewParam = new ToolStripMenuItem();
            this.toolStripMenuItemModifyParam = new ToolStripMenuItem();
            this.toolStripMenuItemDeleteParam = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripMenuItemSaveToCopies = new ToolStripMenuItem();
            this.toolStripMenuItemAddCalc = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripMenuItemDefineAttribute = new ToolStripMenuItem();
            this.toolStripMenuItemAddAttribute = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripMenuItemDelete = new ToolStripMenuItem();
            this.toolStripMenuItemUpdateCalc = new ToolStripMenuItem();
            this.toolStripMenuItemShowInfo = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripMenuItemAddRecord = new ToolStripMenuItem();
            this.toolStripMenuItemShowAttribute = new ControlToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.contextMenuStripForItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Font = new Font("Segoe UI", 9F);
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemMgrAddCalc,
            this.toolStripSeparator5,
            this.toolStripMenuItemMgrDefineAttribute,
            this.toolStripMenuItemMgrAddAttribute,
            this.toolStripSeparator6,
            this.toolStripMenuItemMgrShowInfo,
            this.toolStripSeparator8,
            this.toolStripMenuItemMgrAddRecord});
            this.contextMenuStrip.Name = "contextMenuStripTreeMgr";
            this.contextMenuStrip.Size = new Size(318, 132);
            this.contextMenuStrip.Tag = "Add";
            // 
            // toolStripMenuItemMgrAddCalc
            // 
            this.toolStripMenuItemMgrAddCalc.Name = "toolStripMenuItemMgrAddCalc";
            this.toolStripMenuItemMgrAddCalc.Size = new Size(317, 22);
            this.toolStripMenuItemMgrAddCalc.Text = "AR#5602#Objektart hinzufügen";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(314, 6);
            this.toolStripSeparator5.Tag = "CalcSep";
            // 
            // toolStripMenuItemMgrDefineAttribute
            // 
            this.toolStripMenuItemMgrDefineAttribute.Name = "toolStripMenuItemMgrDefineAttribute";
            this.toolStripMenuItemMgrDefineAttribute.Size = new Size(317, 22);
            this.toolStripMenuItemMgrDefineAttribute.Text = "CAD#11832#Freies Attribut definieren";
            // 
            // toolStripMenuItemMgrAddAttribute
            // 
            this.toolStripMenuItemMgrAddAttribute.Name = "toolStripMenuItemMgrAddAttribute";
            this.toolStripMenuItemMgrAddAttribute.Size = new Size(317, 22);
            this.toolStripMenuItemMgrAddAttribute.Text = "CAD#11830#Freies Attribut hinzufügen";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(314, 6);
            this.toolStripSeparator6.Tag = "BELNOROSep";
            // 
            // toolStripMenuItemMgrShowInfo
            // 
            this.toolStripMenuItemMgrShowInfo.Name = "toolStripMenuItemMgrShowInfo";
            this.toolStripMenuItemMgrShowInfo.Size = new Size(317, 22);
            this.toolStripMenuItemMgrShowInfo.Text = "CAD#11831#BELNORO-BIM Konfiguration anzeigen";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(314, 6);
            this.toolStripSeparator8.Tag = "DBSep";
            // 
            // toolStripMenuItemMgrAddRecord
            // 
            this.toolStripMenuItemMgrAddRecord.Name = "toolStripMenuItemMgrAddRecord";
            this.toolStripMenuItemMgrAddRecord.Size = new Size(317, 22);
            this.toolStripMenuItemMgrAddRecord.Text = "AR#5603#Datensatz hinzufügen";
            // 
            // contextMenuStripForItems
            // 
            this.contextMenuStripForItems.Font = new Font("Segoe UI", 9F);
            this.contextMenuStripForItems.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemAddAttrToPos,
            this.toolStripMenuItemDelAttrFromPos,
            this.toolStripSeparator1,
            this.toolStripMenuItemSpecial,
            this.toolStripSeparator2,
            this.toolStripMenuItemExtended,
            this.toolStripMenuItemConfigure,
            this.toolStripMenuItemAddCalc,
            this.toolStripSeparator4,
            this.toolStripMenuItemDefineAttribute,
            this.toolStripMenuItemAddAttribute,
            this.toolStripMenuItemShowAttribute,
            this.toolStripSeparator7,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemUpdateCalc,
            this.toolStripMenuItemShowInfo,
            this.toolStripSeparator9,
            this.toolStripMenuItemAddRecord});
            this.contextMenuStripForItems.Name = "contextMenuStripTree";
            this.contextMenuStripForItems.Size = new Size(318, 342);
            this.contextMenuStripForItems.Tag = "Add";
            // 
            // toolStripMenuItemAddAttrToPos
            // 
            this.toolStripMenuItemAddAttrToPos.Name = "toolStripMenuItemAddAttrToPos";
            this.toolStripMenuItemAddAttrToPos.Size = new Size(317, 22);
            this.toolStripMenuItemAddAttrToPos.Text = "Kennungen zu Positionsnummer hinzufügen";
            // 
            // toolStripMenuItemDelAttrFromPos
            // 
            this.toolStripMenuItemDelAttrFromPos.Name = "toolStripMenuItemDelAttrFromPos";
            this.toolStripMenuItemDelAttrFromPos.Size = new Size(317, 22);
            this.toolStripMenuItemDelAttrFromPos.Text = "Kennungen von Positionsnummer entfernen";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(314, 6);
            this.toolStripSeparator1.Tag = "Separator";
            // 
            // toolStripMenuItemSpecial
            // 
            this.toolStripMenuItemSpecial.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemAttrToIdentParts,
            this.toolStripMenuItemAttrsToScr});
            this.toolStripMenuItemSpecial.Name = "toolStripMenuItemSpecial";
            this.toolStripMenuItemSpecial.Size = new Size(317, 22);
            this.toolStripMenuItemSpecial.Tag = "Special";
            this.toolStripMenuItemSpecial.Text = "Sonderfunktionen";
            // 
            // toolStripMenuItemAttrToIdentParts
            // 
            this.toolStripMenuItemAttrToIdentParts.Name = "toolStripMenuItemAttrToIdentParts";
            this.toolStripMenuItemAttrToIdentParts.Size = new Size(289, 22);
            this.toolStripMenuItemAttrToIdentParts.Text = "Positionsnummer auf identische Objekte";
            // 
            // toolStripMenuItemAttrsToScr
            // 
            this.toolStripMenuItemAttrsToScr.Name = "toolStripMenuItemAttrsToScr";
            this.toolStripMenuItemAttrsToScr.Size = new Size(289, 22);
            this.toolStripMenuItemAttrsToScr.Text = "Kennungen auf Bild übertragen";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(314, 6);
            this.toolStripSeparator2.Tag = "Separator";
            // 
            // toolStripMenuItemExtended
            // 
            this.toolStripMenuItemExtended.Name = "toolStripMenuItemExtended";
            this.toolStripMenuItemExtended.Size = new Size(317, 22);
            this.toolStripMenuItemExtended.Tag = "Extended";
            this.toolStripMenuItemExtended.Text = "Erweitert";
            // 
            // toolStripMenuItemConfigure
            // 
            this.toolStripMenuItemConfigure.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemNewParam,
            this.toolStripMenuItemModifyParam,
            this.toolStripMenuItemDeleteParam,
            this.toolStripSeparator3,
            this.toolStripMenuItemSaveToCopies});
            this.toolStripMenuItemConfigure.Name = "toolStripMenuItemConfigure";
            this.toolStripMenuItemConfigure.Size = new Size(317, 22);
            this.toolStripMenuItemConfigure.Tag = "Configure";
            this.toolStripMenuItemConfigure.Text = "Konfigurieren";
            // 
            // toolStripMenuItemNewParam
            // 
            this.toolStripMenuItemNewParam.Name = "toolStripMenuItemNewParam";
            this.toolStripMenuItemNewParam.Size = new Size(256, 22);
            this.toolStripMenuItemNewParam.Tag = "NewParam";
            this.toolStripMenuItemNewParam.Text = "Datensatz neu";
            // 
            // toolStripMenuItemModifyParam
            // 
            this.toolStripMenuItemModifyParam.Name = "toolStripMenuItemModifyParam";
            this.toolStripMenuItemModifyParam.Size = new Size(256, 22);
            this.toolStripMenuItemModifyParam.Tag = "ConfigAttrs";
            this.toolStripMenuItemModifyParam.Text = "Datensatz bearbeiten";
            // 
            // toolStripMenuItemDeleteParam
            // 
            this.toolStripMenuItemDeleteParam.Name = "toolStripMenuItemDeleteParam";
            this.toolStripMenuItemDeleteParam.Size = new Size(256, 22);
            this.toolStripMenuItemDeleteParam.Tag = "DeleteParam";
            this.toolStripMenuItemDeleteParam.Text = "Datensatz löschen";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(253, 6);
            this.toolStripSeparator3.Tag = "Separator";
            // 
            // toolStripMenuItemSaveToCopies
            // 
            this.toolStripMenuItemSaveToCopies.Name = "toolStripMenuItemSaveToCopies";
            this.toolStripMenuItemSaveToCopies.Size = new Size(256, 22);
            this.toolStripMenuItemSaveToCopies.Tag = "SaveToCopies";
            this.toolStripMenuItemSaveToCopies.Text = "Kennungen auf Kopien übertragen";
            // 
            // toolStripMenuItemAddCalc
            // 
            this.toolStripMenuItemAddCalc.Name = "toolStripMenuItemAddCalc";
            this.toolStripMenuItemAddCalc.Size = new Size(317, 22);
            this.toolStripMenuItemAddCalc.Text = "AR#5602#Objektart hinzufügen";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(314, 6);
            this.toolStripSeparator4.Tag = "CalcSep";
            // 
            // toolStripMenuItemDefineAttribute
            // 
            this.toolStripMenuItemDefineAttribute.Name = "toolStripMenuItemDefineAttribute";
            this.toolStripMenuItemDefineAttribute.Size = new Size(317, 22);
            this.toolStripMenuItemDefineAttribute.Text = "CAD#11832#Freies Attribut definieren";
            // 
            // toolStripMenuItemAddAttribute
            // 
            this.toolStripMenuItemAddAttribute.Name = "toolStripMenuItemAddAttribute";
            this.toolStripMenuItemAddAttribute.Size = new Size(317, 22);
            this.toolStripMenuItemAddAttribute.Text = "CAD#11830#Freies Attribut hinzufügen";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(314, 6);
            this.toolStripSeparator7.Tag = "BELNOROSep";
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new Size(317, 22);
            this.toolStripMenuItemDelete.Text = "CAD#2176#Löschen";
            // 
            // toolStripMenuItemUpdateCalc
            // 
            this.toolStripMenuItemUpdateCalc.Name = "toolStripMenuItemUpdateCalc";
            this.toolStripMenuItemUpdateCalc.Size = new Size(317, 22);
            this.toolStripMenuItemUpdateCalc.Text = "CAD#6894#Automatisch aktualisieren";
            // 
            // toolStripMenuItemShowInfo
            // 
            this.toolStripMenuItemShowInfo.Name = "toolStripMenuItemShowInfo";
            this.toolStripMenuItemShowInfo.Size = new Size(317, 22);
            this.toolStripMenuItemShowInfo.Text = "CAD#11831#BELNORO-BIM Konfiguration anzeigen";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(314, 6);
            this.toolStripSeparator9.Tag = "DBSep";
            // 
            // toolStripMenuItemAddRecord
            // 
            this.toolStripMenuItemAddRecord.Name = "toolStripMenuItemAddRecord";
            this.toolStripMenuItemAddRecord.Size = new Size(317, 22);
            this.toolStripMenuItemAddRecord.Text = "AR#5603#Datensatz hinzufügen";
            // 
            // toolStripMenuItemShowAttribute
            // 
            this.toolStripMenuItemShowAttribute.Name = "toolStripMenuItemShowAttribute";
            this.toolStripMenuItemShowAttribute.Size = new Size(317, 22);
            this.toolStripMenuItemShowAttribute.Text = "CAD#11976#Freies Attribut anzeigen";
            // 
            // UserControlElementTreeMgrProperty
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScrollMinSize = new Size(0, 5);
            this.Name = "UserControlElementTreeMgrProperty";
            this.Size = new Size(440, 377);
            this.contextMenuStrip.ResumeLayout(false);
            this.contextMenuStripForItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
	}
}
