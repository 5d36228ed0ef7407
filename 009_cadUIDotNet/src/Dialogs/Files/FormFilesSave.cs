/*
 * Asks for a file name in a small window placed near the mouse pointer and returns the result
 * through FileText.
 */
using System;
using System.Windows.Forms;

using CutilDotNet.Translation;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;
using utilUIDotNet.Controls.Basic;


namespace cadUIDotNet.Dialogs.Files
{
	public partial class FormFilesSave : FormBase
	{
		private string fileText			= "";



		public string FileText
		{
			get
			{
				return this.fileText;
			}
		}




		public FormFilesSave(	string title, 
								string label, 
								string okButton, 
								string cancelButton, 
								string fileText,
								bool showIcon)
		{
			InitializeComponent();

			int x;
			// When the cursor plus a third of the form's width passes the primary screen's right
			// edge, the form is aligned to that edge. Otherwise the cursor sits two thirds across
			// the form, clamped to the left edge; for example, width 300 and cursor 100 give 100 -
			// 200 = -100, clamped to 0.
			if((Cursor.Position.X+this.Width/3) > Screen.PrimaryScreen.Bounds.Right)
			{
				x = Screen.PrimaryScreen.Bounds.Right - this.Width;
			}
			else
			{
				x = Cursor.Position.X - this.Width*2/3;
				if(x < Screen.PrimaryScreen.Bounds.Left)
				{
					x = Screen.PrimaryScreen.Bounds.Left;
				}
			}

			// The form's bottom lands at the cursor, clamped to the screen top.
			int y = (Cursor.Position.Y-this.Height);
			if(y < Screen.PrimaryScreen.Bounds.Top)
			{
				y = Screen.PrimaryScreen.Bounds.Top;
			}


			this.Left = x;
			this.Top = y;
			// If the window closes without either button, FileText keeps this initial value.
			this.fileText = fileText;
			buttonOk.Text = okButton;
			buttonCancel.Text = cancelButton;
			labelSave.Text = label;
			controlTextBoxSave.Text = this.fileText;
			this.Text = title;
			this.ShowIcon = showIcon;
		}



		public FormFilesSave()
			:
			this(	
					TrtMsg.Get(TrtMsg.Group.CAD, 2012, "Speichern"), 
					TrtMsg.Get(TrtMsg.Group.CAD, 4954, "Speichern unter"),
					TrtMsg.Get(TrtMsg.Group.CAD, 2012, "Speichern"),
					TrtMsg.Get(TrtMsg.Group.CAD, 333, "Abbrechen"),
					"", false
				)
		{

		}





		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			this.fileText = controlTextBoxSave.Text;
			this.Close();
		}


		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.fileText = "";
			this.Close();
		}
	}
}
