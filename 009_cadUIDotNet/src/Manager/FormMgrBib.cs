/*
 * A form that hosts a single element tree control filling its client area, exposes it through Tree
 * and gives access to the control of the tree's first item. The constructor builds the tree in
 * InitializeComponent, registers it with AddElement and then overrides one designer setting.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace cadUIDotNet.Manager
{
   public class FormMgrBib : FormMgrBase
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private cadUIDotNet.Manager.UserControlElementTreeMgrBib userControlElementTreeMgrBib1;

      public utilUIDotNet.UserControls.UserControlElementTree Tree
      {
         get
         {
            return userControlElementTreeMgrBib1;
         }
      }

      public UserControlElementTreeMgrBibItem GetItem()
      {
         // Returns null when the tree has no items, and also when the first item's control is not
         // a UserControlElementTreeMgrBibItem, because of the as cast.
         if (userControlElementTreeMgrBib1.AllItemList.Count > 0)
         {
            return userControlElementTreeMgrBib1.AllItemList[0].Control as UserControlElementTreeMgrBibItem;
         }
         return null;
      }

      public FormMgrBib()
      {
         InitializeComponent();

         // This must come after InitializeComponent, which is where the tree control is created.
         AddElement(userControlElementTreeMgrBib1);

         // This replaces the 18 that InitializeComponent sets, and it only takes effect because it
         // runs afterwards.
         userControlElementTreeMgrBib1.LevelShifting = 0;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }


      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.userControlElementTreeMgrBib1 = new cadUIDotNet.Manager.UserControlElementTreeMgrBib();
         this.SuspendLayout();
         // 
         // userControlElementTreeMgrBib1
         // 
         this.userControlElementTreeMgrBib1.AllowDrop = true;
         this.userControlElementTreeMgrBib1.AutoHeight = false;
         this.userControlElementTreeMgrBib1.AutoScroll = false;
         this.userControlElementTreeMgrBib1.AutoScrollMinSize = new System.Drawing.Size(0, 5);
         this.userControlElementTreeMgrBib1.ContextMenuStripCount = 2;
         this.userControlElementTreeMgrBib1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.userControlElementTreeMgrBib1.EnabledTree = false;
         this.userControlElementTreeMgrBib1.Font = new System.Drawing.Font("Arial", 8F);
         this.userControlElementTreeMgrBib1.LevelShifting = 18;
         this.userControlElementTreeMgrBib1.Location = new System.Drawing.Point(0, 25);
         this.userControlElementTreeMgrBib1.MultiSelect = false;
         this.userControlElementTreeMgrBib1.Name = "userControlElementTreeMgrBib1";
         this.userControlElementTreeMgrBib1.Size = new System.Drawing.Size(341, 282);
         this.userControlElementTreeMgrBib1.TabIndex = 0;
         this.userControlElementTreeMgrBib1.UpdateStyle = false;
         this.userControlElementTreeMgrBib1.Updating = false;
         this.userControlElementTreeMgrBib1.Version = ((uint)(0u));
         // 
         // FormMgrBib
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(341, 307);
         this.Controls.Add(this.userControlElementTreeMgrBib1);
         this.Name = "FormMgrBib";
         this.Controls.SetChildIndex(this.userControlElementTreeMgrBib1, 0);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
