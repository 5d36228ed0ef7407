/*
 * Produces the room list for the report name "RaumListe": each room generation object gets a row,
 * and six extra columns hold door and window totals summed over the objects related to that room.
 * Door counts and raw/clear areas come from passageway objects, while window counts and areas come
 * from both light generation objects and window objects.
 */
using System.Data;

namespace ArCalcCad.ExportData
{
	public class ExportRoomDataTable: ExportObjectDataTable
	{
		protected const string		cWindowAreaRawColumnName = "WindowAreaRaw";

		protected const string		cWindowAreaClearColumnName = "WindowAreaClear";

		protected const string		cWindowCountColumnName = "WindowCount";

		protected const string		cDoorAreaRawColumnName = "DoorAreaRaw";

		protected const string		cDoorAreaClearColumnName = "DoorAreaClear";

		protected const string		cDoorCountColumnName = "DoorCount";

		public ExportRoomDataTable(string reportName)
			: base(reportName)
		{
		}

		#region public overrides
		public override void Initialize()
		{
			base.Initialize();

			switch(ReportName)
			{
				case "RaumListe":
					Initialized = true;
					break;

				default:
					break;
			}
		}
		#endregion

		#region protected overrides
		protected override bool InitializeObjectInformationList()
		{
			if(ReportName == "RaumListe")
			{
				ObjectInformation		objectInformation = null;

				objectInformation = new ObjectInformation(CadObjectModBroker.cRoomGenerationKindId);
				ObjectInformationList.Add(objectInformation);
			}

			return (ObjectInformationList.Count > 0);
		}


		protected override bool AddExtraColumns(DataTable dataTable)
		{
			bool						retval = base.AddExtraColumns(dataTable);
		
			if(retval == true)
			{
				AddColumn(dataTable, cDoorAreaRawColumnName, typeof(double));
				AddColumn(dataTable, cDoorAreaClearColumnName, typeof(double));
				AddColumn(dataTable, cDoorCountColumnName, typeof(int));
				AddColumn(dataTable, cWindowAreaRawColumnName, typeof(double));
				AddColumn(dataTable, cWindowAreaClearColumnName, typeof(double));
				AddColumn(dataTable, cWindowCountColumnName, typeof(int));
			}

			return retval;
		}
		
		protected override bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
		{
			bool						retval = false;


			if((retval = base.FillExtraColumns(dataRow, cadObjectMod)) == true)
			{
				double				totalDoorRaw = 0.0;
				double				totalDoorClear = 0.0;
				int					doorCount = 0;
				double				totalWindowRaw = 0.0;
				double				totalWindowClear = 0.0;
				int					windowCount = 0;

				// Each related object is tested against all three kinds in turn, and objects of
				// any other kind add nothing. A passageway adds its area value as raw and its door
				// area as clear, with clear falling back to raw. A light generation object does
				// the reverse: it takes area as clear and window area as raw, with raw falling
				// back to clear. A window object adds its area to both. Example: a passageway with
				// area 2.0 and no door area adds 2.0 to both door totals and 1 to the door count.
				foreach(CadObjectMod curMod in cadObjectMod.RelObjects.Values)
				{
					if(curMod.ObjectKindId == CadObjectModBroker.cPassagewayKindId)
					{
						double		areaRaw = curMod.GetValue(CadObjectValueMod.cFlaeche_m2, 0.0);

						++doorCount;

						totalDoorRaw += areaRaw;
						totalDoorClear += curMod.GetValue(CadObjectValueMod.cDoorArea, areaRaw);
					}
					
					if(curMod.ObjectKindId == CadObjectModBroker.cLightGenerationKindId)
					{
						double		areaClear = curMod.GetValue(CadObjectValueMod.cFlaeche_m2, 0.0);

						++windowCount;

						totalWindowRaw += curMod.GetValue(CadObjectValueMod.cWindowArea, areaClear);
						totalWindowClear += areaClear;
					}

					if(curMod.ObjectKindId == CadObjectModBroker.cWindowKindId)
					{
						double		areaClear = curMod.GetValue(CadObjectValueMod.cFlaeche_m2, 0.0);

						++windowCount;

						totalWindowRaw += areaClear;
						totalWindowClear += areaClear;
					}
				}

				// Totals are written even for a room with no related objects, so such rows show
				// zero counts and areas.
				SetValue(dataRow, cDoorAreaRawColumnName, totalDoorRaw);
				SetValue(dataRow, cDoorAreaClearColumnName, totalDoorClear);
				SetValue(dataRow, cDoorCountColumnName, doorCount);
				SetValue(dataRow, cWindowAreaRawColumnName, totalWindowRaw);
				SetValue(dataRow, cWindowAreaClearColumnName, totalWindowClear);
				SetValue(dataRow, cWindowCountColumnName, windowCount);
			}

			return retval;
		}
		#endregion
	}
}
