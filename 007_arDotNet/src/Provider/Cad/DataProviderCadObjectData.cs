namespace arDotNet.Provider.Cad
{
	using System.Collections.Generic;
	using System.Text;
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;
	using Layer = DbInterfaceDotNet.Layer;
	using Transaction = DbInterfaceDotNet.Transaction;

	/// <summary>
	/// Represents the derivable functions of the relation between CALROREX_CAD_OBJECT_DATA and all tables that rely on it
	/// </summary>
	public class DataProviderCadObjectData : DataProviderTableCad
	{
		/// <summary>
		/// Gets the ID of the referenced object
		/// </summary>
		public readonly DefinitionFieldInteger ObjectId;

		/// <summary>
		/// Instances a new DataProviderCadObjectData
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		/// <param name="tableName">The name of the table referencing</param>
		/// <param name="displayName">The display name of the table referencing</param>
		public DataProviderCadObjectData(DatabaseManager inDatabaseManager, string tableName, string displayName)
			: base(inDatabaseManager, tableName, displayName)
		{
			// The id step for this provider is set to 100, unlike the table providers that keep
			// the base default.
			this.Step = 100;
			// Tables built on this class must have an OBJECT_ID column; the table name comes from
			// the caller.
			this.ObjectId = new DefinitionFieldInteger(this, "OBJECT_ID");
			this.KeyFields(this.ObjectId);
		}

		/// <summary>
		/// Deletes all dependent entries from the database table where object_id is equal to the given one
		/// </summary>
		/// <param name="transaction">The transaction to use</param>
		/// <param name="objectId">The id of the object to look for</param>
		public void DeleteByObjectId(Transaction transaction, int objectId)
		{
			// Removes every row with this object id; this is not limited to one row.
			this.Delete(transaction, this.DatabaseHelper.Condition(this.ObjectId.FullName, Layer.DatabaseHelper.Operator.Equal, objectId));
		}

		/// <summary>
		/// Deletes all dependent entries from the database table where object_id is contained in the given id list
		/// </summary>
		/// <param name="transaction">The transaction to use</param>
		/// <param name="objectIdList">The id list</param>
		public void DeleteByObjectIdList(Transaction transaction, List<int> objectIdList)
		{
			// An empty list deletes nothing, because an IN clause with no values is not valid SQL.
			if (objectIdList.Count > 0)
			{
				// The id values are written straight into the SQL text as numbers; very long lists
				// make one long statement.
				StringBuilder where = new StringBuilder();
				where.AppendFormat("({0} IN ({1}", this.ObjectId.FullName, objectIdList[0]);
				for (int i = 0; i < objectIdList.Count; i++)
				{
					where.AppendFormat(", {0}", objectIdList[i]);
				}

				where.Append("))");
				// All listed ids are removed in a single statement within the given transaction.
				this.Delete(transaction, where.ToString());
			}
		}
	}
}
