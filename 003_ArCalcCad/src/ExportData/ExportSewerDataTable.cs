/*
 * Produces the sewer report for the report name "Kanalisation" from openings that carry an object
 * category attribute and from shaft generation objects. The constructor builds two lookups from
 * six sewer attribute values: one maps the attribute value name to a neutral name, and the other
 * maps the neutral name to a sort number from 1 to 6. Each row then gets the neutral name and sort
 * for the object's sewer attribute, or "other" with sort 7 when the value is not in the lookup.
 */
using System.Collections.Generic;
using System.Data;

namespace ArCalcCad.ExportData
{
public class ExportSewerDataTable: ExportObjectDataTable
{
	private Dictionary<string, string>		neutralTypeDict_;
	private Dictionary<string, int>			neutralTypeSortDict_;

	protected const string		cNeutralTypeColumnName = "NeutralType";
	
	protected const string		cNeutralTypeSortColumnName = "NeutralTypeSort";
	
	private int					sortOther_;

	public ExportSewerDataTable(string reportName)
		: base(reportName)
	{
		neutralTypeDict_ = new Dictionary<string, string>();
		neutralTypeSortDict_ = new Dictionary<string, int>();

		AddToNeutralTypeDict(CadAttributeValMod.cAttributeValSewerFreshWater, 1);
		AddToNeutralTypeDict(CadAttributeValMod.cAttributeValSewerDirtyWater, 2);
		AddToNeutralTypeDict(CadAttributeValMod.cAttributeValSewerRainWater, 3);
		AddToNeutralTypeDict(CadAttributeValMod.cAttributeValSewerGrayWater, 4);
		AddToNeutralTypeDict(CadAttributeValMod.cAttributeValSewerDirtyWaterChemTreatment, 5);
		AddToNeutralTypeDict(CadAttributeValMod.cAttributeValSewerDirtyWaterNeutralized, 6);

		sortOther_ = 7;
	}

	#region private methods
	/// <summary>
	/// Dictionary.Add throws on a repeated key, so two registered values that share a name or a
	/// neutral name would make the constructor throw.
	/// </summary>
	private void AddToNeutralTypeDict(int id, int sort)
	{
		CadAttributeValMod		attributeValMod = CadAttributeValBroker.GetAttributeValById(id);
		
		neutralTypeDict_.Add(attributeValMod.Name, attributeValMod.NeutralName);
		neutralTypeSortDict_.Add(attributeValMod.NeutralName, sort);
	}
	#endregion

	#region public overrides
	public override void Initialize()
	{
		base.Initialize();

		switch(ReportName)
		{
			case "Kanalisation":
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
			case "Kanalisation":
				objectInformation = new ObjectInformation(CadObjectModBroker.cOpeningKindId);
				// The filter added here has an empty value list, so any value of the category
				// attribute passes, but an opening without that attribute is rejected.
				objectInformation.AttributeFilterList.Add(ARRes.StringResMgr.cStringIdObjectCategory);
				this.ObjectInformationList.Add(objectInformation);
				
				objectInformation = new ObjectInformation(CadObjectModBroker.cShaftGenerationKindId);
				this.ObjectInformationList.Add(objectInformation);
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
			AddColumn(dataTable, cNeutralTypeColumnName, typeof(string));
			AddColumn(dataTable, cNeutralTypeSortColumnName, typeof(int));
		}

		return retval;
	}

	protected override bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
	{
		bool						retval = base.FillExtraColumns(dataRow, cadObjectMod);

		if(retval == true)
		{
			int						attributeId = 0;
			int						sewerSort = 0;

			// Openings read their category attribute and shafts read their waste attribute; any
			// other kind keeps id 0.
			if(cadObjectMod.ObjectKindId == CadObjectModBroker.cOpeningKindId)
				attributeId = ARRes.StringResMgr.cStringIdObjectCategory;

			if(cadObjectMod.ObjectKindId == CadObjectModBroker.cShaftGenerationKindId)
				attributeId = ARRes.StringResMgr.cStringIdWaste;
				
			string			sewerType = null;

			// A failed lookup leaves sewerType null and sewerSort 0, and the two checks below turn
			// these into "other" and sortOther_. Rows are never rejected here, since the result is
			// always the base's.
			if(neutralTypeDict_.TryGetValue(cadObjectMod.GetAttributeValue(attributeId, "none"), out sewerType) == true)
				neutralTypeSortDict_.TryGetValue(sewerType, out sewerSort);

			if(string.IsNullOrEmpty(sewerType) == true)
			{
				// Doesn't match the Types which are in the Dictionary
				sewerType = "other";
			}

			if(sewerSort == 0)
			{
				// Will put all the sewers which don't have a recognized type at the end.
				sewerSort = sortOther_;
			}

			SetValue(dataRow, cNeutralTypeColumnName, sewerType);
			SetValue(dataRow, cNeutralTypeSortColumnName, sewerSort);
		}

		return retval;
	}
	#endregion
}
}
