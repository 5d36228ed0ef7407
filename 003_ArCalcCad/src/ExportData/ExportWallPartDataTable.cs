/*
 * Produces the wall part reports for masonry, concrete and layered walls from wall generation
 * objects, with area and volume as formula value kinds. Initialize picks a craft, or ignores the
 * craft for the layered reports, and decides whether system-built parts are kept. Filter then
 * drops parts whose wall is a stationary layer, system-built parts where these are excluded, and
 * ignore-marked parts without an area. The craft object kind of a part is its parent's kind.
 */
using System.Data;

namespace ArCalcCad.ExportData
{
	public class ExportWallPartDataTable: ExportFormulaWallDataTable
	{
		// Local members
		private bool				includeSystemBuilt_;

		#region protected properties
		protected bool IncludeSystemBuilt
		{
			get { return includeSystemBuilt_; }
			set { includeSystemBuilt_ = value; }
		}
		#endregion

		public ExportWallPartDataTable(string reportName) 
			: base(reportName)
		{
		}
		#region public methods
		/// <summary>
		/// Masonry and concrete reports use their own craft and exclude system-built parts; the
		/// layered reports ignore the craft and keep system-built parts. Any other report name
		/// returns without this class setting Initialized.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();

			switch(ReportName)
			{
				case "WandGemauertGeschoss":
				case "WandGemauertMaterial":
				case "WandBetoniertGeschoss":
				case "WandBetoniertTyp":
				case "WandSchichtenGeschoss":
				case "WandSchichtenMaterial":
					this.FormulaValueKindIdList.Add(CadObjectValueMod.cFlaeche_m2);
					this.FormulaValueKindIdList.Add(CadObjectValueMod.cVolumen_m3);
					this.AllowEmptyFormula = true;

					switch(ReportName)
					{
						case "WandGemauertGeschoss":
						case "WandGemauertMaterial":
							CraftIdToUse = CadCraftBroker.cMasonryCraftArCalcId;
							this.IncludeSystemBuilt = false;
							this.Initialized = true;
							break;
						case "WandBetoniertGeschoss":
						case "WandBetoniertTyp":
							CraftIdToUse = CadCraftBroker.cConcreteReinforcementCraftId;
							this.IncludeSystemBuilt = false;
							this.Initialized = true;
							break;
						case "WandSchichtenGeschoss":
						case "WandSchichtenMaterial":
							IgnoreCraft = true;
							this.IncludeSystemBuilt = true;
							this.Initialized = true;
							break;
						default:
							return;
					}
					break;

				default:
					return;
			}
		}
		#endregion

		#region protected overrides
		protected override bool InitializeObjectInformationList()
		{
			ObjectInformation objectInformation = null;

			switch(ReportName)
			{
				case "WandGemauertGeschoss":
				case "WandGemauertMaterial":
				case "WandBetoniertGeschoss":
				case "WandBetoniertTyp":
				case "WandSchichtenGeschoss":
				case "WandSchichtenMaterial":
					objectInformation = new ObjectInformation(CadObjectModBroker.cWallGenerationKindId);
					objectInformation.Parent.Include = true;
					this.ObjectInformationList.Add(objectInformation);
					break;

				default:
					break;
			}

			return this.ObjectInformationList.Count > 0;
		}
		#endregion
		#region protected methods
		protected override bool Filter(CadObjectMod cadObjectMod)
		{
			bool			retval = base.Filter(cadObjectMod);

			
			// Only draw the one whose parent is not of kind layer.
			if(retval == true)
			{
				CadObjectMod		theWallMod = cadObjectMod;

				// A part with a parent is judged by that parent and a top-level object by itself;
				// a parent that cannot be loaded rejects the object.
				if(cadObjectMod.ParentId > 0)
					theWallMod = cadObjectMod.GetParent();

				retval = ((theWallMod != null) && (theWallMod.ObjectKindId != CadObjectModBroker.cStationaryLayerKindId));
			}

			// A missing system-built attribute reads as "none", so the part is kept unless its
			// value equals the yes value.
			if(retval == true && this.IgnoreCraft == false && this.IncludeSystemBuilt == false)
				retval = (cadObjectMod.GetAttributeValue(ARRes.StringResMgr.cStringIdSystembuilt, "none") != this.AttrValSystemBuiltYes);

			// The ignore value is cast to int, so only values whose magnitude is at least 1 count.
			// Such an object is kept only if it holds an area value, either the plain one or the
			// ohb one.
			if(retval == true && IgnoreCraft == false && (int)cadObjectMod.GetValue(CadDoubleAttributeValMod.ARCALC_IGNORE_ID, 0.0) != 0)
			{
				CadObjectValueMod	theAreaObhb = cadObjectMod.GetValueByValueKindId(CadObjectValueMod.cFlaeche_m2);
				CadObjectValueMod	theAreaOhb = cadObjectMod.GetValueByValueKindId(CadObjectValueMod.cFlaeche_ohb_m2);

				retval = (theAreaObhb != null || theAreaOhb != null);
			}

			return retval;
		}

		/// <summary>
		/// Returns 0 for a null object, for a top-level object, or when the parent cannot be
		/// loaded.
		/// </summary>
		protected override int GetWallCraftObjectKindId(CadObjectMod cadObjectMod)
		{
			int						retval = 0;

			if(cadObjectMod != null && cadObjectMod.ParentId > 0)
			{
				CadObjectMod		parentMod = cadObjectMod.GetParent();

				if(parentMod != null)
					retval = parentMod.ObjectKindId;
			}

			return retval;
		}
		#endregion
	}
}
