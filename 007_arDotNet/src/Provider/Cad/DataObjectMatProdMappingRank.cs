/*
 * Holds one ranked mapping row that is tied to a preset by PresetId and otherwise resembles the
 * mapping row. It stands directly on DataObjectTableCad rather than deriving from
 * DataObjectMatProdMapping. Its ten fields are bound in the constructor to the columns of
 * DataProviderMatProdMappingRank reached through the collection, and IsEqualTo adds a check of all
 * ten to the shared base comparison.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using System;

namespace arDotNet.Provider.Cad
{
	public class DataObjectMatProdMappingRank : DataObjectTableCad
	{
		public readonly DataFieldString PresetId;

		public readonly DataFieldString Guid;

		public readonly DataFieldInteger ProjectId;

		public readonly DataFieldLong TimeStamp;

		public readonly DataFieldInteger LanguageId;

		public readonly DataFieldString Context;

		public readonly DataFieldInteger SourceId;

		public readonly DataFieldInteger TypeId;

		/// <summary>
		/// Value is a double field here, unlike the string Value of DataObjectMatProdMapping. This
		/// row also has no Constraints, Mode, AddInfo, Username or ModifyDateTime columns.
		/// </summary>
		public readonly DataFieldDouble Value;

		public readonly DataFieldInteger LanguageState;

		/// <summary>
		/// The collection must expose DataProviderMatProdMappingRank, since every field takes its
		/// column definition from it.
		/// </summary>
		public DataObjectMatProdMappingRank(DataCollectionMatProdMappingRank dataCollectionMatProdMappingRank) : base(dataCollectionMatProdMappingRank)
		{
            PresetId = new DataFieldString(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.PresetId);
            Guid = new DataFieldString(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.Guid);
            ProjectId = new DataFieldInteger(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.ProjectId);
            TimeStamp = new DataFieldLong(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.TimeStamp);
            LanguageId = new DataFieldInteger(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.LanguageId);
            Context = new DataFieldString(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.Context);
            SourceId = new DataFieldInteger(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.SourceId);
            TypeId = new DataFieldInteger(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.TypeId);
            Value = new DataFieldDouble(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.Value);
            LanguageState = new DataFieldInteger(this, dataCollectionMatProdMappingRank.DataProviderMatProdMappingRank.LanguageState);
		}

		/// <summary>
		/// Returns false at the first difference, checking the base comparison, the type of obj,
		/// and then the columns in declaration order from PresetId to LanguageState. A null obj or
		/// a row of another type also gives false.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}
			DataObjectMatProdMappingRank dataObjectMatProdMappingRank = obj as DataObjectMatProdMappingRank;
			if (dataObjectMatProdMappingRank == null)
			{
				return false;
			}
			if (this.PresetId.Value != dataObjectMatProdMappingRank.PresetId.Value)
			{
				return false;
			}
			if (this.Guid.Value != dataObjectMatProdMappingRank.Guid.Value)
			{
				return false;
			}
			if (this.ProjectId.Value != dataObjectMatProdMappingRank.ProjectId.Value)
			{
				return false;
			}
			// TimeStamp is part of the comparison, so two rows that differ only in it are not
			// equal.
			if (this.TimeStamp.Value != dataObjectMatProdMappingRank.TimeStamp.Value)
			{
				return false;
			}
			if (this.LanguageId.Value != dataObjectMatProdMappingRank.LanguageId.Value)
			{
				return false;
			}
			if (this.Context.Value != dataObjectMatProdMappingRank.Context.Value)
			{
				return false;
			}
			if (this.SourceId.Value != dataObjectMatProdMappingRank.SourceId.Value)
			{
				return false;
			}
			if (this.TypeId.Value != dataObjectMatProdMappingRank.TypeId.Value)
			{
				return false;
			}
			// The numeric Value is compared with != and no tolerance.
			if (this.Value.Value != dataObjectMatProdMappingRank.Value.Value)
			{
				return false;
			}
			if (this.LanguageState.Value != dataObjectMatProdMappingRank.LanguageState.Value)
			{
				return false;
			}
			return true;
		}
	}
}
