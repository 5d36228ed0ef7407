namespace ArCalcDotNetDll
{
  partial class VariantDlg
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.cbxVariants = new System.Windows.Forms.ComboBox();
      this.tbVariant = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.rbCopy = new System.Windows.Forms.RadioButton();
      this.rbMerge = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(524, 363);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(143, 32);
      this.btnCancel.TabIndex = 8;
      this.btnCancel.Text = "CAD#333#Abbrechen";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(375, 363);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(143, 32);
      this.btnOK.TabIndex = 7;
      this.btnOK.Text = "CAD#255#OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // cbxVariants
      // 
      this.cbxVariants.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxVariants.FormattingEnabled = true;
      this.cbxVariants.Location = new System.Drawing.Point(14, 47);
      this.cbxVariants.Name = "cbxVariants";
      this.cbxVariants.Size = new System.Drawing.Size(654, 23);
      this.cbxVariants.Sorted = true;
      this.cbxVariants.TabIndex = 9;
      // 
      // tbVariant
      // 
      this.tbVariant.Location = new System.Drawing.Point(14, 105);
      this.tbVariant.Name = "tbVariant";
      this.tbVariant.ReadOnly = true;
      this.tbVariant.Size = new System.Drawing.Size(653, 23);
      this.tbVariant.TabIndex = 10;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(14, 23);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(199, 15);
      this.label1.TabIndex = 11;
      this.label1.Text = "BIM#209#Zuordnungen aus Variante";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(14, 81);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(178, 15);
      this.label2.TabIndex = 12;
      this.label2.Text = "BIM#210#in die aktuelle Variante";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(14, 137);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(131, 15);
      this.label3.TabIndex = 13;
      this.label3.Text = "BIM#211#übernehmen.";
      // 
      // rbCopy
      // 
      this.rbCopy.AutoSize = true;
      this.rbCopy.Location = new System.Drawing.Point(14, 210);
      this.rbCopy.Name = "rbCopy";
      this.rbCopy.Size = new System.Drawing.Size(381, 19);
      this.rbCopy.TabIndex = 14;
      this.rbCopy.TabStop = true;
      this.rbCopy.Text = "BIM#212#Zuordnungen in der aktuellen Variante vorgängig löschen";
      // 
      // rbMerge
      // 
      this.rbMerge.AutoSize = true;
      this.rbMerge.Location = new System.Drawing.Point(14, 237);
      this.rbMerge.Name = "rbMerge";
      this.rbMerge.Size = new System.Drawing.Size(380, 19);
      this.rbMerge.TabIndex = 15;
      this.rbMerge.TabStop = true;
      this.rbMerge.Text = "BIM#213#Zuordnungen beider Varianten zusammenführen (Merge)";
      // 
      // VariantenDlg
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(688, 413);
      this.Controls.Add(this.rbMerge);
      this.Controls.Add(this.rbCopy);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tbVariant);
      this.Controls.Add(this.cbxVariants);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Name = "VariantenDlg";
      this.Text = "BIM#214#Varianten verwalten";
      this.Load += new System.EventHandler(this.VariantenDlg_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.ComboBox cbxVariants;
    private System.Windows.Forms.TextBox tbVariant;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.RadioButton rbCopy;
    private System.Windows.Forms.RadioButton rbMerge;
  }
}
