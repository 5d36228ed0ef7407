/*
 * Produces ply-based wall reports for dry construction, dry assembly, exterior insulation, and
 * miscellaneous and assembly walls split into outside and inside. Every report uses area as its
 * formula value kind and allows empty formulas. Initialize sets a craft or ignores it, sets the
 * system-built value a ply must have, and sets either an outside value to match or IgnoreOutside.
 * Selection covers four ply kinds. Filter keeps a ply only when its system-built value matches, it
 * has an area value, and, unless ignored, its outside value matches. The craft object kind used is
 * the ply's own kind.
 */
using System.Data;

namespace ArCalcCad.ExportData
{
	public class ExportWallPlyDataTable: ExportFormulaWallDataTable
	{
		private const int			cAttributeValSystemBuiltNoId = 117;
		/// <summary>
		/// Each of these four kind ids gets one selection entry, and GetObjectInformation returns
		/// the first entry that matches a kind, so the ids have to stay distinct.
		/// </summary>
		private const int			cPlyKindId = 33;
		private const int			cWallPlyKindId = 71;
		private const int			cCeilingPlyKindId = 72;
		private const int			cRoofPlyKindId = 37;

		// Local members
		private string				systemBuilt_;
		/// <summary>
		/// Left null for reports that set IgnoreOutside; Filter never reads it for those.
		/// </summary>
		private string				outside_;
		private bool				ignoreOutside_;
		private string				attrValOutsideYes_;
		private string				attrValOutsideNo_;
		private string				attrValSystemBuiltNo_;

		#region protected properties
		protected string SystemBuilt
		{
			get { return systemBuilt_; }
			set { systemBuilt_ = value; }
		}

		protected string Outside
		{
			get { return outside_; }
			set { outside_ = value; }
		}

		protected bool IgnoreOutside
		{
			get { return ignoreOutside_; }
			set { ignoreOutside_ = value; }
		}

		protected string AttrValOutsideYes
		{
			get { return attrValOutsideYes_; }
		}

		protected string AttrValOutsideNo
		{
			get { return attrValOutsideNo_; }
		}

		protected string AttrValSystemBuiltNo
		{
			get { return attrValSystemBuiltNo_; }
		}
		#endregion

		public ExportWallPlyDataTable(string reportName) 
			: base(reportName)
		{
			// The three comparison strings are built once per instance and later compared with
			// GetAttributeValue results by plain string equality.
			attrValOutsideYes_ = CadAttributeValBroker.GetAttributeValById(CadAttributeValMod.cAttributeValOuterId).ToString();
			attrValOutsideNo_ = CadAttributeValBroker.GetAttributeValById(CadAttributeValMod.cAttributeValInnerId).ToString();
			attrValSystemBuiltNo_ = CadAttributeValBroker.GetAttributeValById(cAttributeValSystemBuiltNoId).ToString();
		}

		#region public overrides
		/// <summary>
		/// Two names share each setup. Dry assembly and both assembly groups require the
		/// system-built yes value, and the rest require the no value; both assembly groups ignore
		/// the craft. Dry construction, dry assembly and exterior insulation ignore the outside
		/// attribute, while the miscellaneous and assembly groups match it against outside or
		/// inside. A name outside this list leaves the fields unset and Initialized as the base
		/// left it.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();

			switch(ReportName)
			{
				case "WandTrockenGeschoss":
				case "WandTrockenMaterial":
					FormulaValueKindIdList.Add(CadObjectValueMod.cFlaeche_m2);
					AllowEmptyFormula = true;
					CraftIdToUse = CadCraftBroker.cDryConstructionCraftArCalcId;
					SystemBuilt = AttrValSystemBuiltNo;
					IgnoreOutside = true;
					this.Initialized = true;
					break;

				case "WandTrockenMontageGeschoss":
				case "WandTrockenMontageMaterial":
					FormulaValueKindIdList.Add(CadObjectValueMod.cFlaeche_m2);
					AllowEmptyFormula = true;
					CraftIdToUse = CadCraftBroker.cDryConstructionCraftArCalcId;
					SystemBuilt = AttrValSystemBuiltYes;
					IgnoreOutside = true;
					this.Initialized = true;
					break;

				case "AussenDaemmungGeschoss":
				case "AussenDaemmungMaterial":
					FormulaValueKindIdList.Add(CadObjectValueMod.cFlaeche_m2);
					AllowEmptyFormula = true;
					CraftIdToUse = CadCraftBroker.cDampCourseCraftArCalcId;
					SystemBuilt = AttrValSystemBuiltNo;
					IgnoreOutside = true;
					this.Initialized = true;
					break;

				case "WandDiversGeschoss":
				case "WandDiversMaterial":
					FormulaValueKindIdList.Add(CadObjectValueMod.cFlaeche_m2);
					AllowEmptyFormula = true;
					CraftIdToUse = CadCraftBroker.cDiversCraftArCalcId;
					SystemBuilt = AttrValSystemBuiltNo;
					Outside = AttrValOutsideYes;
					this.Initialized = true;
					break;

				case "WandMontageAussenGeschoss":
				case "WandMontageAussenMaterial":
					FormulaValueKindIdList.Add(CadObjectValueMod.cFlaeche_m2);
					AllowEmptyFormula = true;
					IgnoreCraft = true;
					SystemBuilt = AttrValSystemBuiltYes;
					Outside = AttrValOutsideYes;
					this.Initialized = true;
					break;

				case "WandDiversInnenGeschoss":
				case "WandDiversInnenMaterial":
					FormulaValueKindIdList.Add(CadObjectValueMod.cFlaeche_m2);
					AllowEmptyFormula = true;
					CraftIdToUse = CadCraftBroker.cDiversCraftArCalcId;
					SystemBuilt = AttrValSystemBuiltNo;
					Outside = AttrValOutsideNo;
					this.Initialized = true;
					break;

				case "WandMontageInnenGeschoss":
				case "WandMontageInnenMaterial":
					FormulaValueKindIdList.Add(CadObjectValueMod.cFlaeche_m2);
					AllowEmptyFormula = true;
					IgnoreCraft = true;
					SystemBuilt = AttrValSystemBuiltYes;
					Outside = AttrValOutsideNo;
					this.Initialized = true;
					break;

				default:
					break;
			}
		}

