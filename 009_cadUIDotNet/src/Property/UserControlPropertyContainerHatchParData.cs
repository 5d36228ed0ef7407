using cadUIDotNet.Property;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using CutilDotNet.Translation;
using utilUIDotNet;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
    /// <summary>
    /// Eigenschaftendaten für das Containerelement Schraffur
    /// </summary>
    public class UserControlPropertyContainerHatchParData : UserControlPropertyContainerBaseData
    {
        private UserControlPropertyValueStringData hatchNameData;
        private UserControlPropertyBitmapData hatchBitmapData;
        private UserControlPropertyPenData hatchPenData;
        private UserControlPropertyValueFloatData hatchLengthData;
        private UserControlPropertyValueFloatData hatchAngleData;
        /// <summary>
        /// Only stored here and reported through ChildControlHasChanged; the container itself does
        /// not act on the value.
        /// </summary>
        private int hatchType;      // 1 = Bitmap, 2 = Bitmap und Farbe

        /// <summary>
        /// der Schraffurname
        /// </summary>
        public string HatchName
        {
            get { return hatchNameData.Value; }
            set
            {
                // Visibility is switched only when the name actually changes, so setting the same
                // name again leaves hand-made visibility unchanged.
                if (hatchNameData.Value != value)
                {
                    hatchNameData.Value = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen 

                    if (!string.IsNullOrEmpty(value))
                    {
                        // A named hatch shows only the name; pen, pattern, angle and spacing are
                        // hidden.
                        SetVisible(hatchNameData, true);
                        SetVisible(hatchAngleData, false);
                        SetVisible(hatchLengthData, false);
                        SetVisible(hatchPenData, false);
                        SetVisible(hatchBitmapData, false);
                    }
                    else
                    {
                        // Without a name, pen and pattern come back, but angle and spacing stay as
                        // they were; HasAngle and HasLength control those two.
                        SetVisible(hatchNameData, false);
                        SetVisible(hatchPenData, true);
                        SetVisible(hatchBitmapData, true);
                    }
                }
            }
        }

        /// <summary>
        /// der generische Winkel
        /// </summary>
        public double HatchAngle
        {
            get { return hatchAngleData.Value; }
            set
            {
                // Exact double compare: any difference, however small, marks the container as
                // changed.
                if(hatchAngleData.Value != value)
                {
                    hatchAngleData.Value = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen 
                }
            }
        }

        /// <summary>
        /// der generische Abstand
        /// </summary>
        public double HatchLength
        {
            get { return hatchLengthData.Value; }
            set
            {
                if (hatchLengthData.Value != value)
                {
                    hatchLengthData.Value = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen 
                }
            }
        }

        /// <summary>
        /// der Schraffuryp 1 für Bitmap oder 2 für Bitmap und Farbe
        /// </summary>
        public int HatchType
        {
            get { return hatchType; }
            set
            {
                if (hatchType != value)
                {
                    hatchType = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen 
                }
            }
        }

        /// <summary>
        /// Name der Schraffurmatrize
        /// </summary>
        public string HatchBitmapName
        {
            get { return hatchBitmapData.BitmapName; }
            set
            {
                if (hatchBitmapData.BitmapName != value)
                {
                    hatchBitmapData.BitmapName = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen 
                }
            }
        }

        /// <summary>
        /// Nummer des Zeichnungsstiftes der Schraffurfarbe
        /// </summary>
        public int HatchPen
        {
            get { return hatchPenData.Pen; }
            set
            {
                if(hatchPenData.Pen != value)
                {
                    hatchPenData.Pen = value;
                    ChildControlHasChanged = true;      // Methode "LoadControl" ausführen 
                }
            }
        }

        /// <summary>
        /// ist der Schraffurwinkel gesetzt?
        /// </summary>
        public bool HasAngle 
        { 
            get { return hatchAngleData.Visible;  } 
            set 
            { 
                // Only the container flag is changed here; the actual control visibility is set
                // later in CalcVisibleControls.
                SetVisible(hatchAngleData, value);
                // The spacing item is refreshed even though the angle is the one changed.
                hatchLengthData.Refresh();
            } 
        }

        /// <summary>
        /// ist der Schraffurabstand gesetzt?
        /// </summary>
        public bool HasLength 
        { 
            get { return hatchLengthData.Visible; } 
            set 
            { 
                SetVisible(hatchLengthData, value);
                hatchLengthData.Refresh();
            } 
        }

        /// <summary>
        /// Konstruktor für zusammengesetzte Schraffuren
        /// </summary>
        public UserControlPropertyContainerHatchParData() : base()
        {
            hatchPenData = new UserControlPropertyPenData();        // Daten der Schraffurfarbe
            hatchBitmapData = new UserControlPropertyBitmapData();  // Daten der Schraffurmatrize bzw. Schraffurname
            hatchNameData = new UserControlPropertyValueStringData();   // Daten des Namens
            hatchAngleData = new UserControlPropertyValueFloatData();   // Daten des generischen Winkels
            hatchLengthData = new UserControlPropertyValueFloatData();  // Daten des generischen Abstandes

            hatchAngleData.Unit = TrtMsg.TRT_SC_DEGREE;
            hatchLengthData.Unit = TrtMsg.Get(TrtMsg.Group.CUTIL, 57, "mm");

            // füge die Elemente zum Container hinzu
            Add(hatchPenData, 1, 60, 80, true);     // die Farbdaten die Priorität 1
            Add(hatchBitmapData, 1, 20, 40, true);  // die Schraffurmatrize
            // The name has the lowest priority (5), so it is the first to be hidden when space
            // runs short.
            Add(hatchNameData, 5, 20, 80, true);    // der Schraffurname
            Add(hatchAngleData,3, 45, 50, true);    // der Winkel
            Add(hatchLengthData,4, 45, 50, true);   // der Abstand

            EmptyText = TrtMsg.Get(TrtMsg.Group.CUTIL, 10067, "< keine Schraffur >");  // Übersetzungsmeldung: keine Schraffur
            // The italic font sets the name apart from the numeric values.
            hatchNameData.Font = utilUI.Fonts.ItalicFont;
        }

        /// <summary>
        /// Erzeugung eines passenden Controls als Anzeige für die Daten
        /// </summary>
        /// <returns> selbst ausgedachter Controltyp</returns>
        protected override string GetControlType()
        {
            return typeof(UserControlPropertyContainerHatchPar).Name;
        }

        /// <summary>
        /// Erzeugung eines UserControls für die Eigenschaftenveranschaulichung                
        /// </summary>
        /// <returns> das UserControl für die Eigenschaften </returns>
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlPropertyContainerHatchPar();
        }

        /// <summary>
        /// Instanzmethode wird aufgerufen, wenn sich die Daten der Container-Componenten geändert haben
        /// überschreibt die Systemmethode 
        /// </summary>
        protected override void LoadControl()
        {
            base.LoadControl();
        }
    }
}
