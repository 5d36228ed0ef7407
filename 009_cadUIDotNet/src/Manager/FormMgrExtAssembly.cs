/*
 * Shows a dialog for reviewing external references held as ControlAssemblyListViewItemData
 * entries. Each entry becomes a five-column row (name, status, last load time, file modification
 * time, path), coloured by its load and file state. The caller assigns the list through
 * ListViewItems, which fills the owner-drawn list view. The user then picks an action for the
 * selected rows with the action buttons, or rewrites their paths through changePath, and each
 * change is written into the item data held in the row's Tag. Filter check boxes and column widths
 * are restored from and saved to the form's configuration under matching keys, while OK and Cancel
 * only set the dialog result before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Forms;
using cadUIDotNet.Manager.Assembly;
using utilUIDotNet.Controls;
using utilUIDotNet.Util;
using utilUIDotNet.Config;
using CutilDotNet.Translation;

namespace cadUIDotNet.Manager
{
	public class FormMgrExtAssembly : FormDialog
	{
		private IContainer components;
		private Button cancelButton;
		private ControlAssemblyListView controlListView;
		private Button okButton;
		private Panel panelButtons;
		private CheckBox checkBoxShowFailed;
		private CheckBox checkBoxShowOk;
		private CheckBox checkBoxShowNewer;
		private GroupBox groupBox1;
		private GroupBox groupBoxAction;
		private ControlButton controlButtonReload;
		private ControlButton controlButtonChangePath;
		private ControlButton controlButtonReintegrate;
		private ControlButton controlButtonNoAction;
		protected ColumnHeader headerName;
		protected ColumnHeader headerPath;
		protected ColumnHeader headerTime;
		protected ColumnHeader headerModTime;
		protected ColumnHeader headerStatus;
		protected List<ControlAssemblyListViewItemData> listViewItems;

		//Konstruktor
		public FormMgrExtAssembly()
		{
			InitializeComponent();
			HideOnClose = false;

			//Init ControlListView
			controlListView.VirtualMode = false;
			controlListView.LabelWrap = false;
			controlListView.LabelEdit = false;
			controlListView.OwnerDraw = true;
			controlListView.HideSelection = false;
			controlListView.FullRowSelect = true;
			controlListView.HeaderStyle = ColumnHeaderStyle.Clickable;
			controlListView.View = System.Windows.Forms.View.Details;
			controlListView.Sorting = System.Windows.Forms.SortOrder.None;
			controlListView.GridLines = false;
			controlListView.MultiSelect = true;
			controlListView.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.HeaderSize;
			// UpdateAction notifications from the list view re-run EnableActionControlButtons, so
			// the button state follows the list; context menu items reach changePath through the
			// tool strip handler.
			controlListView.ToolStripItemClicked += new ControlAssemblyListView.ToolStripItemClickedEventHandler(controlListView_ToolStripItemClicked);
			controlListView.UpdateAction += new ControlAssemblyListView.UpdateActionEventHandler(controlListView_UpdateAction);

			// Columns are inserted at fixed indices 0 to 4. FillControl adds sub-items in this
			// order, and UpdateItemValues writes SubItems[1], [3] and [4] by index, so any
			// reordering here must be mirrored there.
			headerName = new ColumnHeader();
			controlListView.Columns.Insert(0, headerName);

			headerStatus = new ColumnHeader();
			controlListView.Columns.Insert(1, headerStatus);

			headerTime = new ColumnHeader();
			controlListView.Columns.Insert(2, headerTime);

			headerModTime = new ColumnHeader();
			controlListView.Columns.Insert(3, headerModTime);

			headerPath = new ColumnHeader();
			// Only the path header gets its caption here; the other four captions are set in
			// SetControlMessages, which therefore has to run after these headers exist.
			headerPath.Text = TrtMsg.Get(TrtMsg.Group.CAD, 5471, "Pfad");
			controlListView.Columns.Insert(4, headerPath);

			foreach (ColumnHeader _header in controlListView.Columns)
			{
				//Breite aller Spalten gleichgross machen, bzw. eine zufällige BGröße für die Columns setzen.
				//Die tatsächliche Breite wird später in der Funktion LoadUIConfig() gesetzt.
				_header.Width = controlListView.ClientRectangle.Width / controlListView.Columns.Count;
			}

			// Starts empty so the getter returns a list before the first assignment; assigning a
			// different list later triggers FillControl.
			listViewItems = new List<ControlAssemblyListViewItemData>();

			// Centres the form on the primary screen from its current size: a 1920x1080 screen and
			// a 585x426 form give (960-292, 540-213) = (668, 327).
			Point _nPoint = new Point(0, 0);
			_nPoint.X = Screen.PrimaryScreen.Bounds.Right / 2 - this.Width / 2;
			_nPoint.Y = Screen.PrimaryScreen.Bounds.Bottom / 2 - this.Height / 2;
			this.Location = _nPoint;

			SetControlMessages();

			//IMAGERESOURCE, damit das Bild im Designer entfernt werden kann, nachträglich hinzufügen.
			ResourceImageList _imageList = controlListView.ImageList;
			controlButtonReload.TooltipText = TrtMsg.Get(TrtMsg.Group.CAD, 10024, "Neu laden");
			controlButtonReload.Image = _imageList[controlListView.ImgIndexReload];
			controlButtonReintegrate.TooltipText = TrtMsg.Get(TrtMsg.Group.CAD, 10030, "Eingliedern");
			controlButtonReintegrate.Image = _imageList[controlListView.ImgIndexReintegrate];
			controlButtonChangePath.TooltipText = TrtMsg.Get(TrtMsg.Group.CAD, 10052, "Pfad ändern");
			controlButtonChangePath.Image = _imageList[controlListView.ImgIndexPathChange];
			controlButtonNoAction.TooltipText = TrtMsg.Get(TrtMsg.Group.CAD, 10029, "Keine Aktion");
			controlButtonNoAction.Image = _imageList[controlListView.ImgIndexNothing];
			// No row is selected yet at this point, so this call disables all four action buttons.
			EnableActionControlButtons();
		}

		/// <summary>
		/// Derives button availability from the current selection. With nothing selected, all four
		/// buttons are off. Otherwise path change and no action stay on, reload turns off if any
		/// selected entry is NotFound, and reintegrate turns off only if a selected entry is
		/// NotFound and not loaded. Example: one Ok entry plus one loaded NotFound entry leaves
		/// reload off and reintegrate on.
		/// </summary>
		private void EnableActionControlButtons()
		{
			if (controlListView == null || controlListView.SelectedItems == null ||
				controlListView.SelectedItems.Count == 0)
			{
				controlButtonReload.Enabled = false;
				controlButtonReintegrate.Enabled = false;
				controlButtonChangePath.Enabled = false;
				controlButtonNoAction.Enabled = false;
			}
			else
			{
				bool _actionReset = true;
				bool _actionReload = true;
				bool _actionReintegrate = true;
				bool _actionPathchange = true;

				foreach (ListViewItem _item in controlListView.SelectedItems)
				{
					// Rows whose Tag is not item data don't restrict any action.
					if (_item.Tag is ControlAssemblyListViewItemData _itemData)
					{
						if (_itemData.State == (int)ControlAssemblyListViewItemData.States.NotFound)
						{
							_actionReload = false;
							if (_itemData.Loaded == false)
							{
								//kann nicht eingegliedert werden
								_actionReintegrate = false;
							}
						}
					}
				}

				controlButtonReload.Enabled = _actionReload;
				controlButtonReintegrate.Enabled = _actionReintegrate;
				controlButtonChangePath.Enabled = _actionPathchange;
				controlButtonNoAction.Enabled = _actionReset;
			}
		}

		private void controlListView_UpdateAction(object sender, EventArgs e)
		{
			EnableActionControlButtons();
		}

		private void controlListView_ToolStripItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Only a string tag equal to "ChangePath" is handled; other items, and tags that
			// aren't strings, keep the empty default and do nothing.
			object _tag = e.ClickedItem.Tag;
			string _tagString = "";
			if (_tag is string)
			{
				_tagString = (string)_tag;
			}

			if (_tagString == "ChangePath")
			{
				changePath();
			}
		}

		private void SetControlMessages()
		{
			this.Text = TrtMsg.Get(TrtMsg.Group.CAD, 9731, "Externe Referenzen verwalten");
			groupBox1.Text = TrtMsg.Get(TrtMsg.Group.CAD, 2038, "Filter");
			checkBoxShowFailed.Text = TrtMsg.Get(TrtMsg.Group.CAD, 10037, "Fehlende Referenzen");
			checkBoxShowNewer.Text = TrtMsg.Get(TrtMsg.Group.CAD, 10038, "Veränderte Referenzen");
			checkBoxShowOk.Text = TrtMsg.Get(TrtMsg.Group.CAD, 10039, "Aktuelle Referenzen");
			okButton.Text = TrtMsg.Get(TrtMsg.Group.CAD, 255, "OK");
			cancelButton.Text = TrtMsg.Get(TrtMsg.Group.CAD, 333, "Abbrechen");
			headerName.Text = TrtMsg.Get(TrtMsg.Group.CAD, 2376, "Name");
			headerTime.Text = TrtMsg.Get(TrtMsg.Group.CAD, 10040, "Zuletzt geladen");
			headerModTime.Text = TrtMsg.Get(TrtMsg.Group.CAD, 10041, "Änderungsdatum Datei");
			headerStatus.Text = TrtMsg.Get(TrtMsg.Group.CAD, 2142, "Status");
		}

		/// <summary>
		/// Setting a different list reference fills the list view from it; assigning the same
		/// instance again does nothing, so entries changed inside that list are not redrawn by
		/// re-assignment.
		/// </summary>
		public List<ControlAssemblyListViewItemData> ListViewItems
		{
			set
			{
				if (listViewItems != value)
				{
					listViewItems = value;
					FillControl();
				}
			}
			get
			{
				return listViewItems;
			}
		}

		/// <summary>
		/// Builds one row per entry: the name as row text, then status, load time, modification
		/// time and path sub-items, all sharing one colour and font, with the no-action icon. A
		/// loaded entry turns warning-coloured when Newer and invalid-coloured when NotFound. An
		/// entry that isn't loaded is invalid-coloured with a strike-out font when NotFound, and
		/// grey otherwise. A null list adds nothing.
		/// </summary>
		private void FillControl()
		{
			if (listViewItems != null)
			{
				foreach (ControlAssemblyListViewItemData _item in listViewItems)
				{
					ListViewItem _newItem = new ListViewItem("", controlListView.ImgIndexNothing);
					_newItem.Tag = _item;

					Color _controlForeColor = utilUI.Colors.ActiveControlForeColor();
					Color _fontBackColor = utilUI.Colors.ActiveControlBackColor(true);
					Font _measureFont = utilUI.Fonts.DefaultFont;

					//Status hervorheben -> gelb/rot
					if (_item.Loaded == true)
					{
						switch (_item.State)
						{
							case (int)ControlAssemblyListViewItemData.States.Newer:
								_controlForeColor = utilUI.Colors.WarningTextColor;
								break;
							case (int)ControlAssemblyListViewItemData.States.NotFound:
								_controlForeColor = utilUI.Colors.InvalidTextColor;
								break;
						}
					}
					else
					{
						if (_item.State == (int)ControlAssemblyListViewItemData.States.NotFound)
						{
							_controlForeColor = utilUI.Colors.InvalidTextColor;
							_measureFont = utilUI.Fonts.StrikeOutFont;
						}
						else
						{
							_controlForeColor = System.Drawing.SystemColors.GrayText;
						}
					}

					_newItem.ForeColor = _controlForeColor;
					_newItem.Font = _measureFont;
					_newItem.Text = _item.Name;
					_newItem.UseItemStyleForSubItems = true;
					_newItem.SubItems.Add(_item.AssemblyState, _controlForeColor, _fontBackColor, _measureFont);
					_newItem.SubItems.Add(_item.LastLoadTimeString, _controlForeColor, _fontBackColor, _measureFont);
					_newItem.SubItems.Add(_item.LastModTimeString, _controlForeColor, _fontBackColor, _measureFont);
					_newItem.SubItems.Add(_item.Path, _controlForeColor, _fontBackColor, _measureFont);

					controlListView.SetItemToolTipText(_newItem);

					controlListView.Items.Add(_newItem);
				}
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Chosen actions and rewritten paths are not reverted here; they stay in the item data
			// either way, so the caller has to decide by DialogResult whether to apply them.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Maps the clicked button to an action code and icon and applies both to every selected
		/// row. The path button instead opens changePath and returns without touching actions. Any
		/// other sender, which here is the no-action button, resets the rows to Keep with the
		/// no-action icon. Without a selection nothing happens.
		/// </summary>
		private void controlButtonAction_Click(object sender, EventArgs e)
		{
			if (sender != null && controlListView.SelectedItems != null && controlListView.SelectedItems.Count > 0)
			{
				int _newAction = 0;
				int _newActionIndex = 0;

				if (sender == controlButtonChangePath)
				{
					changePath();
					return;
				}
				else if (sender == controlButtonReload)
				{
					_newAction = (int)ControlAssemblyListViewItemData.Actions.Reload;
					_newActionIndex = controlListView.ImgIndexReload;
				}
				else if (sender == controlButtonReintegrate)
				{
					_newAction = (int)ControlAssemblyListViewItemData.Actions.Reintegrate;
					_newActionIndex = controlListView.ImgIndexReintegrate;
				}
				else
				{
					_newAction = (int)ControlAssemblyListViewItemData.Actions.Keep;
					_newActionIndex = controlListView.ImgIndexNothing;
				}

				foreach (ListViewItem _item in controlListView.SelectedItems)
				{
					controlListView.SetItemToolTipText(_item);

					if (_item.ImageIndex != _newActionIndex)
					{
						_item.ImageIndex = _newActionIndex;
					}

					if (_item.Tag is ControlAssemblyListViewItemData _itemData && _itemData.Action != _newAction)
					{
						_itemData.Action = _newAction;
					}
				}
			}
		}

		/// <summary>
		/// Each filter box tells the list view whether rows of one state are shown. The designer
		/// starts all three checked, and LoadUIConfig setting Checked raises these handlers as
		/// well.
		/// </summary>
		private void checkBoxShowNewer_CheckedChanged(object sender, EventArgs e)
		{
			controlListView.SetShowState(((int)ControlAssemblyListViewItemData.States.Newer), checkBoxShowNewer.Checked);
		}

		private void checkBoxShowOk_CheckedChanged(object sender, EventArgs e)
		{
			controlListView.SetShowState(((int)ControlAssemblyListViewItemData.States.Ok), checkBoxShowOk.Checked);
		}

		private void checkBoxShowFailed_CheckedChanged(object sender, EventArgs e)
		{
			controlListView.SetShowState(((int)ControlAssemblyListViewItemData.States.NotFound), checkBoxShowFailed.Checked);
		}

		/// <summary>
		/// Lets the user replace the path of the selected rows and returns true only when the
		/// chosen path existed and was applied. A single selection opens a file dialog at that
		/// row's full path. Several selections are first reduced to their shared prefix and open a
		/// directory dialog instead.
		/// </summary>
		private bool changePath()
		{
			bool _changed = false;

			bool _isDir = false;
			string _changedPath = "";

			if (controlListView.SelectedItems.Count > 0)
			{
				// More than one selected row switches to directory mode for trimming, the dialog
				// and the trailing backslash.
				if (controlListView.SelectedItems.Count > 1)
				{
					_isDir = true;
				}

				if (controlListView.SelectedItems[0].Tag is ControlAssemblyListViewItemData ) 
				{
					_changedPath = ((ControlAssemblyListViewItemData)controlListView.SelectedItems[0].Tag).Path;
				}

				// For a multi-selection the shared path is narrowed item by item; the loop stops
				// once it becomes empty. Characters are compared position by position up to the
				// first mismatch, so the result is the common prefix: "C:\a\x1.asm"
				// and "C:\b\x2.asm" give "C:\".
				for (int i = 1; i < controlListView.SelectedItems.Count && _changedPath != ""; i++)
				{
					//Entferne nichtübereinstimmende Buchstaben im Pfad
					if (controlListView.SelectedItems[i].Tag is ControlAssemblyListViewItemData _tag1)
					{
						CharEnumerator _enMain = _changedPath.GetEnumerator();
						CharEnumerator _enSub = _tag1.Path.GetEnumerator();
						string _endString = "";

						while (_enMain.MoveNext() && _enSub.MoveNext())
						{
							if (_enMain.Current == _enSub.Current)
							{
								_endString += _enMain.Current.ToString();
							}
							else
							{
								break;
							}
						}
						_changedPath = _endString;
					}
				}

				//keine Dateinamensinformationen mit enthalten!
				int _lastDirIndex = -1;
				// _oldPath keeps the untrimmed prefix as the dialog's start value and later
				// receives the user's choice, while _changedPath becomes the text to be replaced
				// in each row's path.
				string _oldPath = _changedPath;

				if (_isDir)
				{
					// Cuts the prefix back to its last backslash so a partial file name is
					// dropped: "C:\a\x1.asm" and "C:\a\x2.asm" share "C:\a\x", which becomes
					// "C:\a\". A prefix that already ends in a backslash, or an empty one, is left
					// unchanged.
					if ((_lastDirIndex = _changedPath.LastIndexOf('\\')) != _changedPath.Length - 1)
					{
						_changedPath = _changedPath.Remove(_lastDirIndex + 1);
					}

					// If the untrimmed prefix is not an existing directory, the dialog starts from
					// the value of the HD_Z environment variable instead.
					if (!System.IO.Directory.Exists(_oldPath))
					{
						_oldPath = System.Environment.GetEnvironmentVariable("HD_Z");//setzen mit richtigem Verzeichnis
					}
				}

				int _acceptDlg;
				if (_isDir)
				{
					// A result of 0 is treated as acceptance, here and below. The chosen directory
					// gets a trailing backslash so it lines up with the trimmed prefix, which also
					// ends in one.
					if ((_acceptDlg = cadUIDotNet.Dialogs.Go.GoDialog.FsGoDirSelect(TrtMsg.Get(TrtMsg.Group.CAD, 10052, "Pfad ändern"), true, ref _oldPath, "externassemblydir")) == 0)
					{
						if (_oldPath[_oldPath.Length - 1] != '\\')
						{
							_oldPath += "\\";
						}
					}
				}
				else
				{
					_acceptDlg = cadUIDotNet.Dialogs.Go.GoDialog.FsGoFileSelect(TrtMsg.Get(TrtMsg.Group.CAD, 10052, "Pfad ändern"), true, ref _oldPath, "externassembly");
				}

				if (_acceptDlg == 0)
				{
					//FileDialog wurde bestätigt.
					if (System.IO.File.Exists(_oldPath) || System.IO.Directory.Exists(_oldPath))
					{
						//Neuer Pfad existiert.
						foreach (ListViewItem _item in controlListView.SelectedItems)
						{
							if (_item.Tag is ControlAssemblyListViewItemData _itemData)
							{
								ControlAssemblyListViewItemData _newItemData = _itemData;

								// Replaces the old prefix, or in single mode the whole old path,
								// with the chosen one: prefix "C:\a\" and choice "D:\lib\" turn
								// "C:\a\x1.asm" into "D:\lib\x1.asm".
								_newItemData.Path = _newItemData.Path.Replace(_changedPath, _oldPath);

								//LastModTime erneuern (falls neuer Pfad existiert)
								if (System.IO.File.Exists(_newItemData.Path))
								{
									DateTime _modTime = System.IO.File.GetLastWriteTime(_newItemData.Path);
									_newItemData.LastModTime = _modTime;
									_newItemData.LastModTimeValid = true;
								}
								else
								{
									_newItemData.LastModTimeValid = false;
								}

								UpdateItemValues(_item, _newItemData);
							}
						}
						_changed = true;
					}
					else
					{
						MessageControl.ShowError(TrtMsg.Get(TrtMsg.Group.CAD, 10051, "Datei oder Verzeichnis nicht gefunden!"), TrtMsg.Get(TrtMsg.Group.CAD, 936, "ERROR"));
					}
				}
			}

			return _changed;
		}

		/// <summary>
		/// Recomputes the state from the times, then updates the status, modification time and path
		/// cells and restyles the row with the same colour rules as FillControl. With a valid
		/// modification time, the entry becomes Newer when it was last loaded before that time
		/// (loaded 10:00, modified 10:05) and Ok otherwise, even if it was NotFound before. The
		/// load time cell is not touched.
		/// </summary>
		private void UpdateItemValues(ListViewItem item, ControlAssemblyListViewItemData itemData)
		{
			Color _controlForeColor = utilUI.Colors.ActiveControlForeColor();
			Font _measureFont = utilUI.Fonts.DefaultFont;

			if (itemData.LastModTimeValid == true)
			{
				if (itemData.LastLoadTime < itemData.LastModTime)
				{
					itemData.State = (int)ControlAssemblyListViewItemData.States.Newer;
				}
				else
				{
					itemData.State = (int)ControlAssemblyListViewItemData.States.Ok;
				}
			}

			if (itemData.Loaded == true)
			{
				switch (itemData.State)
				{
					case (int)ControlAssemblyListViewItemData.States.Newer:
						_controlForeColor = utilUI.Colors.WarningTextColor;
						break;
					case (int)ControlAssemblyListViewItemData.States.NotFound:
						_controlForeColor = utilUI.Colors.InvalidTextColor;
						break;
				}
			}
			else
			{
				if (itemData.State == (int)ControlAssemblyListViewItemData.States.NotFound)
				{
					_controlForeColor = utilUI.Colors.InvalidTextColor;
					_measureFont = utilUI.Fonts.StrikeOutFont;
				}
				else
				{
					_controlForeColor = System.Drawing.SystemColors.GrayText;
				}
			}

			item.SubItems[1].Text = itemData.AssemblyState;
			item.SubItems[3].Text = itemData.LastModTimeString;
			item.SubItems[4].Text = itemData.Path;

			item.ForeColor = _controlForeColor;
			item.Font = _measureFont;
			// Sub-items get the colour and font explicitly too, matching the per-cell styles
			// FillControl gave them.
			foreach (ListViewItem.ListViewSubItem _subItem in item.SubItems)
			{
				_subItem.ForeColor = _controlForeColor;
				_subItem.Font = _measureFont;
			}
		}

		//diverse  Methoden ---------------------------------------------
		protected override void LoadUIConfig()
		{
			// Settings are read only in load/save mode, and each stored value is applied only when
			// its getter returns 0, so missing keys keep the designer defaults. Setting Checked
			// raises the CheckedChanged handlers, which passes the restored filters to the list
			// view. The keys must match those written in SaveUIConfig.
			if (FormState == ConfigState.LOADSAVE)
			{
				using (UtConfig _config = new UtConfig(Name))
				{
					bool _showOk = true;
					bool _showNewer = true;
					bool _showFailed = true;
					// _width is shared by all five reads; each width is only applied after its own
					// getter succeeded.
					int _width = 0;

					if (_config.GetBool("showok", ref _showOk) == 0)
					{
						checkBoxShowOk.Checked = _showOk;
					}

					if (_config.GetBool("shownewer", ref _showNewer) == 0)
					{
						checkBoxShowNewer.Checked = _showNewer;
					}

					if (_config.GetBool("showfailed", ref _showFailed) == 0)
					{
						checkBoxShowFailed.Checked = _showFailed;
					}

					//Größe wieder herstellen
					if (_config.GetInt("headername_width", ref _width) == 0)
					{
						headerName.Width = _width;
					}
					if (_config.GetInt("headermodtime_width", ref _width) == 0)
					{
						headerModTime.Width = _width;
					}
					if (_config.GetInt("headerloadtime_width", ref _width) == 0)
					{
						headerTime.Width = _width;
					}
					if (_config.GetInt("headerpath_width", ref _width) == 0)
					{
						headerPath.Width = _width;
					}
					if (_config.GetInt("headerstatus_width", ref _width) == 0)
					{
						headerStatus.Width = _width;
					}
				}
			}
			base.LoadUIConfig();
		}

		protected override void SaveUIConfig()
		{
			// Writes the three filter states and all five column widths under the keys
			// LoadUIConfig reads, again only in load/save mode; the base method runs in either
			// mode.
			if (FormState == ConfigState.LOADSAVE)
			{
				using (UtConfig _config = new UtConfig(Name))
				{
					bool _showFailed = checkBoxShowFailed.Checked;
					bool _showNewer = checkBoxShowNewer.Checked;
					bool _showOk = checkBoxShowOk.Checked;

					_config.ChgBool("showok", _showOk);
					_config.ChgBool("shownewer", _showNewer);
					_config.ChgBool("showfailed", _showFailed);

					_config.ChgInt("headername_width", headerName.Width);
					_config.ChgInt("headermodtime_width", headerModTime.Width);
					_config.ChgInt("headerloadtime_width", headerTime.Width);
					_config.ChgInt("headerpath_width", headerPath.Width);
					_config.ChgInt("headerstatus_width", headerStatus.Width);
				}
			}
			base.SaveUIConfig();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.groupBoxAction = new System.Windows.Forms.GroupBox();
			this.controlButtonNoAction = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonChangePath = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonReintegrate = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonReload = new utilUIDotNet.Controls.ControlButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxShowNewer = new System.Windows.Forms.CheckBox();
			this.checkBoxShowFailed = new System.Windows.Forms.CheckBox();
			this.checkBoxShowOk = new System.Windows.Forms.CheckBox();
			this.controlListView = new cadUIDotNet.Manager.Assembly.ControlAssemblyListView(this.components);
			this.panelButtons.SuspendLayout();
			this.groupBoxAction.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(482, 71);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(401, 71);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "Ok";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.groupBoxAction);
			this.panelButtons.Controls.Add(this.groupBox1);
			this.panelButtons.Controls.Add(this.okButton);
			this.panelButtons.Controls.Add(this.cancelButton);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 284);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(569, 103);
			this.panelButtons.TabIndex = 4;
			// 
			// groupBoxAction
			// 
			this.groupBoxAction.Controls.Add(this.controlButtonNoAction);
			this.groupBoxAction.Controls.Add(this.controlButtonChangePath);
			this.groupBoxAction.Controls.Add(this.controlButtonReintegrate);
			this.groupBoxAction.Controls.Add(this.controlButtonReload);
			this.groupBoxAction.Location = new System.Drawing.Point(210, 0);
			this.groupBoxAction.Name = "groupBoxAction";
			this.groupBoxAction.Size = new System.Drawing.Size(90, 91);
			this.groupBoxAction.TabIndex = 8;
			this.groupBoxAction.TabStop = false;
			this.groupBoxAction.Text = "AR#2996#Aktionen";
			// 
			// controlButtonNoAction
			// 
			this.controlButtonNoAction.Image = null;
			this.controlButtonNoAction.Label = "";
			this.controlButtonNoAction.Location = new System.Drawing.Point(48, 56);
			this.controlButtonNoAction.Name = "controlButtonNoAction";
			this.controlButtonNoAction.Size = new System.Drawing.Size(36, 26);
			this.controlButtonNoAction.TabIndex = 6;
			this.controlButtonNoAction.TooltipText = "CAD#10029#Keine Aktion";
			this.controlButtonNoAction.Click += new System.EventHandler(this.controlButtonAction_Click);
			// 
			// controlButtonChangePath
			// 
			this.controlButtonChangePath.Image = null;
			this.controlButtonChangePath.Label = "";
			this.controlButtonChangePath.Location = new System.Drawing.Point(6, 56);
			this.controlButtonChangePath.Name = "controlButtonChangePath";
			this.controlButtonChangePath.Size = new System.Drawing.Size(36, 26);
			this.controlButtonChangePath.TabIndex = 5;
			this.controlButtonChangePath.TooltipText = "CAD#10052#Pfad ändern";
			this.controlButtonChangePath.Click += new System.EventHandler(this.controlButtonAction_Click);
			// 
			// controlButtonReintegrate
			// 
			this.controlButtonReintegrate.Image = null;
			this.controlButtonReintegrate.Label = "";
			this.controlButtonReintegrate.Location = new System.Drawing.Point(48, 19);
			this.controlButtonReintegrate.Name = "controlButtonReintegrate";
			this.controlButtonReintegrate.Size = new System.Drawing.Size(36, 26);
			this.controlButtonReintegrate.TabIndex = 4;
			this.controlButtonReintegrate.TooltipText = "CAD#10030#Eingliedern";
			this.controlButtonReintegrate.Click += new System.EventHandler(this.controlButtonAction_Click);
			// 
			// controlButtonReload
			// 
			this.controlButtonReload.Image = null;
			this.controlButtonReload.Label = "";
			this.controlButtonReload.Location = new System.Drawing.Point(6, 19);
			this.controlButtonReload.Name = "controlButtonReload";
			this.controlButtonReload.Size = new System.Drawing.Size(36, 26);
			this.controlButtonReload.TabIndex = 3;
			this.controlButtonReload.TooltipText = "CAD#10024#Neu laden";
			this.controlButtonReload.Click += new System.EventHandler(this.controlButtonAction_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxShowNewer);
			this.groupBox1.Controls.Add(this.checkBoxShowFailed);
			this.groupBox1.Controls.Add(this.checkBoxShowOk);
			this.groupBox1.Location = new System.Drawing.Point(12, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(192, 91);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Filter";
			// 
			// checkBoxShowNewer
			// 
			this.checkBoxShowNewer.AutoSize = true;
			this.checkBoxShowNewer.Checked = true;
			this.checkBoxShowNewer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowNewer.Location = new System.Drawing.Point(16, 42);
			this.checkBoxShowNewer.Name = "checkBoxShowNewer";
			this.checkBoxShowNewer.Size = new System.Drawing.Size(139, 17);
			this.checkBoxShowNewer.TabIndex = 4;
			this.checkBoxShowNewer.Text = "Veränderte Baugruppen";
			this.checkBoxShowNewer.CheckedChanged += new System.EventHandler(this.checkBoxShowNewer_CheckedChanged);
			// 
			// checkBoxShowFailed
			// 
			this.checkBoxShowFailed.AutoSize = true;
			this.checkBoxShowFailed.Checked = true;
			this.checkBoxShowFailed.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowFailed.Location = new System.Drawing.Point(16, 65);
			this.checkBoxShowFailed.Name = "checkBoxShowFailed";
			this.checkBoxShowFailed.Size = new System.Drawing.Size(131, 17);
			this.checkBoxShowFailed.TabIndex = 6;
			this.checkBoxShowFailed.Text = "Fehlende Baugruppen";
			this.checkBoxShowFailed.CheckedChanged += new System.EventHandler(this.checkBoxShowFailed_CheckedChanged);
			// 
			// checkBoxShowOk
			// 
			this.checkBoxShowOk.AutoSize = true;
			this.checkBoxShowOk.Checked = true;
			this.checkBoxShowOk.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowOk.Location = new System.Drawing.Point(16, 19);
			this.checkBoxShowOk.Name = "checkBoxShowOk";
			this.checkBoxShowOk.Size = new System.Drawing.Size(125, 17);
			this.checkBoxShowOk.TabIndex = 5;
			this.checkBoxShowOk.Text = "Aktuelle Baugruppen";
			this.checkBoxShowOk.CheckedChanged += new System.EventHandler(this.checkBoxShowOk_CheckedChanged);
			// 
			// controlListView
			// 
			this.controlListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.controlListView.CheckBoxes = true;
			this.controlListView.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.None;
			this.controlListView.FilterEmptyElement = -1;
			this.controlListView.FullRowSelect = true;
			this.controlListView.Location = new System.Drawing.Point(12, 12);
			this.controlListView.Name = "controlListView";
			this.controlListView.OwnerDraw = true;
			this.controlListView.ScaledImages = false;
			this.controlListView.SearchText = "";
			this.controlListView.ShowItemToolTips = true;
			this.controlListView.Size = new System.Drawing.Size(545, 266);
			this.controlListView.TabIndex = 2;
			this.controlListView.UseCompatibleStateImageBehavior = false;
			// 
			// FormMgrExtAssembly
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(569, 387);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.controlListView);
			this.FormState = utilUIDotNet.Forms.ConfigState.LOADSAVE;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 200);
			this.Name = "FormMgrExtAssembly";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Verwalten von externen Baugruppen";
			this.panelButtons.ResumeLayout(false);
			this.groupBoxAction.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
