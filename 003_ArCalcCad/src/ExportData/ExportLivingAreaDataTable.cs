/*
 * Builds the export table for the "WohnFlaechen" report, where each CAD object row gains
 * twenty-one floating-point columns of area figures. The base class drives the flow through these
 * overrides: Initialize marks the table ready only for that report name, and
 * InitializeObjectInformationList registers one object query with no attribute filter.
 * AddExtraColumns creates the columns before FillExtraColumns fills them. For each row, three area
 * bands are scaled by an object percentage, then weighted by per-band factors from the global CAD
 * options and by a second object percentage. The results are written as per-band values, totals
 * and the inputs used.
 */
using System;
using System.Data;

namespace ArCalcCad.ExportData
{
    public class ExportLivingAreaDataTable : ExportObjectDataTable
    {
        /// <summary>
        /// Column names come in three bands (100, 50, 0), each with a raw variant and an "Eff"
        /// variant, plus totals and the two percentage inputs.
        /// </summary>
        protected const string cFactorArea100ColumnName = "FactorArea100";
        protected const string cFactorArea50ColumnName = "FactorArea50";
        protected const string cFactorArea0ColumnName = "FactorArea0";

        protected const string cArea100ColumnName = "Area100";
        protected const string cArea50ColumnName = "Area50";
        protected const string cArea0ColumnName = "Area0";

        protected const string cArea100EffColumnName = "Area100Eff";
        protected const string cArea50EffColumnName = "Area50Eff";
        protected const string cArea0EffColumnName = "Area0Eff";

        protected const string cLivingArea100ColumnName = "LivingArea100";
        protected const string cLivingArea50ColumnName = "LivingArea50";
        protected const string cLivingArea0ColumnName = "LivingArea0";
        protected const string cLivingAreaColumnName = "LivingArea";

        protected const string cLivingArea100EffColumnName = "LivingArea100Eff";
        protected const string cLivingArea50EffColumnName = "LivingArea50Eff";
        protected const string cLivingArea0EffColumnName = "LivingArea0Eff";
        protected const string cLivingAreaEffColumnName = "LivingAreaEff";

        protected const string cAreaEffSumColumnName = "AreaEffSum";
        protected const string cAreaSumColumnName = "AreaSum";

        protected const string cFactorPercentColumnName = "FactorPercent";
        protected const string cAreaPercentColumnName = "AreaPercent";


        public ExportLivingAreaDataTable(string reportName)
            : base(reportName)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            // Other report names leave Initialized as base.Initialize set it.
            if (ReportName == "WohnFlaechen")
            {
                Initialized = true;
            }
        }

        protected override bool InitializeObjectInformationList()
        {
            if (ReportName == "WohnFlaechen")
            {
                // Unlike the timber table, no attribute filter is added, so this query has no
                // attribute restriction.
                ObjectInformation objInfo = new ObjectInformation(25);
                ObjectInformationList.Add(objInfo);
            }

            // This counts the whole list, including any entries already present before this call.
            return ObjectInformationList.Count > 0;
        }

        protected override bool AddExtraColumns(DataTable dataTable)
        {
            bool result = base.AddExtraColumns(dataTable);

            if (result)
            {
                // Every column added here is Double, matching the double values written in
                // FillExtraColumns.
                AddColumn(dataTable, cFactorArea100ColumnName, typeof(System.Double));
                AddColumn(dataTable, cFactorArea50ColumnName, typeof(System.Double));
                AddColumn(dataTable, cFactorArea0ColumnName, typeof(System.Double));

                AddColumn(dataTable, cArea100ColumnName, typeof(System.Double));
                AddColumn(dataTable, cArea50ColumnName, typeof(System.Double));
                AddColumn(dataTable, cArea0ColumnName, typeof(System.Double));

                AddColumn(dataTable, cArea100EffColumnName, typeof(System.Double));
                AddColumn(dataTable, cArea50EffColumnName, typeof(System.Double));
                AddColumn(dataTable, cArea0EffColumnName, typeof(System.Double));

                AddColumn(dataTable, cLivingArea100ColumnName, typeof(System.Double));
                AddColumn(dataTable, cLivingArea50ColumnName, typeof(System.Double));
                AddColumn(dataTable, cLivingArea0ColumnName, typeof(System.Double));
                AddColumn(dataTable, cLivingAreaColumnName, typeof(System.Double));

                AddColumn(dataTable, cLivingArea100EffColumnName, typeof(System.Double));
                AddColumn(dataTable, cLivingArea50EffColumnName, typeof(System.Double));
                AddColumn(dataTable, cLivingArea0EffColumnName, typeof(System.Double));
                AddColumn(dataTable, cLivingAreaEffColumnName, typeof(System.Double));

                AddColumn(dataTable, cAreaEffSumColumnName, typeof(System.Double));
                AddColumn(dataTable, cAreaSumColumnName, typeof(System.Double));

                AddColumn(dataTable, cFactorPercentColumnName, typeof(System.Double));
                AddColumn(dataTable, cAreaPercentColumnName, typeof(System.Double));
            }

            return result;
        }

