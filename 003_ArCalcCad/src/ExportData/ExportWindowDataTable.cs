/*
 * Produces window and pane lists, each with an image variant, and window lists limited to wall
 * windows or roof windows. Every report name yields one selection entry: light generation objects
 * for the window reports and window objects for the pane reports, always with related objects
 * included. Two extra frame columns are added for all these reports but are filled only for window
 * objects.
 */
using System.Data;

namespace ArCalcCad.ExportData
{
	public class ExportWindowDataTable: ExportObjectDataTable
	{
		protected const string		cFrameWidthColumnName = "frame_width";
	
		protected const string		cFrameHeightColumnName = "frame_height";
	
		public ExportWindowDataTable(string reportName)
			: base(reportName)
		{
		}

		#region public overrides
		public override void Initialize()
		{
			base.Initialize();

			switch(ReportName)
			{
				case "FensterListe":
				case "FensterListeBilder":
				case "WandFensterListe":
				case "DachFensterListe":
				case "WandFensterListeBilder":
				case "DachFensterListeBilder":
				case "PaneList":
				case "PaneListImages":
					EmptyAttributeDeletionList.Add("fire_class");
					Initialized = true;
					break;

				default:
					break;
			}
		}
		#endregion
		#region protected overrides
		/// <summary>
		/// An unknown report name returns false before anything is added; otherwise exactly one
		/// entry is appended and true is returned.
		/// </summary>
		protected override bool InitializeObjectInformationList()
		{
			ObjectInformation		objectInformation = null;

			switch(ReportName)
			{
				case "FensterListe":
					objectInformation = new ObjectInformation(CadObjectModBroker.cLightGenerationKindId);
					objectInformation.Related.Include = true;
					break;

				case "FensterListeBilder":
					objectInformation = new ObjectInformation(CadObjectModBroker.cLightGenerationKindId);
					objectInformation.Related.Include = true;
					// ObjectInformationList.IncludeImages reports true as soon as any entry has
					// Image set.
					objectInformation.Image = true;
					break;

				case "WandFensterListe":
					objectInformation = new ObjectInformation(CadObjectModBroker.cLightGenerationKindId);
					objectInformation.Related.Include = true;
					objectInformation.Related.ObjectKindId = CadObjectModBroker.cWallCompletionKindId;
					// REQUIRED makes ObjectInformation.Filter reject a light generation object
					// that has no related object of wall completion kind. The plain lists keep the
					// default OPTIONAL, under which the relation is not checked at all.
					objectInformation.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
					break;

				case "WandFensterListeBilder":
					objectInformation = new ObjectInformation(CadObjectModBroker.cLightGenerationKindId);
					objectInformation.Related.Include = true;
					objectInformation.Related.ObjectKindId = CadObjectModBroker.cWallCompletionKindId;
					objectInformation.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
					objectInformation.Image = true;
					break;

				case "DachFensterListe":
					objectInformation = new ObjectInformation(CadObjectModBroker.cLightGenerationKindId);
					objectInformation.Related.Include = true;
					// Same as the wall case, except that the required related kind is roof area.
					objectInformation.Related.ObjectKindId = CadObjectModBroker.cRoofAreaKindId;
					objectInformation.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
					break;

				case "DachFensterListeBilder":
					objectInformation = new ObjectInformation(CadObjectModBroker.cLightGenerationKindId);
					objectInformation.Related.Include = true;
					objectInformation.Related.ObjectKindId = CadObjectModBroker.cRoofAreaKindId;
					objectInformation.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
					objectInformation.Image = true;
					break;

				case "PaneList":
					// Pane lists select window objects and keep the relation optional.
					objectInformation = new ObjectInformation(CadObjectModBroker.cWindowKindId);
					objectInformation.Related.Include = true;
					break;

				case "PaneListImages":
					objectInformation = new ObjectInformation(CadObjectModBroker.cWindowKindId);
					objectInformation.Related.Include = true;
					objectInformation.Image = true;
					break;

				default:
					return false;
			}

			this.ObjectInformationList.Add(objectInformation);

			return true;
		}
		#endregion
		#region protected methods
		protected override bool AddExtraColumns(DataTable dataTable)
		{
			bool						retval = base.AddExtraColumns(dataTable);
		
			if(retval == true)
			{
				AddColumn(dataTable, cFrameWidthColumnName, typeof(double));
				AddColumn(dataTable, cFrameHeightColumnName, typeof(double));
			}

			return retval;
		}

		/// <summary>
		/// Frame width and window height are read with 0.0 as the default, and light generation
		/// rows leave both columns unset. The result is always that of the base fill.
		/// </summary>
		protected override bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
		{
			bool						retval = base.FillExtraColumns(dataRow, cadObjectMod);

			if(retval == true && cadObjectMod.ObjectKindId == CadObjectModBroker.cWindowKindId)
			{
				SetValue(dataRow, cFrameWidthColumnName, cadObjectMod.GetValue(CadObjectValueMod.cWindowFrameWidth, 0.0));
				SetValue(dataRow, cFrameHeightColumnName, cadObjectMod.GetValue(CadObjectValueMod.cFensterhoehe_m, 0.0));
			}

			return retval;
		}
		#endregion
	}
}
