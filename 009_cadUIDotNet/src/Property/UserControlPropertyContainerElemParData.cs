using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using cadUIDotNet.Property;
using CutilDotNet;
using CutilDotNet.Translation;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
    /// <summary>
    /// Eigenschaftendaten für das Containerelement Elem-Parameter
    /// </summary>
    public class UserControlPropertyContainerElemParData : UserControlPropertyContainerBaseData
    {
        private UserControlPropertyLineTypeData lineTypeData;
        private UserControlPropertyPenData penData;
        private UserControlPropertyValueFloatData lineWidthData;

        /// <summary>
        /// die Nummer des Zeichnungsstiftes
        /// </summary>
        public int Pen
        {
            get { return penData.Pen; }
            set
            {
                if(penData.Pen != value)
                {
                    penData.Pen = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen
                }
            }
        }

        /// <summary>
        /// die Nummer des Linientyps
        /// </summary>
        public int LineType
        {
            get { return lineTypeData.LineType; }
            set
            {
                if(lineTypeData.LineType != value)
                {
                    lineTypeData.LineType = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen
                }
            }
        }

        /// <summary>
        /// die Linienbreite
        /// </summary>
        public double LineWidth
        {
            get { return lineWidthData.Value; }
            set
            {
                // No change check and no ChildControlHasChanged, so a width change alone does not
                // request a reload, unlike Pen and LineType.
                lineWidthData.Value = value;
            }
        }

        /// <summary>
        /// ist die Fläche gefüllt?
        /// </summary>
        public bool Fill
        {
            get { return penData.Fill; }
            set
            {
                if (penData.Fill != value)
                {
                    penData.Fill = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen
                }
            }
        }

        /// <summary>
        /// das Einheitssymbol zum Linienbreitenwert
        /// </summary>
        public string Unit
        {
            get { return lineWidthData.Unit; }
            // Only sets the unit of the line width item; pen and line type have no unit.
            set { lineWidthData.Unit = value; }
        }

        /// <summary>
        /// Nummer "keine Linie" ist zulässig
        /// </summary>
        public bool EnableNoLinetype
        {
            get { return lineTypeData.EnableNoLinetype; }
            set { lineTypeData.EnableNoLinetype = value; }
        }

        /// <summary>
        /// vordefinierte und freie Linientypen sind zulässig
        /// </summary>
        public bool EnableFreeLinetypes
        {
            get { return lineTypeData.EnableFreeLinetypes; }
            set { lineTypeData.EnableFreeLinetypes = value; }
        }

        /// <summary>
        /// Konstruktor für Elementparameter
        /// </summary>
        public UserControlPropertyContainerElemParData() : base()
        {
            penData = new UserControlPropertyPenData();
            lineTypeData = new UserControlPropertyLineTypeData();
            lineWidthData = new UserControlPropertyValueFloatData();

            // füge die Elemente zum Container hinzu
            Add(penData, 1, 20, 80, false);         // füge erstmal die Farben hinzu
            Add(lineTypeData, 2, 20, 80, false);    // die Linietypen
            Add(lineWidthData, 3, 20, 80, true);    // die Linienbreiten

            EmptyText = TrtMsg.Get(TrtMsg.Group.CUTIL, 9603, "< keine Linie >");
            // Set through the property, so Fill is false from the start; ChildControlHasChanged is
            // raised only when the pen's default differs.
            Fill = false;
        }

        /// <summary>
        /// Erzeugung eines passenden Controls als Anzeige für die Daten
        /// </summary>
        /// <returns> selbst ausgedachter Controltyp </returns>
        protected override string GetControlType()
        {
            return typeof(UserControlPropertyContainerElemPar).Name;
        }

        /// <summary>
        /// Erzeugung eines UserControls für die Eigenschaftenveranschaulichung                
        /// </summary>
        /// <returns> das UserControl für die Eigenschaften </returns>
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlPropertyContainerElemPar();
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
