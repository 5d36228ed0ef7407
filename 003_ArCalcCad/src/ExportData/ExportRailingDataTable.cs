/*
 * Produces the railing report table for the report name "Gelaender": it selects railing generation
 * objects and adds an inside/outside text column and an integer sort column, both filled from the
 * object's outside attribute. Each override calls its base first and adds its own work only when
 * the base step succeeded.
 */
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
public class ExportRailingDataTable: ExportObjectDataTable
{
	protected const string		cInsideOutsideColumnName = "InsideOutside";

	protected const string		cInsideOutsideSortColumnName = "InsideOutsideSort";

	public ExportRailingDataTable(string reportName)
		: base(reportName)
	{
	}

	#region public overrides
	/// <summary>
	/// Only "Gelaender" sets Initialized; any other name leaves it as the base left it.
	/// </summary>
	public override void Initialize()
	{
		base.Initialize();

		switch(ReportName)
		{
			case "Gelaender":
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
		ObjectInformation		objectInformation = null;

		switch(ReportName)
		{
			case "Gelaender":
				objectInformation = new ObjectInformation(CadObjectModBroker.cRailingGenerationKindId);
				ObjectInformationList.Add(objectInformation);
				break;

			default:
				break;
		}

		return (ObjectInformationList.Count > 0);
	}

	protected override bool AddExtraColumns(DataTable dataTable)
	{
		bool						retval = base.AddExtraColumns(dataTable);
		
		if(retval == true)
		{
			AddColumn(dataTable, cInsideOutsideColumnName, typeof(string));
			AddColumn(dataTable, cInsideOutsideSortColumnName, typeof(int));
		}

		return retval;
	}

	/// <summary>
	/// Returns false when the base fill fails or the object has no outside attribute. Inner gives
	/// sort 1 and outer gives sort 2, so inside railings sort first. Any other value id leaves both
	/// columns unset but still returns true.
	/// </summary>
	protected override bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
	{
		bool						retval = false;

		if((retval = base.FillExtraColumns(dataRow, cadObjectMod)) == true)
		{
			CadObjectAttributeMod				attrModOutside = cadObjectMod.GetAttribute(ARRes.StringResMgr.cStringIdOutside);

			if((retval = (attrModOutside != null)) == true)
			{
				switch(attrModOutside.AttributeValId)
				{
					case CadAttributeValMod.cAttributeValInnerId:
						SetValue(dataRow, cInsideOutsideColumnName, TrtMsg.TranslateText("AR#4205#Innen"));
						SetValue(dataRow, cInsideOutsideSortColumnName, 1);
						break;

					case CadAttributeValMod.cAttributeValOuterId:
						SetValue(dataRow, cInsideOutsideColumnName, TrtMsg.TranslateText("AR#4111#Außen"));
						SetValue(dataRow, cInsideOutsideSortColumnName, 2);
						break;

					default:
						break;
				}
			}
		}

		return retval;
	}
	#endregion
}
}
