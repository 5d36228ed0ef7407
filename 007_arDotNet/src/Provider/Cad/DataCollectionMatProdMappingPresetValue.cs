/*
 * Loads rows of the MatProdMappingPresetValue table, a variant of the MatProdMapping collection
 * that adds PresetId to its filters. The provider passed in also reaches
 * DataCollectionMatProdMapping through the base constructor, so the inherited project and language
 * selects run against that same provider. This class keeps its own typed reference to reach
 * PresetId. The list overload has AcDatabaseUtility build a complete query, which goes to Query
 * instead of a bare condition going to Select.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionMatProdMappingPresetValue : DataCollectionMatProdMapping
	{
		/// <summary>
		/// Concrete-typed copy of the provider also given to the base constructor, used for
		/// PresetId and the key columns.
		/// </summary>
		private DataProviderMatProdMappingPresetValue dataProviderMatProdMappingPresetValue;

		public DataProviderMatProdMappingPresetValue DataProviderMatProdMappingPresetValue
		{
			get
			{
				return this.dataProviderMatProdMappingPresetValue;
			}
		}

		public DataCollectionMatProdMappingPresetValue(DataProviderMatProdMappingPresetValue dataProviderMatProdMappingPresetValue)
			: base(dataProviderMatProdMappingPresetValue)
		{
			this.dataProviderMatProdMappingPresetValue = dataProviderMatProdMappingPresetValue;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectMatProdMappingPresetValue(this);
		}

		public new DataObjectMatProdMappingPresetValue this[int index]
		{
			get
			{
				return (DataObjectMatProdMappingPresetValue)base[index];
			}
		}

		/// <summary>
		/// Same six-column key as the inherited Select, with PresetId put in front, so one preset's
		/// values for one mapping key are matched.
		/// </summary>
		public void Select(string presetId, string guid, int projectId, int languageId, string context, int sourceId, int typeId)
		{
			string where = base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPresetValue.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPresetValue.Guid.FullName, DatabaseHelper.Operator.Equal, guid) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPresetValue.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPresetValue.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPresetValue.Context.FullName, DatabaseHelper.Operator.Equal, context) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPresetValue.SourceId.FullName, DatabaseHelper.Operator.Equal, sourceId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPresetValue.TypeId.FullName, DatabaseHelper.Operator.Equal, typeId);
			base.Select(where);
		}

		/// <summary>
		/// Loads every value row of one preset, whatever its project, language or other key
		/// columns.
		/// </summary>
		public void SelectPreset(string presetId)
		{
			base.Select(base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPresetValue.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId));
		}

		/// <summary>
		/// Clears first, then sends the query text only when GenerateSimpleSelectQuery has produced
		/// a non-empty one.
		/// </summary>
		public void Select(List<string> presetIdList)
		{
			string where = string.Empty;
			base.Clear();
			AcDatabaseUtility.GenerateSimpleSelectQuery(ref where, this.DataProviderMatProdMappingPresetValue.TableName, this.DataProviderMatProdMappingPresetValue.PresetId.FullName, presetIdList);
			if (!string.IsNullOrEmpty(where))
			{
				base.Query(where);
			}
		}
	}
}
