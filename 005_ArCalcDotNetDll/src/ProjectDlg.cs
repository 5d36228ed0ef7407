/*
 * Shows a dialog for managing projects and variants in a tree, filtered by the norm chosen in a
 * combo box. On load a ProjectTree is bound to the tree view and filled for the current database
 * norm. Changing the combo selection reloads the tree for that norm. The buttons delete the
 * selected node, reset the whole database, or reset preview images, and the Delete key does the
 * same as the delete button. DeletedSomething tells the caller after closing whether an element
 * delete or database reset happened.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.Util;
using arDotNet.Provider.Cad;
using ArCalcCad;
using static ArCalcCad.Util;
using CutilDotNet.Translation;
using CutilDotNet.Helper;

#nullable disable

namespace ArCalcDotNetDll
{
  public class ProjectDlg : FormDialog
  {
    private IContainer components = null;
    private ArCalcTreeView tvProject;
    private ControlButton btnDelElem;
    private ControlButton btnOK;
    private ControlLabel label1;
    private ControlButton btnDelAll;
    private ControlComboBoxBase cbxNorm;
    private ControlButton btnDelPrevs;
    /// <summary>
    /// Starts false; set to true by element deletion and by the database reset, but not by the
    /// preview reset.
    /// </summary>
    public bool DeletedSomething { get; private set; }

    public ProjectTree ProjectTree { get; set; }

    public ProjectDlg()
    {
      this.InitializeComponent();
      this.DeletedSomething = false;

      new ToolTip().SetToolTip(this.cbxNorm, TrtMsg.TranslateText("BIM#169#Norm"));

      utilUI.ThemeControl(this.tvProject);
      this.SetIconFromResource("proj_admin_");
    }

    private void ProjektDlg_Load(object sender, EventArgs e)
    {
      // ProjectTree is assigned before the combo box is filled and selected, because
      // cbxNorm_SelectedIndexChanged calls LoadTree on it.
      this.ProjectTree = new ProjectTree(this.tvProject);
      this.ProjectTree.LoadTree(DB.Get().Norm);
      this.tvProject.Sorted = true;

      DB.Get().NormDictionary.FillComboBox(this.cbxNorm);
      this.cbxNorm.SelectedItem = DB.Get().Norm;
    }

    private void ProjektDlg_HelpButtonClicked(object sender, CancelEventArgs e)
    {
      ManualHelper.CallManualHelp("PROJECT_MANAGEMENT");
      // Cancelling stops the form from entering the context-help cursor mode after the manual is
      // opened.
      e.Cancel = true;
    }

    private void ProjektDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      ManualHelper.CallManualHelp("PROJECT_MANAGEMENT");
      // Marking it handled keeps the request from being passed on to parent controls.
      hlpevent.Handled = true;
    }

    private void tvProject_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Subtract)
      {
        float size = this.tvProject.Font.Size;
        --size;
        // The font shrinks one point per key press but never to zero, so at size 1 the key is
        // ignored.
        if ((double) size > 0.0)
          this.tvProject.Font = new Font(this.tvProject.Font.FontFamily, size);
        else
          return;
      }
      else if (e.KeyCode == Keys.Add)
      {
        float size = this.tvProject.Font.Size;
        ++size;
        this.tvProject.Font = new Font(this.tvProject.Font.FontFamily, size);
      }
      else
      {
        if (e.KeyCode != Keys.Delete)
          return;
        // The click handler ignores its arguments, so passing null is enough here.
        this.btnDelElem_Click(null, null);
      }
    }

    private void btnDelElem_Click(object sender, EventArgs e)
    {
      // The hint is shown only when nothing is selected.
      if (this.tvProject.SelectedNodes.Count == 0)
      {
        MessageControl.ShowInformation(TrtMsg.Get(TrtMsg.Group.BIM, 228, "Zuerst ein Projekt oder eine Variante anwählen!"), "");
      }
      else
      {
        Cursor.Current = Cursors.WaitCursor;
        this.ProjectTree.DelElem();
        this.DeletedSomething = true;
        Cursor.Current = Cursors.Default;
        this.tvProject.Focus();
      }
    }

    private void btnDelAll_Click(object sender, EventArgs e)
    {
      if( MessageControl.ShowYesNo(ArCalcText.IDS_SURE,ArCalcText.IDS_MSGBOX_TITLE_QUESTION) != DialogResult.Yes)
         return;
      Cursor.Current = Cursors.WaitCursor;
      GetCallArCalc2Dll.ResetDatabase();
      this.DeletedSomething = true;
      Cursor.Current = Cursors.Default;
      this.tvProject.Focus();
      // After a full reset the dialog closes, since the tree it shows no longer matches the
      // database.
      Close();
    }

    private void btnDelPrevs_Click(object sender, EventArgs e)
    {
      if (MessageControl.ShowYesNo(ArCalcText.IDS_SURE, ArCalcText.IDS_MSGBOX_TITLE_QUESTION) == DialogResult.No)
        return;
      Cursor.Current = Cursors.WaitCursor;
      GetCallArCalc2Dll.ResetPreviews();
      // The null-conditional skips clearing images when no CAD variant is active.
      CadVariantBroker.CadVariant?.ClearImages();
      Cursor.Current = Cursors.Default;
      this.tvProject.Focus();
    }

    private void cbxNorm_SelectedIndexChanged(object sender, EventArgs e)
    {
      Norm selectedItem = this.cbxNorm.SelectedItem as Norm;
      // A selection that is not a Norm reaches LoadTree as null.
      this.ProjectTree.LoadTree(selectedItem);
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (ProjectDlg));
      this.btnDelElem = new ControlButton();
      this.btnOK = new ControlButton();
      this.label1 = new ControlLabel();
      this.btnDelAll = new ControlButton();
      this.tvProject = new ArCalcTreeView();
      this.cbxNorm = new ControlComboBoxBase();
      this.btnDelPrevs = new ControlButton();
      this.SuspendLayout();
      this.btnDelElem.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnDelElem.Location = new Point(354, 38);
      this.btnDelElem.Name = "btnDelElem";
      this.btnDelElem.Size = new Size(148, 32);
      this.btnDelElem.TabIndex = 9;
      this.btnDelElem.Text = "BIM#172#Löschen";
      this.btnDelElem.Click += new EventHandler(this.btnDelElem_Click);
      this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnOK.DialogResult = DialogResult.OK;
      this.btnOK.Location = new Point(354, 517);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(148, 32);
      this.btnOK.TabIndex = 10;
      this.btnOK.Text = "BIM#170#Schließen";
      this.label1.AutoSize = true;
      this.label1.Location = new Point(9, 12);
      this.label1.Name = "label1";
      this.label1.Size = new Size(180, 15);
      this.label1.TabIndex = 13;
      this.label1.Text = "BIM#173#Projekte und Varianten";
      this.btnDelAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnDelAll.Location = new Point(354, 76);
      this.btnDelAll.Name = "btnDelAll";
      this.btnDelAll.Size = new Size(148, 40);
      this.btnDelAll.TabIndex = 14;
      this.btnDelAll.Text = "BIM#174#Datenbank zurücksetzen";
      this.btnDelAll.Click += new EventHandler(this.btnDelAll_Click);
      this.tvProject.AllowDrop = true;
      this.tvProject.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.tvProject.BackColor = SystemColors.Window;
      this.tvProject.FirstSelectedNode = (TreeNode) null;
      this.tvProject.HideSelection = false;
      this.tvProject.Location = new Point(12, 38);
      this.tvProject.MinimumSize = new Size(330, 4);
      this.tvProject.Name = "tvProject";
      this.tvProject.SelectedNodes = (ArrayList) componentResourceManager.GetObject("tvProject.SelectedNodes");
      this.tvProject.Size = new Size(336, 511);
      this.tvProject.TabIndex = 1;
      this.tvProject.KeyDown += new KeyEventHandler(this.tvProject_KeyDown);
      this.cbxNorm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.cbxNorm.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbxNorm.FormattingEnabled = true;
      this.cbxNorm.Location = new Point(200, 9);
      this.cbxNorm.Name = "cbxNorm";
      this.cbxNorm.Size = new Size(148, 23);
      this.cbxNorm.TabIndex = 15;
      this.cbxNorm.SelectedIndexChanged += new EventHandler(this.cbxNorm_SelectedIndexChanged);
      this.btnDelPrevs.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnDelPrevs.Location = new Point(354, 122);
      this.btnDelPrevs.Name = "btnDelPrevs";
      this.btnDelPrevs.Size = new Size(148, 40);
      this.btnDelPrevs.TabIndex = 16;
      this.btnDelPrevs.Text = "BIM#243#Vorschaubilder zurücksetzen";
      this.btnDelPrevs.Click += new EventHandler(this.btnDelPrevs_Click);
      this.AcceptButton = (IButtonControl) this.btnOK;
      this.AutoScaleDimensions = new SizeF(7f, 15f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = (IButtonControl) this.btnOK;
      this.ClientSize = new Size(512, 561);
      this.Controls.Add((Control) this.btnDelPrevs);
      this.Controls.Add((Control) this.cbxNorm);
      this.Controls.Add((Control) this.btnDelAll);
      this.Controls.Add((Control) this.label1);
      this.Controls.Add((Control) this.btnDelElem);
      this.Controls.Add((Control) this.btnOK);
      this.Controls.Add((Control) this.tvProject);
      this.FormState = utilUIDotNet.Forms.ConfigState.REGISTRY_POSITION;
      this.Margin = new Padding(8, 9, 8, 9);
      this.HelpButton = true;
      this.HelpButtonClicked += new CancelEventHandler(this.ProjektDlg_HelpButtonClicked);
      this.HelpRequested += new HelpEventHandler(this.ProjektDlg_HelpRequested);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new Size(524, 250);
      this.Name = "ProjektDlg";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "BIM#130#Projektverwaltung";
      this.Load += new EventHandler(this.ProjektDlg_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
