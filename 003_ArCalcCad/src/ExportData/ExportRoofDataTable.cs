/*
 * Adds a rank and a translated label column for the roof kind to roof formula exports, computed
 * from the kind of the object handed to the fill step. Kinds 21, 66, 67, 22 and 68 get ranks 1 to
 * 5 in that order. Every other kind gets 6 with the "ohne Angaben" text. Derived tables pick the
 * evaluated objects and may pass a parent instead, as the roof layer table does.
 */
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Die Listen je Dachfläche.
    public abstract class ExportRoofDataTable : ExportFormulaSerialDataTable
    {
        /// <summary>
        /// Column names shared with the derived roof tables.
        /// </summary>
        protected const string cRoofKindSortColumnName = "RoofKindSort";
        protected const string cRoofKindTextColumnName = "RoofKindText";

        // Konstruktor.
        public ExportRoofDataTable(string reportName)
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
                AddColumn(dataTable, cRoofKindSortColumnName, typeof(int));
                AddColumn(dataTable, cRoofKindTextColumnName, typeof(string));
            }

            return result;
        }

        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            bool result = false;

            if (result = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
            {
                int sortNo = 0; string text = null;

                // Example: an object of kind 22 gets RoofKindSort 4 and the translation of key
                // AR#5258.
                switch (cadObjectMod.ObjectKindId)
                {
                    case 21:
                        sortNo = 1; text = TrtMsg.TranslateText("AR#5255#Dachkonstruktion");
                        break;
                    case 66:
                        sortNo = 2; text = TrtMsg.TranslateText("AR#5256#Dachdämmung (Konstruktion nicht tragend)");
                        break;
                    case 67:
                        sortNo = 3; text = TrtMsg.TranslateText("AR#5257#Dachunterkonstruktion");
                        break;
                    case 22:
                        sortNo = 4; text = TrtMsg.TranslateText("AR#5258#Dachhaut (Bekleidung)");
                        break;
                    case 68:
                        sortNo = 5; text = TrtMsg.TranslateText("AR#5259#Dachuntersicht (Bekleidung)");
                        break;
                    default:
                        sortNo = 6; text = TrtMsg.TranslateText("AR#5241#ohne Angaben");
                        break;
                }

                // sortNo is positive on every branch, so false comes only from an empty
                // translation, and then neither column is set.
                if (result = sortNo > 0 && !string.IsNullOrEmpty(text))
                {
                    SetValue(dataRow, cRoofKindSortColumnName, sortNo);
                    SetValue(dataRow, cRoofKindTextColumnName, text);
                }
            }

            return result;
        }
    }
}
