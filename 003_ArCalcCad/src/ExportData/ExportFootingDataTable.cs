/*
 * Exports formula rows for footing objects of kind 77 in the "Fundamente" report, with the craft
 * filter off. Each footing is evaluated with its parent and a grandparent of kind 40. Filling
 * walks upward from the footing. The parent's kind gives ParentKindSort and ParentKindText, and
 * the parent's parent is asked for attribute 7 to rank the form. The thickness is read from the
 * footing itself. A missing parent or grandparent stops the fill and returns false, leaving the
 * later columns unset.
 */
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Die Listen für die Fundamente.
    public class ExportFootingDataTable : ExportFormulaSerialDataTable
    {
        /// <summary>
        /// A text column that is only written when the zone has no attribute 7.
        /// </summary>
        protected const string cFormColumnName = "form";
        protected const string cFormSortColumnName = "FormSort";

        protected const string cParentKindSortColumnName = "ParentKindSort";
        protected const string cParentKindTextColumnName = "ParentKindText";

        // Konstruktor.
        public ExportFootingDataTable(string reportName)
            : base(reportName)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            // Initialisierungen.
            if (ReportName == "Fundamente")
            {
                FormulaValueKindIdList.Add(110);
                this.IgnoreCraft = true;

                // Die Initialisierung ist ohne Absicherung erfolgreich.
                this.Initialized = true;
            }
        }

        // Initialisiert die Objekt-Informations-Liste. Die Liste enthält die Informationen für die Objektauswertungen.
        protected override bool InitializeObjectInformationList()
        {
            if (ReportName == "Fundamente")
            {
                // Die Fundamente.
                var objectInfo = new ObjectInformation(77);
                objectInfo.Parent.Include = true;
                // The parent is included with its kind left open; only the grandparent kind is
                // fixed to 40.
                objectInfo.GrandParent.Include = true; objectInfo.GrandParent.ObjectKindId = 40;
                ObjectInformationList.Add(objectInfo);
            }

            return this.ObjectInformationList.Count > 0;
        }

        // Fügt die Datenspalten je Formel-Objekt ein.
        protected override bool AddExtraFormulaColumns(DataTable dataTable)
        {
            bool result = base.AddExtraFormulaColumns(dataTable);

            if (result)
            {
                // Sort columns are typed int and text columns string; the thickness column below
                // is double.
                AddColumn(dataTable, cFormSortColumnName, typeof(int));
                AddColumn(dataTable, cFormColumnName, typeof(string));

                AddColumn(dataTable, cParentKindSortColumnName, typeof(int));
                AddColumn(dataTable, cParentKindTextColumnName, typeof(string));

                AddColumn(dataTable, cThicknessInCmColumnName, typeof(double));
            }

            return result;
        }

        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            bool result = false;

            if (result = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
            {
                // The footing's parent; if it is null, the fill ends with false.
                var foundationMod = cadObjectMod.GetParent();

                if (result = foundationMod != null)
                {
                    // Parentobjekt-Art.
                    int sortNo = 0; string text = null;

                    // Example: a parent of kind 75 gives ParentKindSort 3. Any kind outside 73 to
                    // 76 gives 5 with the "ohne Angaben" text.
                    switch (foundationMod.ObjectKindId)
                    {
                        case 73:
                            sortNo = 1; text = TrtMsg.TranslateText("AR#5251#Fundamentkonstruktion (Konstruktion tragend)");
                            break;
                        case 74:
                            sortNo = 2; text = TrtMsg.TranslateText("AR#5252#Fundamentunterboden/Kieskoffer (Konstruktion nicht tragend)");
                            break;
                        case 75:
                            sortNo = 3; text = TrtMsg.TranslateText("AR#5253#Unterlagsbeton (Unterkonstruktion)");
                            break;
                        case 76:
                            sortNo = 4; text = TrtMsg.TranslateText("AR#5254#Fundamentdämmung (Bekleidung)");
                            break;
                        default:
                            sortNo = 5; text = TrtMsg.TranslateText("AR#5241#ohne Angaben");
                            break;
                    }

                    // sortNo is positive on every branch, so only an empty translation makes this
                    // false and skips the rest.
                    if (result = sortNo > 0 && !string.IsNullOrEmpty(text))
                    {
                        SetValue(dataRow, cParentKindSortColumnName, sortNo);
                        SetValue(dataRow, cParentKindTextColumnName, text);

                        // The footing's grandparent; its attribute 7 decides the form rank.
                        var zoneMod = foundationMod.GetParent();

                        if (result = zoneMod != null)
                        {
                            // Gründungsform.
                            int sortNoForm = 1;

                            var attributeMod = zoneMod.GetAttribute(7);
                            if (attributeMod != null)
                            {
                                // Attribute value id 73 ranks 1, 74 ranks 2 and 72 ranks 3.
                                switch (attributeMod.AttributeValId)
                                {
                                    case 73: sortNoForm = 1; break;
                                    case 74: sortNoForm = 2; break;
                                    case 72: sortNoForm = 3; break;
                                }
                            }
                            else
                            {
                                // Without attribute 7 the rank is 4 and the form text comes from
                                // report text entry HEAD_SLAB_FLOOR; in every other case the form
                                // column stays unset.
                                sortNoForm = 4;
                                SetValue(dataRow, cFormColumnName, ExcelReport.ReportText["HEAD_SLAB_FLOOR"].Value);
                            }

                            SetValue(dataRow, cFormSortColumnName, sortNoForm);

                            // Thickness uses value kind 109 of the footing, not of its parent or
                            // zone.
                            SetValue(dataRow, cThicknessInCmColumnName, cadObjectMod.GetValue(109, 100d, 2));
                        }
                    }
                }
            }

            return result;
        }
    }
}
