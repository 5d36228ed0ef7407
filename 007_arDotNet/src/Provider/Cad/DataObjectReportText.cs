/*
 * Holds one report text row: a text Value stored under a Name for a given NormId and LanguageId.
 * Each field is bound to a column of DataProviderReportText.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataObjectReportText : DataObjectTableCad
	{
		public readonly DataFieldString Name;

		public readonly DataFieldInteger NormId;

		public readonly DataFieldInteger LanguageId;

		public readonly DataFieldString Value;

		public DataObjectReportText(DataCollectionReportText dataCollectionReportText) : base(dataCollectionReportText)
		{
			this.Name = new DataFieldString(this, dataCollectionReportText.DataProviderReportText.Name);
			this.NormId = new DataFieldInteger(this, dataCollectionReportText.DataProviderReportText.NormId);
			this.LanguageId = new DataFieldInteger(this, dataCollectionReportText.DataProviderReportText.LanguageId);
			this.Value = new DataFieldString(this, dataCollectionReportText.DataProviderReportText.Value);
		}

		/// <summary>
		/// Runs the base comparison, requires obj to be a report text row, then compares Name,
		/// NormId, LanguageId and Value, returning false at the first difference. The text is
		/// compared as stored, unlike DataObjectRoomUse, which compares translated text.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}
			DataObjectReportText dataObjectReportText = obj as DataObjectReportText;
			if (dataObjectReportText == null)
			{
				return false;
			}
			if (this.Name.Value != dataObjectReportText.Name.Value)
			{
				return false;
			}
			if (this.NormId.Value != dataObjectReportText.NormId.Value)
			{
				return false;
			}
			if (this.LanguageId.Value != dataObjectReportText.LanguageId.Value)
			{
				return false;
			}
			if (this.Value.Value != dataObjectReportText.Value.Value)
			{
				return false;
			}
			return true;
		}
	}
}
