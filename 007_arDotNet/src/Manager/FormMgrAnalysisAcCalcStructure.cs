/*
 * Shows an element tree above a tabbed area in a horizontal split container. One tab lists values
 * and attributes, the other lists formulas. The constructor builds the controls, registers the
 * tree with the base form and then themes each control. Callers reach the tree and both lists
 * through read-only properties. GetKeysOfSelectedFormulas passes straight through to the formula
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using utilUIDotNet.UserControls;

namespace arDotNet.Manager
{
    /// <summary>
    /// Analysis form that inherits its surrounding frame from FormMgrAnalysisBase;
    /// InitializeComponent inserts the split container at child index 0 so it fills the space left
    /// by the base form's own controls.
    /// </summary>
    public class FormMgrAnalysisAcCalcStructure : cadUIDotNet.Manager.FormMgrAnalysisBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Sits in the upper panel of the split container and is the element the form registers
        /// with its base class.
        /// </summary>
        private UserControlElementTreeMgrAnalysisAcCalcStructure userControlElementTreeMgrAnalysis1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TabPage tpValAttr;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private MgrAnalysisAcCalcStructureControlListViewValAttr listViewValAttr;
        private utilUIDotNet.Controls.Basic.ControlTabControl tabCad;
        private System.Windows.Forms.TabPage tpFormulas;
        private MgrAnalysisAcCalcStructureControlListViewFormulas listViewFormulas;

        public FormMgrAnalysisAcCalcStructure()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, because the tree field is null until that method
            // creates it.
            this.AddElement(this.userControlElementTreeMgrAnalysis1);

            // Theming runs after InitializeComponent so that it acts on the finished controls
            // rather than null fields.
            utilUIDotNet.utilUI.ThemeControl(listViewValAttr);
            utilUIDotNet.utilUI.ThemeControl(listViewFormulas);
            utilUIDotNet.utilUI.ThemeControl(tabCad);
            utilUIDotNet.utilUI.ThemeControl(splitContainer1);
            utilUIDotNet.utilUI.ThemeControl(tpValAttr);
            utilUIDotNet.utilUI.ThemeControl(tpFormulas);

            //
            // change color of formula tab: not good for user
            //
            tpFormulas.UseVisualStyleBackColor = false;

            // With UseVisualStyleBackColor off, a tab page paints with its own BackColor instead
            // of the visual-style background, so both pages are treated alike.
            tpValAttr.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Exposes the tree as its UserControlElementTree base type, so callers see only the base
        /// tree's members.
        /// </summary>
        public utilUIDotNet.UserControls.UserControlElementTree Tree
        {
            get { return this.userControlElementTreeMgrAnalysis1; }
        }

        public MgrAnalysisAcCalcStructureControlListViewValAttr ListViewValAttr
        {
            get { return listViewValAttr; }
        }

        public MgrAnalysisAcCalcStructureControlListViewFormulas ListViewFormulas
        {
            get { return listViewFormulas; }
        }

        /// <summary>
        /// Returns whatever the formula list's method returns and hands back the key list it fills,
        /// unchanged.
        /// </summary>
        public int GetKeysOfSelectedFormulas(out List<string> keyList)
        {
            return listViewFormulas.GetKeysOfSelectedFormulas(out keyList);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose releases anything.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.userControlElementTreeMgrAnalysis1 = new UserControlElementTreeMgrAnalysisAcCalcStructure();
            this.tabCad = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tpValAttr = new System.Windows.Forms.TabPage();
            this.listViewValAttr = new MgrAnalysisAcCalcStructureControlListViewValAttr();
            this.tpFormulas = new System.Windows.Forms.TabPage();
            this.listViewFormulas = new MgrAnalysisAcCalcStructureControlListViewFormulas();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabCad.SuspendLayout();
            this.tpValAttr.SuspendLayout();
            this.tpFormulas.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "BIM#106#Bezeichnung";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "BIM#107#Gewerk";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "BIM#108#Wert";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "BIM#106#Bezeichnung";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "BIM#107#Gewerk";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "BIM#109#Ansatz";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "BIM#108#Wert";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "BIM#106#Bezeichnung";
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "BIM#108#Wert";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "BIM#93#Formel";
            this.columnHeader7.Width = 150;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "BIM#106#Bezeichnung";
            this.columnHeader11.Width = 200;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "BIM#107#Gewerk";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "BIM#108#Wert";
            this.columnHeader13.Width = 100;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.userControlElementTreeMgrAnalysis1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabCad);
            this.splitContainer1.Size = new System.Drawing.Size(335, 397);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // userControlElementTreeMgrAnalysis1
            // 
            this.userControlElementTreeMgrAnalysis1.AllowDrop = true;
            this.userControlElementTreeMgrAnalysis1.AutoHeight = false;
            this.userControlElementTreeMgrAnalysis1.BackColor = System.Drawing.Color.White;
            this.userControlElementTreeMgrAnalysis1.ContextMenuStripCount = 2;
            this.userControlElementTreeMgrAnalysis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlElementTreeMgrAnalysis1.EnabledTree = false;
            this.userControlElementTreeMgrAnalysis1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.userControlElementTreeMgrAnalysis1.LevelShifting = 8;
            this.userControlElementTreeMgrAnalysis1.Location = new System.Drawing.Point(0, 0);
            this.userControlElementTreeMgrAnalysis1.MultiSelect = false;
            this.userControlElementTreeMgrAnalysis1.Name = "userControlElementTreeMgrAnalysis1";
            this.userControlElementTreeMgrAnalysis1.Size = new System.Drawing.Size(335, 240);
            this.userControlElementTreeMgrAnalysis1.TabIndex = 0;
            this.userControlElementTreeMgrAnalysis1.UpdateStyle = false;
            this.userControlElementTreeMgrAnalysis1.Updating = false;
            this.userControlElementTreeMgrAnalysis1.Version = ((uint)(0u));
            // 
            // tabCad
            // 
            this.tabCad.Controls.Add(this.tpValAttr);
            this.tabCad.Controls.Add(this.tpFormulas);
            this.tabCad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCad.Location = new System.Drawing.Point(0, 0);
            this.tabCad.Name = "tabCad";
            this.tabCad.SelectedIndex = 0;
            this.tabCad.Size = new System.Drawing.Size(335, 152);
            this.tabCad.TabIndex = 1;
            // 
            // tpValAttr
            // 
            this.tpValAttr.Controls.Add(this.listViewValAttr);
            this.tpValAttr.Location = new System.Drawing.Point(4, 24);
            this.tpValAttr.Name = "tpValAttr";
            this.tpValAttr.Padding = new System.Windows.Forms.Padding(3);
            this.tpValAttr.Size = new System.Drawing.Size(327, 124);
            this.tpValAttr.TabIndex = 1;
            this.tpValAttr.Text = "BIM#105#Werte und Attribute";
            // 
            // listViewValAttr
            // 
            this.listViewValAttr.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.listViewValAttr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewValAttr.FilterEmptyElement = -1;
            this.listViewValAttr.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.listViewValAttr.FullRowSelect = true;
            this.listViewValAttr.HighlightItems = false;
            this.listViewValAttr.Location = new System.Drawing.Point(3, 3);
            this.listViewValAttr.Margin = new System.Windows.Forms.Padding(2);
            this.listViewValAttr.Name = "listViewValAttr";
            this.listViewValAttr.OwnerDraw = true;
            this.listViewValAttr.ScaledImages = false;
            this.listViewValAttr.SearchText = "";
            // columns after the filter settings of both lists, which size the columns of an empty list to its content
            this.listViewValAttr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader8,
            this.columnHeader2});
            this.listViewValAttr.Size = new System.Drawing.Size(321, 118);
            this.listViewValAttr.TabIndex = 0;
            this.listViewValAttr.UseCompatibleStateImageBehavior = false;
            this.listViewValAttr.View = System.Windows.Forms.View.Details;
            // 
            // tpFormulas
            // 
            this.tpFormulas.Controls.Add(this.listViewFormulas);
            this.tpFormulas.Location = new System.Drawing.Point(4, 24);
            this.tpFormulas.Name = "tpFormulas";
            this.tpFormulas.Padding = new System.Windows.Forms.Padding(3);
            this.tpFormulas.Size = new System.Drawing.Size(327, 124);
            this.tpFormulas.TabIndex = 2;
            this.tpFormulas.Text = "BIM#37#Formeln";
            // 
            // listViewFormulas
            // 
            this.listViewFormulas.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.listViewFormulas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFormulas.FilterEmptyElement = -1;
            this.listViewFormulas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.listViewFormulas.FullRowSelect = true;
            this.listViewFormulas.HighlightItems = false;
            this.listViewFormulas.Location = new System.Drawing.Point(3, 3);
            this.listViewFormulas.Margin = new System.Windows.Forms.Padding(2);
            this.listViewFormulas.Name = "listViewFormulas";
            this.listViewFormulas.OwnerDraw = true;
            this.listViewFormulas.ScaledImages = false;
            this.listViewFormulas.SearchText = "";
            this.listViewFormulas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader9,
            this.columnHeader4,
            this.columnHeader10});
            this.listViewFormulas.Size = new System.Drawing.Size(321, 118);
            this.listViewFormulas.TabIndex = 0;
            this.listViewFormulas.UseCompatibleStateImageBehavior = false;
            this.listViewFormulas.View = System.Windows.Forms.View.Details;
            // 
            // FormMgrAnalysisAcCalcStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 422);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormMgrAnalysisAcCalcStructure";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabCad.ResumeLayout(false);
            this.tpValAttr.ResumeLayout(false);
            this.tpFormulas.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
