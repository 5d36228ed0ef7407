/*
 * Adds two columns to floor formula exports: an integer rank and a translated label, both taken
 * from the kind of the object passed to the fill step. Kinds 10, 69, 70, 12, 63 and 64 get ranks 1
 * to 6 in that order; any other kind gets 7 with the "ohne Angaben" text. Derived tables choose
 * the evaluated objects and may pass a parent instead, in which case the label follows the
 * parent's kind.
 */
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Die Listen je Bodenfläche.
    public abstract class ExportFloorDataTable : ExportFormulaSerialDataTable
    {
        /// <summary>
        /// Column names shared with the derived floor tables.
        /// </summary>
        protected const string cFloorKindSortColumnName = "FloorKindSort";
        protected const string cFloorKindTextColumnName = "FloorKindText";

        // Konstruktor.
        public ExportFloorDataTable(string reportName)
            : base(reportName)
        {
        }

        // Fügt die Datenspalten je Formel-Objekt ein.
        protected override bool AddExtraFormulaColumns(DataTable dataTable)
        {
            bool result = base.AddExtraFormulaColumns(dataTable);

            // The kind columns are added only after the base columns succeeded.
            if (result)
            {
                AddColumn(dataTable, cFloorKindSortColumnName, typeof(int));
                AddColumn(dataTable, cFloorKindTextColumnName, typeof(string));
            }

            return result;
        }

        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            bool result = false;

            if (result = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
            {
                int sortNo = 0; string text = null;

                // Example: an object of kind 70 gets FloorKindSort 3 and the translation of key
                // AR#5247.
                switch (cadObjectMod.ObjectKindId)
                {
                    case 10:
                        sortNo = 1; text = TrtMsg.TranslateText("AR#5245#Bodenkonstruktion");
                        break;
                    case 69:
                        sortNo = 2; text = TrtMsg.TranslateText("AR#5246#Dämmungen (Bodenkonstruktion nicht tragend)");
                        break;
                    case 70:
                        sortNo = 3; text = TrtMsg.TranslateText("AR#5247#Deckenunterkonstruktion, Blindböden");
                        break;
                    case 12:
                        sortNo = 4; text = TrtMsg.TranslateText("AR#5248#Decken- / Bodenbekleidung");
                        break;
                    case 63:
                        sortNo = 5; text = TrtMsg.TranslateText("AR#5249#Deckenbekleidung-Unterkonstruktion");
                        break;
                    case 64:
                        sortNo = 6; text = TrtMsg.TranslateText("AR#5250#Deckenbekleidung");
                        break;
                    default:
                        sortNo = 7; text = TrtMsg.TranslateText("AR#5241#ohne Angaben");
                        break;
                }

                // sortNo is positive on every branch, so this fails only when the translation is
                // null or empty; then neither column is set and false is returned.
                if (result = sortNo > 0 && !string.IsNullOrEmpty(text))
                {
                    SetValue(dataRow, cFloorKindSortColumnName, sortNo);
                    SetValue(dataRow, cFloorKindTextColumnName, text);
                }
            }

            return result;
        }
    }
}
