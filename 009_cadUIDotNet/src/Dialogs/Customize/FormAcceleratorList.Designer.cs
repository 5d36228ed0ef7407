using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;

namespace cadUIDotNet.Dialogs.Customize
{
	partial class FormAcceleratorList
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
			this.components = new System.ComponentModel.Container();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.controlTextBoxSearch = new utilUIDotNet.Controls.Basic.ControlTextBox();
			this.checkBoxFilter = new System.Windows.Forms.CheckBox();
			this.controlButtonOk = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonPrint = new utilUIDotNet.Controls.ControlButton();
			this.controlListViewCommand = new utilUIDotNet.Controls.Basic.ControlListView(this.components);
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.controlTextBoxSearch);
			this.panelButtons.Controls.Add(this.checkBoxFilter);
			this.panelButtons.Controls.Add(this.controlButtonOk);
			this.panelButtons.Controls.Add(this.controlButtonPrint);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 361);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(675, 65);
			this.panelButtons.TabIndex = 2;
			// 
			// controlTextBoxSearch
			// 
			this.controlTextBoxSearch.AllowDrop = true;
			this.controlTextBoxSearch.Location = new System.Drawing.Point(10, 32);
			this.controlTextBoxSearch.Name = "controlTextBoxSearch";
			this.controlTextBoxSearch.Size = new System.Drawing.Size(215, 23);
			this.controlTextBoxSearch.TabIndex = 7;
			this.controlTextBoxSearch.TooltipText = "";
			this.controlTextBoxSearch.TextChanged += new System.EventHandler(this.controlTextBoxSearch_TextChanged);
			// 
			// checkBoxFilter
			// 
			this.checkBoxFilter.AutoSize = true;
			this.checkBoxFilter.Location = new System.Drawing.Point(10, 6);
			this.checkBoxFilter.Name = "checkBoxFilter";
			this.checkBoxFilter.Size = new System.Drawing.Size(15, 14);
			this.checkBoxFilter.TabIndex = 6;
			this.checkBoxFilter.CheckedChanged += new System.EventHandler(this.checkBoxFilter_CheckedChanged);
			// 
			// controlButtonOk
			// 
			this.controlButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.controlButtonOk.Image = null;
			this.controlButtonOk.Label = "Ok";
			this.controlButtonOk.Location = new System.Drawing.Point(560, 28);
			this.controlButtonOk.Name = "controlButtonOk";
			this.controlButtonOk.Size = new System.Drawing.Size(105, 28);
			this.controlButtonOk.TabIndex = 3;
			this.controlButtonOk.Text = "Ok";
			this.controlButtonOk.TooltipText = "";
			this.controlButtonOk.Click += new System.EventHandler(this.controlButtonOk_Click);
			// 
			// controlButtonPrint
			// 
			this.controlButtonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.controlButtonPrint.Image = null;
			this.controlButtonPrint.Label = "Print";
			this.controlButtonPrint.Location = new System.Drawing.Point(448, 28);
			this.controlButtonPrint.Name = "controlButtonPrint";
			this.controlButtonPrint.Size = new System.Drawing.Size(105, 28);
			this.controlButtonPrint.TabIndex = 4;
			this.controlButtonPrint.Text = "Print";
			this.controlButtonPrint.TooltipText = "";
			this.controlButtonPrint.Click += new System.EventHandler(this.controlButtonPrint_Click);
			// 
			// controlListViewCommand
			// 
			this.controlListViewCommand.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.None;
			this.controlListViewCommand.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlListViewCommand.FilterEmptyElement = -1;
			this.controlListViewCommand.HighlightItems = false;
			this.controlListViewCommand.Location = new System.Drawing.Point(0, 0);
			this.controlListViewCommand.Margin = new System.Windows.Forms.Padding(2);
			this.controlListViewCommand.Name = "controlListViewCommand";
			this.controlListViewCommand.OwnerDraw = true;
			this.controlListViewCommand.ScaledImages = false;
			this.controlListViewCommand.SearchText = "";
			this.controlListViewCommand.Size = new System.Drawing.Size(675, 361);
			this.controlListViewCommand.TabIndex = 1;
			this.controlListViewCommand.UseCompatibleStateImageBehavior = false;
			this.controlListViewCommand.DoubleClick += new System.EventHandler(this.controlListViewCommand_DoubleClick);
			// 
			// FormAcceleratorList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(675, 426);
			this.Controls.Add(this.controlListViewCommand);
			this.Controls.Add(this.panelButtons);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAcceleratorList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout(false);
			this.panelButtons.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Panel panelButtons;
		private ControlButton controlButtonOk;
		private ControlButton controlButtonPrint;
		private ControlListView controlListViewCommand;
		private System.Windows.Forms.CheckBox checkBoxFilter;
		private ControlTextBox controlTextBoxSearch;
	}
}
