using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using utilUIDotNet.UserControls;
using utilUIDotNet;
using static utilUIDotNet.utilUI;

namespace cadUIDotNet.Property
{
    /// <summary>
    /// Verwaltet die Unterproperty-Elemente in einem Container-Element
    /// </summary>
    public class UserControlPropertyContainerBaseData : UserControlPropertyBaseData
    {
        private List<ContainerItem> containerItemList;   // Liste der ContainerItems

        /// <summary>
        /// Holds the subset of controlInfoList that fit during the last narrow-width layout; it is
        /// rebuilt on every such pass.
        /// </summary>
        private List<ControlInfo> controlWidthList;    // Liste der ControlInfos, für die die Breite dynamisch berechnet wird
        private List<ControlInfo> controlInfoList;    // Liste der ControlInfos, für die Informationen zur Darstellung berechnet werden
        private int controlsMaxWidth;     // die maximale Breite, die für die Container genutzten Steuerelementen
        private string emptyText;       // dieser Text wird angezeigt, falls kein Text zu zeigen ist
        private bool childControlHasChanged;    // eine interne Komponente hat einen geänderten Wert
        private bool hasItems;      // diese Komponente hat Inhalte, falls true

        /// <summary>
        /// A 2 px gap scaled to the screen DPI; it is counted before the first item and after each
        /// item.
        /// </summary>
        private int constSpaceX = DpiScale.ScaledValue(2);      // Abstand zwischen den Steuerelementen in Pixel

        /// <summary>
        /// Liste der ContainerItems
        /// </summary>
        public List<ContainerItem> Items
        {
            get { return containerItemList; }
        }

        /// <summary>
        /// Liste der ControlInfos, für die Informationen zur Darstellung berechnet werden
        /// </summary>
        public List<ControlInfo> ControlInfoList
        {
            get { return controlInfoList; }
        }


        /// <summary>
        /// enthält diese Komponente Inhalte
        /// </summary>
        public bool HasItems
        {
            get { return hasItems; }
            set { hasItems = value; }
        }

        /// <summary>
        /// der Text, der angezeigt wird, falls kein Inhalt vorhanden ist
        /// </summary>
        public string EmptyText
        {
            get { return emptyText; }
            set
            {
                if(emptyText != value)
                {
                    emptyText = value;
                }
            }
        }

        /// <summary>
        /// falls true, hat von den Containerelementen ein Kindelement einen geänderten Wert
        /// </summary>
        public bool ChildControlHasChanged { get => childControlHasChanged; set => childControlHasChanged = value; }


        /// <summary>
        /// Konstruktor für Container Property
        /// </summary>
        public UserControlPropertyContainerBaseData() : base()
        {
            // Initialisiere Member
            containerItemList = new List<ContainerItem>();
            controlWidthList = new List<ControlInfo>();
            controlInfoList = new List<ControlInfo>();
            controlsMaxWidth = 0;
            childControlHasChanged = false;
        }

        /// <summary>
        /// Methode zum Hinzufügen der Elemente in der Reihenfolge der Anzeige
        /// </summary>
        /// <param name="itemData"> eine UserControlPropertyItemData-Instanz im Container EigenscharftenContainer </param>
        /// <param name="displayPriority"> Anzeigepriorität im Container </param>
        /// <param name="minimumWidth"> die minimale Breite des Steuerelementes </param>
        /// <param name="maximumWidth"> die maximale Breite des Steuerelementes </param> 
        /// <param name="locked"> das Element wird nicht verändert, falls der Wert true ist </param>
        protected void Add(UserControlPropertyBaseData itemData, int displayPriority, int minimumWidth, int maximumWidth, bool locked)
        {
            // A null item is ignored without any message, so neither SubItems nor the layout list
            // grows.
            if (itemData != null)
            {
                // The handler forwards a sub-item change as a change of the whole container.
                itemData.ValueChanged += new UserControlPropertyBaseData.ValueChangedEventHandler(itemData_ValueChanged);
                itemData.Locked = locked;
                SubItems.Add(itemData);     // Füge die Instanz als SubItem hinzu

                // Merke die Informationen in der Containerstruktur mit
                containerItemList.Add(new ContainerItem(itemData, displayPriority, DpiScale.ScaledValue(minimumWidth), DpiScale.ScaledValue(maximumWidth), locked));
            }
        }

        /// <summary>
        /// Erzeugung eines passenden Controls als Anzeige für die Daten
        /// </summary>
        /// <returns> selbst ausgedachter Controltyp </returns>
        protected override string GetControlType()
        {
            return typeof(UserControlPropertyContainerBase).Name;
        }

        /// <summary>
        /// Erzeugung eines UserControls für die Eigenschaftenveranschaulichung                
        /// </summary>
        /// <returns></returns>
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlPropertyContainerBase();
        }


