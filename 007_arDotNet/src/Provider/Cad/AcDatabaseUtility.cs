/*
 * Builds SQL text for the database layer and answers yes-or-no questions about the connected
 * database's structure. The select builders turn a list of values into one IN clause and return
 * the text through the ref parameter. Each Check method runs one COUNT(*) query against
 * INFORMATION_SCHEMA and reports whether the count is positive. Quoted literal values go through
 * EscapeSqlString first. CheckTableColumnInDatabase uses CheckTableInDatabase as its guard before
 * building its own query.
 */
using DbInterfaceDotNet.Layer;
using System.Collections.Generic;
using System.Text;


namespace arDotNet.Provider.Cad
{
    public class AcDatabaseUtility
    {
        /// <summary>
        /// Doubles each backslash and each single quote so the value can sit inside a quoted
        /// literal. For example, it's becomes it''s and a\b becomes a\\b. A null value returns
        /// null.
        /// </summary>
        static private string EscapeSqlString(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "''");
        }

        static public void GenerateSimpleSelectQuery(ref string query, string tableName, string fieldName, List<int> valueList)
        {
            // An empty list gives an empty query rather than the invalid text IN (), so callers
            // can test for the empty string before running it.
            if (valueList.Count == 0)
            {
                query = "";
                return;
            }

            StringBuilder queryStringBuilder = new StringBuilder();
            // The first value opens the list without a separator, and each later value adds ",
            // value". So [3, 7] gives SELECT * FROM t WHERE f IN (3, 7).
            queryStringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", tableName, fieldName, valueList[0]);
            for (int iter1 = 1; iter1 < valueList.Count; ++iter1)
                queryStringBuilder.AppendFormat(", {0}", valueList[iter1]);
            queryStringBuilder.Append(")");

            query = queryStringBuilder.ToString();
        }

        static public void GenerateSimpleSelectQuery(ref string query, string tableName, string fieldName, List<string> valueList)
        {
            if (valueList.Count == 0)
            {
                query = "";
                return;
            }

            StringBuilder queryStringBuilder = new StringBuilder();
            // Each value is escaped and wrapped in single quotes, so [a, it's] gives IN ('a',
            // 'it''s').
            queryStringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ('{2}'", tableName, fieldName, EscapeSqlString(valueList[0]));
            for (int iter1 = 1; iter1 < valueList.Count; ++iter1)
                queryStringBuilder.AppendFormat(", '{0}'", EscapeSqlString(valueList[iter1]));
            queryStringBuilder.Append(")");

            query = queryStringBuilder.ToString();
        }

        static public void GenerateSimpleSelectQuery(ref string query, string tableName, string fieldName, List<int> valueList,
                                                     List<int> ignoreValueList)
        {
            if (valueList.Count == 0)
            {
                query = "";
                return;
            }

            StringBuilder queryStringBuilder = new StringBuilder();
            queryStringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", tableName, fieldName, valueList[0]);
            for (int iter1 = 1; iter1 < valueList.Count; ++iter1)
                queryStringBuilder.AppendFormat(", {0}", valueList[iter1]);
            // The IN list stays open until this point. With ignore values, this step closes it and
            // opens a NOT IN list on the same field, and the final ) closes whichever list is
            // open. Values [1, 2] with ignore [2] give IN (1, 2) AND f NOT IN (2). An empty ignore
            // list gives the same text as the first overload.
            if (ignoreValueList.Count > 0)
            {
                queryStringBuilder.AppendFormat(") AND {0} NOT IN ({1}", fieldName, ignoreValueList[0]);
                for (int iter1 = 1; iter1 < ignoreValueList.Count; ++iter1)
                    queryStringBuilder.AppendFormat(", {0}", ignoreValueList[iter1]);
            }
            queryStringBuilder.Append(")");

            query = queryStringBuilder.ToString();
        }

        static public bool CheckSchemaInDatabase(DatabaseConnection databaseConnection, string schema)
        {
            int count = 0;
            // A null connection or an empty schema name skips the query, so the method returns
            // false.
            if (databaseConnection != null && !string.IsNullOrEmpty(schema))
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append($"SELECT COUNT(*) AS COUNT_OF_ROWS FROM INFORMATION_SCHEMA.SCHEMATA");
                query.AppendFormat(" WHERE SCHEMA_NAME = '{0}'", EscapeSqlString(schema));

                DatabaseQuery actDatabaseQuery = databaseConnection.OpenQuery(query.ToString());
                // If no row comes back, count stays 0 and the result is false. The null flag from
                // the field read is ignored.
                if (actDatabaseQuery.Read())
                {
                    bool isNull;
                    count = actDatabaseQuery.FieldAsInteger("COUNT_OF_ROWS", out isNull);
                }
            }

            return count > 0;
        }

