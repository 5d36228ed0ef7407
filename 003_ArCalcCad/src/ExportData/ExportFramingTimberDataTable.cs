/*
 * Builds the export table for the "HolzListe" report, adding framing-kind labels, a sort key and
 * two centimetre measurements to each CAD object row. The base class drives the flow, and these
 * overrides plug into it: Initialize marks the table ready only for that report name, and
 * InitializeObjectInformationList registers the single object query with attribute filter 14.
 * AddExtraColumns creates the five extra columns, and FillExtraColumns then writes them row by
 * row. The columns must exist before any row is filled. A row whose attribute-14 value is not one
 * of the ten known framing kinds makes FillExtraColumns report false.
 */
using System;
using System.Data;

using ArCalcCad;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    public class ExportFramingTimberDataTable : ExportObjectDataTable
    {
        protected const string cFramingKindColumnName = "FramingKind";
        protected const string cFramingKindSumColumnName = "FramingKindSum";
        protected const string cFramingKindSortColumnName = "FramingKindSort";

        /// <summary>
        /// Height column, paired with the thickness column whose name constant is inherited from
        /// the base class rather than declared here.
        /// </summary>
        protected const string cHeightInCmColumnName = "height_cm";

        public ExportFramingTimberDataTable(string reportName)
            : base(reportName)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            // For any other report name, Initialized keeps whatever value base.Initialize left, so
            // this table does not mark itself ready.
            if (ReportName == "HolzListe")
            {
                Initialized = true;
            }
        }

        protected override bool InitializeObjectInformationList()
        {
            ObjectInformation objInfo = null;

            if (ReportName == "HolzListe")
            {
                // Attribute 14 is added as a filter here and is the same attribute that
                // FillExtraColumns reads to classify each object.
                objInfo = new ObjectInformation(24);
                objInfo.AttributeFilterList.Add(14);
                ObjectInformationList.Add(objInfo);
            }

            // This counts every entry in the list, not just the one added above, so the result
            // also depends on what the list already held.
            return ObjectInformationList.Count > 0;
        }

        protected override bool AddExtraColumns(DataTable dataTable)
        {
            bool result = base.AddExtraColumns(dataTable);

            // Extra columns are added only when the base columns succeeded, so a false result from
            // the base leaves the table without them.
            if (result)
            {
                AddColumn(dataTable, cFramingKindColumnName, typeof(System.String));
                AddColumn(dataTable, cFramingKindSumColumnName, typeof(System.String));
                AddColumn(dataTable, cFramingKindSortColumnName, typeof(System.Int32));

                // The inherited thickness column is added here, so the base does not add it itself
                // in this path.
                AddColumn(dataTable, cThicknessInCmColumnName, typeof(System.Double));
                AddColumn(dataTable, cHeightInCmColumnName, typeof(System.Double));
            }

            return result;
        }

        protected override bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
        {
            bool result = false;

            // The assignment is intended: result carries the base outcome, so a failed base fill
            // skips all framing work and returns false.
            if (result = base.FillExtraColumns(dataRow, cadObjectMod))
            {
                CadObjectAttributeMod cadObjectAttribute = cadObjectMod.GetAttribute(14);

                // When the object has no attribute 14, result stays true from the base and the row
                // is kept with its framing columns left unset.
                if (cadObjectAttribute != null)
                {
                    string framingKind = null;
                    string framingKindSum = null;
                    int framingKindSort = 0;

                    // Each known value maps to a label, a group label and a sort key. Keys 1–4
                    // fall in the Sparrenlage group, 5–7 in Pfetten and 8–10 in Dachstuhl, so
                    // sorting by the key keeps each group together. For example, value 57 gives
                    // the Wechsel label, the Sparrenlage group and key 2.
                    switch (cadObjectAttribute.AttributeValId)
                    {
                        case 48:
                            framingKind = TrtMsg.TranslateText("AR#749#Sparren");
                            framingKindSum = TrtMsg.TranslateText("AR#5273#Sparrenlage");
                            framingKindSort = 1;
                            break;
                        case 57:
                            framingKind = TrtMsg.TranslateText("AR#3076#Wechsel");
                            framingKindSum = TrtMsg.TranslateText("AR#5273#Sparrenlage");
                            framingKindSort = 2;
                            break;
                        case 52:
                            framingKind = TrtMsg.TranslateText("AR#826#Gratsparren");
                            framingKindSum = TrtMsg.TranslateText("AR#5273#Sparrenlage");
                            framingKindSort = 3;
                            break;
                        case 53:
                            framingKind = TrtMsg.TranslateText("AR#827#Kehlsparren");
                            framingKindSum = TrtMsg.TranslateText("AR#5273#Sparrenlage");
                            framingKindSort = 4;
                            break;
                        case 51:
                            framingKind = TrtMsg.TranslateText("AR#5274#Firstpfetten");
                            framingKindSum = TrtMsg.TranslateText("AR#5275#Pfetten");
                            framingKindSort = 5;
                            break;
                        case 56:
                            framingKind = TrtMsg.TranslateText("AR#755#Balken");
                            framingKindSum = TrtMsg.TranslateText("AR#5275#Pfetten");
                            framingKindSort = 6;
                            break;
                        case 49:
                            framingKind = TrtMsg.TranslateText("AR#5275#Pfetten");
                            framingKindSum = TrtMsg.TranslateText("AR#5275#Pfetten");
                            framingKindSort = 7;
                            break;
                        case 50:
                            framingKind = TrtMsg.TranslateText("AR#824#Zangen");
                            framingKindSum = TrtMsg.TranslateText("AR#859#Dachstuhl");
                            framingKindSort = 8;
                            break;
                        case 54:
                            framingKind = TrtMsg.TranslateText("AR#829#Pfosten##roof struct - plural");
                            framingKindSum = TrtMsg.TranslateText("AR#859#Dachstuhl");
                            framingKindSort = 9;
                            break;
                        case 55:
                            framingKind = TrtMsg.TranslateText("AR#5276#Büge");
                            framingKindSum = TrtMsg.TranslateText("AR#859#Dachstuhl");
                            framingKindSort = 10;
                            break;
                    }

                    // Any value not in the switch leaves the sort key at 0, so result turns false
                    // and none of the framing or size columns are written.
                    if (result = (framingKindSort > 0))
                    {
                        SetValue(dataRow, cFramingKindColumnName, framingKind);
                        SetValue(dataRow, cFramingKindSumColumnName, framingKindSum);
                        SetValue(dataRow, cFramingKindSortColumnName, framingKindSort);

                        // Thickness and height are written only for recognised framing kinds, in
                        // the same step as the labels.
                        SetValue(dataRow, cThicknessInCmColumnName, cadObjectMod.GetValue(109, 100, 2));
                        SetValue(dataRow, cHeightInCmColumnName, cadObjectMod.GetValue(79, 100, 2));
                    }
                }
            }

            return result;
        }
    }
}
