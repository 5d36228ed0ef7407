using System.ComponentModel.Design;
using utilUIDotNet.Controls.Basic;

namespace cadUIDotNet.Dialogs.Files
{
	partial class FormFilesSave
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;



		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit einem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelSave = new System.Windows.Forms.Label();
			this.controlTextBoxSave = new utilUIDotNet.Controls.Basic.ControlTextBox();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(308, 44);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(79, 27);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "CAD#2012#Speichern";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(222, 44);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(79, 27);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "CAD#333#Abbrechen";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelSave
			// 
			this.labelSave.Location = new System.Drawing.Point(12, 16);
			this.labelSave.Name = "labelSave";
			this.labelSave.Size = new System.Drawing.Size(86, 15);
			this.labelSave.TabIndex = 3;
			this.labelSave.Text = "CAD#4954#Speichern unter";
			// 
			// controlTextBoxSave
			// 
			this.controlTextBoxSave.AllowDrop = true;
			this.controlTextBoxSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.controlTextBoxSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.controlTextBoxSave.Location = new System.Drawing.Point(139, 13);
			this.controlTextBoxSave.MaxLength = 32767;
			this.controlTextBoxSave.Multiline = false;
			this.controlTextBoxSave.Name = "controlTextBoxSave";
			this.controlTextBoxSave.PasswordChar = '\0';
			this.controlTextBoxSave.ReadOnly = false;
			this.controlTextBoxSave.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.controlTextBoxSave.SelectedText = "";
			this.controlTextBoxSave.Size = new System.Drawing.Size(248, 23);
			this.controlTextBoxSave.TabIndex = 0;
			this.controlTextBoxSave.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.controlTextBoxSave.TooltipText = "";
			this.controlTextBoxSave.WordWrap = true;
			// 
			// FormFilesSave
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(407, 80);
			this.Controls.Add(this.labelSave);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.controlTextBoxSave);
			this.Name = "FormFilesSave";
			this.Text = "CAD#2012#Speichern";
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelSave;
		private ControlTextBox controlTextBoxSave;
	}
}