        static public bool CheckTableInDatabase(DatabaseConnection databaseConnection, string table)
        {
            int count = 0;
            // The schema matched is the connection's current database, so a table with the same
            // name in another schema is not found. Every link of this chain must be set, or the
            // method returns false without querying.
            if (databaseConnection != null && databaseConnection.Connection != null && !string.IsNullOrEmpty(databaseConnection.Connection.Database) && !string.IsNullOrEmpty(table))
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append($"SELECT COUNT(*) AS COUNT_OF_ROWS FROM INFORMATION_SCHEMA.TABLES");
                query.AppendFormat(" WHERE TABLE_SCHEMA = '{0}' AND TABLE_NAME = '{1}'", EscapeSqlString(databaseConnection.Connection.Database), EscapeSqlString(table));

                DatabaseQuery actDatabaseQuery = databaseConnection.OpenQuery(query.ToString());
                if (actDatabaseQuery.Read())
                {
                    bool isNull;
                    count = actDatabaseQuery.FieldAsInteger("COUNT_OF_ROWS", out isNull);
                }
            }

            return count > 0;
        }

        static public bool CheckTableColumnInDatabase(DatabaseConnection databaseConnection, string table, string column)
        {
            int count = 0;
            // The table check runs first and also ensures that Connection and its Database are set
            // before the column query reads them. A missing table returns false without a second
            // query.
            if (CheckTableInDatabase(databaseConnection, table) && !string.IsNullOrEmpty(column))
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append($"SELECT COUNT(*) AS COUNT_OF_COLUMNS FROM INFORMATION_SCHEMA.COLUMNS");
                query.AppendFormat(" WHERE TABLE_SCHEMA = '{0}' AND TABLE_NAME = '{1}' AND COLUMN_NAME = '{2}'", EscapeSqlString(databaseConnection.Connection.Database), EscapeSqlString(table), EscapeSqlString(column));

                DatabaseQuery actDatabaseQuery = databaseConnection.OpenQuery(query.ToString());
                if (actDatabaseQuery.Read())
                {
                    bool isNull;
                    count = actDatabaseQuery.FieldAsInteger("COUNT_OF_COLUMNS", out isNull);
                }
            }

            return count > 0;
        }

        static public bool CheckFunctionInDatabase(DatabaseConnection databaseConnection, string function)
        {
            int count = 0;
            if (databaseConnection != null && !string.IsNullOrEmpty(function))
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                query.Append($"SELECT COUNT(*) AS COUNT_OF_ROWS FROM INFORMATION_SCHEMA.ROUTINES");
                // Only SPECIFIC_NAME is matched, with no schema filter, so a routine with that
                // name in any schema visible to the connection counts.
                query.AppendFormat(" WHERE SPECIFIC_NAME = '{0}'", EscapeSqlString(function));

                DatabaseQuery actDatabaseQuery = databaseConnection.OpenQuery(query.ToString());
                if (actDatabaseQuery.Read())
                {
                    bool isNull;
                    count = actDatabaseQuery.FieldAsInteger("COUNT_OF_ROWS", out isNull);
                }
            }

            return count > 0;
        }

        static public bool GetCollationOfColumn(DatabaseConnection databaseConnection, string table, string column, out string collation)
        {
            collation = string.Empty;
            if (databaseConnection != null && !string.IsNullOrEmpty(table) && !string.IsNullOrEmpty(column))
            {
                System.Text.StringBuilder query = new System.Text.StringBuilder();
                // SHOW FULL COLUMNS is MySQL syntax that lists one row per column, including a
                // Collation field. WHERE FIELD narrows the result to the requested column.
                query.AppendFormat("SHOW FULL COLUMNS FROM {0} WHERE FIELD = '{1}';", table, EscapeSqlString(column));
                DatabaseQuery actDatabaseQuery = databaseConnection.OpenQuery(query.ToString());
                if (actDatabaseQuery.Read())
                {
                    collation = actDatabaseQuery.FieldAsString("Collation");
                }
            }
            // Returns true only when a non-empty collation string was read. The collation stays
            // empty when the guard fails or no row matches.
            return !string.IsNullOrEmpty(collation);
        }
    }
}
