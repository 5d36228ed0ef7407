/*
 * Exports roof face edges for the "DachFlaechenKanten" report. Objects of kind 20 are evaluated
 * for eight value kinds, and only objects with a positive GetValue(109, 0d) pass the filter. For
 * each formula, the referenced value of the object is looked up, and its value kind selects a rank
 * and a translated edge label for RoofEdgeSort and RoofEdgeText. Formulas whose value is missing
 * or zero yield false and get no label.
 */
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Die Listen für die Dachflächenkanten.
    public class ExportRoofEdgeDataTable : ExportFormulaSerialDataTable
    {
        /// <summary>
        /// Column names for the edge rank and label written in FillExtraFormulaColumns.
        /// </summary>
        protected const string cRoofEdgeSortColumnName = "RoofEdgeSort";
        protected const string cRoofEdgeTextColumnName = "RoofEdgeText";

        // Konstruktor.
        public ExportRoofEdgeDataTable(string reportName)
            : base(reportName)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            // Initialisierungen.
            switch (ReportName)
            {
                case "DachFlaechenKanten":
                    // The order of these ids matches ranks 1 to 7 in FillExtraFormulaColumns; 89
                    // has no case there.
                    FormulaValueKindIdList.Add(86);
                    FormulaValueKindIdList.Add(88);
                    FormulaValueKindIdList.Add(90);
                    FormulaValueKindIdList.Add(85);
                    FormulaValueKindIdList.Add(83);
                    FormulaValueKindIdList.Add(84);
                    FormulaValueKindIdList.Add(87);
                    FormulaValueKindIdList.Add(89);

                    // Die Initialisierung ist abgearbeitet.
                    Initialized = true;
                    break;
            }
        }

        // Initialisiert die Objekt-Informations-Liste. Die Liste enthält die Informationen für die Objektauswertungen.
        protected override bool InitializeObjectInformationList()
        {
            ObjectInformation objectInfo = null;

            switch (ReportName)
            {
                case "DachFlaechenKanten":
                    // Only the face itself is evaluated; no parent or grandparent is requested.
                    objectInfo = new ObjectInformation(20);
                    ObjectInformationList.Add(objectInfo);
                    break;
            }

            return ObjectInformationList.Count > 0;
        }

        protected override bool Filter(CadObjectMod cadObjectMod)
        {
            // The base filter, which includes the craft check, runs first; the extra condition can
            // only narrow the result.
            bool result = base.Filter(cadObjectMod);

            if (result)
            {
                switch (ReportName)
                {
                    case "DachFlaechenKanten":
                        // Example: an object whose GetValue(109, 0d) is 0 or less is dropped.
                        result = cadObjectMod.GetValue(109, 0d) > 0;
                        break;
                }
            }

            return result;
        }

        // Fügt die Datenspalten je Formel-Objekt ein.
        protected override bool AddExtraFormulaColumns(DataTable dataTable)
        {
            bool result = base.AddExtraFormulaColumns(dataTable);

            if (result)
            {
                AddColumn(dataTable, cRoofEdgeSortColumnName, typeof(int));
                AddColumn(dataTable, cRoofEdgeTextColumnName, typeof(string));
            }

            return result;
        }

        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            bool result = false;

            // The base result is not stored, so result stays false when the base check fails.
            if (base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
            {
                var valueMod = cadObjectMod.GetValueByValueId(formulaMod.ValueId);

                // A missing value, or a value of exactly 0, leaves both columns unset and returns
                // false.
                if (valueMod != null && valueMod.Value != 0)
                {
                    int sortNo = 0; string text = null;

                    // Example: value kind 90 gives rank 3 and key AR#5262. Value kind 89, although
                    // it is in the formula list, falls to the default rank 8 with "ohne Angaben".
                    switch (valueMod.ValueKindId)
                    {
                        case 86:
                            sortNo = 1; text = TrtMsg.TranslateText("AR#5260#Traufe");
                            break;
                        case 88:
                            sortNo = 2; text = TrtMsg.TranslateText("AR#5261#First");
                            break;
                        case 90:
                            sortNo = 3; text = TrtMsg.TranslateText("AR#5262#Ortgang");
                            break;
                        case 85:
                            sortNo = 4; text = TrtMsg.TranslateText("AR#5263#Kehle");
                            break;
                        case 83:
                            sortNo = 5; text = TrtMsg.TranslateText("AR#5264#Grat");
                            break;
                        case 84:
                            sortNo = 6; text = TrtMsg.TranslateText("AR#5265#Dachknick");
                            break;
                        case 87:
                            sortNo = 7; text = TrtMsg.TranslateText("AR#5266#Ausschnitt");
                            break;
                        default:
                            sortNo = 8; text = TrtMsg.TranslateText("AR#5241#ohne Angaben");
                            break;
                    }

                    // Only a null translation makes this false; an empty text is still written.
                    if (result = sortNo > 0 && text != null)
                    {
                        SetValue(dataRow, cRoofEdgeSortColumnName, sortNo);
                        SetValue(dataRow, cRoofEdgeTextColumnName, text);
                    }
                }
            }

            return result;
        }
    }
}
