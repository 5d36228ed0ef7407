/*
 * Defines a fixed dialog titled Schleppkurve that holds only OK, Abbrechen and Hilfe buttons.
 * Abbrechen returns Cancel and is also triggered by Esc, while Enter triggers OK. The constructor
 * builds the controls and disposes the form if InitializeComponent throws. Dispose frees the
 * components container first and then the base form, and a finally block makes the base step run
 * even when the first one fails.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
namespace geoschleppDlg
{
public class SchleppkurveForm : System.Windows.Forms.Form
{
private System.Windows.Forms.Button BUT_Help;
private System.Windows.Forms.Button butCancel;
private System.Windows.Forms.Button butOK;
/// <summary>
/// Erforderliche Designervariable.
/// </summary>
private System.ComponentModel.Container components;

public SchleppkurveForm()
{
	//
	// Erforderlich für Windows Form-Designer-Unterstützung
	//
	bool bFehler = false;
	try
	{
		
		this.InitializeComponent();
		// Set last, so any exception leaves it false for the finally block.
		bFehler = true;
	}
	finally 
	{
		if (bFehler == false)
		{
			
			base.Dispose(true);
		}
	}
}

/// <summary>
/// Die verwendeten Ressourcen bereinigen.
/// </summary>
private void Komponenten_freigeben()
{
	if (null != components)
	{
		
		components.Dispose();
	}
	GC.KeepAlive(this);
}

#region Vom Windows Form-Designer generierter Code
/// <summary>
/// Erforderliche Methode für die Designerunterstützung. 
/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
/// </summary>
private void InitializeComponent()
{
	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(geoschleppDlg.SchleppkurveForm));
	this.BUT_Help = new System.Windows.Forms.Button();
	this.butCancel = new System.Windows.Forms.Button();
	this.butOK = new System.Windows.Forms.Button();
	this.SuspendLayout();
	// 
	// BUT_Help
	// 
	this.BUT_Help.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
	this.BUT_Help.Location = new System.Drawing.Point(343, 574);
	this.BUT_Help.Margin = new System.Windows.Forms.Padding(2);
	this.BUT_Help.Name = "BUT_Help";
	this.BUT_Help.Size = new System.Drawing.Size(94, 26);
	this.BUT_Help.TabIndex = 12;
	this.BUT_Help.Text = "Hilfe";
	this.BUT_Help.UseVisualStyleBackColor = true;
	// 
	// butCancel
	// 
	this.butCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
	this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	this.butCancel.Location = new System.Drawing.Point(112, 574);
	this.butCancel.Name = "butCancel";
	this.butCancel.Size = new System.Drawing.Size(94, 26);
	this.butCancel.TabIndex = 11;
	this.butCancel.Text = "Abbrechen";
	this.butCancel.UseVisualStyleBackColor = true;
	// 
	// butOK
	// 
	this.butOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
	this.butOK.Location = new System.Drawing.Point(12, 574);
	this.butOK.Name = "butOK";
	this.butOK.Size = new System.Drawing.Size(94, 26);
	this.butOK.TabIndex = 10;
	this.butOK.Text = "OK";
	this.butOK.UseVisualStyleBackColor = true;
	// 
	// SchleppkurveForm
	// 
	this.AcceptButton = this.butOK;
	this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.CancelButton = this.butCancel;
	this.ClientSize = new System.Drawing.Size(448, 612);
	this.Controls.Add(this.BUT_Help);
	this.Controls.Add(this.butCancel);
	this.Controls.Add(this.butOK);
	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
	this.MaximizeBox = false;
	this.MinimizeBox = false;
	this.MinimumSize = new System.Drawing.Size(464, 651);
	this.Name = "SchleppkurveForm";
	this.ShowInTaskbar = false;
	this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
	this.Text = "Schleppkurve";
	this.ResumeLayout(false);
}
#endregion

/// <summary>
/// Die verwendeten Ressourcen bereinigen.
/// </summary>
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected override void Dispose(
[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
{
	if (disposing)
	{
		try
		{
			this.Komponenten_freigeben();
			
		}
		finally
		{
			base.Dispose(true);
		}
	}
	else
	{
		
		base.Dispose(false);
	}
}
}
}
