/*
 * Loads room use rows by code and norm. For a single norm it passes conditions to the base Select.
 * For a NormList it builds SELECT statements by hand that take every norm in an IN clause. The
 * list-based overloads clear the collection first and query only when the list has entries,
 * ordering by code ascending and then by norm id descending, so for each code the highest norm id
 * comes first. DataCollectionRoomCode derives from this class.
 */
using System;
using System.Data;
using System.Text;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionRoomUse : DataCollectionTableCad
	{
		/// <summary>
		/// Set once in the constructor; the private setter keeps callers from swapping the
		/// provider.
		/// </summary>
		public DataProviderRoomUse DataProviderRoomUse
		{
			get;
			private set;
		}

		public DataCollectionRoomUse(DataProviderRoomUse dataProviderRoomUse)
			: base(dataProviderRoomUse)
		{
			this.DataProviderRoomUse = dataProviderRoomUse;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectRoomUse(this);
		}

		public new DataObjectRoomUse this[int index]
		{
			get
			{
				return (DataObjectRoomUse)base[index];
			}
		}

		/// <summary>
		/// Both Code and NormId must match, which narrows the load to one norm.
		/// </summary>
		public void Select(string code, int normId)
		{
			string where = base.DatabaseHelper.Condition(this.DataProviderRoomUse.Code.FullName, DatabaseHelper.Operator.Equal, code) + " AND "
				+ base.DatabaseHelper.Condition(this.DataProviderRoomUse.NormId.FullName, DatabaseHelper.Operator.Equal, normId);
			base.Select(where);
		}

		/// <summary>
		/// A single condition on NormId, which loads every room use of that norm.
		/// </summary>
		public void Select(int normId)
		{
			base.Select(base.DatabaseHelper.Condition(this.DataProviderRoomUse.NormId.FullName, DatabaseHelper.Operator.Equal, normId));
		}

		/// <summary>
		/// Loads every row of the listed norms; e.g. norm ids 4 and 9 give IN (4, 9) on the NormId
		/// column.
		/// </summary>
		public void Select(NormList normList)
		{
			base.Clear();

			if (normList != null && normList.Count > 0)
			{
				StringBuilder where = new StringBuilder();
				where.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", this.DataProviderRoomUse.TableName, this.DataProviderRoomUse.NormId.FullName, normList[0].Id);
				for (int l = 1; l < normList.Count; l++)
				{
					where.AppendFormat(", {0}", normList[l].Id);
				}
				where.AppendFormat(") ORDER BY {0} ASC, {1} DESC", this.DataProviderRoomUse.Code.FullName, this.DataProviderRoomUse.NormId.FullName);

				base.Query(where.ToString());
			}
		}

		/// <summary>
		/// Works like the NormList overload with an exact code match added, and a null or empty
		/// code skips the query after Clear.
		/// </summary>
		public void Select(string code, NormList normList)
		{
			base.Clear();

			if (!string.IsNullOrEmpty(code) && normList != null && normList.Count > 0)
			{
				// The code is embedded with its single quotes doubled, as in the room code
				// selects, so it stays inside the quoted literal.
				StringBuilder where = new StringBuilder();
				where.AppendFormat("SELECT * FROM {0} WHERE {1} = '{2}' AND {3} IN ({4}", this.DataProviderRoomUse.TableName, this.DataProviderRoomUse.Code.FullName, code.Replace("'", "''"), this.DataProviderRoomUse.NormId.FullName, normList[0].Id);
				for (int l = 1; l < normList.Count; l++)
				{
					where.AppendFormat(", {0}", normList[l].Id);
				}
				where.AppendFormat(") ORDER BY {0} ASC, {1} DESC", this.DataProviderRoomUse.Code.FullName, this.DataProviderRoomUse.NormId.FullName);

				base.Query(where.ToString());
			}
		}
	}
}
