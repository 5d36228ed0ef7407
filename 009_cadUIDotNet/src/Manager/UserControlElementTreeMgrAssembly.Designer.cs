using utilUIDotNet.UserControls;
using utilUIDotNet.Controls;

namespace cadUIDotNet.Manager
{
  [System.ComponentModel.ToolboxItem(true)]
  public class UserControlElementTreeMgrAssembly : UserControlElementTreeMgrDefault
  {
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemActivate;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddPat;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDefine;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRename;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetVisible;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetHighlight;

    private ControlContextMenuStrip contextMenuStripForItems;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsActivate;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsAdd;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsAddPat;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsDefine;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsDelete;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsRename;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetVisible;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetScope;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsLoad;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsUnload;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsCreatePlot;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsShowPosition;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsReintegrateExtern;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsAssemblyList;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSummaryList;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsPartList;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsCopyUnref;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSaveExtern;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSwapExtern;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsNone;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsDissolveReference;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsInvertVisibility;

    public UserControlElementTreeMgrAssembly()
    {
      InitializeComponent();
      Init();

      toolStripMenuItemActivate.Tag = "Activate";
      toolStripMenuItemForItemsAdd.Tag = "Add";
      toolStripMenuItemForItemsAddPat.Tag = "AddPat";
      toolStripMenuItemForItemsDefine.Tag = "Define";
      toolStripMenuItemForItemsDelete.Tag = "Delete";
      toolStripMenuItemForItemsRename.Tag = "Rename";
      toolStripMenuItemForItemsSetVisible.Tag = "SetVisible";
      toolStripMenuItemForItemsInvertVisibility.Tag = "InvertVisibility";
      toolStripMenuItemForItemsSetScope.Tag = "Aufbauen";
      toolStripMenuItemForItemsLoad.Tag = "Load";
      toolStripMenuItemForItemsUnload.Tag = "Unload";
      toolStripMenuItemForItemsCreatePlot.Tag = "CreatePlot";
      toolStripMenuItemForItemsSaveExtern.Tag = "StoreExtern";
      toolStripMenuItemForItemsReintegrateExtern.Tag = "ReintegrateExtern";
      toolStripMenuItemForItemsShowPosition.Tag = "ShowPosition";
      toolStripMenuItemForItemsSummaryList.Tag = "SummaryList";
      toolStripMenuItemForItemsAssemblyList.Tag = "AssemblyList";
      toolStripMenuItemForItemsPartList.Tag = "PartList";
      toolStripMenuItemForItemsCopyUnref.Tag = "CopyUnref";
      toolStripMenuItemForItemsNone.Tag = "None";
      toolStripMenuItemForItemsDissolveReference.Tag = "DissolveReference";

      toolStripSeparator1.Tag = "Separator1";
      toolStripSeparator2.Tag = "Separator2";
      toolStripSeparator3.Tag = "Separator3";

      ContextMenuStripElementItem = contextMenuStripForItems;
    }

    private void Init()
    {
      AllowDrop = true;
      AutoHeight = true;
      EnabledTree = false;
      LevelShifting = 16;
      Location = new System.Drawing.Point(0, 0);
      MultiSelect = false;
      Name = "userControlElementTreeMgrAssembly";
      AutoScroll = false;
      Size = new System.Drawing.Size(292, 266);
      this.TabIndex = 0;
      Updating = false;
      Version = (uint)0;
    }

