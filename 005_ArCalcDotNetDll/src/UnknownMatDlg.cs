/*
 * Lets the user attach values from a list box (unknown or free materials, or unknown names of the
 * current variant) to value groups in a tree as synonyms, and detach them again. Load builds the
 * tree for AttrId, then fills both the list box and the Values snapshot. Assigning works by the
 * ">" button or by dragging list text onto a group node. Both paths call AssignSynonym, which
 * updates the broker; the dialog then adds a tree node, removes the list entry and sets Changed.
 * Detaching works by the "<" button or by dragging a tree synonym back onto the list box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Forms;
using utilUIDotNet.Util;

namespace ArCalcDotNetDll
{
  /// <summary>
  /// Dialogfeld zur Verwaltung der unbekannten Werte.
  /// </summary>
  public class UnknownMatDlg : FormBase
  {
    /// <summary>
    /// Chooses which material list is loaded and how AssignSynonym and btnDelAssign change the
    /// broker data.
    /// </summary>
    public enum eType
    {
      eFree,
      eUnknown,
    }
    #region Eigenschaften
    /// <summary>
    /// Material-Baum.
    /// </summary>
    private CadSubstValueTree Tree
    {
      // Created in Load rather than in the constructor, so it is null until the form has loaded.
      get;
      set;
    }
    /// <summary>
    /// Attribut-Id des zu verwaltenden Typs.
    /// </summary>
    private int AttrId
    {
      get;
    }
    /// <summary>
    /// Typ des zu verwaltenden Typs 
    /// </summary>
    private eType Type
    {
      get;
    } = eType.eUnknown;

    /// <summary>
    /// Wert wurde geändert?
    /// </summary>
    public bool Changed
    {
      get;
      private set;
    }
    /// <summary>
    /// Aktuelle Variante
    /// </summary>
    private CadVariantMod Variant => CadVariantBroker.CadVariant;

    /// <summary>
    /// Ausgewerte Werte
    /// </summary>
    private List<string> Values
    {
      // Snapshot of the list entries taken at load and never shrunk afterwards, so it still knows
      // values that were later assigned; it is used to recognise tree synonyms that came from this
      // list.
      get;
    } = new List<string>();
    #endregion Eigenschaften

    /// <summary>
    /// Konstruktor
    /// </summary>
    public UnknownMatDlg(int attrId, eType type)
    {
      InitializeComponent();
      AttrId = attrId;
      Type = type;
      utilUI.ThemeControl(tvMat);
      // Gives both panes the same size.
      lbxMat.Size = tvMat.Size;
      if (Type == eType.eFree)
      {
        // Free mode replaces both the window caption and the list header.
        Text = label2.Text = "AR#5866#Freie Materialien";
      }
    }

    private void UnknownMatDlg_Load(object sender, EventArgs e)
    {
      // Cleared so that loading the form again does not duplicate entries.
      Values.Clear();
      Tree = new CadSubstValueTree(tvMat);
      Tree.InitTree(AttrId);
      // Without a current variant the tree is still built, but the list stays empty and the
      // caption is unchanged.
      if (Variant is null)
      {
        return;
      }
      // Id 11 loads the variant's unknown or free materials depending on Type; id 12 always loads
      // unknown names, whatever Type is; any other id leaves the list empty.
      if (AttrId == 11)
      {
        Text = $"{Text} - {ArCalcText.IDS_MATERIALS}";
        foreach (var mat in Type == eType.eUnknown ? Variant.UnknownMaterials : Variant.FreeMaterials)
        {
          lbxMat.Items.Add(mat);
          Values.Add(mat);
        }
      }
      else if (AttrId == 12)
      {
        Text = $"{Text} - {ArCalcText.IDS_NAMES}";
        foreach (var name in Variant.UnknownNames)
        {
          lbxMat.Items.Add(name);
          Values.Add(name);
        }
      }
    }

    private void tvMat_Click(object sender, EventArgs e)
    {

    }
    private void tvMat_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void tvMat_ItemDrag(object sender, ItemDragEventArgs e)
    {
      if (e.Item is MaterialTreeNode node)
      {
        // Makes the dragged node the selection if it was not already selected, because
        // lbxMat_DragDrop deletes the selected elements rather than the dragged node itself.
        if (!tvMat.SelectedNodes.Contains(node))
        {
          tvMat.FirstSelectedNode = node;
        }
        // Only synonyms whose text was in the loaded list may be dragged back. The node object
        // itself is the drag data, which is why lbxMat_DragDrop looks for its type name as the
        // format.
        if (node.IsSynonym && Values.Contains(node.Text))
        {
          DoDragDrop(e.Item, DragDropEffects.Move);
        }
      }
    }

    private void tvMat_DragDrop(object sender, DragEventArgs e)
    {
      var view = sender as TreeView;
      // Starts from None; only string data dropped onto a group node is acted on, and every other
      // drop is ignored.
      e.Effect = DragDropEffects.None;
      if (e.Data.GetDataPresent(DataFormats.StringFormat, false))
      {
        // Drag coordinates are in screen space and must be converted before hit-testing.
        var pt = view.PointToClient(new Point(e.X, e.Y));
        if (view.GetNodeAt(pt) is MaterialTreeNode node)
        {
          var text = e.Data.GetData(DataFormats.StringFormat) as string;
          if (node.IsGroup)
          {
            // A null result means the value was rejected (a message was already shown), so the
            // tree and the list stay unchanged.
            if (AssignSynonym(node.Id, text) is CadSubstValueMod mod)
            {
              Changed = true;
              var newNode = new MaterialTreeNode(mod.Value, MaterialTreeNode.eType.eSynonym) { Id = mod.Id };
              node.Nodes.Add(newNode);
              node.ExpandAll();
              tvMat.FirstSelectedNode = newNode;
              lbxMat.Items.Remove(text);
            }
          }
        }
      }
    }

    private void tvMat_DragEnter(object sender, DragEventArgs e)
    {
      // Move is always offered here; the payload is checked only in tvMat_DragDrop.
      e.Effect = DragDropEffects.Move;
    }

    private void tvMat_DragOver(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Move;
    }

    private void lbxMat_DragDrop(object sender, DragEventArgs e)
    {
      // When an object is passed to DoDragDrop, WinForms stores it under its type's full name, so
      // this format matches the nodes started in tvMat_ItemDrag.
      if (e.Data.GetDataPresent("ArCalcDotNetDll.MaterialTreeNode", false))
      {
        var node = e.Data.GetData("ArCalcDotNetDll.MaterialTreeNode") as MaterialTreeNode;
        if(node is not null)
        {
          // Removes the selected tree elements, which tvMat_ItemDrag made include the dragged
          // node, then returns its text to the list.
          Tree.DeleteSelectedElements();
          lbxMat.Items.Add(node.Text);
        }
      }
    }

    private void lbxMat_DragEnter(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Move;
    }

    private void lbxMat_DragOver(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Move;
    }

    private void lbxMat_MouseDown(object sender, MouseEventArgs e)
    {
      // DoDragDrop blocks until the drop ends, so with several selected entries one drag is
      // started after another.
      foreach (int index in lbxMat.SelectedIndices)
      {
        if (index >= 0 && index < lbxMat.Items.Count)
        {
          lbxMat.DoDragDrop(lbxMat.Items[index] as string, DragDropEffects.Move);
        }
      }
    }

    /// <summary>
    /// Weist den vom User eingegebene Wert dem aktuellen Materialsynonym zu.
    /// </summary>
    private void btnAssign_Click(object sender, EventArgs e)
    {
      if (lbxMat.SelectedItems is null || lbxMat.SelectedItems.Count == 0)
      {
        return;
      }
      var node = tvMat.FirstSelectedNode as MaterialTreeNode;
      // A selected synonym is replaced by its parent group, so the button works with either a
      // group or one of its synonyms selected.
      if (node is not null && node.IsSynonym)
      {
        node = node.Parent as MaterialTreeNode;
      }
      // Asks for confirmation naming the target group; answering No changes nothing.
      if (node is not null && node.IsGroup
        && MessageControl.ShowYesNo(
          string.Format(ArCalcText.IDS_ADD_VALUES_QUESTION, node.Text),
          ArCalcText.IDS_MSGBOX_TITLE_QUESTION) == DialogResult.Yes)
      {
        List<string> removeList = new List<string>();
        List<MaterialTreeNode> newNodes = new List<MaterialTreeNode>();
        // Items are assigned one by one; rejected items stay in the list.
        foreach (var item in lbxMat.SelectedItems)
        {
          var text = item as string;
          if (AssignSynonym(node.Id, text) is CadSubstValueMod mod)
          {
            Changed = true;
            var newNode = new MaterialTreeNode(mod.Value, MaterialTreeNode.eType.eSynonym) { Id = mod.Id };
            newNodes.Add(newNode);
            removeList.Add(text);
          }
        }
        // The list and tree are updated only after the loop so that SelectedItems is not modified
        // while it is being enumerated.
        if(removeList.Count > 0)
        {
          foreach (var item in removeList)
          {
            lbxMat.Items.Remove(item);
          }
          node.Nodes.AddRange(newNodes.ToArray());
          tvMat.SelectedNodes = new System.Collections.ArrayList(newNodes.ToArray());
          node.ExpandAll();
        }
      }
    }

    private CadSubstValueMod AssignSynonym(int groupId, string text)
    {
      var group = CadSubstValueBroker.GetGroup(groupId);
      if (group is null || string.IsNullOrEmpty(text))
      {
        return null;
      }
      CadSubstValueMod syn = null;
      // Rejects the text if the group already has it as a synonym, or, in unknown mode, if any
      // substitution value with this text and AttrId exists. It shows a message and returns null.
      if (group.HasSynonym(text)
        || (Type == eType.eUnknown && CadSubstValueBroker.HasSubstValue(text, AttrId)))
      {
        MessageControl.ShowInformation(string.Format(ArCalcText.IDS_ERROR_NAME_EXISTS, text), "");
      }
      else
      {
        if (Type == eType.eFree)
        {
          // Free mode moves an existing value: it leaves the group dictionary, drops its
          // self-synonym, gets a substitution rule and joins the target group. If no value is
          // found, null is returned.
          syn = CadSubstValueBroker.GetSubstValue(text, AttrId, false);
          if (syn is not null)
          {
            CadSubstValueBroker.Groups.Remove(syn.Id);
            syn.RemoveSynonym(syn.Id);
            CadSubstValueBroker.AddSubstRule(group, syn);
            group.AddSynonym(syn);
          }
        }
        else if (Type == eType.eUnknown)
        {
          // Unknown mode creates a new synonym through the broker instead.
          syn = CadSubstValueBroker.CreateSynonym(group, text, AttrId);
        }
      }
      return syn;
    }

    private void btnDelAssign_Click(object sender, EventArgs e)
    {
      if (tvMat.SelectedNodes is null)
      {
        return;
      }
      // Repainting is suspended until EndUpdate.
      tvMat.BeginUpdate();
      List<MaterialTreeNode> keptNodeList = new List<MaterialTreeNode>();
      // Synonyme rauswerfen und zurückgeben
      foreach (MaterialTreeNode node in tvMat.SelectedNodes)
      {
        if (node is not null && node.IsSynonym)
        {
          // In free mode any synonym may be returned; in unknown mode only those from the loaded
          // list. Other nodes fall through to keptNodeList.
          if (Type == eType.eFree || Values.Contains(node.Text))
          {
            var parent = node.Parent;
            if (parent is not null)
            {
              var group = CadSubstValueBroker.GetSubstValue(parent.Text, AttrId, false);
              var syn = CadSubstValueBroker.GetSubstValue(node.Text, AttrId, true);
              if (group is not null && syn is not null)
              {
                CadSubstValueBroker.RemoveSubstRule(group, syn);
                group?.RemoveSynonym(syn.Id);
                // Reverses AssignSynonym's free branch: the value again becomes a standalone group
                // that lists itself as its synonym.
                if (Type == eType.eFree)
                {
                  syn.AddSynonym(syn);
                  CadSubstValueBroker.Groups.Add(syn.Id, syn);
                }
              }
            }
            // The text returns to the list even if the broker lookup found nothing.
            lbxMat.Items.Add(node.Text);
            node.Remove(); // vom Baum entfernen
            continue;
          }
        }
        keptNodeList.Add(node);
      }
      // Kept nodes are unpainted and taken out of the selection so that DeleteSelectedElements
      // skips them; afterwards they become the selection again.
      foreach (var node in keptNodeList)
      {
        tvMat.RemovePaintFromNode(node);
        tvMat.SelectedNodes.Remove(node);
      }
      Tree.DeleteSelectedElements();
      tvMat.SelectedNodes = new System.Collections.ArrayList(keptNodeList.ToArray());
      tvMat.EndUpdate();
    }

    #region Vom Windows Form-Designer erstellter Code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private IContainer components;

    private ArCalcTreeView tvMat;

    private ControlLabel label1;

    private ControlButton btnOK;

    private ControlListBoxBase lbxMat;

    private ControlLabel label2;

    private ControlButton btnAssign;

    private ControlButton btnDelAssign;


    /// <summary>
    /// Places the list on the left, the tree on the right and the "&gt;"/"&lt;" buttons between
    /// them. btnOK is both accept and cancel button, so Enter and Escape both close the dialog with
    /// OK.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnknownMatDlg));
      this.label1 = new utilUIDotNet.Controls.ControlLabel();
      this.btnOK = new utilUIDotNet.Controls.ControlButton();
      this.lbxMat = new utilUIDotNet.Controls.Basic.ControlListBoxBase();
      this.label2 = new utilUIDotNet.Controls.ControlLabel();
      this.btnAssign = new utilUIDotNet.Controls.ControlButton();
      this.btnDelAssign = new utilUIDotNet.Controls.ControlButton();
      this.tvMat = new ArCalcDotNetDll.ArCalcTreeView();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.Location = new System.Drawing.Point(420, 11);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(345, 20);
      this.label1.TabIndex = 7;
      this.label1.Text = "BIM#206#Wertgruppen und Synonyme";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(617, 646);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(148, 24);
      this.btnOK.TabIndex = 8;
      this.btnOK.Text = "BIM#170#Schließen";
      // 
      // lbxMat
      // 
      this.lbxMat.AllowDrop = true;
      this.lbxMat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbxMat.IntegralHeight = false;
      this.lbxMat.ItemHeight = 15;
      this.lbxMat.Location = new System.Drawing.Point(12, 34);
      this.lbxMat.Name = "lbxMat";
      this.lbxMat.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
      this.lbxMat.Size = new System.Drawing.Size(345, 604);
      this.lbxMat.TabIndex = 9;
      this.lbxMat.DragDrop += new System.Windows.Forms.DragEventHandler(this.lbxMat_DragDrop);
      this.lbxMat.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbxMat_DragEnter);
      this.lbxMat.DragOver += new System.Windows.Forms.DragEventHandler(this.lbxMat_DragOver);
      this.lbxMat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbxMat_MouseDown);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(12, 11);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(345, 20);
      this.label2.TabIndex = 10;
      this.label2.Text = "BIM#207#Unbekannte Werte";
      // 
      // btnAssign
      // 
      this.btnAssign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAssign.Location = new System.Drawing.Point(363, 305);
      this.btnAssign.Name = "btnAssign";
      this.btnAssign.Size = new System.Drawing.Size(51, 24);
      this.btnAssign.TabIndex = 11;
      this.btnAssign.Text = ">";
      this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
      // 
      // btnDelAssign
      // 
      this.btnDelAssign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDelAssign.Location = new System.Drawing.Point(363, 341);
      this.btnDelAssign.Name = "btnDelAssign";
      this.btnDelAssign.Size = new System.Drawing.Size(51, 24);
      this.btnDelAssign.TabIndex = 12;
      this.btnDelAssign.Text = "<";
      this.btnDelAssign.Click += new System.EventHandler(this.btnDelAssign_Click);
      // 
      // tvMat
      // 
      this.tvMat.AllowDrop = true;
      this.tvMat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tvMat.BackColor = System.Drawing.SystemColors.Window;
      this.tvMat.FirstSelectedNode = null;
      this.tvMat.HideSelection = false;
      this.tvMat.Location = new System.Drawing.Point(420, 34);
      this.tvMat.Name = "tvMat";
      this.tvMat.SelectedNodes = ((System.Collections.ArrayList)(resources.GetObject("tvMat.SelectedNodes")));
      this.tvMat.Size = new System.Drawing.Size(345, 604);
      this.tvMat.TabIndex = 1;
      this.tvMat.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvMat_ItemDrag);
      this.tvMat.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvMat_DragDrop);
      this.tvMat.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvMat_DragEnter);
      this.tvMat.DragOver += new System.Windows.Forms.DragEventHandler(this.tvMat_DragOver);
      this.tvMat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvMat_KeyDown);
      this.tvMat.Click += new System.EventHandler(this.tvMat_Click);
      // 
      // UnknownMatDlg
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnOK;
      this.ClientSize = new System.Drawing.Size(778, 683);
      this.Controls.Add(this.lbxMat);
      this.Controls.Add(this.btnDelAssign);
      this.Controls.Add(this.btnAssign);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tvMat);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UnknownMatDlg";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "BIM#208#Unbekannte Werte im Projekt";
      this.Load += new System.EventHandler(this.UnknownMatDlg_Load);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
