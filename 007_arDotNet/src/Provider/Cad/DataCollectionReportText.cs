/*
 * Loads report text rows by norm and language. A single language is handled through base Select
 * conditions, and several languages at once through a hand-built SQL statement. The multi-language
 * overload lists the ids of a LanguageInfoList in an IN clause and orders the rows by LanguageId,
 * highest first.
 */
using System.Data;
using System.Text;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionReportText : DataCollectionTableCad
	{
		private DataProviderReportText dataProviderReportText;

		public DataProviderReportText DataProviderReportText
		{
			get
			{
				return this.dataProviderReportText;
			}
		}

		public DataCollectionReportText(DataProviderReportText dataProviderReportText)
			: base(dataProviderReportText)
		{
			this.dataProviderReportText = dataProviderReportText;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectReportText(this);
		}

		public new DataObjectReportText this[int index]
		{
			get
			{
				return (DataObjectReportText)base[index];
			}
		}

		/// <summary>
		/// Adds Name to the norm and language terms, so only texts with that name are loaded.
		/// </summary>
		public void Select(string name, int normId, int languageId)
		{
			string where = base.DatabaseHelper.Condition(this.DataProviderReportText.Name.FullName, DatabaseHelper.Operator.Equal, name) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderReportText.NormId.FullName, DatabaseHelper.Operator.Equal, normId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderReportText.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId);
			base.Select(where);
		}

		public void Select(int normId, int languageId)
		{
			string where = base.DatabaseHelper.Condition(this.DataProviderReportText.NormId.FullName, DatabaseHelper.Operator.Equal, normId) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderReportText.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId);
			base.Select(where);
		}

		/// <summary>
		/// Clear runs first, and when the list is empty no query is sent.
		/// </summary>
		public void Select(int normId, LanguageInfoList languageInfoList)
		{
			base.Clear();

			if (languageInfoList.Count > 0)
			{
				StringBuilder where = new StringBuilder();
				where.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND {3} IN ({4}", this.DataProviderReportText.TableName, this.DataProviderReportText.NormId.FullName, normId, this.DataProviderReportText.LanguageId.FullName, languageInfoList[0].Id);
				// The first id went into the opening format, so the loop starts at 1 and puts a
				// comma before each further id; e.g. ids 1, 3, 7 give IN (1, 3, 7), and ORDER BY
				// LanguageId DESC then puts rows of language 7 before those of 3 and 1.
				for (int l = 1; l < languageInfoList.Count; l++)
				{
					where.AppendFormat(", {0}", languageInfoList[l].Id);
				}
				where.AppendFormat(") ORDER BY {0} DESC", this.DataProviderReportText.LanguageId.FullName);

				// Query receives the full SELECT statement, whereas the other overloads give
				// Select only a condition.
				base.Query(where.ToString());
			}
		}
	}
}
