/*
 * Loads rows of the MatProdMapping table into a DataCollectionTableCad. Each select method turns
 * equality conditions on the provider's column FullNames into text, joins them with AND and passes
 * the result to the base Select. The typed provider given to the constructor goes to the base
 * class and is also kept in a field, so its columns can be reached. GenerateObject and the hiding
 * indexer make the collection's items DataObjectMatProdMapping objects.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionMatProdMapping : DataCollectionTableCad
	{
		/// <summary>
		/// Same provider instance the constructor hands to the base class, kept with its concrete
		/// type so Guid, ProjectId and the other columns can be read.
		/// </summary>
		private DataProviderMatProdMapping dataProviderMatProdMapping;

		public DataProviderMatProdMapping DataProviderMatProdMapping
		{
			get
			{
				return this.dataProviderMatProdMapping;
			}
		}

		public DataCollectionMatProdMapping(DataProviderMatProdMapping dataProviderMatProdMapping)
			: base(dataProviderMatProdMapping)
		{
			this.dataProviderMatProdMapping = dataProviderMatProdMapping;
		}

		/// <summary>
		/// Makes this collection's items DataObjectMatProdMapping objects bound to this collection;
		/// the cast in the indexer matches this type.
		/// </summary>
		public override DataObjectBase GenerateObject()
		{
			return new DataObjectMatProdMapping(this);
		}

		public new DataObjectMatProdMapping this[int index]
		{
			get
			{
				return (DataObjectMatProdMapping)base[index];
			}
		}

		/// <summary>
		/// All six columns must match, e.g. a guid, project 3, language 1, a context, source 2 and
		/// type 4 give six equality terms in that order, joined with AND.
		/// </summary>
		public void Select(string guid, int projectId, int languageId, string context, int sourceId, int typeId)
		{
			string where = base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.Guid.FullName, DatabaseHelper.Operator.Equal, guid) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.Context.FullName, DatabaseHelper.Operator.Equal, context) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.SourceId.FullName, DatabaseHelper.Operator.Equal, sourceId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.TypeId.FullName, DatabaseHelper.Operator.Equal, typeId);
			base.Select(where);
		}

		public void Select(int projectId)
		{
			base.Select(base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId));
		}

		/// <summary>
		/// Language comes first in both the parameters and the condition, the reverse of the usual
		/// project-first order.
		/// </summary>
		public void Select(int languageId, int projectId)
		{
			string where = base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId);
			base.Select(where);
		}

		/// <summary>
		/// Rows whose ProjectId is 0 are left out, and every other ProjectId matches.
		/// </summary>
		public void SelectProjectMappings()
		{
			base.Select(base.DatabaseHelper.Condition(this.DataProviderMatProdMapping.ProjectId.FullName, DatabaseHelper.Operator.UnEqual, 0));
		}
	}
}