        protected override bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
        {
            // The result comes only from the base fill. Once that succeeds, every extra column is
            // written, even for objects skipped below.
            bool result = base.FillExtraColumns(dataRow, cadObjectMod);

            if (result)
            {
                double area100 = 0;
                double area50 = 0;
                double area0 = 0;

                double areaSum = 0;
                double areaEffSum = 0;

                double area100Eff = 0;
                double area50Eff = 0;
                double area0Eff = 0;

                double livingArea100 = 0;
                double livingArea50 = 0;
                double livingArea0 = 0;
                double livingArea = 0;

                double livingArea100Eff = 0;
                double livingArea50Eff = 0;
                double livingArea0Eff = 0;
                double livingAreaEff = 0;

                // Band factors come from global options 12, 11 and 10 for bands 100, 50 and 0. A
                // missing option gives 0, which zeroes that band's living area.
                double factorArea100 = CadOptionBroker.Options.Get(12, 0d);
                double factorArea50 = CadOptionBroker.Options.Get(11, 0d);
                double factorArea0 = CadOptionBroker.Options.Get(10, 0d);

                // Value 37 is read as a percentage to subtract. For example, 10 gives (100 − 10) ×
                // 0.01 = 0.9, and a missing value gives 1.0.
                double factorPercent = (100 - cadObjectMod.GetValue(37, 0d)) * 0.01;
                // Value 35 stays on a 0–100 scale and is turned into a fraction by the 0.01 in
                // each living-area formula below.
                double areaPercent = cadObjectMod.GetValue(35, 0d);

                // A missing attribute 2 falls back to "none", so it counts as non-air. Objects
                // whose value is "air" keep every area at 0, but the factors and percentages are
                // still written.
                if (cadObjectMod.GetAttributeValue(2, "none") != "air")
                {
                    // Only the raw band areas are scaled by factorPercent.
                    area100 = cadObjectMod.GetValue(27, 0d) * factorPercent;
                    area50 = cadObjectMod.GetValue(29, 0d) * factorPercent;
                    area0 = cadObjectMod.GetValue(25, 0d) * factorPercent;

                    // The Eff areas are taken as read, without factorPercent, so they can differ
                    // from the raw bands even when both source values match.
                    area100Eff = cadObjectMod.GetValue(28, 0d);
                    area50Eff = cadObjectMod.GetValue(30, 0d);
                    area0Eff = cadObjectMod.GetValue(26, 0d);

                    // Worked example: a raw band-100 area of 20 with factorPercent 0.9 gives
                    // area100 = 18. With factorArea100 = 1 and areaPercent = 100, livingArea100 =
                    // 18 × 1 × 100 × 0.01 = 18. A band-50 area of 9 with factor 0.5 gives 4.5.
                    livingArea100 = area100 * factorArea100 * areaPercent * 0.01;
                    livingArea50 = area50 * factorArea50 * areaPercent * 0.01;
                    livingArea0 = area0 * factorArea0 * areaPercent * 0.01;

                    livingArea = livingArea100 + livingArea50 + livingArea0;

                    livingArea100Eff = area100Eff * factorArea100 * areaPercent * 0.01;
                    livingArea50Eff = area50Eff * factorArea50 * areaPercent * 0.01;
                    livingArea0Eff = area0Eff * factorArea0 * areaPercent * 0.01;

                    livingAreaEff = livingArea100Eff + livingArea50Eff + livingArea0Eff;

                    // These sums add the band areas without the per-band factors or areaPercent,
                    // unlike livingArea and livingAreaEff.
                    areaSum = area100 + area50 + area0;
                    areaEffSum = area100Eff + area50Eff + area0Eff;
                }

                // Factors and percentages are written for every row, so a report can show how each
                // living area was derived.
                SetValue(dataRow, cFactorArea100ColumnName, factorArea100);
                SetValue(dataRow, cFactorArea50ColumnName, factorArea50);
                SetValue(dataRow, cFactorArea0ColumnName, factorArea0);

                SetValue(dataRow, cArea100ColumnName, area100);
                SetValue(dataRow, cArea50ColumnName, area50);
                SetValue(dataRow, cArea0ColumnName, area0);

                SetValue(dataRow, cArea100EffColumnName, area100Eff);
                SetValue(dataRow, cArea50EffColumnName, area50Eff);
                SetValue(dataRow, cArea0EffColumnName, area0Eff);

                SetValue(dataRow, cLivingArea100ColumnName, livingArea100);
                SetValue(dataRow, cLivingArea50ColumnName, livingArea50);
                SetValue(dataRow, cLivingArea0ColumnName, livingArea0);
                SetValue(dataRow, cLivingAreaColumnName, livingArea);

                SetValue(dataRow, cLivingArea100EffColumnName, livingArea100Eff);
                SetValue(dataRow, cLivingArea50EffColumnName, livingArea50Eff);
                SetValue(dataRow, cLivingArea0EffColumnName, livingArea0Eff);
                SetValue(dataRow, cLivingAreaEffColumnName, livingAreaEff);

                SetValue(dataRow, cAreaSumColumnName, areaSum);
                SetValue(dataRow, cAreaEffSumColumnName, areaEffSum);

                SetValue(dataRow, cFactorPercentColumnName, factorPercent);
                SetValue(dataRow, cAreaPercentColumnName, areaPercent);
            }

            return result;
        }
    }
}
