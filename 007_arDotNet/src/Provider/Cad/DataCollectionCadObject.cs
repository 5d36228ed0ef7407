/*
 * Loads CAD object rows into a typed collection, either by combining column conditions for the
 * base Select or by assembling full SQL text for the base Query. Simple filters join
 * DatabaseHelper.Condition results with " AND " and pass them to base.Select. List, paged, join
 * and prefix lookups build the statement in a StringBuilder, clear the collection first and then
 * run Query. Text values are quoted through EscapeSqlText, while integers are formatted straight
 * into the statement. TryFind searches only rows that one of these calls has already loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;
namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Collection of CAD object rows bound to a DataProviderCadObject, which supplies the table
    /// name and column descriptors used in every query below.
    /// </summary>
    public class DataCollectionCadObject : DataCollectionTableCad
    {
        /// <summary>
        /// Typed reference to the same provider given to the base constructor, kept so that the
        /// table name and columns are reachable without a cast.
        /// </summary>
        private DataProviderCadObject dataProviderCadObject = null;
        public DataCollectionCadObject(DataProviderCadObject dataProviderCadObject)
            : base(dataProviderCadObject)
        {
            this.dataProviderCadObject = dataProviderCadObject;
        }
        public DataProviderCadObject DataProviderCadObject
        {
            get { return this.dataProviderCadObject; }
        }
        /// <summary>
        /// Factory override that returns a DataObjectCadObject built with this collection, so new
        /// rows have the CAD object type rather than the base type.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObject(this);
        }
        /// <summary>
        /// Hides the base indexer with a typed one; the cast throws InvalidCastException if the
        /// entry at that position is not a DataObjectCadObject.
        /// </summary>
        public new DataObjectCadObject this[int index]
        {
            get { return (DataObjectCadObject)base[index]; }
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. Null stays null, and formatted appending writes a null argument as an
        /// empty string, so a null key ends up as ''. All other characters pass through unchanged,
        /// including the LIKE wildcards % and _.
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }
        /// <summary>
        /// Matches one storey and one CAD key joined with AND through base.Select, so the
        /// formatting of the string value is left to DatabaseHelper.Condition.
        /// </summary>
        public void SelectObject(string cadDbKey, int storeyId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObject.StoreyId.FullName, DatabaseHelper.Operator.Equal,
                storeyId) + " AND " + 
                DatabaseHelper.Condition(DataProviderCadObject.CadId.FullName, DatabaseHelper.Operator.Equal,
                cadDbKey));
        }
        /// <summary>
        /// Does the same match as the single-storey overload but over several storeys through an IN
        /// list. An empty list runs no query and leaves the collection cleared. Example: key K and
        /// storeys [3, 7] give SELECT * FROM table WHERE cad column = 'K' AND storey column IN (3,
        /// 7).
        /// </summary>
        public void SelectObject(string cadDbKey, List<int> storeyIdList)
        {
            base.Clear();
            if (storeyIdList.Count > 0)
            {
                StringBuilder query = new StringBuilder();
                // The first id opens the IN list here, so the loop only has to add ", id" for the
                // remaining entries; the list is closed after the loop.
                query.AppendFormat("SELECT * FROM {0} WHERE {1} = '{2}' AND {3} IN ({4}",
                    DataProviderCadObject.TableName, DataProviderCadObject.CadId.FullName, EscapeSqlText(cadDbKey),
                    DataProviderCadObject.StoreyId.FullName, storeyIdList[0]);
                for (int index = 1; index < storeyIdList.Count; ++index)
                {
                    query.AppendFormat(", {0}", storeyIdList[index]);
                }
                query.Append(")");
                base.Query(query.ToString());
            }
        }
        /// <summary>
        /// Loads every object on one storey.
        /// </summary>
        public void SelectByStoreyId(int storeyId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObject.StoreyId.FullName, DatabaseHelper.Operator.Equal,
                storeyId));
        }
        /// <summary>
        /// Loads the objects of one kind on one storey, without the ordering that
        /// SelectObjects(int, int) applies.
        /// </summary>
        public void SelectByStoreyId(int storeyId, int objectKindId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObject.StoreyId.FullName, DatabaseHelper.Operator.Equal,
                storeyId) + " AND " + DatabaseHelper.Condition(DataProviderCadObject.ObjectKindId.FullName,
                DatabaseHelper.Operator.Equal, objectKindId));
        }
        /// <summary>
        /// Loads the row with the given object id, which is expected to be a single row.
        /// </summary>
        public void SelectByObjectId(int objectId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObject.ObjectId.FullName, DatabaseHelper.Operator.Equal,
                objectId));
        }
        /// <summary>
        /// Finds top-level objects (PARENT_ID = 0) on a storey whose linked preview type still has
        /// PICTURE_ID 0, joining object to object-preview to preview-type. There is no DISTINCT, so
        /// an object with several matching previews is loaded once per matching join row.
        /// </summary>
        public void SelectObjectsForPictureGeneration(int storeyId)
        {
            base.Clear();
            StringBuilder query = new StringBuilder();
            query.Append("SELECT CALROREX_CAD_OBJECT.* FROM CALROREX_CAD_OBJECT " +
                "INNER JOIN CALROREX_CAD_OBJECT_PREVIEW " +
                "ON CALROREX_CAD_OBJECT.OBJECT_ID = CALROREX_CAD_OBJECT_PREVIEW.OBJECT_ID " +
                "INNER JOIN CALROREX_CAD_PREVIEW_TYPE " +
                "ON CALROREX_CAD_OBJECT_PREVIEW.PREVIEW_TYPE_ID = CALROREX_CAD_PREVIEW_TYPE.PREVIEW_TYPE_ID ");
            query.AppendFormat("WHERE CALROREX_CAD_PREVIEW_TYPE.PICTURE_ID = 0 AND CALROREX_CAD_OBJECT.PARENT_ID = 0 ");
            query.AppendFormat("AND CALROREX_CAD_OBJECT.STOREY_ID = {0}", storeyId);
            base.Query(query.ToString());
        }
        /// <summary>
        /// Same as the storey-only overload, narrowed further to one object kind.
        /// </summary>
        public void SelectObjectsForPictureGeneration(int storeyId, int objectKindId)
        {
            base.Clear();
            StringBuilder query = new StringBuilder();
            query.Append("SELECT CALROREX_CAD_OBJECT.* FROM CALROREX_CAD_OBJECT " +
                "INNER JOIN CALROREX_CAD_OBJECT_PREVIEW " +
                "ON CALROREX_CAD_OBJECT.OBJECT_ID = CALROREX_CAD_OBJECT_PREVIEW.OBJECT_ID " +
                "INNER JOIN CALROREX_CAD_PREVIEW_TYPE " +
                "ON CALROREX_CAD_OBJECT_PREVIEW.PREVIEW_TYPE_ID = CALROREX_CAD_PREVIEW_TYPE.PREVIEW_TYPE_ID ");
            query.AppendFormat("WHERE CALROREX_CAD_PREVIEW_TYPE.PICTURE_ID = 0 AND CALROREX_CAD_OBJECT.PARENT_ID = 0 ");
            query.AppendFormat("AND CALROREX_CAD_OBJECT.OBJECT_KIND_ID = {0} ", objectKindId);
            query.AppendFormat("AND CALROREX_CAD_OBJECT.STOREY_ID = {0}", storeyId);
            base.Query(query.ToString());
        }
        /// <summary>
        /// Resolves a CAD key within a project variant. Objects carry only a storey, so the query
        /// walks from object to storey to building and filters on the building's PROJECT_ID and
        /// VARIANT_ID.
        /// </summary>
        public void SelectObjectByCadId(int projectId, int variantId, string cadDbKey)
        {
            base.Clear();
            StringBuilder query = new StringBuilder();
            query.Append("SELECT CALROREX_CAD_OBJECT.* FROM CALROREX_CAD_OBJECT");
            query.Append(" INNER JOIN CALROREX_CAD_STOREY ON CALROREX_CAD_OBJECT.STOREY_ID = CALROREX_CAD_STOREY.STOREY_ID");
            query.Append(" INNER JOIN CALROREX_CAD_BUILDING ON CALROREX_CAD_STOREY.BUILDING_ID = CALROREX_CAD_BUILDING.BUILDING_ID");
            query.AppendFormat(" WHERE CALROREX_CAD_BUILDING.PROJECT_ID = {0}", projectId);
            query.AppendFormat(" AND CALROREX_CAD_BUILDING.VARIANT_ID = {0}", variantId);
            query.AppendFormat(" AND CALROREX_CAD_OBJECT.CAD_ID = '{0}'", EscapeSqlText(cadDbKey));
            base.Query(query.ToString());
        }
        /// <summary>
        /// List form of SelectObjectByCadId, scoped to the same project and variant through the
        /// storey and building joins. An empty list runs no query and leaves the collection
        /// cleared.
        /// </summary>
        public void SelectObjectByCadIdList(int projectId, int variantId, List<string> cadDbKeyList)
        {
            base.Clear();
            if (cadDbKeyList.Count > 0)
            {
                StringBuilder query = new StringBuilder();
                query.Append("SELECT CALROREX_CAD_OBJECT.* FROM CALROREX_CAD_OBJECT");
                query.Append(" INNER JOIN CALROREX_CAD_STOREY ON CALROREX_CAD_OBJECT.STOREY_ID = CALROREX_CAD_STOREY.STOREY_ID");
                query.Append(" INNER JOIN CALROREX_CAD_BUILDING ON CALROREX_CAD_STOREY.BUILDING_ID = CALROREX_CAD_BUILDING.BUILDING_ID");
                query.AppendFormat(" WHERE CALROREX_CAD_BUILDING.PROJECT_ID = {0}", projectId);
                query.AppendFormat(" AND CALROREX_CAD_BUILDING.VARIANT_ID = {0}", variantId);
                query.AppendFormat(" AND CALROREX_CAD_OBJECT.CAD_ID IN ('{0}'", EscapeSqlText(cadDbKeyList[0]));
                for (int index = 0; index < cadDbKeyList.Count; ++index)
                {
                    query.AppendFormat(", '{0}'", EscapeSqlText(cadDbKeyList[index]));
                }
                query.Append(")");
                base.Query(query.ToString());
            }
        }
        /// <summary>
        /// Matches every object in the variant whose CAD key begins with the prefix, using LIKE
        /// 'prefix%'. Because only quotes are escaped, a % or _ inside the prefix also acts as a
        /// wildcard.
        /// </summary>
        public void SelectObjectsByCadIdPrefix(int projectId, int variantId, string cadDbKeyPrefix)
        {
            base.Clear();

            StringBuilder query = new StringBuilder();
            query.Append("SELECT CALROREX_CAD_OBJECT.* FROM CALROREX_CAD_OBJECT");
            query.Append(" INNER JOIN CALROREX_CAD_STOREY ON CALROREX_CAD_OBJECT.STOREY_ID = CALROREX_CAD_STOREY.STOREY_ID");
            query.Append(" INNER JOIN CALROREX_CAD_BUILDING ON CALROREX_CAD_STOREY.BUILDING_ID = CALROREX_CAD_BUILDING.BUILDING_ID");
            query.AppendFormat(" WHERE CALROREX_CAD_BUILDING.PROJECT_ID = {0}", projectId);
            query.AppendFormat(" AND CALROREX_CAD_BUILDING.VARIANT_ID = {0}", variantId);
            query.AppendFormat(" AND CALROREX_CAD_OBJECT.CAD_ID LIKE '{0}%'", EscapeSqlText(cadDbKeyPrefix));

            base.Query(query.ToString());
        }

        /// <summary>
        /// Same as SelectObjectsByCadIdPrefix, but restricted to objects with PARENT_ID 0.
        /// </summary>
        public void SelectMainObjectsByCadIdPrefix(int projectId, int variantId, string cadDbKeyPrefix)
        {
            base.Clear();

            StringBuilder query = new StringBuilder();
            query.Append("SELECT CALROREX_CAD_OBJECT.* FROM CALROREX_CAD_OBJECT");
            query.Append(" INNER JOIN CALROREX_CAD_STOREY ON CALROREX_CAD_OBJECT.STOREY_ID = CALROREX_CAD_STOREY.STOREY_ID");
            query.Append(" INNER JOIN CALROREX_CAD_BUILDING ON CALROREX_CAD_STOREY.BUILDING_ID = CALROREX_CAD_BUILDING.BUILDING_ID");
            query.AppendFormat(" WHERE CALROREX_CAD_BUILDING.PROJECT_ID = {0}", projectId);
            query.AppendFormat(" AND CALROREX_CAD_BUILDING.VARIANT_ID = {0}", variantId);
            query.Append(" AND CALROREX_CAD_OBJECT.PARENT_ID=0");
            query.AppendFormat(" AND CALROREX_CAD_OBJECT.CAD_ID LIKE '{0}%'", EscapeSqlText(cadDbKeyPrefix));

            base.Query(query.ToString());
        }

        /// <summary>
        /// Filters on storey and kind and orders rows ascending by the DocuText column, which is
        /// passed as the second argument to base.Select.
        /// </summary>
        public void SelectObjects(int storeyId, int objectKindId)
        {
            base.Select(
                DatabaseHelper.Condition(DataProviderCadObject.StoreyId.FullName, DatabaseHelper.Operator.Equal, storeyId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadObject.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId),
                DataProviderCadObject.DocuText.FullName + " ASC"
            );
        }
        /// <summary>
        /// The second condition excludes parent 0, so SelectChildren(0) returns nothing instead of
        /// every top-level object. Any other id loads just that parent's direct children.
        /// </summary>
        public void SelectChildren(int parentId)
        {
            base.Select(
                DatabaseHelper.Condition(DataProviderCadObject.ParentId.FullName, DatabaseHelper.Operator.Equal, parentId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadObject.ParentId.FullName, DatabaseHelper.Operator.UnEqual, 0));
        }
        /// <summary>
        /// Leaves SQL generation to AcDatabaseUtility.GenerateSimpleSelectQuery, which writes into
        /// query by ref. The query runs only when that string comes back non-empty; otherwise the
        /// collection stays cleared.
        /// </summary>
        public void SelectChildren(List<int> parentIdList)
        {
            string query = string.Empty;
            base.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(
                ref query,
                this.DataProviderCadObject.TableName,
                this.DataProviderCadObject.ParentId.FullName,
                parentIdList);
            if (!string.IsNullOrEmpty(query))
            {
                base.Query(query);
            }
        }

        /// <summary>
        /// Loads one page of ids of one kind, from position index up to but not including min(index
        /// + count, list length). Example: with 10 ids, index 8 and count 5, endIndex is 10, so
        /// only the ids at positions 8 and 9 are queried. A non-positive count, an empty list or an
        /// index outside the list runs no query.
        /// </summary>
        public void SelectObjects(List<int> objectIdList, int objectKindId, int index, int count)
        {
            base.Clear();
            if (count > 0 && objectIdList.Count > 0 && index >= 0 && index < objectIdList.Count)
            {
                StringBuilder builder = new StringBuilder();
                // The clamp keeps the last page from reading past the end of the list.
                int endIndex = Math.Min(index + count, objectIdList.Count);
                builder.AppendFormat(
                    "SELECT * FROM {0} WHERE {1} = {2} AND {3} IN ({4}",
                    this.DataProviderCadObject.TableName,
                    this.DataProviderCadObject.ObjectKindId.FieldName, objectKindId,
                    this.DataProviderCadObject.ObjectId.FieldName, objectIdList[index]);
                for(int cadObjectIndex=index+1; cadObjectIndex <endIndex; ++cadObjectIndex)
                {
                    builder.AppendFormat(", {0}", objectIdList[cadObjectIndex]);
                }
                builder.Append(")");
                this.Query(builder.ToString());
            }
        }

        /// <summary>
        /// Unpaged form, with the same ref-based generation and non-empty check as
        /// SelectChildren(List&lt;int&gt;), keyed on ObjectId instead.
        /// </summary>
        public void SelectObjects(List<int> objectIdList)
        {
            string query = string.Empty;
            this.Clear();
            AcDatabaseUtility.GenerateSimpleSelectQuery(
                ref query,
                this.DataProviderCadObject.TableName,
                this.DataProviderCadObject.ObjectId.FullName,
                objectIdList);
            if (!string.IsNullOrEmpty(query))
            {
                this.Query(query);
            }
        }

        /// <summary>
        /// Pages the id list like the single-kind overload, but the kinds form their own IN list,
        /// which is never paged. An empty kind list also prevents the query.
        /// </summary>
        public void SelectObjects(List<int> objectIdList, List<int> objectKindIdList, int index, int count)
        {
            this.Clear();
            if (objectKindIdList.Count>0 && count > 0 && objectIdList.Count > 0 && index >= 0 && index < objectIdList.Count)
            {
                StringBuilder builder = new StringBuilder();
                int endIndex = Math.Min(index + count, objectIdList.Count);
                builder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}",
                   this.DataProviderCadObject.TableName,
                   this.DataProviderCadObject.ObjectKindId.FieldName,
                   objectKindIdList[0]);
                for(int objectKindIdIndex=1; objectKindIdIndex < objectKindIdList.Count; ++objectKindIdIndex)
                {
                    builder.AppendFormat(", {0}", objectKindIdList[objectKindIdIndex]);
                }
                // Closes the kind IN list and opens the id list with the first id of the page.
                builder.AppendFormat(") AND {0} IN ({1}",
                     this.DataProviderCadObject.ObjectId.FieldName, objectIdList[index]);
                for (int cadObjectIndex = index + 1; cadObjectIndex < endIndex; ++cadObjectIndex)
                {
                    builder.AppendFormat(", {0}", objectIdList[cadObjectIndex]);
                }
                builder.Append(")");
                this.Query(builder.ToString());
            }
        }

        /// <summary>
        /// Loads top-level objects on one storey whose CAD key starts with the prefix; the storey
        /// id is formatted directly into the SQL.
        /// </summary>
        public void SelectMainObjectByCadIdPrefix(int storeyId, string cadIdPrefix)
        {
            base.Clear();
            StringBuilder query = new StringBuilder();
            query.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND ", this.DataProviderCadObject.TableName, this.DataProviderCadObject.StoreyId.FieldName, storeyId);
            query.AppendFormat("{0} = 0 AND {1} LIKE '{2}%'", this.DataProviderCadObject.ParentId.FieldName, this.DataProviderCadObject.CadId.FieldName, EscapeSqlText(cadIdPrefix));
            base.Query(query.ToString());
        }
        /// <summary>
        /// Loads every row whose CAD key is in the list, across all storeys, with each key escaped
        /// and quoted separately. An empty list runs no query.
        /// </summary>
        public void SelectByCadIdList(List<string> cadDbKeyList)
        {
            base.Clear();
            if (cadDbKeyList.Count > 0)
            {
                StringBuilder query = new StringBuilder();
                query.AppendFormat("SELECT * FROM {0} WHERE {1} IN ('{2}'", this.DataProviderCadObject.TableName, this.DataProviderCadObject.CadId.FullName, EscapeSqlText(cadDbKeyList[0]));
                for (int index = 1; index < cadDbKeyList.Count; ++index)
                {
                    query.AppendFormat(", '{0}'", EscapeSqlText(cadDbKeyList[index]));
                }
                query.Append(")");
                base.Query(query.ToString());
            }
        }
        /// <summary>
        /// Paged CAD key lookup on one storey, using the same index/count window and guards as the
        /// paged SelectObjects.
        /// </summary>
        public void SelectByCadIdList(int storeyId, List<string> cadDbKeyList, int index, int count)
        {
            base.Clear();
            if (count > 0 && cadDbKeyList.Count > 0 && index >= 0 && index < cadDbKeyList.Count)
            {
                StringBuilder builder = new StringBuilder();
                int endIndex = Math.Min(index + count, cadDbKeyList.Count);
                builder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND {3} IN ('{4}'", 
                    this.DataProviderCadObject.TableName, 
                    this.DataProviderCadObject.StoreyId.FullName, storeyId,
                    this.DataProviderCadObject.CadId.FullName, EscapeSqlText(cadDbKeyList[index]));
                for (int cadObjectIndex = index+1; cadObjectIndex < endIndex; ++cadObjectIndex)
                {
                    builder.AppendFormat(", '{0}'", EscapeSqlText(cadDbKeyList[cadObjectIndex]));
                }
                builder.Append(")");
                this.Query(builder.ToString());
            }
        }
        /// <summary>
        /// Combines an unpaged storey IN list with a paged CAD key IN list. An empty storey list
        /// runs no query, like the other guards.
        /// </summary>
        public void SelectByCadIdList(List<int> storeyIdList, List<string> cadDbKeyList, int index, int count)
        {
            base.Clear();
            if (storeyIdList.Count > 0 && count > 0 && cadDbKeyList.Count > 0 && index >= 0 && index < cadDbKeyList.Count)
            {
                StringBuilder builder = new StringBuilder();
                int endIndex = Math.Min(index + count, cadDbKeyList.Count);
                builder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}",
                   this.DataProviderCadObject.TableName, 
                   this.DataProviderCadObject.StoreyId.FullName, storeyIdList[0] );
                for (int storeyIdIndex = 1; storeyIdIndex < storeyIdList.Count; ++storeyIdIndex)
                {
                    builder.AppendFormat(", {0}", storeyIdList[storeyIdIndex]);
                }
                builder.Append(") ");
                builder.AppendFormat("AND {0} IN ('{1}'",
                     this.DataProviderCadObject.CadId.FullName, EscapeSqlText(cadDbKeyList[index]));
                for (int cadObjectIndex = index + 1; cadObjectIndex < endIndex; ++cadObjectIndex)
                {
                    builder.AppendFormat(", '{0}'", EscapeSqlText(cadDbKeyList[cadObjectIndex]));
                }
                builder.Append(")");
                this.Query(builder.ToString());
            }
        }
        /// <summary>
        /// Builds the same statement as SelectObject(string, List&lt;int&gt;): one CAD key across
        /// several storeys, with no query for an empty list.
        /// </summary>
        public void SelectByCadIdStoreyIdList(string cadDbKey, List<int> storeyIdList)
        {
            base.Clear();
            if (storeyIdList.Count > 0)
            {
                StringBuilder query = new StringBuilder();
                query.AppendFormat("SELECT * FROM {0} WHERE {1} = '{2}' AND {3} IN ({4}",
                    DataProviderCadObject.TableName, DataProviderCadObject.CadId.FullName, EscapeSqlText(cadDbKey),
                    DataProviderCadObject.StoreyId.FullName, storeyIdList[0]);
                for (int index = 1; index < storeyIdList.Count; ++index)
                {
                    query.AppendFormat(", {0}", storeyIdList[index]);
                }
                query.Append(")");
                base.Query(query.ToString());
            }
        }
        /// <summary>
        /// Searches only rows already in the collection, in order, and stops at the first whose
        /// CadId value compares equal with ==; it does not touch the database. With no match,
        /// cadObject is null and the result is false.
        /// </summary>
        public bool TryFind(string cadId, out DataObjectCadObject cadObject)
        {
            cadObject = null;
            foreach (DataObjectCadObject candidate in this)
            {
                if (candidate.CadId.Value == cadId)
                {
                    cadObject = candidate;
                    break;
                }
            }
            return cadObject != null;
        }
    }
}
