/*
 * Shows a list of external drawing references in which each row's image index records the pending
 * action for that row: keep, reload or reintegrate. The row's Tag holds a
 * ControlAssemblyListViewItemData with the reference's state, loaded flag and times. A click on
 * the row image, a double click or a context-menu choice changes the image and writes the matching
 * Action into the tag data. The tooltip is then rebuilt and UpdateAction is raised. Both
 * constructors run InitializeComponent and then Initialize, which resolves the four image indices
 * and turns on all three state filters. The data class turns Unix-second timestamps into local
 * times and builds a translated status text from the state and the loaded flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using utilUIDotNet.Controls.Basic;
using static utilUIDotNet.utilUI;
using CutilDotNet.Translation;

namespace cadUIDotNet.Manager.Assembly
{

    /// <summary>
    /// A list view whose item images do double duty: they are the visible icon and the stored
    /// action choice. Every handler therefore reads and writes ImageIndex first and only then
    /// brings the tag's Action into line with it.
    /// </summary>
    public class ControlAssemblyListView : ControlListView
    {

        public ControlAssemblyListView()
        {
            InitializeComponent();
            Initialize();
        }
        
        /// <summary>
        /// Adding the control to the container lets the container dispose it together with its
        /// other components.
        /// </summary>
        public ControlAssemblyListView(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            Initialize();
        }
        
        #region public Events

        public delegate void ToolStripItemClickedEventHandler(object sender, ToolStripItemClickedEventArgs e);
        
        /// <summary>
        /// Raised only when the ChangePath menu entry is chosen; it passes on the menu's event args
        /// so subscribers can see which item was clicked.
        /// </summary>
        public event ToolStripItemClickedEventHandler ToolStripItemClicked;

        public delegate void UpdateActionEventHandler(object sender, EventArgs e);
        
        /// <summary>
        /// Raised after an action change, a selection change or any context-menu click. It carries
        /// no data, so subscribers have to read the item tags themselves.
        /// </summary>
        public event UpdateActionEventHandler UpdateAction;

        #endregion
        
        #region public functions

        /// <summary>
        /// Callers compare these indices with ListViewItem.ImageIndex to find out which action a
        /// row currently holds.
        /// </summary>
        public int ImgIndexNothing
        {
            get
            {
                return imgIndexNothing;
            }
        }

        public int ImgIndexReload
        {
            get
            {
                return imgIndexReload;
            }
        }

        public int ImgIndexReintegrate
        {
            get
            {
                return imgIndexReintegrate;
            }
        }

        public int ImgIndexPathChange
        {
            get
            {
                return imgIndexChangePath;
            }
        }
        
        #endregion

        #region private functions

        private void Initialize()
        {
            // nur einmalige Initialisierung
            // -----------------------------
            int dpiWith = DpiScale.ScaledValue(16);
            int dpiHeight = DpiScale.ScaledValue(16);
            // Each image is looked up in ImageList first and added from resources only when
            // IndexOf returns -1, so an image that is already present is not added a second time.
            if ((imgIndexNothing = ImageList.IndexOf("ass_no_action_")) == -1)
            {
                imgIndexNothing = ImageList.AddResource("ass_no_action_", dpiWith, dpiHeight, Colors.TransparencyPink, false);
            }
            if ((imgIndexReload = ImageList.IndexOf("ass_update")) == -1)
            {
                imgIndexReload = ImageList.AddResource("ass_update_", dpiWith, dpiHeight, Colors.TransparencyImage, false);
            }
            if ((imgIndexReintegrate = ImageList.IndexOf("ass_reintegrate_")) == -1)
            {
                imgIndexReintegrate = ImageList.AddResource("ass_reintegrate_", dpiWith, dpiHeight, Colors.TransparencyImage, false);
            }
            if ((imgIndexChangePath = ImageList.IndexOf("mgr_folder_")) == -1)
            {
                imgIndexChangePath = ImageList.AddResource("mgr_folder_", dpiWith, dpiHeight, Colors.TransparencyImage, false);
            }

            // Zustände
            // --------
            showStatesChanged = false;
            // One flag for each States value (Ok, Newer, NotFound), and all start visible. Because
            // showStatesChanged stays false, the base filter remains in charge until SetShowState
            // is called.
            showStates = new bool[3];
            for (int i = 0; i < 3; i++)
            {
                showStates[i] = true;
            }
            
            // Guard flag that lets the mouse handlers skip a click that arrives while a previous
            // update is still running.
            updateing = false;
        }

        /// <summary>
        /// Indices outside 0..2 are ignored without notice. A valid call also sets the inherited
        /// changed flag and switches TestFilterConditions to per-state filtering; nothing in this
        /// class switches it back. Example: SetShowState(2, false) hides every NotFound row.
        /// </summary>
        public void SetShowState(int i, bool value)
        {
            if (i > -1 && i < 3)
            {
                showStates[i] = value;
                changed = true;
                showStatesChanged = true;
            }
        }

        /// <summary>
        /// Builds a four-line tooltip from status, action, last load time and last change time. The
        /// action text comes from the image index; an index that matches none of the three action
        /// images gives an empty action line. Items whose Tag is not item data keep their tooltip.
        /// </summary>
        public void SetItemToolTipText(System.Windows.Forms.ListViewItem lvItem)
        {
            if (lvItem != null)
            {
                ControlAssemblyListViewItemData ad = lvItem.Tag as ControlAssemblyListViewItemData;
                if (ad != null)
                {
                    string acaText = "";
                    if (lvItem.ImageIndex == ImgIndexNothing)
                    {
                        acaText = TrtMsg.Get(TrtMsg.Group.Global, 10023, "Keine Aktion ausgewählt");
                    }
                    else if (lvItem.ImageIndex == ImgIndexReload)
                    {
                        acaText = TrtMsg.Get(TrtMsg.Group.Global, 10024, "Neu laden");
                    }
                    else if (lvItem.ImageIndex == ImgIndexReintegrate)
                    {
                        acaText = TrtMsg.Get(TrtMsg.Group.Global, 10025, "In Zeichnung eingliedern");
                    }
                    // AssemblyState recomputes the status text on each read, so the tooltip
                    // reflects the State value at the moment it is built.
                    lvItem.ToolTipText = TrtMsg.Get(TrtMsg.Group.Global, 2598, "Status:") + " " + ad.AssemblyState + "\n";
                    lvItem.ToolTipText += TrtMsg.Get(TrtMsg.Group.Global, 10026, "Aktion:") + " " + acaText + "\n";
                    lvItem.ToolTipText += TrtMsg.Get(TrtMsg.Group.Global, 10027, "zuletzt geladen:") + " " + ad.LastLoadTime.ToString() + "\n";
                    lvItem.ToolTipText += TrtMsg.Get(TrtMsg.Group.Global, 10028, "zuletzt verändert:") + " " + ad.LastModTime.ToString() + "\n";
                }
            }
        }

        /// <summary>
        /// Returns false for a null item. Once per-state filtering is on, visibility depends only
        /// on showStates[State] and the base conditions are no longer checked. Items whose Tag is
        /// not item data are then hidden.
        /// </summary>
        public override bool TestFilterConditions(ListViewItem listViewItem)
        {
            bool visible = false;
            if (listViewItem != null)
            {
                if (showStatesChanged)
                {
                    ControlAssemblyListViewItemData ad = listViewItem.Tag as ControlAssemblyListViewItemData;
                    if (ad != null)
                    {
                        visible = showStates[ad.State];
                    }
                }
                else
                {
                    visible = base.TestFilterConditions(listViewItem);
                }
            }
            return visible;
        }

        /// <summary>
        /// Moves the row one step through the cycle Nothing, Reload, Reintegrate, Nothing. A row
        /// whose image is none of these stays as it is and its Action is not touched. UpdateAction
        /// is raised in every case.
        /// </summary>
        private void SetNextAction(
            ListViewItem lvItem)
        {
            if (lvItem.ImageIndex == imgIndexNothing)
            {
                lvItem.ImageIndex = imgIndexReload;
            }
            else if (lvItem.ImageIndex == imgIndexReload)
            {
                lvItem.ImageIndex = imgIndexReintegrate;
            }
            else if (lvItem.ImageIndex == imgIndexReintegrate)
            {
                lvItem.ImageIndex = imgIndexNothing;
            }

            if (lvItem.Tag is ControlAssemblyListViewItemData)
            {
                ControlAssemblyListViewItemData ad = (ControlAssemblyListViewItemData)lvItem.Tag;
                // A NotFound reference cannot be reloaded, so the Reload step is skipped. Example:
                // NotFound and loaded, starting at Nothing, goes to Reload and then straight to
                // Reintegrate. NotFound and not loaded goes to Reload and falls back to Nothing,
                // so every click leaves it at Nothing.
                if (ad.State == ControlAssemblyListViewItemData.States.NotFound
                    && lvItem.ImageIndex == imgIndexReload)
                {
                    if (ad.Loaded)
                    {
                        lvItem.ImageIndex = ImgIndexReintegrate;
                    }
                    else
                    {
                        lvItem.ImageIndex = ImgIndexNothing;
                    }
                }

                // The final image is the source of truth for the action, so Action is derived from
                // it only after the NotFound adjustment.
                if (lvItem.ImageIndex == imgIndexNothing)
                {
                    ad.Action = ControlAssemblyListViewItemData.Actions.Keep;
                }
                else if (lvItem.ImageIndex == imgIndexReload)
                {
                    ad.Action = ControlAssemblyListViewItemData.Actions.Reload;
                }
                else if (lvItem.ImageIndex == imgIndexReintegrate)
                {
                    ad.Action = ControlAssemblyListViewItemData.Actions.Reintegrate;
                }
            }

            // UpdateAction Event auslösen
            if (UpdateAction != null)
            {
                UpdateAction(this, new EventArgs());
            }
        }

        #endregion

        #region private events

        /// <summary>
        /// A left click changes the action only when EventOnImageItem reports a hit on the item's
        /// image. A right click outside the image opens the context menu. Clicks on empty space do
        /// nothing.
        /// </summary>
        private void ControlAssemblyListView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvItem = GetItemAt(e.Location.X, e.Location.Y);
            if (lvItem != null
                && !updateing)
            {
                // The flag is set before the work and cleared afterwards, so a click that arrives
                // during the update is skipped instead of advancing the action again.
                updateing = true;
                if (e.Button == MouseButtons.Left)
                {
                    // klick auf Stateimage?
                    if (EventOnImageItem(e.Location))
                    {
                        SetNextAction(lvItem);
                        SetItemToolTipText(lvItem);
                    }
                }
                else if (e.Button == MouseButtons.Right
                         && !EventOnImageItem(e.Location))
                {

                    if (GetItemAt(e.Location.X, e.Location.Y) != null)
                    {
                        // The click point is in client coordinates and has to be converted to
                        // screen coordinates before the menu is shown. Its Opening handler then
                        // sets the entries' texts and enabled states.
                        contextMenuStripListViewItems.Show(PointToScreen(e.Location));
                    }
                }

                updateing = false;
            }
        }

        /// <summary>
        /// A double click anywhere on a row, not only on its image, advances the action in the same
        /// way as an image click.
        /// </summary>
        private void ControlAssemblyListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left
                && !updateing)
            {
                updateing = true;
                ListViewItem lvItem = GetItemAt(e.Location.X, e.Location.Y);
                if (lvItem != null)
                {
                    SetNextAction(lvItem);
                    SetItemToolTipText(lvItem);
                }
                updateing = false;
            }
        }

        private void ControlAssemblyListView_KeyDown(object sender, KeyEventArgs e)
        {
            // all select
            if (e.KeyCode == System.Windows.Forms.Keys.A && e.Modifiers == System.Windows.Forms.Keys.Control)
            {
                foreach (ListViewItem lvItem in Items)
                {
                    lvItem.Selected = true;
                }
                // Marks the key as handled so it is not processed any further.
                e.Handled = true;
                return;
            }
        }

        private void ControlAssemblyListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdateAction != null)
            {
                UpdateAction(this, e);
            }
        }

        /// <summary>
        /// Applies the chosen action to every selected row. ChangePath instead closes the menu and
        /// hands the click to ToolStripItemClicked subscribers.
        /// </summary>
        private void contextMenuStripListViewItems_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem tsItem = e.ClickedItem;

            // For ChangePath or an unknown tag, doAction stays false, so the loop below only
            // refreshes the tooltips.
            int actionImageIndex = 0;
            bool doAction = false;

            object tagObject = tsItem.Tag;
            string tagString = "";
            if (tagObject is string)
            {
                tagString = (string)tagObject;
            }

            if (tagString == "ChangePath")
            {
                // windows 11 Bug: contextmenü bleibt offen
                contextMenuStripListViewItems.Capture = false;
                contextMenuStripListViewItems.Close();
                // If nobody subscribes to ToolStripItemClicked, choosing ChangePath only closes
                // the menu.
                if (ToolStripItemClicked != null)
                {
                    ToolStripItemClicked(this, e);
                }
            }
            else if (tagString == "NoAction")
            {
                actionImageIndex = ImgIndexNothing;
                doAction = true;
            }
            else if (tagString == "Reload")
            {
                actionImageIndex = ImgIndexReload;
                doAction = true;
            }
            else if (tagString == "Reintegrate")
            {
                actionImageIndex = ImgIndexReintegrate;
                doAction = true;
            }

            // The same NotFound rule as in SetNextAction applies. Example: choosing Reload for a
            // NotFound row that is loaded stores Reintegrate, while a NotFound row that is not
            // loaded stores Keep.
            foreach (ListViewItem lvItem in SelectedItems)
            {
                if (doAction)
                {
                    lvItem.ImageIndex = actionImageIndex;

                    if (lvItem.Tag is ControlAssemblyListViewItemData)
                    {
                        ControlAssemblyListViewItemData ad = (ControlAssemblyListViewItemData)lvItem.Tag;
                        if (ad.State == ControlAssemblyListViewItemData.States.NotFound
                            && lvItem.ImageIndex == imgIndexReload)
                        {
                            if (ad.Loaded)
                            {
                                lvItem.ImageIndex = ImgIndexReintegrate;
                            }
                            else
                            {
                                lvItem.ImageIndex = ImgIndexNothing;
                            }
                        }

                        if (lvItem.ImageIndex == imgIndexNothing)
                        {
                            ad.Action = ControlAssemblyListViewItemData.Actions.Keep;
                        }
                        else if (lvItem.ImageIndex == imgIndexReload)
                        {
                            ad.Action = ControlAssemblyListViewItemData.Actions.Reload;
                        }
                        else if (lvItem.ImageIndex == imgIndexReintegrate)
                        {
                            ad.Action = ControlAssemblyListViewItemData.Actions.Reintegrate;
                        }
                    }
                }
                // The tooltip is rebuilt for every selected row, including rows whose action did
                // not change.
                SetItemToolTipText(lvItem);
             }

            // Raised after every menu click, including ChangePath, with the menu's event args.
            if (UpdateAction != null)
            {
                UpdateAction(this, e);
            }
        }

        /// <summary>
        /// Works out which entries to enable from the whole selection before the menu is shown.
        /// </summary>
        private void contextMenuStripListViewItems_Opening(object sender, CancelEventArgs e)
        {
            bool noActionEnable = true;
            bool reloadEnable = true;
            bool reintegrateEnable = true;
            bool changePathVisible = true;

            // Any selected NotFound row disables Reload; any selected NotFound row that is not
            // loaded also disables Reintegrate. Example: with one Ok row and one loaded NotFound
            // row selected, Reload is disabled and Reintegrate stays enabled.
            foreach (ListViewItem lvItem in SelectedItems)
            {
                ControlAssemblyListViewItemData ad = lvItem.Tag as ControlAssemblyListViewItemData;
                if (ad != null
                    && ad.State == ControlAssemblyListViewItemData.States.NotFound)
                {
                    reloadEnable = false;
                    if (!ad.Loaded)
                    {
                        reintegrateEnable = false;
                    }
                }
            }

            // Items are matched by their Tag string, not by field. Each time the menu opens, the
            // designer's Text values are replaced with translated texts and the icons are taken
            // from the same ImageList entries the rows use.
            foreach (ToolStripItem tsItem in contextMenuStripListViewItems.Items)
            {
                string tagString = tsItem.Tag as string;
                if (tagString != null)
                {
                    if (tagString == "NoAction")
                    {
                        tsItem.Text = TrtMsg.Get(TrtMsg.Group.Global, 10029, "Keine Aktion");
                        tsItem.Image = (Image)ImageList[ImgIndexNothing];
                        tsItem.Enabled = noActionEnable;
                    }
                    else if (tagString == "Reload")
                    {
                        tsItem.Text = TrtMsg.Get(TrtMsg.Group.Global, 10024, "Neu laden");
                        tsItem.Image = (Image)ImageList[ImgIndexReload];
                        tsItem.Enabled = reloadEnable;
                    }
                    else if (tagString == "Reintegrate")
                    {
                        tsItem.Text = TrtMsg.Get(TrtMsg.Group.Global, 10030, "Eingliedern");
                        tsItem.Image = (Image)ImageList[ImgIndexReintegrate];
                        tsItem.Enabled = reintegrateEnable;
                    }
                    else if (tagString == "ChangePath")
                    {
                        tsItem.Text = TrtMsg.Get(TrtMsg.Group.Global, 10052, "Pfad ändern");
                        tsItem.Image = (Image)ImageList[ImgIndexPathChange];
                        // changePathVisible is never set to false here, so the path entry and its
                        // separator are always shown.
                        tsItem.Visible = changePathVisible;
                    }
                    else if (tagString == "Separator")
                    {
                        tsItem.Visible = changePathVisible;
                    }
                }
            }
        }

        #endregion

        #region private members

        /// <summary>
        /// Indexed by the item data's State value and sized to three entries, matching
        /// States.MaxStates.
        /// </summary>
        protected bool[] showStates;
        
        /// <summary>
        /// Positions in ImageList resolved by Initialize; a row's ImageIndex is compared against
        /// them to read its action.
        /// </summary>
        protected int imgIndexNothing;
        protected int imgIndexReload;
        protected int imgIndexReintegrate;
        protected int imgIndexChangePath;

        /// <summary>
        /// Once true, TestFilterConditions uses showStates instead of the base filter.
        /// </summary>
        protected bool showStatesChanged;
        
        protected bool updateing;
        
        #endregion
        
        #region map Komponent Initialize/Dispose
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private ContextMenuStrip contextMenuStripListViewItems;
        private System.Windows.Forms.ToolStripMenuItem noActionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reintegrateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem changePathToolStripMenuItem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the context menu, which was created with
            // components as its container.
            if (disposing
                && components != null)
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStripListViewItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.noActionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reintegrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.changePathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripListViewItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripListViewItems
            // 
            this.contextMenuStripListViewItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noActionToolStripMenuItem,
            this.reloadToolStripMenuItem,
            this.reintegrateToolStripMenuItem,
            this.toolStripSeparator1,
            this.changePathToolStripMenuItem});
            this.contextMenuStripListViewItems.Name = "contextMenuStripListViewItems";
            this.contextMenuStripListViewItems.Size = new System.Drawing.Size(224, 98);
            this.contextMenuStripListViewItems.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripListViewItems_ItemClicked);
            this.contextMenuStripListViewItems.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripListViewItems_Opening);
            // 
            // noActionToolStripMenuItem
            // 
            this.noActionToolStripMenuItem.Name = "noActionToolStripMenuItem";
            this.noActionToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.noActionToolStripMenuItem.Tag = "NoAction";
            this.noActionToolStripMenuItem.Text = "noActiontoolStripMenuItem";
            // 
            // reloadToolStripMenuItem
            // 
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            this.reloadToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.reloadToolStripMenuItem.Tag = "Reload";
            this.reloadToolStripMenuItem.Text = "toolStripMenuItem1";
            // 
            // reintegrateToolStripMenuItem
            // 
            this.reintegrateToolStripMenuItem.Name = "reintegrateToolStripMenuItem";
            this.reintegrateToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.reintegrateToolStripMenuItem.Tag = "Reintegrate";
            this.reintegrateToolStripMenuItem.Text = "toolStripMenuItem1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(220, 6);
            this.toolStripSeparator1.Tag = "Separator";
            // 
            // changePathToolStripMenuItem
            // 
            this.changePathToolStripMenuItem.Name = "changePathToolStripMenuItem";
            this.changePathToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.changePathToolStripMenuItem.Tag = "ChangePath";
            this.changePathToolStripMenuItem.Text = "Pfad aendern";
            // 
            // ControlAssemblyListView
            // 
            this.HighlightItems = true;
            this.ShowItemToolTips = true;
            this.SelectedIndexChanged += new System.EventHandler(this.ControlAssemblyListView_SelectedIndexChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ControlAssemblyListView_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlAssemblyListView_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ControlAssemblyListView_MouseDoubleClick);
            this.contextMenuStripListViewItems.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }

    /// <summary>
    /// Describes one external reference row: its name, path, loaded flag, state, chosen action and
    /// load and change times. The list view stores it in each item's Tag.
    /// </summary>
    public class ControlAssemblyListViewItemData
    {
        
        public ControlAssemblyListViewItemData(
            string name,
            string path,
            bool loaded,
            ulong lastLoadTime,
            ulong lastModTime,
            int state)
        {
            action = Actions.Keep;
            
            this.name = name;
            this.path = path;
            this.loaded = loaded;
            // Both timestamps are counted in seconds from the Unix epoch in UTC and converted to
            // local time. Example: 86400 becomes midnight UTC on the day after the epoch, shown in
            // the local zone.
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeZone curTimeZone = TimeZone.CurrentTimeZone;
            this.lastLoadTime = curTimeZone.ToLocalTime(dateTime.AddSeconds(lastLoadTime));
            this.lastModTime = curTimeZone.ToLocalTime(dateTime.AddSeconds(lastModTime));
            // A timestamp of zero means no time is known. These flags make the matching string
            // properties return an empty string, while the DateTime properties still hold the
            // converted epoch.
            if (lastLoadTime > 0)
            {
                lastLoadTimeValid = true;
            }
            else
            {
                lastLoadTimeValid = false;
            }
            if (lastModTime > 0)
            {
                lastModTimeValid = true;
            }
            else
            {
                lastModTimeValid = false;
            }
            this.state = state;
            // This stored text is refreshed again on every AssemblyState read.
            this.assemblyState = GetStatusText();
        }

        /// <summary>
        /// Integer state codes. MaxStates is the number of states and matches the three-element
        /// showStates array of the list view.
        /// </summary>
        public class States
        {
            public const int Ok = 0;
            public const int Newer = 1;
            public const int NotFound = 2;
            public const int MaxStates = 3;
        }

        /// <summary>
        /// Integer action codes. The list view itself only writes Keep, Reload and Reintegrate.
        /// </summary>
        public class Actions
        {
            public const int Keep = 0;
            public const int Reload = 1;
            public const int Reintegrate = 2;
            public const int Load = 3;
            public const int Unload = 4;
        }

        /// <summary>
        /// Builds the translated status text. For NotFound it adds a hint that depends on Loaded:
        /// Reintegrate is recommended when the reference is loaded, otherwise no action is
        /// possible. Any other state value gives an empty string.
        /// </summary>
        private string GetStatusText()
        {
            string acaText = "";
            switch (State)
            {
                case States.Ok:
                    {
                        if (!Loaded)
                        {
                            acaText = TrtMsg.Get(TrtMsg.Group.Global, 10031, "Externe Referenz ist nicht geladen");
                        }
                        else
                        {
                            acaText = TrtMsg.Get(TrtMsg.Group.Global, 10032, "Externe Referenz ist aktuell");
                        }
                        break;
                    }
                case States.Newer:
                    {
                        acaText = TrtMsg.Get(TrtMsg.Group.Global, 10033, "Externe Referenz ist nicht mehr aktuell");
                        break;
                    }
                case States.NotFound:
                    {
                        acaText = TrtMsg.Get(TrtMsg.Group.Global, 10034, "Zeichnung nicht gefunden");
                        if (Loaded)
                        {
                            acaText += " ( ";
                            acaText += TrtMsg.Get(TrtMsg.Group.Global, 10035, "empfohlene Aktion: Eingliedern");
                            acaText += " )";
                        }
                        else
                        {
                            acaText += " ( ";
                            acaText += TrtMsg.Get(TrtMsg.Group.Global, 10036, "Keine Aktion möglich");
                            acaText += " )";
                        }
                        break;
                    }
            }
            return acaText;
        }

        #region public properties

        public int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public string Path
        {
            get
            {
                return this.path;
            }
            set
            {
                path = value;
            }
        }

        public DateTime LastLoadTime
        {
            get
            {
                return lastLoadTime;
            }
        }

        /// <summary>
        /// Formats as two-digit day, month and year followed by 24-hour hours and minutes, or
        /// returns an empty string when no valid load time was given.
        /// </summary>
        public string LastLoadTimeString
        {
            get
            {
                if (lastLoadTimeValid)
                {
                    return lastLoadTime.ToString("dd.MM.yy HH:mm");
                }
                else
                {
                    return "";
                }
            }
        }

        public DateTime LastModTime
        {
            get
            {
                return lastModTime;
            }
            set
            {
                lastModTime = value;
            }
        }

        /// <summary>
        /// Same format and empty-string rule as LastLoadTimeString. Setting LastModTime does not
        /// change LastModTimeValid, so the two need to be kept consistent.
        /// </summary>
        public string LastModTimeString
        {
            get
            {
                if (lastModTimeValid)
                {
                    return lastModTime.ToString("dd.MM.yy HH:mm");
                }
                else
                {
                    return "";
                }
            }
        }

        public bool LastModTimeValid
        {
            get
            {
                return lastModTimeValid;
            }
            set
            {
                lastModTimeValid = value;
            }
        }

        public bool LastLoadTimeValid
        {
            get
            {
                return lastLoadTimeValid;
            }
            set
            {
                lastLoadTimeValid = value;
            }
        }

        /// <summary>
        /// Recomputed on each read, so a later change to State is reflected here.
        /// </summary>
        public string AssemblyState
        {
            get
            {
                assemblyState = GetStatusText();
                return assemblyState;
            }
        }

        public bool Loaded
        {
            get
            {
                return loaded;
            }
        }

        /// <summary>
        /// Holds one of the Actions codes. It starts as Keep and is written by the list view
        /// whenever a row's image changes.
        /// </summary>
        public int Action
        {
            get
            {
                return action;
            }
            set
            {
                action = value;
            }
        }

        #endregion

        #region private members

        private string name;
        private string path;
        private DateTime lastModTime;
        private DateTime lastLoadTime;
        private string assemblyState;
        private bool loaded;
        private bool lastLoadTimeValid;
        private bool lastModTimeValid;
        private int action;
        private int state;

        #endregion

    }
}
