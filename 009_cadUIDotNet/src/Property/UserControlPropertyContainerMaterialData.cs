using CutilDotNet;
using CutilDotNet.Translation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.UserControls;
using static utilUIDotNet.utilUI;

namespace cadUIDotNet.Property
{
    /// <summary>
    /// Eigenschaftendaten für das Containerelement Material
    /// </summary>
    public class UserControlPropertyContainerMaterialData : UserControlPropertyContainerBaseData
    {
        /// <summary>
        /// Only stored and returned here; changing it does not set ChildControlHasChanged, so it
        /// never triggers a reload by itself.
        /// </summary>
        private string materialLongName; // Langname des Zeichnungsmaterials
        private string materialKey;     // ist Material am Bauteil vorhanden
        private UserControlPropertyValueStringData materialNameData;    // Daten des Materialnamens
        private UserControlPropertyBitmapData materialBitmapData;       // Daten des Materialsymbols
        private UserControlPropertyBitmapData materialChangingBitmap;   // umzuschaltendes Materialsymbol
        private UserControlPropertyPenData materialColor;   // Daten der Materialfarbe
        private UserControlPropertyValueIntegerData materialTransparency;   // Daten der Materialtransparenz

        /// <summary>
        /// Langname des Materials
        /// </summary>
        public string MaterialLongName
        {
            get {  return materialLongName; }
            set { materialLongName = value; }
        }

        /// <summary>
        /// Material unter der Technologie hinterlegt
        /// </summary>
        public string MaterialKey
        {
            get { return materialKey; }
            set
            {
                // The compare keeps ChildControlHasChanged from being raised when the same key is
                // set again.
                if (materialKey != value)
                {
                    materialKey = value;
                    ChildControlHasChanged = true;
                }
            }
        }

        /// <summary>
        /// Name des Materials
        /// </summary>
        public string MaterialName
        {
            get { return materialNameData.Value; }
            set
            {
                // Null and empty both count as "no material": the row then shows colour and
                // transparency instead of symbol and name.
                if (string.IsNullOrEmpty(value))
                {
                    // Material nicht gesetzt -> wähle Materialfarbe
                    SetVisible(materialColor, true);
                    SetVisible(materialTransparency, true);
                    SetVisible(materialNameData, false);
                    SetVisible(materialBitmapData, false);
                    // The toggle symbol always offers the opposite mode, so in colour mode it
                    // points to material and in material mode to colour.
                    materialChangingBitmap.BitmapName = "material_lnk_";
                    materialChangingBitmap.ToolTipText = TrtMsg.Get(TrtMsg.Group.CUTIL, 7019, "Zu Visualisierungsmaterialmodus wechseln");
                    // This setter raises ChildControlHasChanged on every call, even when the name
                    // is unchanged, because the visibility set may differ.
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen        
                }
                else
                {
                    // Material ist gesetzt -> verstecke Materialfarbe
                    SetVisible(materialColor, false);
                    SetVisible(materialTransparency, false);
                    SetVisible(materialNameData, true);
                    SetVisible(materialBitmapData, true);                    
                    materialChangingBitmap.BitmapName = "color_lnk_";
                    materialChangingBitmap.ToolTipText = TrtMsg.Get(TrtMsg.Group.CUTIL, 7018, "Zu Farbmodus wechseln");
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen        
                }
                // The name is stored after the visibility switch; the same value is also stored
                // when it is null or empty.
                materialNameData.Value = value;     // setze Name
            }
        }


        /// <summary>
        /// Symbol des Materials
        /// </summary>
        public IntPtr MaterialBitmap
        {
            get { return materialBitmapData.BitmapWithoutList; }
            set
            {
                // An IntPtr compare: only a different handle marks the container as changed.
                if (materialBitmapData.BitmapWithoutList != value)
                {
                    materialBitmapData.BitmapWithoutList = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen        
                }
            }
        }
        /// <summary>
        /// die Farbe des Materials, wenn kein Material vorhanden ist
        /// </summary>
        public int MaterialColor
        {
            get { return materialColor.Pen; }
            set
            {
                if (materialColor.Pen != value)
                {
                    materialColor.Pen = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen        
                }
            }
        }

