/*
 * Exports formula documentation rows: for each configured value kind, each printable formula of an
 * object becomes a row. The report name selects both the value kinds (Initialize) and the object
 * kinds (InitializeObjectInformationList). For two reports, SetAllowedRatios reads optional ratio
 * figures from the first object of kind 86. Those figures decide which extra double columns
 * AddFormulaColumns creates and FillFormulaColumns writes into every row. The "generic::formula"
 * report takes both lists from GenericReportData instead.
 */
using System.Collections.Generic;
using System.Data;


namespace ArCalcCad.ExportData
{
    public class ExportFormulaSerialDataTable : ExportFormulaDataTable
    {
        protected const string cValueKindColumnName     = "value_kind";
        protected const string cPropertySizeColumnName  = "PropertySize";
        protected const string cMaxConstructibleColumnName = "MaxConstructible";
        protected const string cAllowedBCRColumnName    = "AllowedBCR";
        protected const string cAllowedFARColumnName     = "AllowedFAR";

        /// <summary>
        /// Each of these starts unavailable with value 0. Only SetAllowedRatios turns them on, and
        /// only available ones get a column and a cell.
        /// </summary>
        protected ValueInfo PropertySize { get; } = new ValueInfo(false, 0);
 
        protected ValueInfo MaxConstructible { get; } = new ValueInfo(false, 0);

        protected ValueInfo AllowedBCR { get; } = new ValueInfo(false, 0);
        
        protected ValueInfo AllowedFAR { get; } = new ValueInfo(false, 0);


        public ExportFormulaSerialDataTable(string reportName) : base(reportName)
        {
            // The four optional ratio columns are registered in EmptyValueDeletionList by both
            // constructors.
            EmptyValueDeletionList.Add( cPropertySizeColumnName );
            EmptyValueDeletionList.Add( cMaxConstructibleColumnName );
            EmptyValueDeletionList.Add( cAllowedBCRColumnName );
            EmptyValueDeletionList.Add( cAllowedFARColumnName );
        }

        public ExportFormulaSerialDataTable(string reportName, string reportData) : base(reportName, reportData)
        {
            EmptyValueDeletionList.Add( cPropertySizeColumnName );
            EmptyValueDeletionList.Add( cMaxConstructibleColumnName );
            EmptyValueDeletionList.Add( cAllowedBCRColumnName );
            EmptyValueDeletionList.Add( cAllowedFARColumnName );
        }

        public override void Initialize()
        {
            base.Initialize();

            switch (ReportName)
            {
                case "FlaechenNachweis":
                case "FlaechenNachweisJalvelin":
                    this.FormulaValueKindIdList.Add(41);
                    this.Initialized = true;
                    break;
                case "StoreyVolume":
                    this.FormulaValueKindIdList.Add(111);
                    this.Initialized = true;
                    break;
                case "AussenWand":
                case "FullStorey":
                    this.FormulaValueKindIdList.Add(24);
                    this.Initialized = true;
                    break;
                case "BuildingCoverageRatio":
                case "FloorAreaRatio":
                    this.FormulaValueKindIdList.Add(24);
                    // The ratios are read here during Initialize, so their Available flags are set
                    // before AddFormulaColumns checks them to decide which columns exist.
                    this.SetAllowedRatios();
                    this.Initialized = true;
                    break;
                case "generic::formula":
                    // Without GenericReportData the generic report adds no value kinds and stays
                    // uninitialized.
                    if (this.GenericReportData != null)
                    {
                        this.FormulaValueKindIdList.AddRange(this.GenericReportData.FormulaValueKindIdList);
                        this.Initialized = true;
                    }
                    break;
            }
        }

        protected override bool InitializeObjectInformationList()
        {
            switch (ReportName)
            {
                case "FlaechenNachweis":
                case "FlaechenNachweisJalvelin":
                    this.ObjectInformationList.Add(new ObjectInformation(25));
                    break;

                case "StoreyVolume":
                    this.ObjectInformationList.Add(new ObjectInformation(84));
                    break;

                case "AussenWand":
                    this.ObjectInformationList.Add(new ObjectInformation(56));
                    break;

                case "BuildingCoverageRatio":
                    this.ObjectInformationList.Add(new ObjectInformation(89));
                    break;

                case "FloorAreaRatio":
                    this.ObjectInformationList.Add(new ObjectInformation(88));
                    break;

                case "FullStorey":
                    this.ObjectInformationList.Add(new ObjectInformation(87));
                    break;

                // The generic report copies the object kinds parsed from its report data; if that
                // data is missing, the list stays empty and false is returned.
                case "generic::formula":
                    if (this.GenericReportData != null)
                    {
                        this.ObjectInformationList.AddRange(GenericReportData.ObjectInformationList);
                    }
                    break;
            }

            return ObjectInformationList.Count > 0;
        }

