/*
 * Loads rows of the MatProdMappingPreset table into a typed collection, by one preset id, by a
 * list of preset ids or by the Protected flag. The list variant has AcDatabaseUtility build a
 * whole query text and sends it to Query, while the others pass a single condition to the base
 * Select.
 */
using System.Collections.Generic;
using System.Data;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionMatProdMappingPreset : DataCollectionTableCad
	{
		private DataProviderMatProdMappingPreset dataProviderMatProdMappingPreset;

		public DataProviderMatProdMappingPreset DataProviderMatProdMappingPreset
		{
			get
			{
				return this.dataProviderMatProdMappingPreset;
			}
		}

		public DataCollectionMatProdMappingPreset(DataProviderMatProdMappingPreset dataProviderMatProdMappingPreset)
			: base(dataProviderMatProdMappingPreset)
		{
			this.dataProviderMatProdMappingPreset = dataProviderMatProdMappingPreset;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectMatProdMappingPreset(this);
		}

		public new DataObjectMatProdMappingPreset this[int index]
		{
			get
			{
				return (DataObjectMatProdMappingPreset)base[index];
			}
		}

		public void SelectPreset(string presetId)
		{
			base.Select(base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPreset.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId));
		}

		/// <summary>
		/// Clear runs before the query text is built, so if GenerateSimpleSelectQuery leaves where
		/// empty the method returns without querying.
		/// </summary>
		public void Select(List<string> presetIdList)
		{
			string where = string.Empty;
			base.Clear();
			AcDatabaseUtility.GenerateSimpleSelectQuery(ref where, this.DataProviderMatProdMappingPreset.TableName, this.DataProviderMatProdMappingPreset.PresetId.FullName, presetIdList);
			if (!string.IsNullOrEmpty(where))
			{
				base.Query(where);
			}
		}

		/// <summary>
		/// Keeps only rows whose Protected column equals true.
		/// </summary>
		public void SelectProtectedMappings()
		{
			base.Select(base.DatabaseHelper.Condition(this.DataProviderMatProdMappingPreset.Protected.FullName, DatabaseHelper.Operator.Equal, true));
		}
	}
}
