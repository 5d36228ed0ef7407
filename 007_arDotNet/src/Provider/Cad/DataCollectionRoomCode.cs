/*
 * Loads room code rows filtered by type and by a set of norms, either for one exact code or for
 * all children under a parent code. It builds on the room use collection. Both methods clear the
 * collection, build a complete SELECT with the norm ids in an IN clause, order by code ascending
 * and then by norm id descending, and send the statement to Query.
 */
using System;
using System.Text;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionRoomCode : DataCollectionRoomUse
	{
		/// <summary>
		/// Typed view of the provider that is also passed to DataCollectionRoomUse; no indexer is
		/// declared here, so the inherited one is used.
		/// </summary>
		public DataProviderRoomCode DataProviderRoomCode
		{
			get;
			private set;
		}

		public DataCollectionRoomCode(DataProviderRoomCode dataProviderRoomCode)
			: base(dataProviderRoomCode)
		{
			this.DataProviderRoomCode = dataProviderRoomCode;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectRoomCode(this);
		}

		public void Select(int type, string code, NormList normList)
		{
			base.Clear();

			// A null or empty code, or no norms, ends the call after Clear without a query.
			if (!string.IsNullOrEmpty(code) && normList != null && normList.Count > 0)
			{
				// Single quotes in code are doubled so the value stays one SQL string literal,
				// e.g. O'B becomes 'O''B'.
				StringBuilder where = new StringBuilder();
				where.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND {3} = '{4}' AND {5} IN ({6}", this.DataProviderRoomCode.TableName, this.DataProviderRoomCode.Type.FullName, type, this.DataProviderRoomCode.Code.FullName, code.Replace("'", "''"), this.DataProviderRoomCode.NormId.FullName, normList[0].Id);
				for (int l = 1; l < normList.Count; l++)
				{
					where.AppendFormat(", {0}", normList[l].Id);
				}
				where.AppendFormat(") ORDER BY {0} ASC, {1} DESC", this.DataProviderRoomCode.Code.FullName, this.DataProviderRoomCode.NormId.FullName);

				base.Query(where.ToString());
			}
		}

		/// <summary>
		/// parentCode is used only when type is above 1, and a null value is treated as an empty
		/// string.
		/// </summary>
		public void SelectChildren(int type, string parentCode, NormList normList)
		{
			base.Clear();

			if (normList != null && normList.Count > 0)
			{
				StringBuilder where = new StringBuilder();
				where.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND {3} IN ({4}", this.DataProviderRoomCode.TableName, this.DataProviderRoomCode.Type.FullName, type, this.DataProviderRoomCode.NormId.FullName, normList[0].Id);
				for (int l = 1; l < normList.Count; l++)
				{
					where.AppendFormat(", {0}", normList[l].Id);
				}
				where.Append(")");

				// The pattern needs a dot after the parent code: parentCode 12 gives LIKE '12.%',
				// which matches 12.3 and 12.3.1 but not 123.
				if (type > 1) // NOT Top Level.
				{
					where.AppendFormat(" AND {0} LIKE '{1}.%'", this.DataProviderRoomCode.Code.FullName, (parentCode ?? string.Empty).Replace("'", "''"));
				}
				where.AppendFormat(" ORDER BY {0} ASC, {1} DESC", this.DataProviderRoomCode.Code.FullName, this.DataProviderRoomCode.NormId.FullName);

				base.Query(where.ToString());
			}
		}


	}
}