        /// <summary>
        /// The formula property columns come first, and value_kind and the optional ratio columns
        /// are added only if they succeeded. Example: when only PropertySize and AllowedBCR were
        /// found, the table gets PropertySize, MaxConstructible and AllowedBCR but no AllowedFAR.
        /// </summary>
        protected override bool AddFormulaColumns(DataTable dataTable)
        {
            bool retVal = AddPropertyColumns(dataTable, typeof(CadObjectFormulaMod), cFormulaPrefix);

            if (retVal)
            {
                AddColumn(dataTable, cValueKindColumnName, cFormulaPrefix, typeof(string));

                if (this.PropertySize.Available)
                {
                    AddColumn(dataTable, cPropertySizeColumnName, typeof(double));
                }

                if (this.MaxConstructible.Available)
                {
                    AddColumn(dataTable, cMaxConstructibleColumnName, typeof(double));
                }

                if (this.AllowedBCR.Available)
                {
                    AddColumn(dataTable, cAllowedBCRColumnName, typeof(double));
                }

                if (this.AllowedFAR.Available)
                {
                    AddColumn(dataTable, cAllowedFARColumnName, typeof(double));
                }
            }

            return retVal;
        }

        /// <summary>
        /// For each value kind in FormulaValueKindIdList, the object's value of that kind is looked
        /// up. Each formula, taken in SortForPrint order, that points to that value and has
        /// DocuText gets its own row. The row is added only if FillExtraFormulaColumns also
        /// succeeds, which lets subclasses reject rows. The method returns true whenever both
        /// arguments are non-null, even if no row was added.
        /// </summary>
        protected override bool FillFormulaColumns(DataTable dataTable, CadObjectMod cadObjectMod)
        {
            bool retVal = false;

            // The assignment inside the condition sets the return value and guards the body at
            // once.
            if (retVal = (dataTable != null && cadObjectMod != null))
            {
                DataRow dr;
                int count = 0;
                string valueKindName; 

                foreach (int valueKindId in FormulaValueKindIdList)
                {
                    CadObjectValueMod valueMod = cadObjectMod.GetValueByValueKindId(valueKindId);

                    if (valueMod != null)
                    {
                        // Example: with value kinds 24 and 110, and two documented formulas on the
                        // kind-24 value, this produces two rows, while a missing kind-110 value
                        // produces none.
                        foreach (CadObjectFormulaMod formulaMod in cadObjectMod.Formulas.SortForPrint().Values)
                        {
                            if (formulaMod.ValueId == valueMod.Id &&
                                !string.IsNullOrEmpty(formulaMod.DocuText) &&
                                GetDataRow(dataTable, cadObjectMod, out dr) &&
                                FillPropertyColumns( dr, formulaMod, cFormulaPrefix ) )
                            {
                                if (GetNeutralValueKindName(valueKindId, out valueKindName))
                                {
                                    SetValue(dr, cValueKindColumnName, cFormulaPrefix, valueKindName);
                                }

                                // The ratio figures are the same on every row, since they come
                                // from one object read in SetAllowedRatios.
                                if (this.MaxConstructible.Available)
                                {
                                    SetValue(dr, cMaxConstructibleColumnName, this.MaxConstructible.Value);
                                }

                                if (this.PropertySize.Available)
                                {
                                    SetValue(dr, cPropertySizeColumnName, this.PropertySize.Value);
                                }

                                if (this.AllowedBCR.Available)
                                {
                                    SetValue(dr, cAllowedBCRColumnName, this.AllowedBCR.Value);
                                }

                                if (this.AllowedFAR.Available)
                                {
                                    SetValue(dr, cAllowedFARColumnName, this.AllowedFAR.Value);
                                }

                                if (FillExtraFormulaColumns(dr, cadObjectMod, formulaMod))
                                {
                                    dataTable.Rows.Add(dr);
                                    ++count;
                                }
                            }
                        }
                    }
                }

                // With AllowEmptyFormula, an object that produced no formula row still gets one
                // bare row, so it is not missing from the export.
                if (this.AllowEmptyFormula && count == 0 && GetDataRow(dataTable, cadObjectMod, out dr))
                {
                    dataTable.Rows.Add(dr);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reads value kinds 288, 277 and 276 from the first object of kind 86 into PropertySize,
        /// AllowedBCR and AllowedFAR. A missing value leaves its field unavailable.
        /// </summary>
        private void SetAllowedRatios()
        {
            List<CadObjectMod> cadObjectModList;

            if (CadVariantBroker.GetObjectListByObjectKindId(86, out cadObjectModList))
            {
                CadObjectValueMod valueMod = cadObjectModList[0].GetValueByValueKindId(288);

                // PropertySize counts only when greater than 1, so 0 or 1 leaves it and
                // MaxConstructible unavailable.
                if (valueMod != null && valueMod.Value > 1)
                {
                    this.PropertySize.Available = true;
                    this.PropertySize.Value = valueMod.Value;
                }
                
                valueMod = cadObjectModList[ 0 ].GetValueByValueKindId( 277 );
                if( valueMod != null )
                {
                    this.AllowedBCR.Available = true;
                    this.AllowedBCR.Value = valueMod.Value;
                }

                valueMod = cadObjectModList[ 0 ].GetValueByValueKindId( 276 );
                if( valueMod != null )
                {
                    this.AllowedFAR.Available = true;
                    this.AllowedFAR.Value = valueMod.Value;
                }

                // MaxConstructible is derived only when both inputs exist. Example: PropertySize
                // 800 and AllowedBCR 0.3 give 240; AllowedFAR plays no part.
                if (this.PropertySize.Available && this.AllowedBCR.Available)
                {
                    this.MaxConstructible.Available = true;
                    this.MaxConstructible.Value = this.PropertySize.Value * this.AllowedBCR.Value;
                }
            }
        }
    }
}
