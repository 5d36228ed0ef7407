using System;
using System.Windows.Forms;
using System.Drawing;
using CutilDotNet.Translation;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Util;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
	#region class FormMgrObjectDetail

	public partial class FormMgrObjectDetail	: FormMgrBase
	{
		#region ..properties

		#region ..properties: eState

		/// <summary>
		/// Control State
		/// </summary>
		public enum eState
		{
			/// <summary>
			/// Standardmodus
			/// TreeView UND
			/// ViewDepth UND
			/// ViewType werden angezeigt
			/// </summary>
			Default = 0,
			/// <summary>
			/// Globale Parameter
			/// TreeView WIRD angezeigt
			/// ViewDepth WIRD angezeigt  mit deaktivierbaren Einstellungen
			/// ViewType WIRD angezeigt
			/// </summary>
			Global = 1,
			/// <summary>
			/// Neue Parameter definieren
			/// TreeView WIRD angezeigt
			/// ViewDepth WIRD angezeigt mit aktivierbaren Einstellungen
			/// ViewType WIRD angezeigt
			/// </summary>
			Define = 2
		}
		#endregion


		/// <summary>
		/// speicherbar
		/// </summary>
		bool storeAble;
		/// <summary>
		/// speicherbar
		/// </summary>
		public bool StoreAble
		{
			get
			{
				return storeAble;
			}
			set
			{
				storeAble = value;
			}
		}

		/// <summary>
		/// löschbar
		/// </summary>
		bool deleteAble;
		/// <summary>
		/// löschbar
		/// </summary>
		public bool DeleteAble
		{
			get
			{
				return deleteAble;
			}
			set
			{
				deleteAble = value;
			}
		}

		/// <summary>
		/// Imagelist welche die Buttonbilder hält
		/// </summary>
		utilUIDotNet.Util.ResourceImageList imageList;

		/// <summary>
		/// Image settings for depthview - global
		/// </summary>
		System.Drawing.Image imgDepthGlobal;
		/// <summary>
		/// Image settings for depthview - local
		/// </summary>
		System.Drawing.Image imgDepthLocal;
		/// <summary>
		/// Image settings for isLinked - individually
		/// </summary>
		System.Drawing.Image imgIsLinked;
		/// <summary>
		/// Image settings for isLinked - linked
		/// </summary>
		System.Drawing.Image imgIsNotLinked;

		/// <summary>
		/// aktueller Status
		/// </summary>
		eState mgrState;

		/// <summary>
		/// state des Dialoges: GlobalParametersDialog
		/// </summary>
		public eState State
		{
			get
			{
				return mgrState;
			}
			set
			{
				mgrState = value;

				// Suppresses the DepthStateChanged report while the checkbox below is set from
				// code. It must be cleared again at the end, or every later user click on the
				// checkbox would be swallowed.
				isInGlobalCallback = true;

				if (mgrState == eState.Global)
				{
					this.buttonDepthSave.Enabled = false;
					this.buttonDepthDelete.Enabled = false;

					// This goes through LinkModeSet, which only sets Checked and the image. The
					// link button reports on Click, not on CheckedChanged, so forcing linked mode
					// here sends nothing to the host.
					this.LinkModeSet(true);
					this.buttonLinkMode.Enabled = false;

					// In global state the checkbox is unchecked and shows the closed lock. Because
					// the handler sends UsingGlobal as the negation of Checked, unchecked means
					// global and checked means local.
					this.buttonDepthIsGlobal.Checked = false;
					this.buttonDepthIsGlobal.Image = this.imgDepthGlobal;
					this.userControlTypeControlDarstellungsTiefe.Enabled = false;
					this.userControlTypeControlDarstellungsName.Enabled = false;
				}   // if (mgrState == eState.Global)
				else
				{
					this.buttonDepthSave.Enabled = true;
					this.buttonDepthDelete.Enabled = true;

					this.buttonLinkMode.Enabled = true;

					this.buttonDepthIsGlobal.Checked = true;
					this.buttonDepthIsGlobal.Image = this.imgDepthLocal;
					this.userControlTypeControlDarstellungsTiefe.Enabled = true;
					this.userControlTypeControlDarstellungsName.Enabled = true;
				}   // else [if (mgrState == eState.Global)]

				// The checkbox is hidden only in Define state. Global and Default both show it.
				this.buttonDepthIsGlobal.Visible = (State != eState.Define);

				isInGlobalCallback = false;
			}
		}

		/// <summary>
		/// Globale Beschriftung im Darstellungsnamencontrol
		/// </summary>
		string globalTextPart;

		/// <summary>
		/// globale ViewDepth Verwaltung
		/// </summary>
		string globalViewDepthName;
		public string GlobalViewDepthName
		{
			get
			{
				return globalViewDepthName;
			}
			set
			{
				if (value == null)
				{
					// A null name is stored as empty, which clears the global marking.
					globalViewDepthName = "";
				}
				else if (globalViewDepthName != value)
				{
					globalViewDepthName = value;
				}

				// Runs even when the name is unchanged, so it also re-marks entries added since
				// the last call.
				SetGlobalItem();
			}
		}

		/// <summary>
		/// Gibt Auskunft, ob ein ViewDepthName markiert ist, und dieser, der globale ist 
		/// </summary>
		public bool IsGlobalViewDepthSelected
		{
			get
			{
				int index = userControlTypeControlDarstellungsName.SelectedIndex;
				// -1 on both sides must not count as a match, so a missing selection is excluded
				// first.
				if (index > -1 && index == globalViewDepthIndex)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Gibt den Index des global markierten ViewDepthNamen 
		/// </summary>
		int globalViewDepthIndex;

		#region #### Callback while reloading control

		/// <summary>
		/// Callback-Stop
		/// weil checkboxen initial belegt werden sollen, ohne Callback auszuführen
		/// </summary>
		bool isInGlobalCallback;

		#endregion // #### Callback while reloading control

		/// <summary>
		/// den neuen GlobalName im ViewDepth hineinbringen
		/// </summary>
		void SetGlobalItem()
		{
			int index = -1;
			string globalText = "";
			string itemText = "";

			if (globalViewDepthName == null)
			{
				globalViewDepthName = "";
			}

			// The global entry is shown as the bare name plus the translated suffix. For example,
			// the name "A" is listed as "A (Global)" when the suffix text is " (Global)".
			globalText = globalViewDepthName + globalTextPart;

			// After entries are removed the stored index can point past the list, so it is dropped
			// before being used as an index.
			if (globalViewDepthIndex >= userControlTypeControlDarstellungsName.Items.Count)
			{
				globalViewDepthIndex = -1;
			}

			// Wenn globaler Text im Combobox, aber nicht gleich dem globalen Namen, raushauen
			if (globalViewDepthIndex > -1)
			{
				itemText = (string)userControlTypeControlDarstellungsName.Items[globalViewDepthIndex];
				// If the remembered entry no longer matches the current global name, the suffix is
				// cut off again. For example, "A (Global)" becomes "A" when the global name
				// changes to "B". An entry without the suffix (LastIndexOf of -1) is left as it
				// is.
				if (globalText != itemText)
				{
					index = itemText.LastIndexOf(globalTextPart);
					if (index > 0)
					{
						userControlTypeControlDarstellungsName.Items[globalViewDepthIndex] = itemText.Substring(0, index);
					}

					globalViewDepthIndex = -1;
				}
			}   // if (globalViewDepthIndex > -1)

			// Wenn kein globaler Eintrag im Controll gefunden wurde, dann nach neuem Namen suchen
			// und den globalen Text dranbasteln
			if (globalViewDepthIndex == -1 && globalViewDepthName.Length > 0)
			{
				globalViewDepthIndex = userControlTypeControlDarstellungsName.Items.IndexOf(globalViewDepthName);
				if (globalViewDepthIndex > -1)
				{
					userControlTypeControlDarstellungsName.Items[globalViewDepthIndex] = globalText;
				}
			}
		}

		public UserControlElementTree Tree
		{
			get
			{
				return this.userControlElementTreeMgrProperty1;
			}
		}

		/// <summary>
		/// Gibt das Handle zum Graphischen Fenster / Panel1 zurück
		/// </summary>
		public System.IntPtr GraphicWindowHandle { get { return this.splitContainer1.Panel1.Handle; } }

		/// <summary>
		/// Dialog wird ohne Rahmen gezeichnet
		/// die Fensterränder können aber mit Maus gezogen werden und das Fenster so in Größe verändert werden
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				System.Windows.Forms.CreateParams cp = base.CreateParams;

				// default from win + resize
				cp.Style = unchecked((int)1174405120);

				// WS_EX_CONTROLPARENT
				cp.ExStyle = 0x00010000;

				return cp;
			}
		}
		#endregion

		#region ..delegates
		#endregion    // Delegates

		#region ..callback from contexmenu
		#endregion    // Callback from contexmenu

		#region ..methods: delete

		#region ..methods: ViewDepth

		/// <summary>
		/// Ist dieser ViewDepthName der globale?
		/// </summary>
		/// <param name="depthViewName">ViewDepthName</param>
		/// <returns>Ist dieser ViewDepthName der globale?</returns>
		bool DepthViewIsGlobal(string depthViewName)
		{
			bool isGlobal = false;

			// Accepts either the decorated list text or the bare global name, so callers may pass
			// whichever they hold. Null or empty is never global.
			if (depthViewName != null && depthViewName.Length > 0)
			{
				// zusätzlich abfragen, ob globaler Index nicht angezeigt wird, die Kombination ist aber gültig
				if (globalViewDepthIndex > -1 && (string)userControlTypeControlDarstellungsName.Items[globalViewDepthIndex] == depthViewName)
				{
					isGlobal = true;
				}

				// Ist der Name auch der Globale?
				if (!isGlobal && depthViewName == globalViewDepthName)
				{
					isGlobal = true;
				}
			}
			return isGlobal;
		}

		#endregion    // methods: ViewDepth

		#region ..methods: ViewType

		// is empty...

		#endregion    // methods: ViewType


		#endregion    // ..methods: delete


		#region konstruktor/destruktor

		/// <summary>
		/// Konstruktor
		/// </summary>
		public FormMgrObjectDetail() : this(false)
		{}

		public FormMgrObjectDetail(bool useWhiteBackground) : 
			base(useWhiteBackground)
		{
			InitializeComponent ();

			// Must be -1 before anything calls SetGlobalItem, since -1 is the "no global entry"
			// marker throughout.
			this.globalViewDepthIndex = -1;
			this.globalViewDepthName = "";
			// The leading space separates the suffix from the name and is part of what LastIndexOf
			// searches for.
			this.globalTextPart = " " + CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 6704, "(Global)");

			AddElement(userControlElementTreeMgrProperty1);

			// Overrides the designer value of 18.
			userControlElementTreeMgrProperty1.LevelShifting = 0;

			panelControlDepthLoad.Visible = false;
			panelControlDepth.Visible = true;
			panelControlType.Visible = true;

			// verschwinden, wenn es aufpoppt
			isVisible = false;

			// Imagelist
			imageList = utilUIDotNet.utilUI.ResourceImageList;

			// The designer's 150 is rescaled for the current DPI.
			splitContainer1.SplitterDistance = utilUI.DpiScale.ScaledValue(150);

			System.Drawing.Size buttonSize = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);

			System.Drawing.Bitmap image = this.imageList.GetBitmap("store_16_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
			if (image != null)
			{
				this.buttonDepthSave.Image = image;
			}
			this.buttonDepthSave.TooltipText = CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 2012, "Speichern");

			image = this.imageList.GetBitmap("del_16_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
			if (image != null)
			{
				buttonDepthDelete.Image = image;
			}
			this.buttonDepthDelete.TooltipText = CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 2176, "Löschen");

			// ViewDepth
			image = this.imageList.GetBitmap("lock_close_16_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
			if (image != null)
			{
				this.imgDepthGlobal = image;
			}
			image = this.imageList.GetBitmap("lock_open_16_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
			if (image != null)
			{
				this.imgDepthLocal = image;
			}

			// Link-Mode
			image = this.imageList.GetBitmap("lock_close_16_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
			if (image != null)
			{
				this.imgIsLinked = image;
			}
			image = this.imageList.GetBitmap("lock_open_16_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
			if (image != null)
			{
				this.imgIsNotLinked = image;
			}
			// Mouse-Move
			System.Windows.Forms.ToolTip tooltip = new System.Windows.Forms.ToolTip();
			tooltip.SetToolTip(this.buttonLinkMode, CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 12526, "Gleiche Parameter für alle Ansichtstypen"));

			// Set after the images are loaded, because the State setter assigns imgDepthLocal to
			// the checkbox. Any image whose bitmap could not be loaded stays null.
			this.State = eState.Default;
			this.storeAble = true;
			this.deleteAble = true;
		}
		#endregion


		#region ..methods (public)

		#region ..methods: resize

		/// <summary>
		/// setting default element sizes
		/// by UserControlList resize method!
		/// </summary>
		/// <param name="visible">Is dialog visible at the moment</param>
		public override void ResetOnVisibleChanged(bool visible)
		{
			// Only default element sizes if dialog is visible
			if (visible && userControlElementTreeMgrProperty1.SplitterPosition != 0)
			{
				// The property list's splitter is reset only while the dialog is visible.
				userControlElementTreeMgrProperty1.SplitterPosition = 0;
			}

			// base
			base.ResetOnVisibleChanged(visible);
		}
		#endregion    // resize methods

		#region ..methods: Commit (EndEdit) values to expanded element's

		/// <summary>
		/// transfer values from property list to expanded element
		/// </summary>
		public void CommitValues()
		{
			userControlElementTreeMgrProperty1.CommitValues();
		}

		#endregion

		#region ..methods: define with UIDot

		#region ..methods: ViewDepth

		/// <summary>
		/// ViewDepth hinzufügen, optional als markierten Eintrag
		/// </summary>
		public void ViewDepthAdd(string text, bool isDefault)
		{
			userControlTypeControlDarstellungsTiefe.Items.Add(text);
			if (isDefault == true)
			{
				// The new entry becomes the selection. That selection change is what reports the
				// depth to the host.
				userControlTypeControlDarstellungsTiefe.SelectedIndex = this.userControlTypeControlDarstellungsTiefe.Items.Count - 1;
			}
		}

		/// <summary>
		/// ViewDepth-Liste leeren
		/// </summary>
		public void ViewDepthClear()
		{
			userControlTypeControlDarstellungsTiefe.Items.Clear();
		}

		/// <summary>
		/// ViewDepthControl Changed
		/// </summary>
		void userControlTypeControlDarstellungsTiefe_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Nothing is reported while no entry is selected, for example after the list is
			// cleared.
			if (userControlTypeControlDarstellungsTiefe.SelectedIndex > -1)
			{
				Callback(new FormMgrObjectDetail.ViewDepthChangedEventArgs(userControlElementTreeMgrProperty1, userControlTypeControlDarstellungsTiefe.Text));
			}
		}

		#endregion    // properties: ViewDepth

		#region ..methods: ViewType

		/// <summary>
		/// ViewType hinzufügen, optional als markierten Eintrag
		/// </summary>
		public void ViewTypeAdd(string text, bool isDefault)
		{
			userControlComboBoxAnsichtsTyp.Items.Add(text);
			if (isDefault == true)
			{
				// As with ViewDepthAdd, the default entry becomes the selection.
				userControlComboBoxAnsichtsTyp.SelectedIndex = this.userControlComboBoxAnsichtsTyp.Items.Count - 1;
			}
		}

		/// <summary>
		/// ViewType-Liste leeren
		/// </summary>
		public void ViewTypeClear()
		{
			userControlComboBoxAnsichtsTyp.Items.Clear();
		}

		/// <summary>
		/// ViewType-Control Changed
		/// </summary>
		void userControlComboBoxAnsichtsTyp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (userControlComboBoxAnsichtsTyp.SelectedIndex > -1)
			{
				Callback(new FormMgrObjectDetail.ViewTypeChangedEventArgs(userControlElementTreeMgrProperty1, userControlComboBoxAnsichtsTyp.Text));
			}
		}

		#endregion    // methods: ViewType

		#region ..methods: ViewDepthName

		/// <summary>
		/// ViewDepthName-Control Changed
		/// beim globalen Eintrag wird der globale Name gemeldet
		/// </summary>
		void userControlTypeControlDarstellungsName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (DepthViewIsGlobal(userControlTypeControlDarstellungsName.Text))
			{
				// Reports the bare global name, not the decorated list text. The host therefore
				// never receives the suffix.
				Callback(new FormMgrObjectDetail.DepthNameChangedEventArgs(userControlElementTreeMgrProperty1, globalViewDepthName));
				return;
			}

			Callback(new FormMgrObjectDetail.DepthNameChangedEventArgs(userControlElementTreeMgrProperty1, userControlTypeControlDarstellungsName.Text));
		}

		/// <summary>
		/// ViewDepthName hinzufügen
		/// </summary>
		/// <param name="text">schon vorhandenen Namen ignorieren</param>
		public void ViewDepthNameAdd(string text)
		{
			if (text == null)
			{
				return;
			}

			// text bereits vorhanden?
			if (userControlTypeControlDarstellungsName.Items.Contains(text) == false)
			{
				userControlTypeControlDarstellungsName.Items.Add(text);

				if (text.Length > 0 && globalViewDepthName != null && text == globalViewDepthName)
				{
					this.SetGlobalItem();
				}
			}
		}

		/// <summary>
		/// Löscht Eintrag aus der ViewDepthNames-Liste
		/// wenn der Eintrag der globale ist, wird der Item-Text entsprechend angepasst
		/// </summary>
		/// <param name="text">Eintrag der gesucht wird</param>
		public void ViewDepthNameDelete(string text)
		{
			if (text != null && text.Length > 0)
			{
				int index = -1;

				// Ist der Name auch der Globale?
				if (this.DepthViewIsGlobal(text))
				{
					// The list holds the decorated text for the global entry, so the suffix must
					// be added before the lookup.
					text += globalTextPart;
				}

				index = this.userControlTypeControlDarstellungsName.Items.IndexOf(text);
				if (index > -1)
				{
					this.userControlTypeControlDarstellungsName.Items.RemoveAt(index);
					// The global index follows the entries behind the removed one.
					if (index == globalViewDepthIndex)
					{
						globalViewDepthIndex = -1;
					}
					else if (index < globalViewDepthIndex)
					{
						globalViewDepthIndex--;
					}
				}
			}
		}

		/// <summary>
		/// Text markieren, wobei globale Name markiert ist
		/// </summary>
		/// <param name="text">zu markierender ViewDepthName</param>
		public void ViewDepthNameSelect(string text)
		{
			int index = -1;

			// Wenn globaler Viewdepthname existiert, Index
			if (this.DepthViewIsGlobal(text))
			{
				// Same as on delete: the global name must be matched against its decorated list
				// text.
				text += globalTextPart;
			}

			index = userControlTypeControlDarstellungsName.Items.IndexOf(text);
			// A name not in the list sets the index to -1 and is then written into the text field
			// instead.
			userControlTypeControlDarstellungsName.SelectedIndex = index;

			// Changed callback wird damit auch ausgeführt
			if (index == -1)
			{
				userControlTypeControlDarstellungsName.Text = text;
			}
		}

		/// <summary>
		/// ViewDepthNamen im Control löschen
		/// </summary>
		public void ViewDepthNameClear()
		{
			userControlTypeControlDarstellungsName.Items.Clear();
			globalViewDepthIndex = -1;
		}

		#endregion    // methods: ViewDepthName

		#region ..methods: PreviewImageDepthName

		/// <summary>
		/// Vorschaubild für den ViewDepthName
		/// </summary>
		/// <param name="bitmap">Vorschauimage</param>
		public void SetPreviewImageDepthName(System.Drawing.Bitmap bitmap)
		{
			this.userControlTypeControlDarstellungsName.SetPreviewImage(bitmap);
		}

		/// <summary>
		/// PreviewImage für den ViewDepthName löschen / zurücksetzen
		/// </summary>
		public void ClearPreviewImageDepthName()
		{
			this.userControlTypeControlDarstellungsName.ClearPreviewImage();
		}

		#endregion    // methods: PreviewImagwDepthName

		#region ..methods: PreviewImageViewDepth

		/// <summary>
		/// Vorschaubild für den ViewDepth
		/// </summary>
		/// <param name="bitmap">Vorschauimage</param>
		public void SetPreviewImageViewDepth(System.Drawing.Bitmap bitmap)
		{
			this.userControlTypeControlDarstellungsTiefe.SetPreviewImage(bitmap);
		}

		/// <summary>
		/// PreviewImage für den ViewDepth löschen / zurücksetzen
		/// </summary>
		public void ClearPreviewImageViewDepth()
		{
			this.userControlTypeControlDarstellungsTiefe.ClearPreviewImage();
		}

		#endregion    // methods: PreviewImageViewDepth

		#region ..methods: LinkMode

		/// <summary>
		/// Linking state settings
		/// true = isLinked
		/// false = individually
		/// </summary>
		/// <param name="isLinked">isLinked</param>
		public void LinkModeSet(bool isLinked)
		{
			this.buttonLinkMode.Checked = isLinked;
			if (this.buttonLinkMode.Checked)
			{
				this.buttonLinkMode.Image = imgIsLinked;
			}
			else
			{
				this.buttonLinkMode.Image = imgIsNotLinked;
			}
		}

		#endregion    // methods: LinkMode

		#endregion    // ..methods: define with UIDot

		#endregion    // ..methods (public)

		#region ..methods (private)

		#region ..methods: events: Shown + VisibleChanged

		/// <summary>
		/// Texte des Dialoges beim Anzeigen übersetzen
		/// </summary>
		private void FormMgrObjectDetail_Shown(object sender, System.EventArgs e)
		{
			CutilDotNet.Translation.TrtMsg.Translate(this);
		}

		/// <summary>
		/// Beim Sichtbarwerden leere Panels ausblenden
		/// und Speichern / Löschen je nach Einstellung anzeigen
		/// </summary>
		void FormMgrObjectDetail_VisibleChanged(object sender, System.EventArgs e)
		{
			// Panels without entries are hidden here but never shown again by this handler.
			// StoreAble and DeleteAble only take effect at this point, so they must be set before
			// the dialog becomes visible.
			if (isVisible == true)
			{
				if (this.userControlTypeControlDarstellungsTiefe.Items.Count == 0)
				{
					panelControlDepth.Visible = false;
				}

				if (this.userControlComboBoxAnsichtsTyp.Items.Count == 0)
				{
					panelControlType.Visible = false;
				}

				// The save and delete row is shown only when storing is allowed. The delete button
				// can be hidden on its own.
				this.panelControlDepthLoad.Visible = this.storeAble;
				this.buttonDepthDelete.Visible = this.deleteAble;

				this.splitContainer1.Refresh();
			}
		}

		/// <summary>
		/// SplitterMove event: Callback to mgr
		/// because the property eltements width changed
		/// </summary>
		void splitContainer1_SplitterMoving(object sender, System.Windows.Forms.SplitterCancelEventArgs e)
		{
			if (isVisible == true)
			{
				// Both this and the Panel1 resize handler send the same size report. One covers
				// manual splitter dragging, the other covers window resizing.
				Callback(new FormMgrBase.FormSizeChangedEventArgs(userControlElementTreeMgrProperty1, splitContainer1.Width, splitContainer1.Height));
			}
		}

		/// <summary>
		/// SplitterMove event: Callback to mgr
		/// because the property eltements width changed
		/// Der DialogResize-Callback muss hier als extra Methode erfolgen, da der
		/// SplitterMoving-Callback beim manuellen Verschieben eines Splitters ausgelöst wird
		/// Resize-Methode aber bei Fensterveränderung
		/// </summary>
		void splitContainer1_Panel1_Resize(object sender, System.EventArgs e)
		{
			if (isVisible == true)
			{
				Callback(new FormMgrBase.FormSizeChangedEventArgs(userControlElementTreeMgrProperty1, splitContainer1.Width, splitContainer1.Height));
			}
		}

		#endregion    // methods: events: Shown + VisibleChanged

		#region ..methods: events: Buttons

		/// <summary>
		/// speichern vom namen
		/// </summary>
		void buttonDepthSave_Click(object sender, System.EventArgs e)
		{
			if (userControlTypeControlDarstellungsName.Text.Length > 0)
			{
				bool save = true;
				string saveName = userControlTypeControlDarstellungsName.Text;
				int index = userControlTypeControlDarstellungsName.Items.IndexOf(saveName);

				// check Global viewdepth elements
				if (DepthViewIsGlobal(saveName) == true)
				{
					string text = CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 10247, "Wollen Sie die globalen Darstellungstiefen ändern?");
					if (System.Windows.Forms.DialogResult.Yes == utilUIDotNet.Util.MessageControl.ShowYesNo(text, CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 2012, "Speichern")))
					{
						saveName = this.globalViewDepthName;
					}
					else
					{
						save = false;
					}
				}

				// Ask to overwrite
				else if (index > -1)
				{
					string text = CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 10213, "Ein Parameter mit diesem Namen ist schon vorhanden.\nWollen Sie diesen ersetzen?");
					if (System.Windows.Forms.DialogResult.No == utilUIDotNet.Util.MessageControl.ShowYesNo(text, CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 2012, "Speichern")))
					{
						save = false;
					}
				}

				if (save == true)
				{
					string savedName = this.userControlTypeControlDarstellungsName.Text;
					// Callback Save
					Callback(new DepthNameSaveEventArgs(userControlElementTreeMgrProperty1, saveName));
				}
			}
			else
			{
				MessageControl.ShowInformation(CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 991, "Ungültiger Name!"), CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 2012, "Speichern"));
				// With an empty name nothing is reported. Instead, the focus returns to the name
				// field.
				this.userControlTypeControlDarstellungsName.Capture = true;
				this.userControlTypeControlDarstellungsName.Focus();
				this.userControlTypeControlDarstellungsName.Select();
			}
		}

		/// <summary>
		/// Darstellungsnamen löschen
		/// </summary>
		void buttonDepthDelete_Click(object sender, System.EventArgs e)
		{
			// Deletion requires a selected list entry. Typed text that is not in the list is
			// ignored.
			if (this.userControlTypeControlDarstellungsName.Text.Length > 0 && this.userControlTypeControlDarstellungsName.SelectedIndex > -1)
			{
				string saveName = userControlTypeControlDarstellungsName.Text;
				if (this.DepthViewIsGlobal(saveName) == true)
				{
					string text = CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 10248, "Wollen Sie die globalen Darstellungstiefen löschen?");
					if (System.Windows.Forms.DialogResult.Yes == utilUIDotNet.Util.MessageControl.ShowYesNo(text, CutilDotNet.Translation.TrtMsg.Get(default(CutilDotNet.Translation.TrtMsg.Group), 2176, "Löschen")))
					{
						saveName = this.globalViewDepthName;
					}
					else
					{
						// Declining the global question empties the name, so the check below sends
						// no delete report.
						saveName = "";
					}
				}

				if (saveName.Length > 0)
				{
					Callback(new FormMgrObjectDetail.DepthNameDeleteEventArgs(userControlElementTreeMgrProperty1, saveName));
				}
			}
		}

		/// <summary>
		/// Is this Element global?
		/// </summary>
		void buttonDepthIsGlobal_CheckedChanged(object sender, System.EventArgs e)
		{
			if (isInGlobalCallback == false)
			{
				// Checked means local, so the negation is reported as UsingGlobal.
				Callback(new DepthStateChangedEventArgs(userControlElementTreeMgrProperty1, !buttonDepthIsGlobal.Checked));
			}
		}

		#endregion    // methods: events: Buttons

		#region ..methods: events: ContextMenu

		// Darstellungsname

		/// <summary>
		/// click event on spezial menu button
		/// </summary>
		void DarstellungsName_Clicked(object sender, System.EventArgs e)
		{
			string name = userControlTypeControlDarstellungsName.Text;

			System.Drawing.Point location;
			// The menu is positioned below the name control, in screen coordinates.
			location = this.PointToScreen(new System.Drawing.Point(userControlTypeControlDarstellungsName.Left, userControlTypeControlDarstellungsName.Bottom));
			UserControlTypeControl.TypeCtrlEventArgs eventArgs = new UserControlTypeControl.TypeCtrlEventArgs(name, this.Handle, location.X, location.Y);
			// The host may write a name back into the same args during the callback. A non-empty
			// reply replaces the text and is reported through the change handler. An empty reply
			// changes nothing.
			Callback(eventArgs);

			if (eventArgs.Name.Length > 0)
			{
				userControlTypeControlDarstellungsName.Text = eventArgs.Name;
				userControlTypeControlDarstellungsName_SelectedIndexChanged(sender, e);
			}
		}

		/// <summary>
		/// title entry changed
		/// </summary>
		void DarstellungsName_Autofill(object sender, System.EventArgs e)
		{
			string name = userControlTypeControlDarstellungsName.Text;
			bool commitValues = false;

			if (e is System.Windows.Forms.KeyPressEventArgs)
			{
				// Only Enter commits the autofill. Other keys just request completion.
				if (((System.Windows.Forms.KeyPressEventArgs)e).KeyChar == '\r')
				{
					commitValues = true;
				}
			}

			// Variant 0 marks the name control. The depth control sends 1.
			UserControlTypeControl.TypeCtrlAutofillArgs eventArgs = new UserControlTypeControl.TypeCtrlAutofillArgs(name, commitValues, 0);
			Callback(eventArgs);

			if (eventArgs.Name.Length > 0)
			{
				userControlTypeControlDarstellungsName.Text = eventArgs.Name;
				userControlTypeControlDarstellungsName_SelectedIndexChanged(sender, e);
			}
		}

		// Darstellungstiefe

		/// <summary>
		/// click event on spezial menu button
		/// </summary>
		void DarstellungsTiefe_Clicked(object sender, System.EventArgs e)
		{
			string name = userControlTypeControlDarstellungsTiefe.Text;

			int comboBoxId = 1; // Item Id of context menu for combo boxes

			System.Drawing.Point location;
			// The depth control sits at Y 0 in its panel, so panel Y plus control height is the
			// control's bottom edge on the form.
			location = this.PointToScreen(new System.Drawing.Point(userControlTypeControlDarstellungsTiefe.Left, this.panelControlDepth.Location.Y + userControlTypeControlDarstellungsTiefe.Height));
			UserControlTypeControl.TypeCtrlEventArgs eventArgs = new UserControlTypeControl.TypeCtrlEventArgs(name, this.Handle, location.X, location.Y);
			eventArgs.Variant = comboBoxId;
			Callback(eventArgs);

			if (eventArgs.Name.Length > 0)
			{
				userControlTypeControlDarstellungsTiefe.Text = eventArgs.Name;
				userControlTypeControlDarstellungsTiefe_SelectedIndexChanged(sender, e);
			}
		}

		/// <summary>
		/// title entry changed
		/// </summary>
		void DarstellungsTiefe_Autofill(object sender, System.EventArgs e)
		{
			bool commitValues = false;
			// A commit is requested only when the event comes from a timer, not from typing.
			if (sender is System.Timers.Timer)
			{
				commitValues = true;
			}

			int comboBoxId = 1; // Item Id of context menu for combo boxes

			UserControlTypeControl.TypeCtrlAutofillArgs eventArgs = new UserControlTypeControl.TypeCtrlAutofillArgs(userControlTypeControlDarstellungsTiefe.Text, commitValues, comboBoxId);
			Callback(eventArgs);

			if (eventArgs.Name.Length > 0)
			{
				userControlTypeControlDarstellungsTiefe.Text = eventArgs.Name;
				userControlTypeControlDarstellungsTiefe_SelectedIndexChanged(sender, e);
			}
		}

		// LinkMode-Button
		/// <summary>
		/// ButtonEvent: LinkModeChanged
		/// </summary>
		void buttonLinkMode_Click(object sender, System.EventArgs e)
		{
			// Only user clicks reach the host. LinkModeSet updates the same image without a
			// callback.
			if (this.buttonLinkMode.Checked)
			{
				this.buttonLinkMode.Image = imgIsLinked;
			}
			else
			{
				this.buttonLinkMode.Image = imgIsNotLinked;
			}

			// Callback
			Callback(new FormMgrObjectDetail.LinkStateChangedEventArgs(userControlElementTreeMgrProperty1, this.buttonLinkMode.Checked));
		}

		#endregion    // methods: events: ContextMenu

		#endregion    // ..methods (private)


	}

	#endregion    // class FormMgrObjectDetail
}