        /// <summary>
        /// Daten ein- bzw. ausblenden
        /// </summary>
        public void SetVisible(UserControlPropertyBaseData itemData, bool visible)
        {
            // It matches by reference and sets every entry for the item, so an item added twice is
            // switched in every place; an item not in the list is ignored.
            foreach (ContainerItem item in containerItemList)
            {
                if (item.Item == itemData)
                {
                    item.Visible = visible;
                }
            }
        }

        /// <summary>
        /// Berechnet den sichbaren Bereich
        /// </summary>
        public void CalcVisibleControls()
        {
            ContainerItem item = null;
            int minWidthUsed = 0;       // bisher verwendete Minimalbreite
            int actWidth = constSpaceX; // aktuell zu testende Weite

            if (controlInfoList.Count > 0)
            {
                // Compares against the total maximum width of all items, hidden ones included, so
                // hiding items does not make the wide path more likely.
                if (controlsMaxWidth < Size.Width)
                {
                    // alle können angezeigt werden und können die Maximalbreite verwenden 
                    foreach (ControlInfo ci in controlInfoList)
                    {
                        // In the wide path hidden items also get their maximum width, but they
                        // stay hidden through their Visible flag.
                        ci.Width = ci.ContainerItem.MaximumWidth;
                        ci.ContainerItem.Item.Visible = ci.ContainerItem.Visible;	// Sichtbarkeit der Unterkomponenten setzen
                    }
                }
                else
                {
                    // Zu Beginn keine Elemente
                    controlWidthList.Clear();

                    // Ermittle die Steuerelemente, die angezeigt werden können.
                    // und berechne deren Breite im Minimalfall.
                    foreach (ControlInfo ci in controlInfoList)
                    {
                        item = ci.ContainerItem;
                        if (item.Visible)
                        {
                            // The running total keeps counting items that do not fit; once one
                            // fails, every later item except priority 1 fails as well, e.g. width
                            // 100 with 20-wide items: 2+22=24, 46, 68, 90, then 112 fails.
                            actWidth += item.MinimumWidth + constSpaceX;
                            // Priority 1 items are always shown, even when this pushes the minimum
                            // total beyond the row width.
                            if (Size.Width > actWidth || item.DisplayPriority == 1)
                            {
                                // Element passt noch hinein oder hat Anzeigepriorität 1
                                item.Item.Visible = true;
                                controlWidthList.Add(ci);
                                minWidthUsed = actWidth;
                            }
                            else
                            {
                                // gilt für alle folgenden Elemente 
                                item.Item.Visible = false;
                            }
                        }
                        else
                        {
                            item.Item.Visible = false;
                        }
                    }

                    // Ermittle die restliche noch nicht aufgeteilte Breite
                    int width = Size.Width - minWidthUsed;

                    foreach (ControlInfo ci in controlWidthList)
                    {
                        item = ci.ContainerItem;
                        // Despite its name, this is the extra width needed to reach the maximum.
                        int newMinimum = item.MaximumWidth - item.MinimumWidth;
                        // passt die Erweiterung bis zur Maximalbreite in die Restbreite?
                        if (newMinimum <= width)
                        {
                            item.Width = item.MaximumWidth;             // Elementbreite ist maximale Breite
                            width -= item.MaximumWidth - item.MinimumWidth; // reduziere Restbreite
                        }
                        else
                        {
                            // verteile den Rest
                            item.Width = item.MinimumWidth + width;     // Element erhält die restliche Breite
                            // Later items then get exactly their minimum width.
                            width = 0;                                  // Weiteruchen nicht notwendig
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prüft, ob die maximale Breite in der aktuellen Breite ist
        /// </summary>
        /// <param name="controlInfoList"></param>
        /// <returns></returns>
        private bool CheckFitsMaxWidth(List<ControlInfo> controlInfoList)
        {
            // Unused; the parameter is ignored, and it uses <= while CalcVisibleControls uses <.
            return controlsMaxWidth <= Size.Width;
        }

        /// <summary>
        /// Input: ControlsData
        /// Output: ControlInfoList, ControlsMaxWidth
        /// </summary>
        public void CalculateControls()
        {
            // Baue die ControlInfo-Liste auf und berechne die Breite,
            // die die Container-Elemente bei ihrer Maximalbreite benötigen.
            controlsMaxWidth = 0;

            // erlaubt die Verwendung der ControlInfoList
            while (controlInfoList.Count < containerItemList.Count)
            {
                controlInfoList.Add(null);
            }
            while (controlInfoList.Count > containerItemList.Count)
            {
                controlInfoList.RemoveAt(controlInfoList.Count - 1);
            }

            // erzeuge ControlInfo-Liste
            for (int i = 0; i < containerItemList.Count; i++)
            {
                ControlInfo ci = new ControlInfo(containerItemList[i]);

                controlInfoList[i] = ci;
                // The total counts every item, including hidden ones, plus one gap per item; the
                // leading gap used in CalcVisibleControls is not counted.
                controlsMaxWidth += containerItemList[i].MaximumWidth + constSpaceX;
            }

            // sortiere Liste (nach Anzeigeprio) - aufsteigend
            ControlInfoList.Sort(delegate (ControlInfo cf1, ControlInfo cf2)
            {
                return cf1.ContainerItem.DisplayPriority.CompareTo(cf2.ContainerItem.DisplayPriority);
            }
            );
        }


        /// <summary>
        /// Hilfsmethode zum Laden eines Controls
        /// </summary>
        protected override void LoadControl()
        {
            base.LoadControl();
        }


        private void itemData_ValueChanged(UserControlPropertyBaseData propertyData)
        {
            NotifyValueChanged();
        }

        // Hilfsklasse für ContainerItems
        public class ContainerItem
        {
            private UserControlPropertyBaseData item;       // ein Control
            private int displayPriority;    // die Priorität für die Anzeige
            private int minimumWidth;       // die minimale Breite im Property-Container
            private int maximumWidth;       // die maximale Breite im Property-Container
            private int width;              // die akutelle Breite im Property-Container
            private bool visible;           // falls true wird das Container im Property-Container angezeigt
            private bool locked;            // wenn true, sollen die Werte des Controls nicht verändert werden

            /// <summary>
            /// Element im Container
            /// </summary>
            public UserControlPropertyBaseData Item
            {
                get { return item; }
            }

            /// <summary>
            /// Displaypriorität
            /// </summary>
            public int DisplayPriority
            {
                get { return displayPriority; }
            }

            /// <summary>
            /// minimale Breite
            /// </summary>
            public int MinimumWidth
            {
                get { return minimumWidth; }
            }

            /// <summary>
            /// maximale Breite
            /// </summary>
            public int MaximumWidth
            {
                get { return maximumWidth; }
            }

            /// <summary>
            /// aktuelle Breite
            /// </summary>
            public int Width
            {
                get { return width; }
                set { width = value; }
            }

            /// <summary>
            /// sichtbarkeit
            /// </summary>
            public bool Visible
            {
                get { return visible; }
                set { visible = value; }
            }

            /// <summary>
            /// Schreibschutz
            /// </summary>
            public bool Locked
            {
                get { return locked; }
                set { locked = value; }
            }

            /// <summary>
            /// Konstruktor zum Aufbau der ContainerItem-Liste.
            /// </summary>
            /// <param name="item"> Item-Objekt </param>
            /// <param name="displayPriority"> Anzeigepriorität im Container </param>
            /// <param name="minimumWidth">minimale Breite des Items</param>
            /// <param name="maximumWidth">maximale Breite des Items</param>
            /// <param name="locked"> In der Property sollen die Werte geschützt werden </param>
            public ContainerItem(UserControlPropertyBaseData item, int displayPriority, int minimumWidth, int maximumWidth, bool locked)
            {
                this.locked = locked;
                this.item = item;
                // Marks the item data as owned by a container before any layout uses it.
                if (this.item != null) this.item.IsContainerItem = true;
                this.displayPriority = displayPriority;
                this.minimumWidth = minimumWidth;
                this.maximumWidth = maximumWidth;

                // Starts at maximum width and visible, which is the state the wide layout assumes.
                width = maximumWidth;   // Startwert
                visible = true;         // Startwert
            }
        }

        // Hilfsklasse für Controls
        // Der Controltyp hat die Daten, die die Berechnung der Breite im Container betreffen.
        public class ControlInfo
        {
            private ContainerItem containerItem;

            public int Width
            {
                get { return containerItem.Width; }
                set { containerItem.Width = value; }
            }

            /// <summary>
            /// True only after a narrow layout has given less than the maximum width.
            /// </summary>
            public bool Extendable
            {
                get { return containerItem.Width < containerItem.MaximumWidth; }
            }

            public bool Visible
            {
                get { return containerItem.Visible; }
                set { ContainerItem.Visible = value; }
            }

            public ContainerItem ContainerItem
            {
                get { return containerItem; }
            }

            public ControlInfo(ContainerItem containerItem)
            {
                this.containerItem = containerItem;
            }

            /// <summary>
            /// Weist die Container-Information der verfügbaren maximalen Breite zu.
            /// </summary>
            /// <param name="maxWidth">maximale Breite, die noch zugehwiesen werden kann</param>
            /// <returns> die zugewiesene Breite </returns>
            public int ExtendWidth(int maxWidth)
            {
                // Takes the maximum only when it is strictly below the limit; when they are equal
                // the else branch gives the same result.
                if (containerItem.MaximumWidth < maxWidth)
                {
                    containerItem.Width = containerItem.MaximumWidth;
                    return containerItem.MaximumWidth;
                }
                else
                {
                    containerItem.Width = maxWidth;
                    return maxWidth;
                }
            }
        }
    }
}
