/*
 * Loads rows of the MatProdMappingRank table into a typed collection of
 * DataObjectMatProdMappingRank items. Its selects cover a full key of preset, guid, project,
 * language, context, source and type; a preset within a project; a language within a project;
 * every row with a non-zero project; and a list of presets. Each condition comes from
 * DatabaseHelper.Condition on a provider column's FullName, and the terms are joined with AND and
 * passed to the base Select. The list overload instead sends a whole query built by
 * AcDatabaseUtility to Query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionMatProdMappingRank : DataCollectionTableCad
	{
		/// <summary>
		/// Concrete-typed copy of the provider handed to the base constructor, used to reach the
		/// Rank columns such as PresetId and Guid.
		/// </summary>
		private DataProviderMatProdMappingRank dataProviderMatProdMappingRank;

		public DataProviderMatProdMappingRank DataProviderMatProdMappingRank
		{
			get
			{
				return this.dataProviderMatProdMappingRank;
			}
		}

		public DataCollectionMatProdMappingRank(DataProviderMatProdMappingRank dataProviderMatProdMappingRank)
			: base(dataProviderMatProdMappingRank)
		{
			this.dataProviderMatProdMappingRank = dataProviderMatProdMappingRank;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectMatProdMappingRank(this);
		}

		public new DataObjectMatProdMappingRank this[int index]
		{
			get
			{
				return (DataObjectMatProdMappingRank)base[index];
			}
		}

		/// <summary>
		/// All seven equality terms must hold, so a row that differs in any one column, such as
		/// another typeId, is not loaded.
		/// </summary>
		public void Select(string presetId, string guid, int projectId, int languageId, string context, int sourceId, int typeId)
		{
			string where = base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.Guid.FullName, DatabaseHelper.Operator.Equal, guid) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.Context.FullName, DatabaseHelper.Operator.Equal, context) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.SourceId.FullName, DatabaseHelper.Operator.Equal, sourceId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.TypeId.FullName, DatabaseHelper.Operator.Equal, typeId);
			base.Select(where);
		}

		/// <summary>
		/// Two terms, PresetId equal to presetId AND ProjectId equal to projectId, which load every
		/// rank row of that preset within that project.
		/// </summary>
		public void Select(string presetId, int projectId)
		{
			string where = base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId);
			base.Select(where);
		}

		/// <summary>
		/// The language id comes first in both the parameters and the condition, so swapping the
		/// two int arguments still compiles but filters each column with the other's value.
		/// </summary>
		public void Select(int languageId, int projectId)
		{
			string where = base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId);
			base.Select(where);
		}

		/// <summary>
		/// Rows whose ProjectId is 0 are excluded, and every other project id matches.
		/// </summary>
		public void SelectProjectMappings()
		{
			base.Select(base.DatabaseHelper.Condition(this.DataProviderMatProdMappingRank.ProjectId.FullName, DatabaseHelper.Operator.UnEqual, 0));
		}

		/// <summary>
		/// If GenerateSimpleSelectQuery leaves where empty, the call ends after Clear without
		/// querying.
		/// </summary>
		public void Select(List<string> presetIdList)
		{
			string where = string.Empty;
			base.Clear();
			AcDatabaseUtility.GenerateSimpleSelectQuery(ref where, this.DataProviderMatProdMappingRank.TableName, this.DataProviderMatProdMappingRank.PresetId.FullName, presetIdList);
			if (!string.IsNullOrEmpty(where))
			{
				base.Query(where);
			}
		}
	}
}
