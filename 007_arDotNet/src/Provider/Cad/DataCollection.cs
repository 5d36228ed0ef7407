using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    #region object relation table aggregation

    /// <summary>
    /// class definition for type safe relation table aggregation
    /// </summary>
    public class DataCollectionCadObjectRelation : DataCollectionTableCad
    {
        #region private fields

        private DataProviderCadObjectRelation dataProviderCadObjectRelation;

        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataProviderCadObjectRelation">data provider of the object relation table</param>
        public DataCollectionCadObjectRelation(DataProviderCadObjectRelation dataProviderCadObjectRelation) : base(dataProviderCadObjectRelation)
        {
            // set data provider construct
            this.dataProviderCadObjectRelation = dataProviderCadObjectRelation;
        }

        #endregion

        #region public properties

        /// <summary>
        /// read only data provider instance of type safe data provider cad object relation table
        /// </summary>
        public DataProviderCadObjectRelation DataProviderCadObjectRelation
        {
            get
            {
                return dataProviderCadObjectRelation;
            }
        }

        #endregion

        #region public indexer

        /// <summary>
        /// indexer
        /// </summary>
        /// <param name="index">index</param>
        public new DataObjectCadObjectRelation this[int index]
        {
            get
            {
                // return item
                return (DataObjectCadObjectRelation)base[index];
            }
        }

        #endregion


        #region public overrides


        /// <summary>
        /// object factory method defined in class DataCollecton
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectRelation(this);
        }

        #endregion

        #region public select methods

        /// <summary>
        /// Loads every relation row whose first object id equals objectId; the condition is passed
        /// to the inherited Select.
        /// </summary>
        public void SelectByObjectId(int objectId)
        {
            Select(DatabaseHelper.Condition((DataProviderCadObjectRelation.ObjectId).FullName, DatabaseHelper.Operator.Equal, objectId));
        }

        /// <summary>
        /// Loads relations for a whole list of first object ids in one query built by
        /// AcDatabaseUtility.
        /// </summary>
        public void SelectByObjectId(List<int> objectIdList)
        {
            string selectQuery = string.Empty;

            // clear collection (delete object references)
            Clear();

            // The query text is produced through the ref argument; selectQuery stays an empty
            // string unless the helper fills it in.
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectQuery, dataProviderCadObjectRelation.TableName, (dataProviderCadObjectRelation.ObjectId).FullName, objectIdList);
            // When no query text comes back, nothing is run and the collection stays empty because
            // Clear was already called above.
            if (!string.IsNullOrEmpty(selectQuery))
            {
                Query(selectQuery);
            }
        }

        /// <summary>
        /// Same as SelectByObjectId, but it matches the second object id column (OBJECT_ID2), so it
        /// finds relations that point to objectId2.
        /// </summary>
        public void SelectByObjectId2(int objectId2)
        {
            Select(DatabaseHelper.Condition((DataProviderCadObjectRelation.ObjectId2).FullName, DatabaseHelper.Operator.Equal, objectId2));
        }

        /// <summary>
        /// List form of SelectByObjectId2; it is built the same way as the first-id list query but
        /// on the ObjectId2 column.
        /// </summary>
        public void SelectByObjectId2(List<int> objectIdList)
        {
            string selectQuery = string.Empty;

            // clear collection (delete object references)
            Clear();

            // The filter column is ObjectId2 here, not ObjectId; swapping them would turn the
            // direction of the relation around.
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectQuery, dataProviderCadObjectRelation.TableName, (dataProviderCadObjectRelation.ObjectId2).FullName, objectIdList);
            // An empty result string leaves the collection empty, as in the ObjectId list version.
            if (!string.IsNullOrEmpty(selectQuery))
            {
                Query(selectQuery);
            }
        }

        /// <summary>
        /// Finds the relation between one exact pair of objects. The result is ordered, so (1, 2)
        /// does not match a row stored as (2, 1).
        /// </summary>
        public void SelectByObjectIdObjectId2(int objectId, int objectId2)
        {
            Select(DatabaseHelper.Condition((DataProviderCadObjectRelation.ObjectId).FullName, DatabaseHelper.Operator.Equal, objectId) + " AND " + DatabaseHelper.Condition((DataProviderCadObjectRelation.ObjectId2).FullName, DatabaseHelper.Operator.Equal, objectId2));
        }

        /// <summary>
        /// Loads all relations that point to objectId2, except the one coming from objectId itself
        /// (ObjectId &lt;&gt; objectId).
        /// </summary>
        public void SelectByObjectId2NotObjectId(int objectId2, int objectId)
        {
            Select(DatabaseHelper.Condition((DataProviderCadObjectRelation.ObjectId2).FullName, DatabaseHelper.Operator.Equal, objectId2) + " AND " + DatabaseHelper.Condition((DataProviderCadObjectRelation.ObjectId).FullName, DatabaseHelper.Operator.UnEqual, objectId));
        }
        #endregion

    }
    #endregion

    #region object value table aggregation

    /// <summary>
    /// class definition for type safe object value table aggregation
    /// </summary>
    public class DataCollectionCadObjectValue : DataCollectionTableCad
    {
        #region private fields

        private DataProviderCadObjectValue dataProviderCadObjectValue;

        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataProviderCadObjectValue">data provider of the object value table</param>
        public DataCollectionCadObjectValue(DataProviderCadObjectValue dataProviderCadObjectValue) : base(dataProviderCadObjectValue)
        {
            // set data provider construct
            this.dataProviderCadObjectValue = dataProviderCadObjectValue;
        }

        #endregion

        #region public properties

        /// <summary>
        /// read only data provider instance of type safe data provider cad object value table
        /// </summary>
        public DataProviderCadObjectValue DataProviderCadObjectValue
        {
            get
            {
                return dataProviderCadObjectValue;
            }
        }

        #endregion

        #region public indexer

        /// <summary>
        /// indexer
        /// </summary>
        /// <param name="index">index</param>
        public new DataObjectCadObjectValue this[int index]
        {
            get
            {
                // return item
                return (DataObjectCadObjectValue)base[index];
            }
        }

        #endregion

        #region public overrides

        /// <summary>
        /// object factory method defined in class DataCollecton
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectValue(this);
        }

        #endregion

        #region public find

        /// <summary>
        /// Searches only the rows already loaded in memory and sends no query, so a Select has to
        /// run first. It returns the first row that matches all three ids, or null.
        /// </summary>
        public DataObjectCadObjectValue Find(int objectId, int valueKindId, int craftId)
        {
            // get enuemartor
            System.Collections.IEnumerator Enumerator = GetEnumerator();

            // try to run the collection
            try
            {
                // run the collection
                while (Enumerator.MoveNext())
                {
                    // All three ids must match. A row that differs in craft id alone is passed
                    // over.
                    if ((((DataObjectCadObjectValue)Enumerator.Current).ObjectId.Value == objectId) &&
                        (((DataObjectCadObjectValue)Enumerator.Current).ValueKindId.Value == valueKindId) &&
                        (((DataObjectCadObjectValue)Enumerator.Current).CraftId.Value == craftId))
                    {
                        // Leaving from inside the try still runs the finally block, so the
                        // enumerator is disposed on every path.
                        return (DataObjectCadObjectValue)Enumerator.Current;
                    }
                }
            }// try

            finally
            {
                // is IDisposable
                IDisposable Disposable = Enumerator as IDisposable;

                // dispose an the unsed resources
                if (Disposable != null)
                {
                    // The non-generic IEnumerator does not have to implement IDisposable, so it is
                    // disposed only when the cast succeeds.
                    Disposable.Dispose();
                }

            }//finally

            // return null
            return null;
        }

        #endregion

        #region public query methods

        /// <summary>
        /// Loads every value row of one object.
        /// </summary>
        public void SelectByObjectId(int objectId)
        {
            Select(DatabaseHelper.Condition((dataProviderCadObjectValue.ObjectId).FullName, DatabaseHelper.Operator.Equal, objectId));
        }

        /// <summary>
        /// Loads the single value row with the given object value id.
        /// </summary>
        public void SelectByObjectValueId(int objectValueId)
        {
            Select(DatabaseHelper.Condition((dataProviderCadObjectValue.ObjectValueId).FullName, DatabaseHelper.Operator.Equal, objectValueId));
        }

        /// <summary>
        /// Narrows the rows to one object, value kind and craft, the same key that Find checks in
        /// memory.
        /// </summary>
        public void SelectByObjectIdValueKindIdCraftId(int objectId, int valueKindId, int craftId)
        {
            Select(
                DatabaseHelper.Condition(dataProviderCadObjectValue.ObjectId.FullName, DatabaseHelper.Operator.Equal, objectId) + " AND " +
                DatabaseHelper.Condition(dataProviderCadObjectValue.ValueKindId.FullName, DatabaseHelper.Operator.Equal, valueKindId) + " AND " +
                DatabaseHelper.Condition(dataProviderCadObjectValue.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId));
        }

        /// <summary>
        /// Loads the value rows for many objects in one query; the collection is emptied before
        /// this, even when the list yields no query.
        /// </summary>
        public void SelectByObjectIdList(List<int> objectIdList)
        {
            string selectQuery = string.Empty;

            // clear collection (delete object references)
            Clear();

            // generate select query
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectQuery, dataProviderCadObjectValue.TableName, (dataProviderCadObjectValue.ObjectId).FullName, objectIdList);

            // The query runs only when the helper produced text, so this guard keeps the
            // collection empty when there is nothing to load.
            if (!string.IsNullOrEmpty(selectQuery))
            {
                Query(selectQuery);
            }
        }

        /// <summary>
        /// Same as SelectByObjectIdList, but it filters on the primary ObjectValueId column.
        /// </summary>
        public void SelectByObjectValueIdList(List<int> objectValueIdList)
        {
            string selectQuery = string.Empty;

            // clear collection (delete object references)
            Clear();

            // generate select query
            AcDatabaseUtility.GenerateSimpleSelectQuery(ref selectQuery, dataProviderCadObjectValue.TableName, (dataProviderCadObjectValue.ObjectValueId).FullName, objectValueIdList);

            // An empty query string leaves the collection cleared and unloaded.
            if (!string.IsNullOrEmpty(selectQuery))
            {
                Query(selectQuery);
            }
        }

        #endregion
    }
    #endregion

    #region project table aggregation

    /// <summary>
    /// class definition for type safe project table aggregation
    /// </summary>
    public class DataCollectionCadProject : DataCollectionTableCad
    {
        #region private fields

        private DataProviderCadProject dataProviderCadProject;

        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataProviderCadProject">data provider of the project table</param>
        public DataCollectionCadProject(DataProviderCadProject dataProviderCadProject)
            : base(dataProviderCadProject)
        {
            // set data provider construct
            this.dataProviderCadProject = dataProviderCadProject;
        }

        #endregion

        #region public properties

        /// <summary>
        /// read only data provider instance of type safe data provider cad project table
        /// </summary>
        public DataProviderCadProject DataProviderCadProject
        {
            get
            {
                return dataProviderCadProject;
            }
        }

        #endregion

        #region public indexer

        /// <summary>
        /// indexer
        /// </summary>
        /// <param name="index">index</param>
        public new DataObjectCadProject this[int index]
        {
            get
            {
                // return item
                return (DataObjectCadProject)base[index];
            }
        }

        #endregion

        #region public overrides

        /// <summary>
        /// object factory method defined in class DataCollecton
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadProject(this);
        }

        #endregion

        #region public query methods

        /// <summary>
        /// A project number is matched together with its norm id, so the same number under two
        /// norms gives two separate projects.
        /// </summary>
        public void SelectByNumber(int normId, string number)
        {
            // The number is passed to DatabaseHelper.Condition as a string, so that helper decides
            // how it is quoted.
            Select(DatabaseHelper.Condition((DataProviderCadProject.NormId).FullName, DatabaseHelper.Operator.Equal, normId) + " AND " + DatabaseHelper.Condition((DataProviderCadProject.Number).FullName, DatabaseHelper.Operator.Equal, number));
        }

        /// <summary>
        /// Loads the project with the given project id.
        /// </summary>
        public void SelectByProjectId(int projectId)
        {
            Select(DatabaseHelper.Condition((DataProviderCadProject.ProjectId).FullName, DatabaseHelper.Operator.Equal, projectId));
        }

        /// <summary>
        /// Loads every project that belongs to one norm.
        /// </summary>
        public void SelectByNormId(int normId)
        {
            Select(DatabaseHelper.Condition((DataProviderCadProject.NormId).FullName, DatabaseHelper.Operator.Equal, normId));
        }

        #endregion

        #region public find

        /// <summary>
        /// Searches the loaded rows only and returns the first project with the id, or null when
        /// none matches or the collection is empty.
        /// </summary>
        public DataObjectCadProject Find(int projectId)
        {
            DataObjectCadProject ObjectCadProject = null;

            // get enuemartor
            System.Collections.IEnumerator Enumerator = GetEnumerator();

            // try to run the collection
            try
            {
                // run the collection
                while (Enumerator.MoveNext())
                {
                    if (((DataObjectCadProject)Enumerator.Current).ProjectId.Value == projectId)
                    {
                        ObjectCadProject = (DataObjectCadProject)Enumerator.Current;
                        // The break stops at the first match; the finally block still disposes the
                        // enumerator.
                        break;
                    }
                }
            }// try

            finally
            {
                // is IDisposable
                IDisposable Disposable = Enumerator as IDisposable;

                // dispose an the unsed resources
                if (Disposable != null)
                {
                    Disposable.Dispose();
                }

            }//finally

            // return found object
            return ObjectCadProject;
        }

        #endregion
    }
    #endregion

    #region storey table aggregation

    /// <summary>
    /// class definition for type safe storey table aggregation
    /// </summary>
    public class DataCollectionValvaTray : DataCollectionTableCad
    {
        #region private fields

        private DataProviderValvaTray dataProviderValvaTray;

        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataProviderValvaTray">data provider of the storey table</param>
        public DataCollectionValvaTray(DataProviderValvaTray dataProviderValvaTray)
            : base(dataProviderValvaTray)
        {
            // set data provider construct
            this.dataProviderValvaTray = dataProviderValvaTray;
        }

        #endregion

        #region public properties

        /// <summary>
        /// read only data provider instance of type safe data provider cad storey table
        /// </summary>
        public DataProviderValvaTray DataProviderValvaTray
        {
            get
            {
                return dataProviderValvaTray;
            }
        }

        #endregion

        #region public indexer

        /// <summary>
        /// indexer
        /// </summary>
        /// <param name="index">index</param>
        public new DataObjectValvaTray this[int index]
        {
            get
            {
                // return item
                return (DataObjectValvaTray)base[index];
            }
        }

        #endregion

        #region public overrides

        /// <summary>
        /// object factory method defined in class DataCollecton
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectValvaTray(this);
        }

        #endregion

        #region public query methods

        /// <summary>
        /// Every storey query here sorts by storey number in descending order, so index 0 holds the
        /// storey with the highest number.
        /// </summary>
        public void SelectByStoreyId(int storeyId)
        {
            Select(DatabaseHelper.Condition((DataProviderValvaTray.StoreyId).FullName, DatabaseHelper.Operator.Equal, storeyId), DataProviderValvaTray.Number.FullName + " DESC");
        }

        /// <summary>
        /// Loads all storeys of one building, highest storey number first.
        /// </summary>
        public void SelectByBuildingId(int buildingId)
        {
            Select(DatabaseHelper.Condition((DataProviderValvaTray.BuildingId).FullName, DatabaseHelper.Operator.Equal, buildingId), DataProviderValvaTray.Number.FullName + " DESC");
        }

        /// <summary>
        /// Finds a storey by building and name. If names repeat within a building, several rows
        /// come back and are ordered by number, highest first.
        /// </summary>
        public void SelectUniqueStorey(int buildingId, string storeyName)
        {
            Select(DatabaseHelper.Condition((DataProviderValvaTray.BuildingId).FullName, DatabaseHelper.Operator.Equal, buildingId) + " AND " +
                   DatabaseHelper.Condition((DataProviderValvaTray.Name).FullName, DatabaseHelper.Operator.Equal, storeyName), DataProviderValvaTray.Number.FullName + " DESC");
        }

        /// <summary>
        /// query all storey of specified project/variant combination
        /// </summary>
        /// <param name="projectId">project id</param>
        /// <param name="variantId">variant id</param>
        public void SelectStoreys(int projectId, int variantId)
        {
            // The collection is cleared before the query, so rows from an earlier select never mix
            // with this result.
            Clear();
            // Storey rows carry no project or variant id of their own, so the filter has to go
            // through the building table via the join.
            StringBuilder QueryString = new StringBuilder();

            // generate query string
            QueryString.Append("SELECT CALROREX_CAD_STOREY.* FROM CALROREX_CAD_STOREY INNER JOIN CALROREX_CAD_BUILDING");
            // The join uses BUILDING_ID. Only storeys whose building belongs to the given project
            // and variant are returned.
            QueryString.Append(" ON CALROREX_CAD_STOREY.BUILDING_ID = CALROREX_CAD_BUILDING.BUILDING_ID WHERE");
            // Both ids are ints formatted straight into the SQL text, so no quoting is needed.
            QueryString.AppendFormat(" CALROREX_CAD_BUILDING.PROJECT_ID = {0} AND CALROREX_CAD_BUILDING.VARIANT_ID = {1}", projectId, variantId);
            // Rows are grouped by building name A to Z, and within each building the storeys run
            // from the highest number down.
            QueryString.Append(" ORDER BY CALROREX_CAD_BUILDING.NAME ASC, CALROREX_CAD_STOREY.NUMBER DESC");

            // query
            Query(QueryString.ToString());
        }


        /// <summary>
        /// Builds "SELECT * FROM table WHERE BUILDING_ID IN (a, b, ...)" by hand. For example, ids
        /// [3, 7] give "IN (3, 7)".
        /// </summary>
        public void SelectByBuildingIdList(List<int> buildingIdList)
        {
            // clear collection
            Clear();

            // An empty list would produce "IN ()", which is not valid SQL, so the query is skipped
            // and the collection stays cleared. A null list throws.
            if (buildingIdList.Count > 0)
            {
                StringBuilder whereCondition = new StringBuilder();

                // generate first condition
                whereCondition.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", dataProviderValvaTray.TableName, dataProviderValvaTray.BuildingId.FullName, buildingIdList[0]);

                // add the remaining ids
                for (int i = 1; i < buildingIdList.Count; i++)
                {
                    // Every id after the first is appended with a leading comma, so the list
                    // carries no trailing separator.
                    whereCondition.AppendFormat(", {0}", buildingIdList[i]);
                }

                // close parenthesis
                whereCondition.Append(")");

                // query
                Query(whereCondition.ToString());
            }
        }

        /// <summary>
        /// Same IN-list pattern as SelectByBuildingIdList, applied to the storey id column.
        /// </summary>
        public void SelectByStoreyIdList(List<int> storeyIdList)
        {
            // clear collection
            Clear();

            // An empty list runs no query, and the collection stays cleared.
            if (storeyIdList.Count > 0)
            {
                // For example, ids [5] give "... IN (5)", and ids [5, 9, 12] give "... IN (5, 9,
                // 12)".
                StringBuilder whereCondition = new StringBuilder();

                // generate first condition
                whereCondition.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", dataProviderValvaTray.TableName, dataProviderValvaTray.StoreyId.FullName, storeyIdList[0]);

                // add the remaining ids
                for (int i = 1; i < storeyIdList.Count; i++)
                {
                    // Comma-prefixed append for the second id onward.
                    whereCondition.AppendFormat(", {0}", storeyIdList[i]);
                }

                // close parenthesis
                whereCondition.Append(")");

                // query
                Query(whereCondition.ToString());
            }
        }


        #endregion

        #region public find

        /// <summary>
        /// Looks only in memory and returns the first loaded storey with the id, or null.
        /// </summary>
        public DataObjectValvaTray Find(int storeyId)
        {
            // get enuemartor
            System.Collections.IEnumerator Enumerator = GetEnumerator();

            // try to run the collection
            try
            {
                // run the collection
                while (Enumerator.MoveNext())
                {
                    // The storey id is compared through the field's Value, so the row has to be
                    // loaded before this comparison means anything.
                    if (((DataObjectValvaTray)Enumerator.Current).StoreyId.Value == storeyId)
                    {
                        // The finally block below disposes the enumerator even when the method
                        // returns early from here.
                        return (DataObjectValvaTray)Enumerator.Current;
                    }
                }
            }// try

            finally
            {
                // is IDisposable
                IDisposable Disposable = Enumerator as IDisposable;

                // dispose an the unsed resources
                if (Disposable != null)
                {
                    // The enumerator is disposed only when it implements IDisposable.
                    Disposable.Dispose();
                }

            }//finally

            // return null
            return null;
        }

        #endregion
    }
    #endregion

    #region object table aggregation

    /// <summary>
    /// class definition for type safe object attribute table aggregation
    /// </summary>
    public class DataCollectionCadObjectAttribute : DataCollectionTableCad
    {
        #region private fields

        private DataProviderCadObjectAttribute dataProviderCadObjectAttribute;

        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataProviderCadObjectAttribute">data provider of the object attribute table</param>
        public DataCollectionCadObjectAttribute(DataProviderCadObjectAttribute dataProviderCadObjectAttribute) : base(dataProviderCadObjectAttribute)
        {
            // set data provider construct
            this.dataProviderCadObjectAttribute = dataProviderCadObjectAttribute;
        }

        #endregion

        #region public properties

        /// <summary>
        /// read only data provider instance of type safe data provider cad object attribute table
        /// </summary>
        public DataProviderCadObjectAttribute DataProviderCadObjectAttribute
        {
            get
            {
                return dataProviderCadObjectAttribute;
            }
        }

        #endregion

        #region public indexer

        /// <summary>
        /// indexer
        /// </summary>
        /// <param name="index">index</param>
        public new DataObjectCadObjectAttribute this[int index]
        {
            get
            {
                // return item
                return (DataObjectCadObjectAttribute)base[index];
            }
        }

        #endregion

        #region public overrides

        /// <summary>
        /// object factory method defined in class DataCollecton
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectAttribute(this);
        }

        #endregion

        #region public find

        /// <summary>
        /// Looks only in memory and returns the first loaded row that matches both the object id
        /// and the attribute id, or null.
        /// </summary>
        public DataObjectCadObjectAttribute Find(int objectId, int attributeId)
        {
            // get enuemartor
            System.Collections.IEnumerator Enumerator = GetEnumerator();

            // try to run the collection
            try
            {
                // run the collection
                while (Enumerator.MoveNext())
                {
                    // Both ids have to match; a row with the same object but another attribute
                    // does not count.
                    if ((((DataObjectCadObjectAttribute)Enumerator.Current).ObjectId.Value == objectId) &&
                        (((DataObjectCadObjectAttribute)Enumerator.Current).AttributeId.Value == attributeId))
                    {
                        // The finally block disposes the enumerator on this early return as well.
                        return (DataObjectCadObjectAttribute)Enumerator.Current;
                    }
                }
            }// try

            finally
            {
                // is IDisposable
                IDisposable Disposable = Enumerator as IDisposable;

                // dispose an the unsed resources
                if (Disposable != null)
                {
                    // The enumerator is disposed only when it implements IDisposable.
                    Disposable.Dispose();
                }

            }//finally

            // return null
            return null;
        }
        #endregion

        #region public query methods

        /// <summary>
        /// Loads every attribute row of one object.
        /// </summary>
        public void SelectByObjectId(int objectId)
        {
            Select(DatabaseHelper.Condition((dataProviderCadObjectAttribute.ObjectId).FullName, DatabaseHelper.Operator.Equal, objectId));
        }

        /// <summary>
        /// Loads the attribute rows for one object and one attribute id.
        /// </summary>
        public void SelectByObjectIdAttributeId(int objectDbId, int attributeId)
        {
            Select(DatabaseHelper.Condition((dataProviderCadObjectAttribute.ObjectId).FullName, DatabaseHelper.Operator.Equal, objectDbId) + " AND " + DatabaseHelper.Condition((dataProviderCadObjectAttribute.AttributeId).FullName, DatabaseHelper.Operator.Equal, attributeId));
        }

        /// <summary>
        /// select objects with specified attribute id
        /// </summary>
        /// <param name="attributeId">attribute id</param>
        public void SelectByAttributeId(int attributeId)
        {
            // Loads the rows of one attribute across all objects.
            Select(DatabaseHelper.Condition((dataProviderCadObjectAttribute.AttributeId).FullName, DatabaseHelper.Operator.Equal, attributeId));
        }


        /// <summary>
        /// select objects with specified attribute- and kind-id
        /// </summary>
        /// <param name="attributeId">attribute id</param>
        /// <param name="objectKindId">object kind id</param>
        public void SelectByAttributeIdObjectKindId(int attributeId, int objectKindId)
        {
            // clear collection
            Clear();

            // The object kind lives in CALROREX_CAD_OBJECT, not in the attribute table, so that table
            // is joined in just to filter on it.
            StringBuilder QueryString = new StringBuilder();

            // generate query string
            QueryString.Append("SELECT CALROREX_CAD_OBJECT_ATTRIBUTE.* FROM CALROREX_CAD_OBJECT_ATTRIBUTE INNER JOIN CALROREX_CAD_OBJECT");
            // The join runs on OBJECT_ID. Attribute rows with no matching object row are left out
            // because of the inner join.
            QueryString.Append(" ON CALROREX_CAD_OBJECT_ATTRIBUTE.OBJECT_ID = CALROREX_CAD_OBJECT.OBJECT_ID");
            // Both ids are ints formatted straight into the SQL text.
            QueryString.AppendFormat(" WHERE (CALROREX_CAD_OBJECT_ATTRIBUTE.ATTRIBUTE_ID = {0} AND CALROREX_CAD_OBJECT.OBJECT_KIND_ID = {1})",
                attributeId, objectKindId);
            // Every row already shares one ATTRIBUTE_ID, so this sort leaves the row order to the
            // database.
            QueryString.Append(" ORDER BY CALROREX_CAD_OBJECT_ATTRIBUTE.ATTRIBUTE_ID ASC");

            // query
            Query(QueryString.ToString());
        }

        /// <summary>
        /// Builds one query with two IN lists joined by AND. For example, objects [1, 2] and
        /// attributes [10] give "OBJECT_ID IN (1, 2) AND ATTRIBUTE_ID IN (10)".
        /// </summary>
        public void Select(List<int> objectIdList, List<int> attributeIdList)
        {
            // clear collection
            Clear();

            // Both lists must hold at least one id, because an empty IN list would be invalid SQL.
            // If either one is empty, no query runs and the collection stays cleared.
            if (objectIdList.Count > 0 && attributeIdList.Count > 0)
            {

                // The result is every combination of a listed object and a listed attribute that
                // exists in the table.
                StringBuilder whereCondition = new StringBuilder();

                // generate first condition
                whereCondition.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", dataProviderCadObjectAttribute.TableName, dataProviderCadObjectAttribute.ObjectId.FullName, objectIdList[0]);

                // add the remaining ids
                for (int i = 1; i < objectIdList.Count; i++)
                {
                    // Adds the remaining object ids, each with a leading comma.
                    whereCondition.AppendFormat(", {0}", objectIdList[i]);
                }

                // close parenthesis
                whereCondition.AppendFormat(") AND {0} IN ({1}", dataProviderCadObjectAttribute.AttributeId.FullName, attributeIdList[0]);

                // add the remaining ids
                for (int i = 1; i < attributeIdList.Count; i++)
                {
                    // Adds the remaining attribute ids. The closing parenthesis comes after this
                    // loop.
                    whereCondition.AppendFormat(", {0}", attributeIdList[i]);
                }

                // close parenthesis
                whereCondition.Append(")");

                // query
                Query(whereCondition.ToString());
            }
        }

        #endregion
    }
    #endregion

    #region value kind type table aggregation

    /// <summary>
    /// class definition for type safe value kind type table aggregation
    /// </summary>
    public class DataCollectionCadValueKindType : DataCollectionTableCad
    {
        #region private fields

        private DataProviderCadValueKindType dataProviderCadValueKindType;

        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataProviderCadValueKindType">data provider of the value kind type table</param>
        public DataCollectionCadValueKindType(DataProviderCadValueKindType dataProviderCadValueKindType) : base(dataProviderCadValueKindType)
        {
            // set data provider construct
            this.dataProviderCadValueKindType = dataProviderCadValueKindType;
        }

        #endregion

        #region public properties

        /// <summary>
        /// read only data provider instance of type safe data provider cad value kind type table
        /// </summary>
        public DataProviderCadValueKindType DataProviderCadValueKindType
        {
            get
            {
                return dataProviderCadValueKindType;
            }
        }

        #endregion

        #region public indexer

        /// <summary>
        /// indexer
        /// </summary>
        /// <param name="index">index</param>
        public new DataObjectCadValueKindType this[int index]
        {
            get
            {
                // return item
                return (DataObjectCadValueKindType)base[index];
            }
        }

        #endregion

        #region public overrides

        /// <summary>
        /// object factory method defined in class DataCollecton
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadValueKindType(this);
        }

        #endregion

        #region public query methods

        /// <summary>
        /// Loads the value kind type rows of one value kind.
        /// </summary>
        public void SelectByValueKindId(int valueKindId)
        {
            Select(DatabaseHelper.Condition((DataProviderCadValueKindType.ValueKindId).FullName, DatabaseHelper.Operator.Equal, valueKindId));
        }

        #endregion
    }
    #endregion

    #region object kind relation table aggregation

    /// <summary>
    /// class definition for type safe object kind relation table aggregation
    /// </summary>
    public class DataCollectionCadObjectKindRelation : DataCollectionTableCad
    {
        #region private fields

        private DataProviderCadObjectKindRelation dataProviderCadObjectKindRelation;

        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataProviderCadObjectKindRelation">data provider of the object kind relation table</param>
        public DataCollectionCadObjectKindRelation(DataProviderCadObjectKindRelation dataProviderCadObjectKindRelation) : base(dataProviderCadObjectKindRelation)
        {
            // set data provider construct
            this.dataProviderCadObjectKindRelation = dataProviderCadObjectKindRelation;
        }

        #endregion

        #region public properties

        /// <summary>
        /// read only data provider instance of type safe data provider cad object kind relation table
        /// </summary>
        public DataProviderCadObjectKindRelation DataProviderCadObjectKindRelation
        {
            get
            {
                return dataProviderCadObjectKindRelation;
            }
        }

        #endregion

        #region public indexer

        /// <summary>
        /// indexer
        /// </summary>
        /// <param name="index">index</param>
        public new DataObjectCadObjectKindRelation this[int index]
        {
            get
            {
                // return item
                return (DataObjectCadObjectKindRelation)base[index];
            }
        }

        #endregion

        #region public overrides

        /// <summary>
        /// object factory method defined in class DataCollecton
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectKindRelation(this);
        }

        #endregion

        #region public query methods

        /// <summary>
        /// Loads the relation rows of one object kind.
        /// </summary>
        public void SelectByObjectKindId(int objectKindId)
        {
            Select(DatabaseHelper.Condition((DataProviderCadObjectKindRelation.ObjectKindId).FullName, DatabaseHelper.Operator.Equal, objectKindId));
        }

        #endregion
    }
    #endregion

}