    #region protected methods

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion //protected
    #region private methods

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItemActivate = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemAddPat = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemDefine = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemSetVisible = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemSetHighlight = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.contextMenuStripForItems = new utilUIDotNet.Controls.ControlContextMenuStrip(this.components);
      this.toolStripMenuItemForItemsActivate = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsAdd = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsAddPat = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsDefine = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsLoad = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsUnload = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsShowPosition = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsReintegrateExtern = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsSwapExtern = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsRename = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsSetVisible = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsInvertVisibility = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsSetScope = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsSaveExtern = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsDissolveReference = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsCopyUnref = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsCreatePlot = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsPartList = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsAssemblyList = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsSummaryList = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemForItemsNone = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStrip.SuspendLayout();
      this.contextMenuStripForItems.SuspendLayout();
      this.SuspendLayout();
      // 
      // contextMenuStrip
      // 
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemActivate,
            this.toolStripMenuItemAdd,
            this.toolStripMenuItemAddPat,
            this.toolStripMenuItemDefine,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemRename,
            this.toolStripMenuItemSetVisible,
            this.toolStripMenuItemSetHighlight});
      this.contextMenuStrip.Name = "contextMenuStripTree";
      this.contextMenuStrip.Size = new System.Drawing.Size(209, 180);
      this.contextMenuStrip.Tag = "Add";
      // 
      // toolStripMenuItemActivate
      // 
      this.toolStripMenuItemActivate.Name = "toolStripMenuItemActivate";
      this.toolStripMenuItemActivate.Size = new System.Drawing.Size(208, 22);
      this.toolStripMenuItemActivate.Tag = "Activate";
      this.toolStripMenuItemActivate.Text = "CAD#9387#Aktivieren";
      // 
      // toolStripMenuItemAdd
      // 
      this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
      this.toolStripMenuItemAdd.Size = new System.Drawing.Size(208, 22);
      this.toolStripMenuItemAdd.Tag = "Add";
      this.toolStripMenuItemAdd.Text = "Neu";
      // 
      // toolStripMenuItemAddPat
      // 
      this.toolStripMenuItemAddPat.Name = "toolStripMenuItemAddPat";
      this.toolStripMenuItemAddPat.Size = new System.Drawing.Size(208, 22);
      this.toolStripMenuItemAddPat.Tag = "AddPat";
      this.toolStripMenuItemAddPat.Text = "CAD#395#Neues Muster";
      // 
      // toolStripMenuItemDefine
      // 
      this.toolStripMenuItemDefine.Name = "toolStripMenuItemDefine";
      this.toolStripMenuItemDefine.Size = new System.Drawing.Size(208, 22);
      this.toolStripMenuItemDefine.Tag = "Define";
      this.toolStripMenuItemDefine.Text = "CAD#9386#Definieren";
      // 
      // toolStripMenuItemDelete
      // 
      this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
      this.toolStripMenuItemDelete.Size = new System.Drawing.Size(208, 22);
      this.toolStripMenuItemDelete.Tag = "Delete";
      this.toolStripMenuItemDelete.Text = "CAD#2176#Löschen";
      // 
      // toolStripMenuItemRename
      // 
      this.toolStripMenuItemRename.Name = "toolStripMenuItemRename";
      this.toolStripMenuItemRename.Size = new System.Drawing.Size(208, 22);
      this.toolStripMenuItemRename.Tag = "Rename";
      this.toolStripMenuItemRename.Text = "CAD#4745#Umbenennen";
      // 
      // toolStripMenuItemSetVisible
      // 
      this.toolStripMenuItemSetVisible.Name = "toolStripMenuItemSetVisible";
      this.toolStripMenuItemSetVisible.Size = new System.Drawing.Size(208, 22);
      this.toolStripMenuItemSetVisible.Tag = "SetVisible";
      this.toolStripMenuItemSetVisible.Text = "CAD#5347#Ausblenden";
      // 
      // toolStripMenuItemSetHighlight
      // 
      this.toolStripMenuItemSetHighlight.Name = "toolStripMenuItemSetHighlight";
      this.toolStripMenuItemSetHighlight.Size = new System.Drawing.Size(208, 22);
      this.toolStripMenuItemSetHighlight.Tag = "SetHighlight";
      this.toolStripMenuItemSetHighlight.Text = "CAD#4749#Selektieren";
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(254, 6);
      this.toolStripSeparator3.Tag = "Seperator3";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(254, 6);
      this.toolStripSeparator1.Tag = "Seperator1";
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(254, 6);
      this.toolStripSeparator2.Tag = "Seperator2";
      // 
      // contextMenuStripForItems
      // 
      this.contextMenuStripForItems.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.contextMenuStripForItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemForItemsActivate,
            this.toolStripMenuItemForItemsAdd,
            this.toolStripMenuItemForItemsAddPat,
            this.toolStripMenuItemForItemsDefine,
            this.toolStripMenuItemForItemsLoad,
            this.toolStripMenuItemForItemsUnload,
            this.toolStripMenuItemForItemsShowPosition,
            this.toolStripMenuItemForItemsReintegrateExtern,
            this.toolStripMenuItemForItemsSwapExtern,
            this.toolStripSeparator1,
            this.toolStripMenuItemForItemsDelete,
            this.toolStripMenuItemForItemsRename,
            this.toolStripSeparator2,
            this.toolStripMenuItemForItemsSetVisible,
            this.toolStripMenuItemForItemsInvertVisibility,
            this.toolStripMenuItemForItemsSetScope,
            this.toolStripSeparator3,
            this.toolStripMenuItemForItemsSaveExtern,
            this.toolStripMenuItemForItemsDissolveReference,
            this.toolStripMenuItemForItemsCopyUnref,
            this.toolStripMenuItemForItemsCreatePlot,
            this.toolStripMenuItemForItemsPartList,
            this.toolStripMenuItemForItemsNone});
      this.contextMenuStripForItems.Name = "contextMenuStripTree";
      this.contextMenuStripForItems.Size = new System.Drawing.Size(258, 484);
      this.contextMenuStripForItems.Tag = "Add";
      // 
      // toolStripMenuItemForItemsActivate
      // 
      this.toolStripMenuItemForItemsActivate.Name = "toolStripMenuItemForItemsActivate";
      this.toolStripMenuItemForItemsActivate.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsActivate.Tag = "Activate";
      this.toolStripMenuItemForItemsActivate.Text = "CAD#9387#Aktivieren";
      // 
      // toolStripMenuItemForItemsAdd
      // 
      this.toolStripMenuItemForItemsAdd.Name = "toolStripMenuItemForItemsAdd";
      this.toolStripMenuItemForItemsAdd.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsAdd.Tag = "Add";
      this.toolStripMenuItemForItemsAdd.Text = "CAD#9390#Neue Baugruppe";
      // 
      // toolStripMenuItemForItemsAddPat
      // 
      this.toolStripMenuItemForItemsAddPat.Name = "toolStripMenuItemForItemsAddPat";
      this.toolStripMenuItemForItemsAddPat.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsAddPat.Tag = "AddPat";
      this.toolStripMenuItemForItemsAddPat.Text = "CAD#395#Neues Muster";
      // 
      // toolStripMenuItemForItemsDefine
      // 
      this.toolStripMenuItemForItemsDefine.Name = "toolStripMenuItemForItemsDefine";
      this.toolStripMenuItemForItemsDefine.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsDefine.Tag = "Define";
      this.toolStripMenuItemForItemsDefine.Text = "CAD#9386#Definieren";
      // 
      // toolStripMenuItemForItemsLoad
      // 
      this.toolStripMenuItemForItemsLoad.Name = "toolStripMenuItemForItemsLoad";
      this.toolStripMenuItemForItemsLoad.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsLoad.Tag = "Load";
      this.toolStripMenuItemForItemsLoad.Text = "CAD#9450#Laden";
      // 
      // toolStripMenuItemForItemsUnload
      // 
      this.toolStripMenuItemForItemsUnload.Name = "toolStripMenuItemForItemsUnload";
      this.toolStripMenuItemForItemsUnload.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsUnload.Tag = "Unload";
      this.toolStripMenuItemForItemsUnload.Text = "CAD#9449#Entladen";
      // 
      // toolStripMenuItemForItemsShowPosition
      // 
      this.toolStripMenuItemForItemsShowPosition.Name = "toolStripMenuItemForItemsShowPosition";
      this.toolStripMenuItemForItemsShowPosition.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsShowPosition.Tag = "ShowPosition";
      this.toolStripMenuItemForItemsShowPosition.Text = "CAD#9451#Position anzeigen";
      // 
      // toolStripMenuItemForItemsReintegrateExtern
      // 
      this.toolStripMenuItemForItemsReintegrateExtern.Name = "toolStripMenuItemForItemsReintegrateExtern";
      this.toolStripMenuItemForItemsReintegrateExtern.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsReintegrateExtern.Tag = "ReintegrateExtern";
      this.toolStripMenuItemForItemsReintegrateExtern.Text = "CAD#9732#Referenz eingliedern";
      // 
      // toolStripMenuItemForItemsSwapExtern
      // 
      this.toolStripMenuItemForItemsSwapExtern.Name = "toolStripMenuItemForItemsSwapExtern";
      this.toolStripMenuItemForItemsSwapExtern.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsSwapExtern.Tag = "SwapExtern";
      this.toolStripMenuItemForItemsSwapExtern.Text = "CAD#10078#Referenz ersetzen";
      // 
      // toolStripMenuItemForItemsDelete
      // 
      this.toolStripMenuItemForItemsDelete.Name = "toolStripMenuItemForItemsDelete";
      this.toolStripMenuItemForItemsDelete.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsDelete.Tag = "Delete";
      this.toolStripMenuItemForItemsDelete.Text = "CAD#2176#Löschen";
      // 
      // toolStripMenuItemForItemsRename
      // 
      this.toolStripMenuItemForItemsRename.Name = "toolStripMenuItemForItemsRename";
      this.toolStripMenuItemForItemsRename.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsRename.Tag = "Rename";
      this.toolStripMenuItemForItemsRename.Text = "CAD#4745#Umbenennen";
      // 
      // toolStripMenuItemForItemsSetVisible
      // 
      this.toolStripMenuItemForItemsSetVisible.Name = "toolStripMenuItemForItemsSetVisible";
      this.toolStripMenuItemForItemsSetVisible.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsSetVisible.Tag = "SetVisible";
      this.toolStripMenuItemForItemsSetVisible.Text = "CAD#5347#Ausblenden";
      // 
      // toolStripMenuItemForItemsInvertVisibility
      // 
      this.toolStripMenuItemForItemsInvertVisibility.Name = "toolStripMenuItemForItemsInvertVisibility";
      this.toolStripMenuItemForItemsInvertVisibility.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsInvertVisibility.Tag = "InvertVisibility";
      this.toolStripMenuItemForItemsInvertVisibility.Text = "CAD#4739#Sichtbarkeit invertieren";
      // 
      // toolStripMenuItemForItemsSetScope
      // 
      this.toolStripMenuItemForItemsSetScope.Name = "toolStripMenuItemForItemsSetScope";
      this.toolStripMenuItemForItemsSetScope.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsSetScope.Tag = "SetScope";
      this.toolStripMenuItemForItemsSetScope.Text = "CAD#3390#Aufbauen";
      // 
      // toolStripMenuItemForItemsSaveExtern
      // 
      this.toolStripMenuItemForItemsSaveExtern.Name = "toolStripMenuItemForItemsSaveExtern";
      this.toolStripMenuItemForItemsSaveExtern.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsSaveExtern.Tag = "StoreExtern";
      this.toolStripMenuItemForItemsSaveExtern.Text = "CAD#9524#Baugruppe auslagern";
      // 
      // toolStripMenuItemForItemsDissolveReference
      // 
      this.toolStripMenuItemForItemsDissolveReference.Name = "toolStripMenuItemForItemsDissolveReference";
      this.toolStripMenuItemForItemsDissolveReference.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsDissolveReference.Text = "CAD#10524#Referenz auflösen";
      // 
      // toolStripMenuItemForItemsCopyUnref
      // 
      this.toolStripMenuItemForItemsCopyUnref.Name = "toolStripMenuItemForItemsCopyUnref";
      this.toolStripMenuItemForItemsCopyUnref.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsCopyUnref.Tag = "CopyUnref";
      this.toolStripMenuItemForItemsCopyUnref.Text = "CAD#9733#Kopie auflösen";
      // 
      // toolStripMenuItemForItemsCreatePlot
      // 
      this.toolStripMenuItemForItemsCreatePlot.Name = "toolStripMenuItemForItemsCreatePlot";
      this.toolStripMenuItemForItemsCreatePlot.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsCreatePlot.Tag = "CreatePlot";
      this.toolStripMenuItemForItemsCreatePlot.Text = "CAD#4776#Neuen Plot erstellen";
      // 
      // toolStripMenuItemForItemsPartList
      // 
      this.toolStripMenuItemForItemsPartList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemForItemsAssemblyList,
            this.toolStripMenuItemForItemsSummaryList});
      this.toolStripMenuItemForItemsPartList.Name = "toolStripMenuItemForItemsPartList";
      this.toolStripMenuItemForItemsPartList.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsPartList.Tag = "PartList";
      this.toolStripMenuItemForItemsPartList.Text = "CAD#5510#Stückliste";
      // 
      // toolStripMenuItemForItemsAssemblyList
      // 
      this.toolStripMenuItemForItemsAssemblyList.Name = "toolStripMenuItemForItemsAssemblyList";
      this.toolStripMenuItemForItemsAssemblyList.Size = new System.Drawing.Size(292, 22);
      this.toolStripMenuItemForItemsAssemblyList.Tag = "AssemblyList";
      this.toolStripMenuItemForItemsAssemblyList.Text = "CAD#9447#Baugruppenstückliste";
      // 
      // toolStripMenuItemForItemsSummaryList
      // 
      this.toolStripMenuItemForItemsSummaryList.Name = "toolStripMenuItemForItemsSummaryList";
      this.toolStripMenuItemForItemsSummaryList.Size = new System.Drawing.Size(292, 22);
      this.toolStripMenuItemForItemsSummaryList.Tag = "SummaryList";
      this.toolStripMenuItemForItemsSummaryList.Text = "CAD#9460#Zusammenstellungsstückliste";
      // 
      // toolStripMenuItemForItemsNone
      // 
      this.toolStripMenuItemForItemsNone.Enabled = false;
      this.toolStripMenuItemForItemsNone.Name = "toolStripMenuItemForItemsNone";
      this.toolStripMenuItemForItemsNone.Size = new System.Drawing.Size(257, 22);
      this.toolStripMenuItemForItemsNone.Text = "CAD#10036#Keine Aktion möglich";
      // 
      // UserControlElementTreeMgrAssembly
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "UserControlElementTreeMgrAssembly";
      this.contextMenuStrip.ResumeLayout(false);
      this.contextMenuStripForItems.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion //private methods
  }
}
