/*
 * Shows a dialog that lists commands with their keyboard shortcuts and descriptions in a
 * three-column list, filled by the caller through ClearListItems and AddListItem. Typing in the
 * search box and ticking the checkbox only hand values to the list view, which does its own
 * filtering. Double-click or OK reports the selected command through ItemSelectionChanged and
 * closes the dialog. Print builds an HTML table from the list and loads it into a hidden
 * WebBrowser. Once the document has loaded, the browser opens the print dialog and is then
 * disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;


using CutilDotNet.Translation;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;
using utilUIDotNet.Controls.Basic;



namespace cadUIDotNet.Dialogs.Customize
{
	public partial class FormAcceleratorList : FormDialog
	{
		/// <summary>
		/// Handlers receive the chosen command and a flag; ChooseSelection always passes true for
		/// checkAll.
		/// </summary>
		public delegate void ItemSelectionChangedEventHandler(UserControlCustomizePageAccelerator.CommandItem command, bool checkAll);
		public event ItemSelectionChangedEventHandler ItemSelectionChanged;





		public FormAcceleratorList()
			: base(false)
		{
			// Double buffering, with all painting done in WM_PAINT, reduces flicker when the
			// owner-drawn list repaints.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);


			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			this.InitializeComponent();


			Font = utilUIDotNet.utilUI.Fonts.DefaultFont;
			this.Text = TrtMsg.Get(TrtMsg.Group.CAD, 9984, "Tastaturbefehlsliste");


			// Listview für Makros einstellen
			controlListViewCommand.VirtualMode = false;
			// These settings run after InitializeComponent, so they override designer values such
			// as HighlightItems = false.
			controlListViewCommand.HighlightItems = true;
			controlListViewCommand.LabelWrap = false;
			controlListViewCommand.LabelEdit = false;
			controlListViewCommand.OwnerDraw = true;
			controlListViewCommand.HideSelection = false;
			controlListViewCommand.FullRowSelect = true;
			controlListViewCommand.HeaderStyle = ColumnHeaderStyle.Clickable;
			controlListViewCommand.View = View.Details;
			controlListViewCommand.Sorting = SortOrder.None;
			controlListViewCommand.GridLines = true;
			controlListViewCommand.MultiSelect = false;
			controlListViewCommand.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.None;
			// Spalten in Listview einfügen
			int width = (this.controlListViewCommand.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth) / 3;
			// Each column gets a third of the list's client width minus a vertical scroll bar. For
			// example, a 675-pixel client area and a 17-pixel scroll bar give (675 - 17) / 3 = 219
			// pixels per column.
			ColumnHeader columnHeader;
			columnHeader = new ColumnHeader();
			columnHeader.Width = width;
			columnHeader.Text = TrtMsg.Get(TrtMsg.Group.CAD, 9969, "Befehl");
			// Column order 0, 1, 2 must match the item layout built in AddListItem (name, key,
			// tooltip) and the three cells read in ListToHTML.
			this.controlListViewCommand.Columns.Insert(0, columnHeader);
			columnHeader = new ColumnHeader();
			columnHeader.Width = width;
			columnHeader.Text = TrtMsg.Get(TrtMsg.Group.CAD, 9985, "Tastaturbefehl");
			this.controlListViewCommand.Columns.Insert(1, columnHeader);
			columnHeader = new ColumnHeader();
			columnHeader.Width = width;
			columnHeader.Text = TrtMsg.Get(TrtMsg.Group.CAD, 6309, "Beschreibung");
			this.controlListViewCommand.Columns.Insert(2, columnHeader);



			// Eingabefeld
			this.controlTextBoxSearch.SearchField = true;
			this.controlTextBoxSearch.TooltipText = TrtMsg.Get(TrtMsg.Group.CAD, 2175, "Suchen");



			// Checkbox Anzeigen mit Tastaturbefehl
			this.checkBoxFilter.Text = TrtMsg.Get(TrtMsg.Group.CAD, 9986, "Nur belegte Tastaturbefehle");



			// Buttons
			this.controlButtonPrint.Label = TrtMsg.Get(TrtMsg.Group.CAD, 3605, "Drucken");
			this.controlButtonPrint.TooltipText = this.controlButtonPrint.Label;
			this.controlButtonOk.Label = TrtMsg.Get(TrtMsg.Group.CAD, 255, "OK");
			this.controlButtonOk.TooltipText = this.controlButtonOk.Label;
		}





		/// <summary>
		/// A null command is ignored. Tag keeps the command so ChooseSelection can return it, and
		/// the text plus two subitems fill the command, key and description columns in that order.
		/// HideSelection is off, so a preselected item stays highlighted while the list lacks
		/// focus.
		/// </summary>
		public void AddListItem(UserControlCustomizePageAccelerator.CommandItem commandItem, string acceleratorKey, bool selected)
		{
			if(commandItem != null)
			{
				ListViewItem item = new ListViewItem();
				item.Tag = commandItem;
				item.Text = commandItem.Name;
				item.Selected = selected;
				item.SubItems.Add(acceleratorKey);
				item.SubItems.Add(commandItem.ToolTip);
				item.EnsureVisible();
				this.controlListViewCommand.Items.Add(item);
			}
		}



		public void ClearListItems()
		{
			// The search box is emptied first so its TextChanged handler resets the list view's
			// SearchText before the items are removed.
			this.controlTextBoxSearch.Text = "";
			this.controlListViewCommand.Items.Clear();
		}





		private void controlTextBoxSearch_TextChanged(object sender, EventArgs eventArgs)
		{ 
			// Matching items against this text is done inside the list view; this handler only
			// forwards each change.
			this.controlListViewCommand.SearchText = this.controlTextBoxSearch.Text;
		}



		private void controlListViewCommand_DoubleClick(object sender, EventArgs eventArgs)
		{
			this.ChooseSelection();
		}



		private void ChooseSelection()
		{
			// MultiSelect is off, so SelectedItems holds at most one item. With nothing selected
			// the method does nothing and the dialog stays open.
			if(this.controlListViewCommand.SelectedItems.Count > 0)
			{
				ListViewItem item = this.controlListViewCommand.SelectedItems[0];
				// Only items carrying a CommandItem tag, as AddListItem creates them, are
				// reported.
				if(item != null && item.Tag != null && item.Tag is UserControlCustomizePageAccelerator.CommandItem)
				{
					UserControlCustomizePageAccelerator.CommandItem commandItemTag = (UserControlCustomizePageAccelerator.CommandItem)item.Tag;

					this.ItemSelectionChanged(commandItemTag, true);
					this.Close();
				}
			}
		}



		private void controlButtonOk_Click(object sender, EventArgs eventArgs)
		{
			// ChooseSelection closes the dialog only when a command is selected; the Close that
			// follows makes OK close it in every case.
			this.ChooseSelection();
			this.Close();
		}



		private void controlButtonPrint_Click(object sender, EventArgs eventArgs)
		{
			// Prints what ListViewBaseItems returns rather than the Items collection.
			this.ListToHTML(this.controlListViewCommand.Columns, this.controlListViewCommand.ListViewBaseItems);
		}



		private void checkBoxFilter_CheckedChanged(object sender, EventArgs eventArgs)
		{
			if(this.checkBoxFilter.Checked == true)
			{
				// 1 is the index of the key column inserted in the constructor; -1 names no
				// column.
				this.controlListViewCommand.FilterEmptyElement = 1;
			}
			else
			{
				this.controlListViewCommand.FilterEmptyElement = -1;
			}
		}



		// Druck-Funktionen //
		private void ListToHTML(ListView.ColumnHeaderCollection columnList, ListView.ListViewItemCollection itemList)
		{
			StringBuilder htmlDocument = new StringBuilder();
			
			// With no items, no markup is built and nothing is printed.
			if(itemList.Count > 0)
			{
				htmlDocument.Append("<html>");
				htmlDocument.Append("<head>");
				htmlDocument.Append("<style>");
				htmlDocument.Append("table { border-collapse:collapse; }");
				htmlDocument.Append("thead { display:table-header-group; }");
				htmlDocument.Append("th\t\t{ font: bold 12pt times new roman,arial; color:#000000; text-align: left; border: solid 1px #cccccc; height: 30px; }");
				htmlDocument.Append("td\t\t{ font: 10pt times new roman,arial; color:#000000; border: solid 1px #cccccc; }");
				htmlDocument.Append("tr\t\t{ font: black 10pt times,arial; }");
				htmlDocument.Append("</style>");
				htmlDocument.AppendFormat("<title>{0}</title>", this.Text);
				htmlDocument.Append("</head>");
				htmlDocument.Append("<body>");

				htmlDocument.Append("<table style = {border: solid 1px red;} >");

				htmlDocument.Append("<thead>");

				if(columnList.Count > 0)
				{
					htmlDocument.Append("<tr>");
					foreach(ColumnHeader columnHeader in columnList)
					{
						htmlDocument.AppendFormat("<th>&nbsp;{0}&nbsp;</th>", columnHeader.Text);
					}
					htmlDocument.Append("</tr>");
				}
				htmlDocument.Append("</thead>");
				htmlDocument.Append("<tbody>");
				foreach(ListViewItem item in itemList)
				{
					htmlDocument.Append("<tr>");
					// Each row reads exactly three cells, matching the text and two subitems from
					// AddListItem; widths split 45/10/45 percent, so the key column is the
					// narrowest.
					htmlDocument.AppendFormat("<td width=\"45%\">&nbsp;{0}&nbsp;</td>", item.SubItems[0].Text);
					htmlDocument.AppendFormat("<td width=\"10%\">&nbsp;{0}&nbsp;</td>", item.SubItems[1].Text);
					htmlDocument.AppendFormat("<td width=\"45%\">&nbsp;{0}&nbsp;</td>", item.SubItems[2].Text);
					htmlDocument.Append("</tr>");
				}
				htmlDocument.Append("</tbody>");

				htmlDocument.Append("</table>");

				htmlDocument.Append("</body>");
				htmlDocument.Append("</html>");

				if(htmlDocument.Length > 0)
				{
					// The browser is never shown or added to the form. Setting DocumentText starts
					// loading the markup, and printing waits for DocumentCompleted because the
					// document is not ready when this method returns.
					WebBrowser webBrowserPrint = new WebBrowser();
					webBrowserPrint.Visible = false;
					webBrowserPrint.IsAccessible = false;
					webBrowserPrint.AllowNavigation = false;
					webBrowserPrint.AllowWebBrowserDrop = false;
					webBrowserPrint.WebBrowserShortcutsEnabled = false;
					webBrowserPrint.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowserPrint_DocumentCompleted);
					webBrowserPrint.Disposed += new EventHandler(this.webBrowserPrint_Disposed);
					webBrowserPrint.DocumentText = htmlDocument.ToString();
				}
			}
		}

		private void webBrowserPrint_Disposed(object sender, EventArgs eventArgs)
		{
			if(sender != null)
			{
				WebBrowser webBrowserPrint = sender as WebBrowser;
				if(webBrowserPrint != null)
				{
					// Removing a freshly created delegate works because delegate removal compares
					// target and method, not instance.
					webBrowserPrint.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(this.webBrowserPrint_DocumentCompleted);
				}
			}
		}

		private void webBrowserPrint_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs eventArgs)
		{
			if(sender != null)
			{
				WebBrowser webBrowserPrint = sender as WebBrowser;
				if(webBrowserPrint != null)
				{
					// The print dialog opens for the loaded document; disposing the browser
					// afterwards raises webBrowserPrint_Disposed, which drops the
					// DocumentCompleted subscription.
					webBrowserPrint.ShowPrintDialog();
					webBrowserPrint.Dispose();
				}
			}
		}
	}
}
