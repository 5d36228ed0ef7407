/*
 * A form built on FormMgrBase for showing and editing properties. It hosts an element tree that
 * fills the client area, a data-storage strip and a filter strip docked at the top, and an
 * OK/Cancel panel docked at the bottom. The constructor builds these controls, registers the tree
 * with the base class and hides the buttons, the storage strip and the filter. The button handlers
 * and PressButtons pass OK and Cancel on to the tree, and CommitValues does the same for
 * committing values. Each time the form becomes visible, the tree's splitter can be reset to zero
 * before the base class handles the change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using utilUIDotNet;

namespace cadUIDotNet.Manager
{
   /// <summary>
   /// Ermöglicht die Anzeige eines Formulars zur Darstellung und Bearbeitung von Eigenschaften auf Default-Basis.
   /// </summary>
   public class FormMgrProperty : FormMgrBase
   {
      #region public properties
      /// <summary>
      /// Gives callers the element tree created in InitializeComponent, which holds the property
      /// items.
      /// </summary>
      public utilUIDotNet.UserControls.UserControlElementTree Tree { get { return userControlElementTreeMgrProperty1; } }

      private bool showButtons;
      /// <summary>
      /// Gibt an, ob die Buttons im Formular angezeigt werden.
      /// </summary>
      public bool ShowButtons
      {
         get { return showButtons; }
         set
         {
            // The panel is only touched when the value changes, so the field and the panel must
            // start out in step, as the constructor ensures.
            if (showButtons != value)
            {
               showButtons = value;
               panelButtons.Visible = value;
            }
         }
      }

      public utilUIDotNet.UserControls.UserControlDataStorage UserControlDataStorage
      { get { return userControlDataStorage1; } }

      public utilUIDotNet.UserControls.UserControlDataFilter UserControlDataFilter { get { return userControlDataFilter1; } }

      private bool filterVisible = false;
      public bool FilterVisible
      {
         get { return filterVisible; }
         set
         {
            // Unlike ShowButtons, this writes the control on every set, even when the value is
            // unchanged.
            filterVisible = value;
            userControlDataFilter1.Visible = value;
         }
      }

      /// <summary>
      /// gets or sets the filter expression
      /// </summary>
      public string FilterExpr
      {
         get
         {
            // While the filter is hidden, reads return empty and writes are dropped, so an
            // expression set before FilterVisible becomes true is lost.
            if (FilterVisible)
               return userControlDataFilter1.FilterExpr;
            else
               return string.Empty;
         }
         set
         {
            if (FilterVisible)
               userControlDataFilter1.FilterExpr = value;
         }
      }

      bool resetSplitterOnVisibleChange = false;
      /// <summary>
      /// Gibt an ob der Schieber für die Anzeige der Eigenschaft (Name / Wert) 
      /// auf der linken Seite des Dialogs auf Null gesetzt wird, 
      /// wenn der Dialog sichtbar gemacht wird.
      /// </summary>
      public bool ResetSplitterOnVisibleChange
      {
         get { return resetSplitterOnVisibleChange; }
         set { resetSplitterOnVisibleChange = value; }
      }

      #endregion

      public FormMgrProperty()
      {
         SetStyle(ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
         InitializeComponent();

         // LevelShifting 0 overrides the 18 set in InitializeComponent, so it must come after that
         // call.
         AddElement(userControlElementTreeMgrProperty1);
         userControlElementTreeMgrProperty1.LevelShifting = 0;

         // These are set directly rather than through ShowButtons, because that setter would do
         // nothing while the field is already false.
         showButtons = false;
         panelButtons.Visible = false;
         userControlDataStorage1.Visible = false;

         FilterVisible = false;

         resetSplitterOnVisibleChange = true;
      }

      public override void ResetOnVisibleChanged(bool visible)
      {
         // The reset applies only when the form is being shown, and it skips the assignment if the
         // splitter is already at 0.
         if (visible && resetSplitterOnVisibleChange && userControlElementTreeMgrProperty1.SplitterPosition != 0)
         {
            userControlElementTreeMgrProperty1.SplitterPosition = 0;
         };
         base.ResetOnVisibleChanged(visible);
      }

      #region public methods

      public void CommitValues()
      {
         userControlElementTreeMgrProperty1.CommitValues();
      }

      #endregion

      #region event handlers

      // Button Cancel.
      private void ControlButtonCancel_Click(object sender, System.EventArgs e)
      { userControlElementTreeMgrProperty1.OnCancel(); }

      // Button Ok.
      private bool ControlButtonOk_OnButtonClick()
      { return userControlElementTreeMgrProperty1.OnOk(); }

      // Resize.
      private void PanelButtons_Resize(object sender, System.EventArgs e)
      {
         // This uses the form's Width, not the panel's. If Width is 341 and each button is 106
         // wide, space is (341 - 212) / 3 = 43, so OK goes to 43 and Cancel to 149 + 43 = 192.
         int space = (Width - (controlButtonCancel.Width + controlButtonOk.Width)) / 3;
         controlButtonOk.Left = space;
         controlButtonCancel.Left = controlButtonOk.Right + space;
      }

      #endregion //event handlers

      #region public members

      /// <summary>
      /// 0 means OK and 1 means Cancel; any other value is ignored, and the OK result is discarded.
      /// </summary>
      public void PressButtons(short button)
      {
         if (button == 0)
         {
            userControlElementTreeMgrProperty1.OnOk();
         }
         else if (button == 1)
         {
            userControlElementTreeMgrProperty1.OnCancel();
         }
      }
      #endregion //public members

      #region Clean up

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // This class never assigns components itself, so the null check keeps Dispose from
            // failing.
            if (components != null) components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion //Clean up

      #region Windows Form-Designer generierter Code

      /// <summary>
      /// SetChildIndex moves the tree to index 0, so it docks last and fills the space left by the
      /// bottom panel and the top strips.
      /// </summary>
      private void InitializeComponent()
      {
         userControlElementTreeMgrProperty1 = new UserControlElementTreeMgrProperty();
         controlButtonOk = new utilUIDotNet.Controls.ControlButton();
         controlButtonCancel = new utilUIDotNet.Controls.ControlButton();
         panelButtons = new System.Windows.Forms.Panel();
         userControlDataFilter1 = new utilUIDotNet.UserControls.UserControlDataFilter();
         userControlDataStorage1 = new utilUIDotNet.UserControls.UserControlDataStorage();
         panelButtons.SuspendLayout();
         SuspendLayout();
         // 
         // userControlElementTreeMgrProperty1
         // 
         userControlElementTreeMgrProperty1.AllowDrop = true;
         userControlElementTreeMgrProperty1.AutoHeight = false;
         userControlElementTreeMgrProperty1.AutoScroll = true;
         userControlElementTreeMgrProperty1.AutoScrollMinSize = new Size(0, 5);
         userControlElementTreeMgrProperty1.AutoSize = true;
         userControlElementTreeMgrProperty1.ContextMenuStripCount = 2;
         userControlElementTreeMgrProperty1.Dock = DockStyle.Fill;
         userControlElementTreeMgrProperty1.EnabledTree = false;
         userControlElementTreeMgrProperty1.Font = new Font("Segoe UI", 9F);
         userControlElementTreeMgrProperty1.FontSize = 9F;
         userControlElementTreeMgrProperty1.HorizontalScrollBarEnabled = false;
         userControlElementTreeMgrProperty1.LevelShifting = 18;
         userControlElementTreeMgrProperty1.Location = new Point(0, 82);
         userControlElementTreeMgrProperty1.MultiSelect = false;
         userControlElementTreeMgrProperty1.Name = "userControlElementTreeMgrProperty1";
         userControlElementTreeMgrProperty1.Size = new Size(341, 183);
         userControlElementTreeMgrProperty1.SplitterPosition = 0;
         userControlElementTreeMgrProperty1.TabIndex = 0;
         userControlElementTreeMgrProperty1.UpdateStyle = false;
         userControlElementTreeMgrProperty1.Updating = false;
         userControlElementTreeMgrProperty1.Version = 0U;
         // 
         // controlButtonOk
         // 
         controlButtonOk.Font = new Font("Segoe UI", 9F);
         controlButtonOk.Image = null;
         controlButtonOk.Label = "CAD#255#OK";
         controlButtonOk.Location = new Point(56, 7);
         controlButtonOk.Name = "controlButtonOk";
         controlButtonOk.Size = new Size(106, 30);
         controlButtonOk.TabIndex = 0;
         controlButtonOk.Text = "CAD#255#OK";
         controlButtonOk.TooltipText = "";
         controlButtonOk.OnButtonClick += new utilUIDotNet.Controls.ControlButton.OnClickEventHandler(ControlButtonOk_OnButtonClick);
         // 
         // controlButtonCancel
         // 
         controlButtonCancel.Font = new Font("Segoe UI", 9F);
         controlButtonCancel.Image = null;
         controlButtonCancel.Label = "CAD#333#Abbrechen";
         controlButtonCancel.Location = new Point(178, 7);
         controlButtonCancel.Name = "controlButtonCancel";
         controlButtonCancel.Size = new Size(106, 30);
         controlButtonCancel.TabIndex = 1;
         controlButtonCancel.Text = "CAD#333#Abbrechen";
         controlButtonCancel.TooltipText = "";
         controlButtonCancel.Click += new System.EventHandler(ControlButtonCancel_Click);
         // 
         // panelButtons
         // 
         panelButtons.Controls.Add(controlButtonCancel);
         panelButtons.Controls.Add(controlButtonOk);
         panelButtons.Dock = DockStyle.Bottom;
         panelButtons.Location = new Point(0, 265);
         panelButtons.Name = "panelButtons";
         panelButtons.Size = new Size(341, 42);
         panelButtons.TabIndex = 1;
         panelButtons.Resize += new System.EventHandler(PanelButtons_Resize);
         // 
         // userControlDataFilter1
         // 
         userControlDataFilter1.AllowDrop = true;
         userControlDataFilter1.Dock = DockStyle.Top;
         userControlDataFilter1.FilterExpr = null;
         userControlDataFilter1.Font = new Font("Segoe UI", 9F);
         userControlDataFilter1.Location = new Point(0, 54);
         userControlDataFilter1.Name = "userControlDataFilter1";
         userControlDataFilter1.Size = new Size(341, 28);
         userControlDataFilter1.TabIndex = 2;
         userControlDataFilter1.Visible = false;
         // 
         // userControlDataStorage1
         // 
         userControlDataStorage1.AllowDrop = true;
         userControlDataStorage1.ConfirmDelete = true;
         userControlDataStorage1.Dock = DockStyle.Top;
         userControlDataStorage1.EmptyText = "< unbenannt >";
         userControlDataStorage1.Font = new Font("Segoe UI", 9F);
         userControlDataStorage1.Location = new Point(0, 25);
         userControlDataStorage1.Name = "userControlDataStorage1";
         userControlDataStorage1.SelectedText = "";
         userControlDataStorage1.Size = new Size(341, 29);
         userControlDataStorage1.TabIndex = 3;
         // 
         // FormMgrProperty
         // 
         AutoScaleDimensions = new SizeF(7F, 15F);
         ClientSize = new Size(341, 307);
         Controls.Add(userControlElementTreeMgrProperty1);
         Controls.Add(userControlDataFilter1);
         Controls.Add(userControlDataStorage1);
         Controls.Add(panelButtons);
         Name = "FormMgrProperty";
         Controls.SetChildIndex(panelButtons, 0);
         Controls.SetChildIndex(userControlDataStorage1, 0);
         Controls.SetChildIndex(userControlDataFilter1, 0);
         Controls.SetChildIndex(userControlElementTreeMgrProperty1, 0);
         panelButtons.ResumeLayout(false);
         ResumeLayout(false);
         PerformLayout();
      }

      private System.ComponentModel.IContainer components;
      private UserControlElementTreeMgrProperty userControlElementTreeMgrProperty1;
      private utilUIDotNet.Controls.ControlButton controlButtonOk;
      private utilUIDotNet.Controls.ControlButton controlButtonCancel;
      private System.Windows.Forms.Panel panelButtons;
      private utilUIDotNet.UserControls.UserControlDataFilter userControlDataFilter1;
      private utilUIDotNet.UserControls.UserControlDataStorage userControlDataStorage1;

      #endregion
   }
}
