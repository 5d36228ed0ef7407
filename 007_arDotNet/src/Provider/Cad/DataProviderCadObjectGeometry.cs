namespace arDotNet.Provider.Cad
{
	using System.Collections.Generic;
	using System.Text;
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DefinitionFieldBinaryStream = DbInterfaceDotNet.Provider.DefinitionFieldBinaryStream;
	using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;
	using Layer = DbInterfaceDotNet.Layer;
	using Transaction = DbInterfaceDotNet.Transaction;

	/// <summary>
	/// Binary geometry stored per object value, with its size kept in bytes next to it.
	/// </summary>
	public class DataProviderCadObjectGeometry : DataProviderTableCad
	{
		/// <summary>
		/// Gets the ID of the referenced object_value
		/// </summary>
		public readonly DefinitionFieldInteger ObjectValueId;
		/// <summary>
		/// Gets the geometry as a binary stream
		/// </summary>
		public readonly DefinitionFieldBinaryStream Geometry;
		/// <summary>
		/// Gets the size of the geometry in bytes
		/// </summary>
		public readonly DefinitionFieldInteger GeometrySize;

		/// <summary>
		/// Instances a new DataProviderCadObjectGeometry
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		public DataProviderCadObjectGeometry(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "CALROREX_CAD_OBJECT_GEOMETRY", "CadObjectGeometry")
		{
			// The object value id is the only key field, so each object value has at most one
			// geometry row.
			this.ObjectValueId = new DefinitionFieldInteger(this, "OBJECT_VALUE_ID");
			this.Geometry = new DefinitionFieldBinaryStream(this, "GEOMETRY");
			// The size is kept in its own column, so it can be read without loading the binary
			// stream.
			this.GeometrySize = new DefinitionFieldInteger(this, "GEOMETRY_SIZE");
			this.KeyFields(this.ObjectValueId);
		}

		/// <summary>
		/// Deletes all dependent entries from the database table where object_value_id is equal to the given one
		/// </summary>
		/// <param name="transaction">The transaction to use</param>
		/// <param name="objectValueId">The id of the object value to look for</param>
		public void DeleteByObjectValueId(Transaction transaction, int objectValueId)
		{
			// Removes the geometry that belongs to one object value.
			this.Delete(transaction, this.DatabaseHelper.Condition(this.ObjectValueId.FullName, Layer.DatabaseHelper.Operator.Equal, objectValueId));
		}

		/// <summary>
		/// Deletes all dependent entries from the database table where object_value_id is contained in the given id list
		/// </summary>
		/// <param name="transaction">The transaction to use</param>
		/// <param name="objectValueIdList">The id list</param>
		public void DeleteByObjectValueIdList(Transaction transaction, List<int> objectValueIdList)
		{
			// An empty list is skipped, because an empty IN list is not valid SQL.
			if (objectValueIdList.Count > 0)
			{
				// The ids are formatted straight into the statement text as numbers, and the whole
				// list is removed in one statement.
				StringBuilder where = new StringBuilder();
				where.AppendFormat("({0} IN ({1}", this.ObjectValueId.FullName, objectValueIdList[0]);
				for (int i = 0; i < objectValueIdList.Count; i++)
				{
					where.AppendFormat(", {0}", objectValueIdList[i]);
				}

				where.Append("))");
				// The delete runs in the caller's transaction, so it commits or rolls back
				// together with the caller's other changes.
				this.Delete(transaction, where.ToString());
			}
		}

		/// <summary>
		/// Deletes all dependent entries from the database table where object_value_id is contained in the given id list given as DataCollectionCadObjectValue
		/// </summary>
		/// <param name="transaction">The transaction to use</param>
		/// <param name="objectValueCollection">The id list as DataCollectionCadObjectValue</param>
		public void DeleteByObjectValueIdList(Transaction transaction, DataCollectionCadObjectValue objectValueCollection)
		{
			// An empty collection deletes nothing.
			if (objectValueCollection.Count > 0)
			{
				// The ids are taken from each object value row's ObjectValueId field, in
				// collection order.
				StringBuilder where = new StringBuilder();
				where.AppendFormat("({0} IN ({1}", this.ObjectValueId.FullName, objectValueCollection[0].ObjectValueId.Value);
				for (int i = 0; i < objectValueCollection.Count; i++)
				{
					where.AppendFormat(", {0}", objectValueCollection[i].ObjectValueId.Value);
				}

				where.Append("))");
				// This overload builds the same IN clause as the list version, using the
				// collection's rows as the source.
				this.Delete(transaction, where.ToString());
			}
		}
	}
}
