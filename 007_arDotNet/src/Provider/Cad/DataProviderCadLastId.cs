namespace arDotNet.Provider.Cad
{
	using System.Text;
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;
	using DefinitionFieldString = DbInterfaceDotNet.Provider.DefinitionFieldString;

	/// <summary>
	/// Id counter table with one last id per table name and range id.
	/// </summary>
	public class DataProviderCadLastId : DataProviderTableCad
	{
		/// <summary>
		/// Gets the ID cached
		/// </summary>
		public readonly DefinitionFieldInteger LastId;
		/// <summary>
		/// The Name of the DataProviderTable belonging to the LastId
		/// </summary>
		public readonly DefinitionFieldString Name;
		/// <summary>
		/// Gets the RangeID of the LastId
		/// </summary>
		public readonly DefinitionFieldInteger RangeId;

		/// <summary>
		/// Instances a new DataProviderCadLastId
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		public DataProviderCadLastId(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "CALROREX_CAD_LAST_ID", "LastId")
		{
			this.LastId = new DefinitionFieldInteger(this, "LAST_ID");
			this.Name = new DefinitionFieldString(this, "TABLE_NAME", 255);
			this.RangeId = new DefinitionFieldInteger(this, "RANGE_ID");
			// Table name and range id form the key, so each table keeps a separate counter in each
			// range.
			this.KeyFields(this.Name);
			this.KeyFields(this.RangeId);
		}

		/// <summary>
		/// Asserts that the last id is the maximum of the existing table ids
		/// </summary>
		/// <param name="provider">The provider of the table</param>
		/// <param name="fieldName">The name of the key field</param>
		public void EnsureCorrectLastId(DataProviderTableCad provider, string fieldName)
		{
			// A minimum of 0 leaves the counter at the larger of its current value and the table's
			// highest id.
			this.EnsureCorrectLastId(provider, fieldName, 0);
		}

		/// <summary>
		/// Asserts that the last id is the maximum of the existing table ids
		/// </summary>
		/// <param name="provider">The provider of the table</param>
		/// <param name="fieldName">The name of the key field</param>
		/// <param name="minimumLastId">The minimum of the last id</param>
		public void EnsureCorrectLastId(DataProviderTableCad provider, string fieldName, int minimumLastId)
		{
			// The provider's id cache is cleared first, so its next id is read from the updated
			// counter rather than a stale cached value.
			provider.ResetIdCache();
			StringBuilder update = new StringBuilder();
			// GREATEST keeps the largest of the current counter, the minimum and the table's MAX
			// id, so the counter never goes down. Example: counter 40, minimum 50 and MAX 45 give
			// 50.
			update.AppendFormat("UPDATE {0} SET {1} = GREATEST({1}, {2}, (SELECT MAX({3}) FROM {4}))", this.TableName, this.LastId.FieldName, minimumLastId, fieldName, provider.TableName);
			// Only the row for the current language mode's range is changed.
			update.AppendFormat(" WHERE {1} = '{0}' AND {2} = {3}", provider.TableName, this.Name.FieldName, this.RangeId.FieldName, this.DatabaseManagerCad.LanguageInfo.LanguageMode.RangeId);
			// The update runs in its own transaction on the connection and is committed at once.
			this.DatabaseManagerCad.DatabaseConnection.BeginTransaction();
			this.DatabaseManagerCad.DatabaseConnection.ExecuteCommand(update.ToString());
			this.DatabaseManagerCad.DatabaseConnection.CommitTransaction();
		}

		/// <summary>
		/// Resets the last id of the specific provider to 0
		/// </summary>
		/// <param name="provider">The provider of the table to reset</param>
		public void ResetTable(DataProviderTableCad provider)
		{
			// The provider's id cache is cleared, so the reset value is used the next time an id
			// is issued.
			provider.ResetIdCache();
			// No range id is in the condition, so the counter is set to 0 in every range for this
			// table.
			string sql = "UPDATE " + this.TableName + " SET " + this.LastId.FieldName + " = 0 WHERE " + this.Name.FieldName + " = '" + provider.TableName + "'";
			this.DatabaseManagerCad.DatabaseConnection.BeginTransaction();
			this.DatabaseManagerCad.DatabaseConnection.ExecuteCommand(sql);
			this.DatabaseManagerCad.DatabaseConnection.CommitTransaction();
		}
	}
}
