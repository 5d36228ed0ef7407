using System.Drawing;
using System.Windows.Forms;
namespace cadUIDotNet.Manager
{
  partial class UserControlElementTreeMgrLayerFilter
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private utilUIDotNet.Controls.ControlContextMenuStrip controlContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetAllVisible;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetAllInvisible;
    private ToolStripSeparator toolStripSeparatorNewGroup;
    private ToolStripMenuItem toolStripMenuItemInvertVisible;
    private ToolStripMenuItem toolStripMenuItemAddFilter;
    private ToolStripSeparator toolStripSeparatorExport;
    private ToolStripMenuItem toolStripMenuItemRestoreFilter;
    private ToolStripMenuItem toolStripMenuItemSetting;

    private utilUIDotNet.Controls.ControlContextMenuStrip controlContextMenuStripForItems;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetVisible;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetInvisible;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorVisLock;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsDelete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNew;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsRename;
    private ToolStripMenuItem toolStripMenuItemShowUsedLayers;
    private ToolStripMenuItem toolStripMenuItemShowMoreLayers;
    private ToolStripMenuItem toolStripMenuItemChangeVisibility;
    ToolStripMenuItem toolStripMenuItemApplyToSubItems;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSelect;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsFilter;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsFilterNo;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsAddFilter;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetOnlyVisible;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChgLayerOnEdit;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode fuer die Designerunterstuetzung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geaendert werden.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      controlContextMenuStrip = new utilUIDotNet.Controls.ControlContextMenuStrip(components);
      toolStripMenuItemSetAllVisible = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItemSetAllInvisible = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItemInvertVisible = new ToolStripMenuItem();
      toolStripSeparatorNewGroup = new ToolStripSeparator();
      toolStripMenuItemAddFilter = new ToolStripMenuItem();
      toolStripSeparatorExport = new ToolStripSeparator();
      toolStripMenuItemRestoreFilter = new ToolStripMenuItem();
      toolStripMenuItemSetting = new ToolStripMenuItem();
      toolStripMenuItemShowUsedLayers = new ToolStripMenuItem();
      toolStripMenuItemShowMoreLayers = new ToolStripMenuItem();
      toolStripMenuItemChangeVisibility = new ToolStripMenuItem();
      toolStripMenuItemApplyToSubItems = new ToolStripMenuItem();
      controlContextMenuStripForItems = new utilUIDotNet.Controls.ControlContextMenuStrip(components);
      toolStripMenuItemForItemsSetInvisible = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItemForItemsSetVisible = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItemForItemsSetOnlyVisible = new System.Windows.Forms.ToolStripMenuItem();
      toolStripSeparatorVisLock = new System.Windows.Forms.ToolStripSeparator();
      toolStripMenuItemForItemsSelect = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItemForItemsRename = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItemForItemsDelete = new System.Windows.Forms.ToolStripMenuItem();
      toolStripSeparatorNew = new System.Windows.Forms.ToolStripSeparator();
      toolStripMenuItemForItemsAddFilter = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItemForItemsFilter = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItemForItemsFilterNo = new System.Windows.Forms.ToolStripMenuItem();
      toolStripSeparator4 = new ToolStripSeparator();
      toolStripMenuItemChgLayerOnEdit = new ToolStripMenuItem();
      controlContextMenuStrip.SuspendLayout();
      controlContextMenuStripForItems.SuspendLayout();
      SuspendLayout();
      // 
      // controlContextMenuStrip
      // 
      controlContextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
      controlContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItemSetAllVisible, toolStripMenuItemSetAllInvisible, toolStripMenuItemInvertVisible, toolStripSeparatorNewGroup, toolStripMenuItemAddFilter, toolStripSeparatorExport, toolStripMenuItemRestoreFilter, toolStripMenuItemSetting });
      controlContextMenuStrip.Name = "contextMenuStripTree";
      controlContextMenuStrip.Size = new System.Drawing.Size(281, 170);
      controlContextMenuStrip.Tag = "Add";
      // 
      // toolStripMenuItemSetAllVisible
      // 
      toolStripMenuItemSetAllVisible.Name = "toolStripMenuItemSetAllVisible";
      toolStripMenuItemSetAllVisible.Size = new System.Drawing.Size(280, 22);
      toolStripMenuItemSetAllVisible.Text = "CAD#4737#Alles sichtbar";
      // 
      // toolStripMenuItemSetAllInvisible
      // 
      toolStripMenuItemSetAllInvisible.Name = "toolStripMenuItemSetAllInvisible";
      toolStripMenuItemSetAllInvisible.Size = new System.Drawing.Size(280, 22);
      toolStripMenuItemSetAllInvisible.Text = "CAD#4738#Alles unsichtbar";
      // 
      // toolStripMenuItemInvertVisible
      // 
      toolStripMenuItemInvertVisible.Name = "toolStripMenuItemInvertVisible";
      toolStripMenuItemInvertVisible.Size = new Size(280, 22);
      toolStripMenuItemInvertVisible.Text = "CAD#4739#Sichtbarkeit invertieren";
      // 
      // toolStripSeparatorNewGroup
      // 
      toolStripSeparatorNewGroup.Name = "toolStripSeparatorNewGroup";
      toolStripSeparatorNewGroup.Size = new Size(277, 6);
      // 
      // toolStripMenuItemAddFilter
      // 
      toolStripMenuItemAddFilter.Name = "toolStripMenuItemAddFilter";
      toolStripMenuItemAddFilter.Size = new Size(280, 22);
      toolStripMenuItemAddFilter.Text = "CAD#5555#Neuer Filter";
      // 
      // toolStripSeparatorExport
      // 
      toolStripSeparatorExport.Name = "toolStripSeparatorExport";
      toolStripSeparatorExport.Size = new Size(277, 6);
      // 
      // toolStripMenuItemRestoreFilter
      // 
      toolStripMenuItemRestoreFilter.Name = "toolStripMenuItemRestoreFilter";
      toolStripMenuItemRestoreFilter.Size = new Size(280, 22);
      toolStripMenuItemRestoreFilter.Tag = "Delete";
      toolStripMenuItemRestoreFilter.Text = "CAD#6201#Alten Filter wiederherstellen";
      // 
      // toolStripMenuItemSetting
      // 
      toolStripMenuItemSetting.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItemShowUsedLayers, toolStripMenuItemShowMoreLayers, toolStripMenuItemChangeVisibility, toolStripMenuItemApplyToSubItems, toolStripMenuItemChgLayerOnEdit });
      toolStripMenuItemSetting.Name = "toolStripMenuItemSetting";
      toolStripMenuItemSetting.Size = new Size(280, 22);
      toolStripMenuItemSetting.Text = "CAD#2159#Einstellungen";
      // 
      // toolStripMenuItemShowUsedLayers
      // 
      toolStripMenuItemShowUsedLayers.CheckOnClick = true;
      toolStripMenuItemShowUsedLayers.Name = "toolStripMenuItemShowUsedLayers";
      toolStripMenuItemShowUsedLayers.Size = new Size(361, 22);
      toolStripMenuItemShowUsedLayers.Text = "CAD#6412#nur verwendete Layer anzeigen";
      // 
      // toolStripMenuItemShowMoreLayers
      // 
      toolStripMenuItemShowMoreLayers.CheckOnClick = true;
      toolStripMenuItemShowMoreLayers.Name = "toolStripMenuItemShowMoreLayers";
      toolStripMenuItemShowMoreLayers.Size = new Size(361, 22);
      toolStripMenuItemShowMoreLayers.Text = "CAD#6260#weitere CAD-Layer aus allen Ansichten";
      // 
      // toolStripMenuItemChangeVisibility
      // 
      toolStripMenuItemChangeVisibility.CheckOnClick = true;
      toolStripMenuItemChangeVisibility.Name = "toolStripMenuItemChangeVisibility";
      toolStripMenuItemChangeVisibility.Size = new Size(361, 22);
      toolStripMenuItemChangeVisibility.Text = "CAD#6410#Sichtbarkeit bei Alles-Aufbau verändern";
      // 
      // toolStripMenuItemApplyToSubItems
      // 
      toolStripMenuItemApplyToSubItems.CheckOnClick = true;
      toolStripMenuItemApplyToSubItems.Name = "toolStripMenuItemApplyToSubItems";
      toolStripMenuItemApplyToSubItems.Size = new Size(361, 22);
      toolStripMenuItemApplyToSubItems.Text = "CAD#6196#auch Unterobjekte (wie Fenster) mitändern";
      // 
      // controlContextMenuStripForItems
      // 
      controlContextMenuStripForItems.Font = new System.Drawing.Font("Segoe UI", 9F);
      controlContextMenuStripForItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItemForItemsSetInvisible, toolStripMenuItemForItemsSetVisible, toolStripMenuItemForItemsSetOnlyVisible, toolStripSeparatorVisLock, toolStripMenuItemForItemsSelect, toolStripMenuItemForItemsRename, toolStripMenuItemForItemsDelete, toolStripSeparatorNew, toolStripMenuItemForItemsAddFilter, toolStripMenuItemForItemsFilter });
      controlContextMenuStripForItems.Name = "contextMenuStripTree";
      controlContextMenuStripForItems.Size = new System.Drawing.Size(234, 192);
      controlContextMenuStripForItems.Tag = "Add";
      // 
      // toolStripMenuItemForItemsSetInvisible
      // 
      toolStripMenuItemForItemsSetInvisible.Name = "toolStripMenuItemForItemsSetInvisible";
      toolStripMenuItemForItemsSetInvisible.Size = new System.Drawing.Size(233, 22);
      toolStripMenuItemForItemsSetInvisible.Text = "CAD#5347#Ausblenden";
      // 
      // toolStripMenuItemForItemsSetVisible
      // 
      toolStripMenuItemForItemsSetVisible.Name = "toolStripMenuItemForItemsSetVisible";
      toolStripMenuItemForItemsSetVisible.Size = new System.Drawing.Size(233, 22);
      toolStripMenuItemForItemsSetVisible.Text = "CAD#3390#Aufbauen";
      // 
      // toolStripMenuItemForItemsSetOnlyVisible
      // 
      toolStripMenuItemForItemsSetOnlyVisible.Name = "toolStripMenuItemForItemsSetOnlyVisible";
      toolStripMenuItemForItemsSetOnlyVisible.Size = new System.Drawing.Size(233, 22);
      toolStripMenuItemForItemsSetOnlyVisible.Text = "CAD#10329#Alleine Aufbauen";
      // 
      // toolStripSeparatorVisLock
      // 
      toolStripSeparatorVisLock.Name = "toolStripSeparatorVisLock";
      toolStripSeparatorVisLock.Size = new System.Drawing.Size(230, 6);
      // 
      // toolStripMenuItemForItemsSelect
      // 
      toolStripMenuItemForItemsSelect.Name = "toolStripMenuItemForItemsSelect";
      toolStripMenuItemForItemsSelect.Size = new System.Drawing.Size(233, 22);
      toolStripMenuItemForItemsSelect.Text = "CAD#4749#Selektieren";
      // 
      // toolStripMenuItemForItemsRename
      // 
      toolStripMenuItemForItemsRename.Name = "toolStripMenuItemForItemsRename";
      toolStripMenuItemForItemsRename.Size = new System.Drawing.Size(233, 22);
      toolStripMenuItemForItemsRename.Text = "CAD#4745#Umbenennen";
      // 
      // toolStripMenuItemForItemsDelete
      // 
      toolStripMenuItemForItemsDelete.Name = "toolStripMenuItemForItemsDelete";
      toolStripMenuItemForItemsDelete.Size = new System.Drawing.Size(233, 22);
      toolStripMenuItemForItemsDelete.Tag = "Delete";
      toolStripMenuItemForItemsDelete.Text = "CAD#2176#Löschen";
      // 
      // toolStripSeparatorNew
      // 
      toolStripSeparatorNew.Name = "toolStripSeparatorNew";
      toolStripSeparatorNew.Size = new System.Drawing.Size(230, 6);
      // 
      // toolStripMenuItemForItemsAddFilter
      // 
      toolStripMenuItemForItemsAddFilter.Name = "toolStripMenuItemForItemsAddFilter";
      toolStripMenuItemForItemsAddFilter.Size = new System.Drawing.Size(233, 22);
      toolStripMenuItemForItemsAddFilter.Text = "CAD#5555#Neuer Filter";
      // 
      // toolStripMenuItemForItemsFilter
      // 
      toolStripMenuItemForItemsFilter.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItemForItemsFilterNo, toolStripSeparator4 });
      toolStripMenuItemForItemsFilter.Name = "toolStripMenuItemForItemsFilter";
      toolStripMenuItemForItemsFilter.Size = new Size(233, 22);
      toolStripMenuItemForItemsFilter.Text = "CAD#9769#Layerfilter";
      toolStripMenuItemForItemsFilter.Visible = false;
      // 
      // toolStripMenuItemForItemsFilterNo
      // 
      toolStripMenuItemForItemsFilterNo.Name = "toolStripMenuItemForItemsFilterNo";
      toolStripMenuItemForItemsFilterNo.Size = new Size(188, 22);
      toolStripMenuItemForItemsFilterNo.Text = "CAD#9765#Kein Filter";
      // 
      // toolStripSeparator4
      // 
      toolStripSeparator4.Name = "toolStripSeparator4";
      toolStripSeparator4.Size = new Size(185, 6);
      // 
      // toolStripMenuItemChgLayerOnEdit
      // 
      toolStripMenuItemChgLayerOnEdit.Name = "toolStripMenuItemChgLayerOnEdit";
      toolStripMenuItemChgLayerOnEdit.RightToLeftAutoMirrorImage = true;
      toolStripMenuItemChgLayerOnEdit.Size = new Size(361, 22);
      toolStripMenuItemChgLayerOnEdit.Text = "CAD#11680#Aktuellen Layer beim Bearbeiten ändern";
      // 
      // UserControlElementTreeMgrLayerFilter
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      Name = "UserControlElementTreeMgrLayerFilter"; controlContextMenuStrip.ResumeLayout(false);
      controlContextMenuStripForItems.ResumeLayout(false);
      ResumeLayout(false);
    }



    #endregion
  }
}