		protected override bool InitializeObjectInformationList()
		{
			ObjectInformation		objectInformation = null;

			switch(ReportName)
			{
				case "WandTrockenGeschoss":
				case "WandTrockenMaterial":
				case "WandTrockenMontageGeschoss":
				case "WandTrockenMontageMaterial":
				case "AussenDaemmungGeschoss":
				case "AussenDaemmungMaterial":
				case "WandDiversGeschoss":
				case "WandDiversMaterial":
				case "WandMontageAussenGeschoss":
				case "WandMontageAussenMaterial":
				case "WandDiversInnenGeschoss":
				case "WandDiversInnenMaterial":
				case "WandMontageInnenGeschoss":
				case "WandMontageInnenMaterial":
					// Only the first entry is built directly; Clone copies its parent include and
					// its filters into the other three kinds.
					objectInformation = new ObjectInformation(cPlyKindId);
					// By setting the include here, we don't need to set it for every clone.
					objectInformation.Parent.Include = true;
					this.ObjectInformationList.Add(objectInformation);
					this.ObjectInformationList.Add(objectInformation.Clone(cWallPlyKindId));
					this.ObjectInformationList.Add(objectInformation.Clone(cCeilingPlyKindId));
					this.ObjectInformationList.Add(objectInformation.Clone(cRoofPlyKindId));
					break;

				default:
					break;
			}

			return this.ObjectInformationList.Count > 0;
		}

		protected override bool Filter(CadObjectMod cadObjectMod)
		{
			bool						retval = base.Filter(cadObjectMod);

			if(retval == true)
			{
				// A ply with no system-built attribute reads as "none" and passes only if
				// SystemBuilt is that same text.
				retval = (cadObjectMod.GetAttributeValue(ARRes.StringResMgr.cStringIdSystembuilt, "none") == SystemBuilt);
			}

			if(retval == true)
			{
				// Either area value is enough; a ply with neither is dropped.
				CadObjectValueMod		theAreaOhb = cadObjectMod.GetValueByValueKindId(CadObjectValueMod.cFlaeche_ohb_m2);
				CadObjectValueMod		theAreaObhb = cadObjectMod.GetValueByValueKindId(CadObjectValueMod.cFlaeche_m2);

				retval = (theAreaOhb != null || theAreaObhb != null);
			}

			if(retval == true)
			{
				// Short-circuits before reading the attribute when the outside attribute is
				// ignored.
				retval = (IgnoreOutside == true || cadObjectMod.GetAttributeValue(ARRes.StringResMgr.cStringIdOutside, "none") == this.Outside);
			}

			return retval;
		}

		protected override bool AddExtraFormulaColumns(DataTable dataTable)
		{
			bool					retval = false;
			
			// Total material info columns are added, and filled below, only when the base formula
			// columns succeed.
			if((retval = base.AddExtraFormulaColumns(dataTable)) == true)
				retval = AddTotalMaterialInfoColumns(dataTable);

			return retval;
		}

		protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
		{
			bool					retval = false;

			if((retval = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod)) == true)
				retval = FillTotalMaterialInfoColumns(dataRow, cadObjectMod, formulaMod);

			return retval;
		}
		#endregion

		#region protected methods
		protected override int GetWallCraftObjectKindId(CadObjectMod cadObjectMod)
		{
			// Unlike the wall part table, which uses the parent's kind, here the ply is its own
			// craft object kind; a null object gives 0.
			return cadObjectMod?.ObjectKindId ?? 0;
		}
		#endregion
	}
}
