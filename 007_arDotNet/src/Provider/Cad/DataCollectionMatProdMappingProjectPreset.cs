/*
 * Loads rows of the MatProdMappingProjectPreset table into a typed collection, filtered by one
 * project id, by any non-zero project id or by a list of preset ids. The single-filter methods
 * pass one condition to the base Select. The list method has AcDatabaseUtility build the full
 * query text and runs it with Query.
 */
using System.Collections.Generic;
using System.Data;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionMatProdMappingProjectPreset : DataCollectionTableCad
	{
		private DataProviderMatProdMappingProjectPreset dataProviderMatProdMappingProjectPreset;

		public DataProviderMatProdMappingProjectPreset DataProviderMatProdMappingProjectPreset
		{
			get
			{
				return this.dataProviderMatProdMappingProjectPreset;
			}
		}

		public DataCollectionMatProdMappingProjectPreset(DataProviderMatProdMappingProjectPreset dataProviderMatProdMappingProjectPreset)
			: base(dataProviderMatProdMappingProjectPreset)
		{
			this.dataProviderMatProdMappingProjectPreset = dataProviderMatProdMappingProjectPreset;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectMatProdMappingProjectPreset(this);
		}

		public new DataObjectMatProdMappingProjectPreset this[int index]
		{
			get
			{
				return (DataObjectMatProdMappingProjectPreset)base[index];
			}
		}

		public void Select(int projectId)
		{
			base.Select(base.DatabaseHelper.Condition(this.DataProviderMatProdMappingProjectPreset.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
		}

		/// <summary>
		/// UnEqual against 0 returns every row whose ProjectId is other than 0.
		/// </summary>
		public void SelectProjectMappings()
		{
			base.Select(base.DatabaseHelper.Condition(this.DataProviderMatProdMappingProjectPreset.ProjectId.FullName, DatabaseHelper.Operator.UnEqual, 0));
		}

		/// <summary>
		/// PresetId is the column matched against the list, and an empty where means no query is
		/// run after Clear.
		/// </summary>
		public void Select(List<string> presetIdList)
		{
			string where = string.Empty;
			base.Clear();
			AcDatabaseUtility.GenerateSimpleSelectQuery(ref where, this.DataProviderMatProdMappingProjectPreset.TableName, this.DataProviderMatProdMappingProjectPreset.PresetId.FullName, presetIdList);
			if (!string.IsNullOrEmpty(where))
			{
				base.Query(where);
			}
		}
	}
}
