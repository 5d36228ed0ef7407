/*
 * Loads norm rows for one language, either all of them or narrowed by name or by norm id. Each
 * method builds equality conditions from the provider's column FullNames, joins them with AND and
 * passes the result to the base Select.
 */
using System.Data;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionNorm : DataCollectionTableCad
	{
		private DataProviderNorm dataProviderNorm;

		public DataProviderNorm DataProviderNorm
		{
			get
			{
				return this.dataProviderNorm;
			}
		}

		public DataCollectionNorm(DataProviderNorm dataProviderNorm)
			: base(dataProviderNorm)
		{
			this.dataProviderNorm = dataProviderNorm;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectNorm(this);
		}

		public new DataObjectNorm this[int index]
		{
			get
			{
				return (DataObjectNorm)base[index];
			}
		}

		/// <summary>
		/// Name and LanguageId must both match, so the same name in another language is not loaded.
		/// </summary>
		public void SelectByName(string name, int languageId)
		{
			base.Select(
				base.DatabaseHelper.Condition(this.DataProviderNorm.Name.FullName, DatabaseHelper.Operator.Equal, name) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderNorm.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId)
			);
		}

		/// <summary>
		/// Pairs the norm id with a language, loading the rows of that norm in that language only.
		/// </summary>
		public void SelectByNormId(int normId, int languageId)
		{
			base.Select(
				base.DatabaseHelper.Condition(this.DataProviderNorm.NormId.FullName, DatabaseHelper.Operator.Equal, normId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderNorm.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId)
			);
		}

		/// <summary>
		/// A single condition on LanguageId, which loads every norm of that language.
		/// </summary>
		public void SelectByLanguageId(int languageId)
		{
			base.Select(
				base.DatabaseHelper.Condition(this.DataProviderNorm.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId)
			);
		}
	}
}
