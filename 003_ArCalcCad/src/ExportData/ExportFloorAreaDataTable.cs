/*
 * Exports floor area objects of kind 25 for three named reports. It adds a UseTypeCode integer
 * column and fills it from attribute 47 of each object. The attribute's text is split at '.', and
 * the leading part is parsed as an integer.
 */
using System;
using System.Data;


namespace ArCalcCad.ExportData
{
    public class ExportFloorAreaDataTable : ExportObjectDataTable
    {
        protected const string cUseTypeCodeColumnName = "UseTypeCode";

        /// <summary>
        /// The separator is applied to the attribute text; only the part before the first '.' is
        /// used.
        /// </summary>
        private char[] useType277Separator_ = { '.' };

        protected char[] UseType277Separator
        {
            get { return useType277Separator_; }
        }

        public ExportFloorAreaDataTable(string reportName) : base(reportName) { }

        public override void Initialize()
        {
            base.Initialize();

            switch (ReportName)
            {
                case "GrundFlaechen":
                case "GrundFlaechenAlternat":
                case "GrundFlaechenRaumnr":
                    Initialized = true;
                    break;
            }
        }

        protected override bool InitializeObjectInformationList()
        {
            switch (ReportName)
            {
                case "GrundFlaechen":
                case "GrundFlaechenAlternat":
                case "GrundFlaechenRaumnr":
                    // All three report names share the same single object kind; any other name
                    // leaves the list empty and returns false.
                    this.ObjectInformationList.Add(new ObjectInformation(25));
                    break;
            }

            return ObjectInformationList.Count > 0;
        }

        protected override bool AddExtraColumns(DataTable dataTable)
        {
            bool retVal = base.AddExtraColumns(dataTable);

            if (retVal)
            {
                // The column is added only if the base extra columns were added, so a failing base
                // leaves the table without it.
                AddColumn(dataTable, cUseTypeCodeColumnName, typeof(int));
            }

            return retVal;
        }

        protected override bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
        {
            bool retVal = base.FillExtraColumns(dataRow, cadObjectMod);

            if (retVal)
            {
                CadObjectAttributeMod useTypeMod = cadObjectMod.GetAttribute(47);

                if (useTypeMod != null)
                {
                    // Example: a value of "3.12" splits into "3" and "12", and UseTypeCode becomes
                    // 3. A value like "x.1" fails TryParse, so the cell is left unset and the row
                    // still counts as filled.
                    string[] split = useTypeMod.Value.Split(UseType277Separator);

                    if (split.Length > 0 && int.TryParse(split[0], out int useType))
                    {
                        SetValue(dataRow, cUseTypeCodeColumnName, useType);
                    }
                }
            }

            return retVal;
        }
    }
}