        /// <summary>
        /// die Transparenz des Materials, wenn kein Material vorhanden ist
        /// </summary>
        public int MaterialTransparency
        {
            get { return materialTransparency.Value; }
            set
            {
                // Unlike the other setters this one does not set ChildControlHasChanged, so a
                // transparency change alone does not request a reload.
                if (materialTransparency.Value != value)
                {
                    materialTransparency.Value = value;
                }
            }
        }


        /// <summary>
        /// umzuschaltendes Materialsymbol
        /// </summary>
        public UserControlPropertyBitmapData MaterialChangingBitmapData
        {
            get { return materialChangingBitmap; }
        }

        /// <summary>
        /// das Materialsymbol
        /// </summary>
        public UserControlPropertyBitmapData MaterialBitmapData
        {
            get { return materialBitmapData; }
        }

        /// <summary>
        /// der Materialname
        /// </summary>
        public UserControlPropertyValueStringData MaterialNameData
        {
            get { return materialNameData; }
        }

        /// <summary>
        /// Konstruktor für zusammengesetzte Zeichnunsmaterialien
        /// </summary>
        public UserControlPropertyContainerMaterialData() : base()
        {
            materialLongName = "";            // zunächst kein Materiallangname vorhanden
            materialNameData = new UserControlPropertyValueStringData();   // Daten des Materialnamens
            materialBitmapData = new UserControlPropertyBitmapData();      // Daten des Materialsymbols
            materialChangingBitmap = new UserControlPropertyBitmapData();  // umzuschaltendes Materialsymbol
            materialColor = new UserControlPropertyPenData();              // Daten der Materialfarbe
            materialTransparency = new UserControlPropertyValueIntegerData();  // Daten der Materiaaltransparenz

            // Transparency is a percentage limited to 0 to 100.
            materialTransparency.MinValue = 0;
            materialTransparency.MaxValue = 100;
            materialTransparency.Unit = "%";
            materialTransparency.InputStyle = InputStyles.Standard;
            materialTransparency.ToolTipText = TrtMsg.Get(TrtMsg.Group.CUTIL, 4087, "Transparenz");

            // füge die Elemente zum Container hinzu
            Add(materialColor, 1, 20, 80, false);          // erstmal Material-Farbe hinzufügen
            // Priorities 1 and 2 belong to the colour-mode items and 3 and 4 to the material-mode
            // items; with a narrow row the higher numbers are dropped first.
            Add(materialTransparency, 2, 20, 50, false);     // Materialtransparenz
            Add(materialBitmapData, 3, 20, 20, true);      // Materialsymbol hinzufügen
            // The very large maximum lets the name take up whatever width is left over after the
            // others.
            Add(materialNameData, 4, 20, 3000, true);      // Materialname hinzufügen
            // Priority 1 means the toggle symbol stays visible even when the row is too narrow for
            // it.
            Add(materialChangingBitmap, 1, 18, 20, true);  // umzuschaltendes Materialsymbol hinzufügen                                                
            // konfiguriere das umzuschaltende Materialsymbol
            materialChangingBitmap.BitmapName = "color_lnk_";
            materialChangingBitmap.ToolTipText = TrtMsg.Get(TrtMsg.Group.CUTIL, 7018, "Zu Farbmodus wechseln");
            materialChangingBitmap.TransparentColor = Colors.TransparencyImage;

            // Only name and symbol start hidden; colour, transparency and toggle stay visible from
            // the ContainerItem defaults.
            SetVisible(materialNameData, false);    // Materialname
            SetVisible(materialBitmapData, false);  // Materialsymbol

            // initialisiere lokale Variable
            materialKey = "";

            // An empty EmptyText together with HasItems true means this container never falls back
            // to a placeholder text.
            EmptyText = "";
            HasItems = true;
        }
        /// <summary>
        /// Erzeugung eines passenden Controls als Anzeige für die Daten
        /// </summary>
        /// <returns> selbst ausgedachter Controltyp</returns>
        protected override string GetControlType()
        {
            return typeof(UserControlPropertyContainerMaterial).Name;
        }

        /// <summary>
        /// Erzeugung eines UserControls für die Eigenschaftenveranschaulichung                
        /// </summary>
        /// <returns> das UserControl für die Eigenschaften </returns>
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlPropertyContainerMaterial();
        }

        /// <summary>
        /// Instanzmethode wird aufgerufen, wenn sich die Daten einer Componente der Containerkomponente geändert haben
        /// überschreibt die Systemmethode 
        /// </summary>
        protected override void LoadControl()
        {
            base.LoadControl();
        }
    }
}
