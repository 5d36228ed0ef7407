/*
 * Wraps the shared database object returned by DB.Get() with CAD-specific lookups and maintenance
 * routines, and keeps no state of its own apart from the Initialized flag. Read methods fetch
 * display names by trying norm/language pairs in order, and list buildings, storeys and objects.
 * They also walk object parent links level by level to gather descendants. Write methods mostly
 * follow one pattern: start a Transaction, delete or save data objects, commit, and on any
 * exception cancel the transaction if it is still active and rethrow. The language-maintenance
 * routines build language hierarchies from a language up to its root. They use these to report
 * duplicate substitution values, to move user-region substitution values and rules to ids in
 * another key range, and to redirect user substitution rules onto matching values of parent
 * languages. Init is meant to be called after construction; the remaining methods only call
 * DB.Get() and do not check Initialized themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using CutilDotNet.Util;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Every method reaches the database through DB.Get() on each call instead of caching it, so
    /// the only per-instance state is the Initialized flag set by Init.
    /// </summary>
    public class AcDatabase
    {
        /// <summary>
        /// A new instance reports Initialized as false until Init succeeds; the constructor only
        /// calls DB.Create() and opens no connection.
        /// </summary>
        public AcDatabase()
        {
            Initialized = false;

            DB.Create();
        }

        /// <summary>
        /// Written only by the constructor and by Init; it is true only when DB.Get().Initialized
        /// was true after an Init call that threw no exception.
        /// </summary>
        public bool Initialized { get; private set; }

        /// <summary>
        /// Returns at once with the current flag when already initialized, or when the status is
        /// neither available nor in need of an update. Exceptions from the init attempt are logged
        /// and turn into a false result instead of propagating. The schema and version arguments
        /// are used only for the status update in the finally block.
        /// </summary>
        public virtual bool Init(string schema, int majorVersion, int majorVersionExt,
                                 DatabaseConnection.DatabaseType databaseType,
                                 string connectionString, string infoConnectionString,
                                 string languageName, bool maintenance)
        {
            if (!Initialized && (DB.Get().DatabaseStatus.Available || DB.Get().DatabaseStatus.IsUpdateRequired()))
            {
                try
                {
                    // The status is reset before the connection attempt and updated in finally
                    // afterwards, so the recorded status belongs to this attempt whether it
                    // succeeded or failed.
                    DB.Get().DatabaseStatus.Reset();
                    DB.Get().Init(databaseType, connectionString, infoConnectionString, languageName, maintenance);
                    // The flag is copied from the DB object instead of being set to true, so an
                    // Init call that returns normally but leaves the DB uninitialized still yields
                    // false.
                    Initialized = DB.Get().Initialized;
                }
                catch (Exception e)
                {
                    Initialized = false;
                    // The exception is swallowed here after logging; callers learn of the failure
                    // only through the false return value.
                    ExceptionHandler.Log(e);
                }
                finally
                {
                    // The finally block runs after success and after a caught failure alike; an
                    // exception thrown by Update itself is not caught and reaches the caller.
                    DB.Get().DatabaseStatus.Update(schema, majorVersion, majorVersionExt);
                }
            }
            return Initialized;
        }

        /// <summary>
        /// Tries each entry of NormLanguageList in list order, reusing one collection for every
        /// Select, and returns the Name of the first row found. The result is an empty string when
        /// the list is empty or no norm/language pair has a row for the id.
        /// </summary>
        public string GetObjectKindName(int objectKindId)
        {
            string name = string.Empty;
            DataCollectionCadObjectKind objectKindCollection = DB.Get().NewDataCollectionCadObjectKind();

            foreach (NormLanguage normLanguage in DB.Get().NormLanguageList)
            {
                objectKindCollection.Select(objectKindId, normLanguage.Norm.Id, normLanguage.LanguageInfo.Id);
                if (objectKindCollection.Count > 0)
                {
                    name = objectKindCollection[0].Name.Value;
                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// Same first-match search over NormLanguageList as GetObjectKindName, applied to value
        /// kinds; an empty string means no pair matched.
        /// </summary>
        public string GetValueKindName(int valueKindId)
        {
            string name = string.Empty;
            DataCollectionCadValueKind valueKindCollection = DB.Get().NewDataCollectionCadValueKind();

            foreach (NormLanguage normLanguage in DB.Get().NormLanguageList)
            {
                valueKindCollection.Select(valueKindId, normLanguage.Norm.Id, normLanguage.LanguageInfo.Id);
                if (valueKindCollection.Count > 0)
                {
                    name = valueKindCollection[0].Name.Value;
                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// Same first-match search over NormLanguageList, applied to attribute ids; an empty string
        /// means no pair matched.
        /// </summary>
        public string GetAttributeName(int attributeId)
        {
            string name = string.Empty;
            DataCollectionCadAttributeId attributeKindCollection = DB.Get().NewDataCollectionCadAttributeId();

            foreach (NormLanguage normLanguage in DB.Get().NormLanguageList)
            {
                attributeKindCollection.Select(attributeId, normLanguage.Norm.Id, normLanguage.LanguageInfo.Id);
                if (attributeKindCollection.Count > 0)
                {
                    name = attributeKindCollection[0].Name.Value;
                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// Passes the list by ref straight to the building data provider, which decides whether
        /// existing entries are kept or replaced.
        /// </summary>
        public void GetBuildingList(int projectId, int variantId, ref List<int> buildingIdList)
        {
            DB.Get().DataProviderCadBuilding.GetBuildingIdList(projectId, variantId, ref buildingIdList);
        }

        /// <summary>
        /// Fills parallel id and name lists through the data provider; index i of one list belongs
        /// to index i of the other.
        /// </summary>
        public void GetBuildingList(int projectId, int variantId,
                                    ref List<int> buildingIdList, ref List<string> buildingNameList)
        {
            DB.Get().DataProviderCadBuilding.GetBuildingList(projectId, variantId, ref buildingIdList, ref buildingNameList);
        }

        /// <summary>
        /// Appends storey ids without clearing storeyIdList first, so entries already in the list
        /// stay in front of the new ones.
        /// </summary>
        public void GetStoreyIdList(int projectId, int variantId, ref List<int> storeyIdList)
        {
            DataCollectionValvaTray storeyCollection = DB.Get().NewDataCollectionValvaTray();
            storeyCollection.SelectStoreys(projectId, variantId);
            for (int i = 0; i < storeyCollection.Count; ++i)
            {
                storeyIdList.Add(storeyCollection[i].StoreyId.Value);
            }
        }

        /// <summary>
        /// Clears all four outputs, then produces parallel lists with one entry per storey: its id,
        /// its name, its building id and that building's name. Example: buildings [7, 9] named
        /// ["A", "B"] and storey rows (s1 in 9), (s2 in 7) give storeyIdList [s1, s2],
        /// buildingIdList [9, 7] and buildingNameList ["B", "A"].
        /// </summary>
        public void GetStoreyList(int projectId, int variantId, ref List<int> buildingIdList,
                                  ref List<string> buildingNameList, ref List<int> storeyIdList,
                                  ref List<string> storeyNameList)
        {
            buildingIdList.Clear();
            buildingNameList.Clear();
            storeyIdList.Clear();
            storeyNameList.Clear();

            List<int> localBuildingIdList = new List<int>();
            List<string> localBuildingNameList = new List<string>();
            GetBuildingList(projectId, variantId, ref localBuildingIdList, ref localBuildingNameList);

            // With no buildings for the project and variant, the storey query is skipped and all
            // four outputs stay empty.
            if (localBuildingIdList.Count > 0)
            {
                DataCollectionValvaTray storeyCollection = DB.Get().NewDataCollectionValvaTray();
                storeyCollection.SelectByBuildingIdList(localBuildingIdList);
                for (int i = 0; i < storeyCollection.Count; ++i)
                {
                    storeyIdList.Add(storeyCollection[i].StoreyId.Value);
                    storeyNameList.Add(storeyCollection[i].Name.Value);
                    buildingIdList.Add(storeyCollection[i].BuildingId.Value);
                    // Linear search that maps the storey's building id back to the name loaded
                    // alongside it, so the cost grows with storeys times buildings.
                    for (int j = 0; j < localBuildingIdList.Count; ++j)
                    {
                        if (localBuildingIdList[j] == storeyCollection[i].BuildingId.Value)
                        {
                            buildingNameList.Add(localBuildingNameList[j]);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string both when the storey id has no row and when its building has no
        /// row or a null name.
        /// </summary>
        public string GetBuildingOfStorey(int storeyId)
        {
            DataCollectionValvaTray storeyCollection = DB.Get().NewDataCollectionValvaTray();
            storeyCollection.SelectByStoreyId(storeyId);

            string buildingName;
            if (storeyCollection.Count > 0 && GetNameOfBuilding(storeyCollection[0].BuildingId.Value, out buildingName))
            {
                return buildingName;
            }

            return String.Empty;
        }

        /// <summary>
        /// The boolean mirrors whether a name was found; a missing building and a building row
        /// whose Name is null both give false with a null name.
        /// </summary>
        public bool GetNameOfBuilding(int buildingId, out string buildingName)
        {
            DataCollectionCadBuilding buildingCollection = DB.Get().NewDataCollectionCadBuilding();
            buildingCollection.SelectByBuildingId(buildingId);
            buildingName = buildingCollection.Count > 0 ? buildingCollection[0].Name.Value : null;

            return buildingName != null;
        }

        /// <summary>
        /// As with buildings, false with a null name covers both a missing storey row and a storey
        /// row whose Name is null.
        /// </summary>
        public bool GetNameOfStorey(int storeyId, out string storeyName)
        {
            DataCollectionValvaTray storeyCollection = DB.Get().NewDataCollectionValvaTray();
            storeyCollection.SelectByStoreyId(storeyId);
            storeyName = storeyCollection.Count > 0 ? storeyCollection[0].Name.Value : null;

            return storeyName != null;
        }

        /// <summary>
        /// The output list is always a new list, even when nothing matches; the return value is
        /// true only when at least one object row exists on the storey.
        /// </summary>
        public bool GetObjectsOfStorey(int storeyId, out List<int> objectIdList)
        {
            DataCollectionCadObject objectCollection = DB.Get().NewDataCollectionCadObject();

            objectCollection.SelectByStoreyId(storeyId);

            objectIdList = new List<int>();
            foreach (DataObjectCadObject objectData in objectCollection)
            {
                objectIdList.Add(objectData.ObjectId.Value);
            }

            return objectIdList.Count > 0;
        }

        /// <summary>
        /// Appends to both outputs without clearing them, keeping index i of each list as a pair.
        /// Only keys that have object rows appear. A key shared by several object rows, which
        /// GetObjectId also allows, is added once per row.
        /// </summary>
        public void FilterExistingObjects(int projectId, int variantId, List<string> cadDbKeyList,
                                          ref List<string> filteredCadDbKeyList, ref List<int> objectKindIdList)
        {
            DataCollectionCadObject objectCollection = DB.Get().NewDataCollectionCadObject();

            objectCollection.SelectObjectByCadIdList(projectId, variantId, cadDbKeyList);

            foreach (DataObjectCadObject objectData in objectCollection)
            {
                filteredCadDbKeyList.Add(objectData.CadId.Value);
                objectKindIdList.Add(objectData.ObjectKindId.Value);
            }
        }

        /// <summary>
        /// Same key filter as FilterExistingObjects, but each kept key is paired with its storey id
        /// instead of its object kind id.
        /// </summary>
        public void FilterExistingObjectsStoreyInfo(int projectId, int variantId, List<string> cadDbKeyList,
                                                    ref List<string> filteredCadDbKeyList, ref List<int> storeyIdList)
        {
            DataCollectionCadObject objectCollection = DB.Get().NewDataCollectionCadObject();

            objectCollection.SelectObjectByCadIdList(projectId, variantId, cadDbKeyList);

            foreach (DataObjectCadObject objectData in objectCollection)
            {
                filteredCadDbKeyList.Add(objectData.CadId.Value);
                storeyIdList.Add(objectData.StoreyId.Value);
            }
        }

        /// <summary>
        /// Clears the output, then queries the keys in batches of 100 against the storey list and
        /// appends the matching keys. Example: 250 keys give three queries at offsets 0, 100 and
        /// 200, each asking for up to 100 keys.
        /// </summary>
        public void FilterObjectsByStoreyIdList(List<string> cadDbKeyList, List<int> storeyIdList, ref List<string> filteredCadDbKeyList)
        {
            filteredCadDbKeyList.Clear();

            // An empty key list or an empty storey list returns an empty result without any
            // database query.
            if (cadDbKeyList.Count > 0 && storeyIdList.Count > 0)
            {
                DataCollectionCadObject objectCollection = DB.Get().NewDataCollectionCadObject();
                for (int i = 0; i < cadDbKeyList.Count; i += 100)
                {
                    objectCollection.SelectByCadIdList(storeyIdList, cadDbKeyList, i, 100);
                    foreach (DataObjectCadObject objectData in objectCollection)
                    {
                        filteredCadDbKeyList.Add(objectData.CadId.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the raw command inside a transaction on DatabaseConnection itself, not a
        /// Transaction object; any failure rolls back and rethrows the original exception.
        /// </summary>
        public void ExecuteCommand(string command)
        {
            try
            {
                DB.Get().DatabaseConnection.BeginTransaction();
                DB.Get().DatabaseConnection.ExecuteCommand(command);
                DB.Get().DatabaseConnection.CommitTransaction();
            }
            catch (Exception)
            {
                DB.Get().DatabaseConnection.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Gathers every descendant id of the object, then loads them in batches of 1000 restricted
        /// to one object kind and appends each CadId not yet in cadIdList. Entries already in the
        /// list before the call are kept and also count as duplicates. An objectId of 0 or less
        /// adds nothing.
        /// </summary>
        public void GetChildrenOfObject(int objectId, int objectKindId, ref List<string> cadIdList)
        {
            if (objectId > 0)
            {
                List<int> objectIdList = new List<int>();
                GetChildrenOfObject(objectId, ref objectIdList);
                if (objectIdList.Count > 0)
                {
                    DataCollectionCadObject collection = DB.Get().NewDataCollectionCadObject();

                    // Example: 2500 descendants give three SelectObjects calls at offsets 0, 1000
                    // and 2000.
                    for (int i = 0; i < objectIdList.Count; i += 1000)
                    {
                        collection.SelectObjects(objectIdList, objectKindId, i, 1000);

                        for (int j = 0; j < collection.Count; ++j)
                        {
                            // List.Contains is a linear scan, so this de-duplication costs more as
                            // cadIdList grows.
                            if (cadIdList.Contains(collection[j].CadId.Value))
                            {
                                continue;
                            }

                            cadIdList.Add(collection[j].CadId.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the CAD key to an object id first. When GetObjectId finds no unique or root
        /// match it leaves the id at 0, and nothing is added. The batching and de-duplication then
        /// match the single-kind overload, filtered by a list of kinds.
        /// </summary>
        public void GetChildrenOfObject(int projectId, int variantId, string cadDbKey,
                                        List<int> objectKindIdList, ref List<string> cadIdList)
        {
            int objectId;
            GetObjectId(projectId, variantId, cadDbKey, out objectId);
            if (objectId > 0)
            {
                List<int> objectIdList = new List<int>();
                GetChildrenOfObject(objectId, ref objectIdList);
                if (objectIdList.Count > 0)
                {
                    DataCollectionCadObject collection = DB.Get().NewDataCollectionCadObject();

                    for (int i = 0; i < objectIdList.Count; i += 1000)
                    {
                        collection.SelectObjects(objectIdList, objectKindIdList, i, 1000);

                        for (int j = 0; j < collection.Count; ++j)
                        {
                            if (cadIdList.Contains(collection[j].CadId.Value))
                            {
                                continue;
                            }

                            cadIdList.Add(collection[j].CadId.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the descendants of one object, excluding the object itself; ids of 0 or less are
        /// ignored.
        /// </summary>
        public void GetChildrenOfObject(int objectId, ref List<int> objectIdList)
        {
            if (objectId > 0)
            {
                GetChildrenOfObjects(new List<int> { objectId }, ref objectIdList);
            }
        }

        /// <summary>
        /// Breadth-first walk: one SelectChildren query covers a whole level, its ids are appended,
        /// and the method recurses with that level as input. It stops when a level has no children.
        /// Example: 1 has children [2, 3] and 2 has child [4], so starting from [1] appends [2, 3,
        /// 4].
        /// </summary>
        public void GetChildrenOfObjects(List<int> objectIdList, ref List<int> childrenObjectIdList)
        {
            if (objectIdList.Count > 0)
            {
                DataCollectionCadObject collection = DB.Get().NewDataCollectionCadObject();

                collection.SelectChildren(objectIdList);

                if (collection.Count > 0)
                {
                    // The level's ids are copied into their own list so the recursion gets just
                    // this level as input, while the accumulated output keeps growing separately.
                    List<int> newObjectIdList = new List<int>(collection.Count);
                    for (int i = 0; i < collection.Count; ++i)
                    {
                        newObjectIdList.Add(collection[i].ObjectId.Value);
                    }

                    childrenObjectIdList.AddRange(newObjectIdList);

                    GetChildrenOfObjects(newObjectIdList, ref childrenObjectIdList);
                }
            }
        }

        /// <summary>
        /// Convenience overload that discards the object kind.
        /// </summary>
        public void GetObjectId(int projectId, int variantId, string cadDbKey, out int objectId)
        {
            int objectKindId;
            GetObjectId(projectId, variantId, cadDbKey, out objectId, out objectKindId);
        }

        /// <summary>
        /// Outputs start at 0, so 0 means not found. A single matching row is taken as is. With
        /// several rows, the first one whose ParentId is 0 is taken. Example: two rows with parent
        /// ids 15 and 0 give the second row. Several rows with no ParentId of 0, or no rows at all,
        /// leave both outputs at 0.
        /// </summary>
        public void GetObjectId(int projectId, int variantId, string cadDbKey,
                                out int objectId, out int objectKindId)
        {
            objectId = 0;
            objectKindId = 0;

            DataCollectionCadObject collection = DB.Get().NewDataCollectionCadObject();

            collection.SelectObjectByCadId(projectId, variantId, cadDbKey);

            if (collection.Count == 1)
            {
                objectId = collection[0].ObjectId.Value;
                objectKindId = collection[0].ObjectKindId.Value;
            }
            else
            {
                for (int i = 0; i < collection.Count; ++i)
                {
                    if (collection[i].ParentId.Value == 0)
                    {
                        objectId = collection[i].ObjectId.Value;
                        objectKindId = collection[i].ObjectKindId.Value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts or updates the attribute row keyed by attribute id, norm and language, and
        /// writes all fields and saves in its own transaction even when nothing changed.
        /// </summary>
        public void AddAttributeKind(int attributeId, string name, string description, int normId, int languageId)
        {
            DataObjectCadAttributeId attributeObject;
            DataCollectionCadAttributeId attributeCollection = DB.Get().NewDataCollectionCadAttributeId();
            attributeCollection.Select(attributeId, normId, languageId);
            if (attributeCollection.Count == 0)
            {
                attributeObject = new DataObjectCadAttributeId(attributeCollection);
            }
            else
            {
                attributeObject = attributeCollection[0];

                // Only a warning is logged when the master-language name would change; the save
                // below still overwrites it.
                if (languageId == Languages.MasterLanguageId && attributeObject.Name.Value != name)
                {
                    AppLogging.LogWarning("Tried to overwrite attribute kind '" + attributeObject.Name.Value + "' with '" + name + "'!");
                }
            }

            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();

                attributeObject.AttributeId.Value = attributeId;
                attributeObject.Description.Value = description;
                attributeObject.Name.Value = name;
                attributeObject.NormId.Value = normId;
                attributeObject.LanguageId.Value = languageId;

                attributeObject.Save(transaction);

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }
                throw;
            }
        }

        /// <summary>
        /// Inserts the relation in its own transaction only when the pair is not stored yet; an
        /// existing pair returns without opening a transaction.
        /// </summary>
        public void AddObjectAttributeRelation(int objectKindId, int attributeId)
        {
            DataCollectionObjectAttrSel objectAttrCollection = DB.Get().NewDataCollectionObjectAttrSel();
            objectAttrCollection.SelectByObjAttrId(objectKindId, attributeId);
            if (objectAttrCollection.Count == 0)
            {
                DataObjectObjectAttrSel relationObject = new DataObjectObjectAttrSel(objectAttrCollection);

                Transaction transaction = DB.Get().NewTransaction();
                try
                {
                    transaction.Start();

                    relationObject.ObjectKindId.Value = objectKindId;
                    relationObject.AttributeId.Value = attributeId;

                    relationObject.Save(transaction);

                    transaction.Commit();
                }
                catch (Exception)
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Same insert-if-missing rule as AddObjectAttributeRelation, for object kind and value
        /// kind pairs.
        /// </summary>
        public void AddObjectValueRelation(int objectKindId, int valueKindId)
        {
            DataCollectionObjectValueSel objectValueCollection = DB.Get().NewDataCollectionObjectValueSel();
            objectValueCollection.SelectByObjectValueId(objectKindId, valueKindId);
            if (objectValueCollection.Count == 0)
            {
                DataObjectObjectValueSel relationObject = new DataObjectObjectValueSel(objectValueCollection);

                Transaction transaction = DB.Get().NewTransaction();
                try
                {
                    transaction.Start();

                    relationObject.ObjectKindId.Value = objectKindId;
                    relationObject.ValueKindId.Value = valueKindId;

                    relationObject.Save(transaction);

                    transaction.Commit();
                }
                catch (Exception)
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// The two inserts run as separate ExecuteCommand transactions, so a failure in the value
        /// relations leaves the attribute relations already committed.
        /// </summary>
        public void AddMissingObjectRelations()
        {
            AddMissingObjectAttributeRelations();
            AddMissingObjectValueRelations();
        }

        /// <summary>
        /// Builds one multi-row INSERT from the parallel lists returned by the provider, so the
        /// whole batch commits or rolls back together. Example: a count of 2 with kinds [5, 6] and
        /// attributes [11, 12] gives "... VALUES (5, 11), (6, 12)". The loop indexes both lists up
        /// to the returned count.
        /// </summary>
        private void AddMissingObjectAttributeRelations()
        {
            int nrMissingRelations;
            List<int> objectKindIdList;
            List<int> attributeIdList;

            nrMissingRelations = DB.Get().DataProviderObjectAttrSel.GetMissingObjectRelations(out objectKindIdList, out attributeIdList);
            if (nrMissingRelations > 0)
            {
                StringBuilder command = new StringBuilder(@"INSERT INTO calrorex_object_attr_sel (OBJECT_KIND_ID, ATTRIBUTE_ID) VALUES");
                for (int i = 0; i < nrMissingRelations; ++i)
                {
                    command.AppendFormat((i == 0 ? " ({0}, {1})" : ", ({0}, {1})"), objectKindIdList[i], attributeIdList[i]);
                }
                ExecuteCommand(command.ToString());
            }
        }

        /// <summary>
        /// Same single-statement batch as AddMissingObjectAttributeRelations, built from object
        /// kind and value kind pairs.
        /// </summary>
        private void AddMissingObjectValueRelations()
        {
            int nrMissingRelations;
            List<int> objectKindIdList;
            List<int> valueKindIdList;

            nrMissingRelations = DB.Get().DataProviderObjectValueSel.GetMissingObjectRelations(out objectKindIdList, out valueKindIdList);
            if (nrMissingRelations > 0)
            {
                StringBuilder command = new StringBuilder(@"INSERT INTO calrorex_object_value_sel (OBJECT_KIND_ID, VALUE_KIND_ID) VALUES");
                for (int i = 0; i < nrMissingRelations; ++i)
                {
                    command.AppendFormat((i == 0 ? " ({0}, {1})" : ", ({0}, {1})"), objectKindIdList[i], valueKindIdList[i]);
                }
                ExecuteCommand(command.ToString());
            }
        }

        /// <summary>
        /// Forwards to AddMissingObjectRelations with no added checks.
        /// </summary>
        public void HandleMissingObjectRelations()
        {
            AddMissingObjectRelations();
        }

        /// <summary>
        /// Saves into the caller's transaction but does not commit it, so the caller owns the
        /// commit. On a save failure it cancels that transaction and rethrows. Resolving the
        /// preview type can commit a new type row in a separate transaction first. When the type id
        /// comes back as 0, for example with object kind 0 or an empty type name, nothing is saved.
        /// The first existing preview row of the object is updated; otherwise a new row is created.
        /// </summary>
        protected void AddObjectPreview(Transaction transaction, int objectId, int objectKindId, string previewType)
        {
            int previewTypeId;
            int pictureId;
            GetPreviewTypeId(objectKindId, previewType, out previewTypeId, out pictureId);

            if (previewTypeId > 0)
            {
                DataObjectCadObjectPreview objectPreview;

                DataCollectionCadObjectPreview previewCollection = DB.Get().NewDataCollectionCadObjectPreview();
                previewCollection.SelectByObjectId(objectId);

                if (previewCollection.Count > 0)
                {
                    objectPreview = previewCollection[0];
                }
                else
                {
                    objectPreview = new DataObjectCadObjectPreview(previewCollection);
                }

                try
                {
                    objectPreview.ObjectId.Value = objectId;
                    objectPreview.PreviewTypeId.Value = previewTypeId;

                    objectPreview.Save(transaction);
                }
                catch (Exception)
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the stored preview type id of the object, or 0 when it has no preview row. The
        /// name is looked up only for a positive id and only under the given object kind, so a
        /// nonzero id can come back with an empty name.
        /// </summary>
        public int GetPreviewType(int objectId, int objectKindId, out string previewType)
        {
            previewType = string.Empty;

            int previewTypeId = 0;

            DataCollectionCadObjectPreview objectPreview = DB.Get().NewDataCollectionCadObjectPreview();
            objectPreview.SelectByObjectId(objectId);
            if (objectPreview.Count > 0)
            {
                previewTypeId = objectPreview[0].PreviewTypeId.Value;
            }

            if (previewTypeId > 0)
            {
                DataCollectionCadPreviewType previewCollection = DB.Get().NewDataCollectionCadPreviewType();

                previewCollection.Select(previewTypeId, objectKindId);

                if (previewCollection.Count > 0)
                {
                    previewType = previewCollection[0].PreviewType.Value;
                }
            }

            return previewTypeId;
        }

        /// <summary>
        /// Finds the preview type for the kind and name, or creates it in its own committed
        /// transaction with a new id and PictureId 0. Outputs are zeroed before the rethrow when
        /// creation fails.
        /// </summary>
        protected void GetPreviewTypeId(int objectKindId, string previewType, out int previewTypeId, out int pictureId)
        {
            previewTypeId = 0;
            pictureId = 0;

            // Object kind 0 or a null or empty name return 0 for both outputs without querying; a
            // name of only spaces passes this check and is trimmed to an empty name.
            if (objectKindId != 0 && !String.IsNullOrEmpty(previewType))
            {
                string typeName = previewType;
                typeName = typeName.Trim();

                // The name is cut to the column length before both lookup and insert, so a long
                // name matches the row it would have been stored as. Example: a field length of 20
                // and a 25-character name keep the first 20 characters.
                if (typeName.Length > DB.Get().DataProviderCadPreviewType.PreviewType.FieldLength)
                {
                    typeName = typeName.Remove(DB.Get().DataProviderCadPreviewType.PreviewType.FieldLength);
                }

                DataCollectionCadPreviewType previewTypeCollection = DB.Get().NewDataCollectionCadPreviewType();
                previewTypeCollection.Select(objectKindId, typeName);
                if (previewTypeCollection.Count > 0)
                {
                    previewTypeId = previewTypeCollection[0].PreviewTypeId.Value;
                    pictureId = previewTypeCollection[0].PictureId.Value;
                }
                else
                {
                    Transaction transaction = DB.Get().NewTransaction();
                    try
                    {
                        transaction.Start();

                        DataObjectCadPreviewType newPreviewType = new DataObjectCadPreviewType(previewTypeCollection);
                        newPreviewType.PreviewTypeId.NewId();
                        newPreviewType.ObjectKindId.Value = objectKindId;
                        newPreviewType.PreviewType.Value = typeName;
                        newPreviewType.PictureId.Value = 0;

                        newPreviewType.Save(transaction);
                        transaction.Commit();

                        previewTypeId = newPreviewType.PreviewTypeId.Value;
                        pictureId = newPreviewType.PictureId.Value;
                    }
                    catch (Exception)
                    {
                        previewTypeId = 0;
                        pictureId = 0;

                        if (transaction.Active)
                        {
                            transaction.Cancel();
                        }
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// For each language returned by GetUserLanguageList, builds its hierarchy, collects
        /// duplicate substitution values and the rules that use them, and logs a summary line
        /// followed by each message. Nothing is logged for a hierarchy without findings.
        /// GetLanguageHierarchy returns at least 1, so the condition holds for every language.
        /// </summary>
        public void CheckConsistency()
        {
            List<int> userLanguageIdList;
            GetUserLanguageList(out userLanguageIdList);
            foreach (int languageId in userLanguageIdList)
            {
                List<int> languageHierarchy;
                if (GetLanguageHierarchy(languageId, out languageHierarchy) > 0)
                {
                    List<string> consistencyReport = new List<string>();

                    ConsistencyCheckSubstValue(languageHierarchy, ref consistencyReport);

                    ConsistencyCheckSubstRule(languageHierarchy, ref consistencyReport);

                    if (consistencyReport.Count > 0)
                    {
                        StringBuilder summary = new StringBuilder();
                        // Lists the hierarchy from the language itself up to its root. Example:
                        // [21, 10, 1] gives "...languages 21, 10, 1".
                        summary.AppendFormat("Report/summary: consistency check for languages {0}", languageHierarchy[0]);
                        for (int i = 1; i < languageHierarchy.Count; ++i)
                        {
                            summary.AppendFormat(", {0}", languageHierarchy[i]);
                        }

                        AppLogging.LogErrorMessage(summary.ToString());

                        foreach (string message in consistencyReport)
                        {
                            AppLogging.LogErrorMessage(message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one message per duplicate value of each attribute that has substitution values,
        /// showing the value text and its id.
        /// </summary>
        private void ConsistencyCheckSubstValue(List<int> languageIdList, ref List<string> errorMessageList)
        {
            List<int> attributes;
            DB.Get().DataProviderCadSubstValue.GetAttributeIdList(out attributes);

            foreach (int attributeId in attributes)
            {
                List<int> duplicateValueIdList;
                List<string> duplicateValueList;
                GetDuplicateSubstValueLists(attributeId, languageIdList, out duplicateValueIdList, out duplicateValueList);

                for (int i = 0; i < duplicateValueIdList.Count; ++i)
                {
                    string message = "Report/summary: duplicate substitution value \"" + duplicateValueList[i] + "\" (" + duplicateValueIdList[i].ToString() + ")";

                    errorMessageList.Add(message);
                }
            }
        }

        /// <summary>
        /// Recomputes the same duplicate lists as ConsistencyCheckSubstValue with fresh queries,
        /// then reports every rule that depends on a duplicate value id.
        /// </summary>
        private void ConsistencyCheckSubstRule(List<int> languageIdList, ref List<string> errorMessageList)
        {
            List<int> attributes;
            DB.Get().DataProviderCadSubstValue.GetAttributeIdList(out attributes);

            foreach (int attributeId in attributes)
            {
                List<int> duplicateValueIdList;
                List<string> duplicateValueList;
                GetDuplicateSubstValueLists(attributeId, languageIdList, out duplicateValueIdList, out duplicateValueList);
                if (duplicateValueIdList.Count > 0)
                {
                    DataCollectionCadSubstRule substRuleCollection = DB.Get().NewDataCollectionCadSubstRule();
                    substRuleCollection.SelectDependentRules(duplicateValueIdList);
                    for (int i = 0; i < substRuleCollection.Count; ++i)
                    {
                        string message = "Report/summary: substitution rule with duplicate value (" + substRuleCollection[i].ValueId.Value.ToString() + ", " + substRuleCollection[i].ValueSubstId.Value.ToString() + ")";

                        errorMessageList.Add(message);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the languages in hierarchy order, child first. The first value seen with a given
        /// text is accepted, and any later value with identical text, whether in the same or a
        /// parent language, is reported as a duplicate. Example: a child value "Steel" (500) and a
        /// root value "Steel" (3) report id 3. Texts are compared with ordinal string equality, so
        /// case differences are not duplicates.
        /// </summary>
        private void GetDuplicateSubstValueLists(int attributeId, List<int> languageIdList,
                                                 out List<int> duplicateValueIdList, out List<string> duplicateValueList)
        {
            duplicateValueIdList = new List<int>();
            duplicateValueList = new List<string>();

            DataCollectionCadSubstValue substValueCollection = DB.Get().NewDataCollectionCadSubstValue();
            substValueCollection.SelectByLanguageIdList(attributeId, languageIdList);
            if (substValueCollection.Count > 0)
            {
                List<int> acceptedValueIdList = new List<int>();
                List<string> acceptedValueList = new List<string>();
                List<int> dummyIdList = new List<int>();

                foreach (int language in languageIdList)
                {
                    List<int> valueIdList;
                    List<string> valueList;
                    if (substValueCollection.GetValueList(language, acceptedValueIdList, ref dummyIdList, out valueIdList, out valueList) > 0)
                    {
                        for (int i = 0; i < valueList.Count; ++i)
                        {
                            if (acceptedValueList.Contains(valueList[i]))
                            {
                                duplicateValueIdList.Add(valueIdList[i]);
                                duplicateValueList.Add(valueList[i]);
                            }
                            else
                            {
                                acceptedValueIdList.Add(valueIdList[i]);
                                acceptedValueList.Add(valueList[i]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves substitution values first, then rules; each moved value or rule commits in its own
        /// transaction, so an exception part-way keeps the moves already committed.
        /// </summary>
        public void PrepareDatabase()
        {
            PrepareSubstValue();

            PrepareRule();
        }

        /// <summary>
        /// Scans substitution value rows whose ids lie in the user-region range and handles each
        /// value id once, although the collection holds one row per language. GetRangeId picks a
        /// target range, and a value with no range, -1, stays where it is. Otherwise a new key from
        /// that range is taken and every language row of the value is copied to it. The old rows
        /// are deleted, and the substitution rules and rule parameters pointing at the old id are
        /// rewritten.
        /// </summary>
        private void PrepareSubstValue()
        {
            List<int> checkedSubstValueIdList = new List<int>();

            DataCollectionCadSubstValue regCollection = DB.Get().NewDataCollectionCadSubstValue();
            DataCollectionCadSubstValue substCollection = DB.Get().NewDataCollectionCadSubstValue();
            DataCollectionCadSubstValue newSubstCollection = DB.Get().NewDataCollectionCadSubstValue();

            substCollection.SelectByIdRange(LanguageModes.UserRegion.StartId, LanguageModes.UserRegion.LastId);

            foreach (DataObjectCadSubstValue substValue in substCollection)
            {
                int oldValueId = substValue.ValueId.Value;

                // The checked list stops a value with rows in several languages from being moved
                // once per row.
                if (!checkedSubstValueIdList.Contains(oldValueId))
                {
                    checkedSubstValueIdList.Add(oldValueId);

                    int rangeId = GetRangeId(substValue);
                    if (rangeId >= 0)
                    {
                        // Cleared before the new select so rows of the previously moved value
                        // cannot be carried into this move.
                        regCollection.Clear();

                        regCollection.SelectByValueId(oldValueId);

                        int newValueId = DB.Get().DataProviderCadSubstValue.GetNewKeyForTable(rangeId);

                        // All language rows of the value are moved in one transaction; a failure
                        // cancels the whole move and rethrows, so the value keeps every row and
                        // rule under the old id.
                        Transaction transaction = DB.Get().NewTransaction();
                        try
                        {
                            transaction.Start();

                            foreach (DataObjectCadSubstValue regSubstValue in regCollection)
                            {
                                // new subst value
                                DataObjectCadSubstValue newSubstValue = new DataObjectCadSubstValue(newSubstCollection);
                                newSubstValue.ValueId.Value = newValueId;
                                newSubstValue.AttributeId.Value = regSubstValue.AttributeId.Value;
                                newSubstValue.Value.Value = regSubstValue.Value.Value;
                                newSubstValue.Description.Value = regSubstValue.Description.Value;
                                newSubstValue.LanguageId.Value = regSubstValue.LanguageId.Value;
                                newSubstValue.LanguageState.Value = regSubstValue.LanguageState.Value;


                                // The old row is deleted and a copy saved under the new id in the
                                // same transaction. Only the fields assigned above carry over to
                                // the copy.
                                regSubstValue.Delete(transaction);

                                newSubstValue.Save(transaction);
                            }


                            // Rules and rule parameters are rewritten once inside the same
                            // transaction, so a committed move never leaves them pointing at the
                            // old id.
                            CorrectSubstitutionRules(transaction, oldValueId, newValueId);

                            CorrectRuleParamSubstRule(transaction, oldValueId, newValueId);

                            transaction.Commit();
                        }
                        catch (Exception)
                        {
                            if (transaction.Active)
                            {
                                transaction.Cancel();
                            }
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the language hierarchy of the row from its own language upward, selects this
        /// value's rows for each language, and lets the last row whose language id is in 1–9 or
        /// 10–99 decide the range. Example: hierarchy [105, 12, 1] with rows in 12 and 1 sets
        /// SystemRegion at 12, then Main at 1, so Main is returned. Without such a row the result
        /// is -1.
        /// </summary>
        private int GetRangeId(DataObjectCadSubstValue substValue)
        {
            DataCollectionCadSubstValue substCollection = DB.Get().NewDataCollectionCadSubstValue();
            int rangeId = -1;

            List<int> languages;
            GetLanguageHierarchy(substValue.LanguageId.Value, out languages);
            foreach (int languageId in languages)
            {
                substCollection.Clear();
                substCollection.SelectByValueId(substValue.ValueId.Value, languageId);
                foreach (DataObjectCadSubstValue regSubstValue in substCollection)
                {
                    if (1 <= regSubstValue.LanguageId.Value && regSubstValue.LanguageId.Value <= 9)
                    {
                        rangeId = LanguageModes.Main.RangeId;
                    }
                    else
                    {
                        if (10 <= regSubstValue.LanguageId.Value && regSubstValue.LanguageId.Value <= 99)
                        {
                            rangeId = LanguageModes.SystemRegion.RangeId;
                        }
                    }
                }
            }

            return rangeId;
        }

        /// <summary>
        /// Finds rule parameters with number 1, name "subst_rule_id" and a text value equal to the
        /// old id, rewrites that text to the new id, and saves the collection in the caller's
        /// transaction without committing. The match is on the decimal string, so "42" matches id
        /// 42 but "042" would not.
        /// </summary>
        private void CorrectRuleParamSubstRule(Transaction transaction, int oldValueId, int newValueId)
        {
            DataCollectionCadRuleParameter ruleParamCollection = DB.Get().NewDataCollectionCadRuleParameter();
            ruleParamCollection.SelectByParamNumberNameValue(1, "subst_rule_id", oldValueId.ToString());

            try
            {
                foreach (DataObjectCadRuleParameter ruleParamSubstRule in ruleParamCollection)
                {
                    ruleParamSubstRule.ParamValue.Value = newValueId.ToString();
                }
                ruleParamCollection.Save(transaction);
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }
                throw;
            }
        }

        /// <summary>
        /// Mirrors PrepareSubstValue for rules: each rule id in the user-region range is handled
        /// once. It moves to a new key in the range chosen by GetRangeId, and rules whose range is
        /// -1 stay unchanged.
        /// </summary>
        private void PrepareRule()
        {
            List<int> checkedRuleIdList = new List<int>();

            DataCollectionCadRule regCollection = DB.Get().NewDataCollectionCadRule();
            DataCollectionCadRule ruleCollection = DB.Get().NewDataCollectionCadRule();
            DataCollectionCadRule newRuleCollection = DB.Get().NewDataCollectionCadRule();

            ruleCollection.SelectByIdRange(LanguageModes.UserRegion.StartId, LanguageModes.UserRegion.LastId);

            foreach (DataObjectCadRule rule in ruleCollection)
            {
                int oldRuleId = rule.RuleId.Value;

                if (!checkedRuleIdList.Contains(oldRuleId))
                {
                    checkedRuleIdList.Add(oldRuleId);

                    int rangeId = GetRangeId(rule);
                    if (rangeId >= 0)
                    {
                        regCollection.Clear();

                        regCollection.SelectByRuleId(oldRuleId);

                        int newRuleId = DB.Get().DataProviderCadRule.GetNewKeyForTable(rangeId);

                        // All language rows of the rule are moved in one transaction, so a
                        // failure leaves the rule whole under the old id.
                        Transaction transaction = DB.Get().NewTransaction();
                        try
                        {
                            transaction.Start();

                            foreach (DataObjectCadRule regRule in regCollection)
                            {
                                // new rule
                                DataObjectCadRule newSubstValue = new DataObjectCadRule(newRuleCollection);
                                newSubstValue.RuleId.Value = newRuleId;
                                newSubstValue.RuleKind.Value = regRule.RuleKind.Value;
                                newSubstValue.LanguageId.Value = regRule.LanguageId.Value;
                                newSubstValue.LanguageState.Value = regRule.LanguageState.Value;


                                regRule.Delete(transaction);

                                newSubstValue.Save(transaction);
                            }


                            CorrectRuleParam(transaction, oldRuleId, newRuleId);

                            transaction.Commit();
                        }
                        catch (Exception)
                        {
                            if (transaction.Active)
                            {
                                transaction.Cancel();
                            }
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same range decision as the substitution-value overload, using the rule's own rows along
        /// its language hierarchy; the last row with a language id in 1–9 or 10–99 wins, otherwise
        /// -1.
        /// </summary>
        private int GetRangeId(DataObjectCadRule rule)
        {
            DataCollectionCadRule collection = DB.Get().NewDataCollectionCadRule();
            int rangeId = -1;

            List<int> languages;
            GetLanguageHierarchy(rule.LanguageId.Value, out languages);
            foreach (int languageId in languages)
            {
                collection.Clear();
                collection.SelectByRuleId(rule.RuleId.Value, languageId);
                foreach (DataObjectCadRule regRule in collection)
                {
                    if (1 <= regRule.LanguageId.Value && regRule.LanguageId.Value <= 9)
                    {
                        rangeId = LanguageModes.Main.RangeId;
                    }
                    else
                    {
                        if (10 <= regRule.LanguageId.Value && regRule.LanguageId.Value <= 99)
                        {
                            rangeId = LanguageModes.SystemRegion.RangeId;
                        }
                    }
                }
            }

            return rangeId;
        }

        /// <summary>
        /// Moves every parameter of the old rule to the new rule id by saving a field-by-field copy
        /// and deleting the original in the caller's transaction. Committing is left to the caller,
        /// and on failure the transaction is cancelled and the exception rethrown.
        /// </summary>
        private void CorrectRuleParam(Transaction transaction, int oldRuleId, int newRuleId)
        {
            DataCollectionCadRuleParameter regCollection = DB.Get().NewDataCollectionCadRuleParameter();
            DataCollectionCadRuleParameter newRuleCollection = DB.Get().NewDataCollectionCadRuleParameter();

            regCollection.SelectByRuleId(oldRuleId);

            try
            {
                foreach (DataObjectCadRuleParameter ruleParam in regCollection)
                {
                    DataObjectCadRuleParameter newRuleParam = new DataObjectCadRuleParameter(newRuleCollection);

                    newRuleParam.RuleId.Value = newRuleId;
                    newRuleParam.ParamNo.Value = ruleParam.ParamNo.Value;
                    newRuleParam.ParamName.Value = ruleParam.ParamName.Value;
                    newRuleParam.ParamValue.Value = ruleParam.ParamValue.Value;
                    newRuleParam.LanguageId.Value = ruleParam.LanguageId.Value;
                    newRuleParam.LanguageState.Value = ruleParam.LanguageState.Value;

                    ruleParam.Delete(transaction);

                    newRuleParam.Save(transaction);
                }
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }
                throw;
            }
        }

        /// <summary>
        /// For each user-region language, takes its values of kinds 0 and 2 and searches the
        /// value's own language and then each parent for a different value of the same attribute
        /// with identical text. At the first match, rules are redirected from the user value to the
        /// matching value, the user value's LanguageState is set to 1, and the change commits in
        /// one transaction. Example: user value 900 "Oak" and a parent value 40 "Oak" move rule
        /// (900, x) to (40, x).
        /// </summary>
        public void CorrectUserSubstitutions()
        {
            List<int> userLanguageIdList;
            DB.Get().LanguageTree.GetLanguageIdList(LanguageModes.UserRegion, out userLanguageIdList);

            List<int> valueKindList = new List<int> { 0, 2 };
            foreach (int languageId in userLanguageIdList)
            {
                DataCollectionCadSubstValue substValueCollection = DB.Get().NewDataCollectionCadSubstValue();

                substValueCollection.SelectValues(languageId, valueKindList, false);

                foreach (DataObjectCadSubstValue substValue in substValueCollection)
                {
                    bool stop = false;

                    int parentLanguageId = substValue.LanguageId.Value;

                    // Starts with the value's own id so the first round, which searches the
                    // value's own language, does not match the value with itself.
                    List<int> duplicateValueIds = new List<int> { substValue.ValueId.Value };

                    // The search ends after a match, at a language id of 0 or less, or when
                    // GetParentLanguageId reports no parent.
                    while (!stop && parentLanguageId > 0)
                    {
                        DataCollectionCadSubstValue mstSubstValueCollection = DB.Get().NewDataCollectionCadSubstValue();
                        mstSubstValueCollection.SelectValues(substValue.AttributeId.Value, parentLanguageId, valueKindList, duplicateValueIds, false);
                        foreach (DataObjectCadSubstValue mstSubstValue in mstSubstValueCollection)
                        {
                            if (mstSubstValue.Value.Value == substValue.Value.Value)
                            {
                                Transaction transaction = DB.Get().NewTransaction();
                                try
                                {
                                    transaction.Start();

                                    CorrectSubstitutionRules(transaction, substValue.ValueId.Value, mstSubstValue.ValueId.Value);

                                    substValue.LanguageState.Value = 1;
                                    substValue.Save(transaction);

                                    transaction.Commit();
                                }
                                catch (Exception)
                                {
                                    if (transaction.Active)
                                    {
                                        transaction.Cancel();
                                    }
                                    throw;
                                }
                                stop = true;
                                break;
                            }

                            // Non-matching candidates are added to the exclusion list so later
                            // rounds in parent languages do not return them again.
                            duplicateValueIds.Add(mstSubstValue.ValueId.Value);
                        }

                        if (!stop)
                        {
                            stop = !DB.Get().LanguageTree.GetParentLanguageId(parentLanguageId, out parentLanguageId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs two passes over the caller's transaction. Pass 0 rewrites rules whose ValueId is
        /// the old id, and pass 1 those whose ValueSubstId is the old id. Each rule is deleted and
        /// recreated with the new id in that position unless the new pair already exists. Example:
        /// old 7 and new 70 turn (7, 9) into (70, 9) and (4, 7) into (4, 70).
        /// </summary>
        private void CorrectSubstitutionRules(Transaction transaction, int oldValueId, int newValueId)
        {
            for (int refTest = 0; refTest < 2; ++refTest)
            {
                DataCollectionCadSubstRule substRuleCollection = DB.Get().NewDataCollectionCadSubstRule();
                try
                {
                    if (refTest == 0)
                    {
                        substRuleCollection.SelectByValueId(oldValueId);
                    }
                    else
                    {
                        substRuleCollection.SelectByValueSubstId(oldValueId);
                    }

                    foreach (DataObjectCadSubstRule substRule in substRuleCollection)
                    {
                        substRule.Delete(transaction);

                        if (refTest == 0)
                        {
                            CreateNewSubstRule(transaction, newValueId, substRule.ValueSubstId.Value);
                        }
                        else
                        {
                            CreateNewSubstRule(transaction, substRule.ValueId.Value, newValueId);
                        }
                    }
                }
                catch (Exception)
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Saves a rule for the pair in the caller's transaction only when the provider reports no
        /// existing pair, which keeps the redirected pairs from being stored twice.
        /// </summary>
        private void CreateNewSubstRule(Transaction transaction, int valueId, int valueSubst)
        {
            if (!DB.Get().DataProviderCadSubstRule.Exists(valueId, valueSubst))
            {
                try
                {
                    DataObjectCadSubstRule newSubstRule = new DataObjectCadSubstRule(DB.Get().NewDataCollectionCadSubstRule());
                    newSubstRule.ValueId.Value = valueId;
                    newSubstRule.ValueSubstId.Value = valueSubst;

                    newSubstRule.Save(transaction);
                }
                catch (Exception)
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Replaces the named camera: any rows with the same project, variant and name are deleted,
        /// and one new row is saved in the same transaction. Size is taken from data.Length, so
        /// null data throws at that point, and the transaction is cancelled before the rethrow.
        /// </summary>
        public void SaveCamera(int projectId, int variantId, string name, byte[] data)
        {
            Transaction transaction = DB.Get().NewTransaction();

            try
            {
                transaction.Start();

                DataCollectionCadCamera cameraCollection = DB.Get().NewDataCollectionCadCamera();

                cameraCollection.Select(projectId, variantId, name);
                if (cameraCollection.Count > 0)
                {
                    cameraCollection.Delete(transaction);
                }

                DataObjectCadCamera camera = new DataObjectCadCamera(cameraCollection);
                camera.ProjectId.Value = projectId;
                camera.VariantId.Value = variantId;
                camera.Name.Value = name;
                camera.Data.Value = data;
                camera.Size.Value = data.Length;
                camera.Save(transaction);

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Reads the first matching camera row. The result is true only when the data is not null
        /// and the stored size is positive, so a camera saved with an empty array returns false
        /// although data is set.
        /// </summary>
        public bool LoadCamera(int projectId, int variantId, string name,
                               out byte[] data, out int size)
        {
            data = null;
            size = 0;

            DataCollectionCadCamera collection = DB.Get().NewDataCollectionCadCamera();

            collection.Select(projectId, variantId, name);
            if (collection.Count > 0)
            {
                data = collection[0].Data.Value;
                size = collection[0].Size.Value;
            }

            return data != null && size > 0;
        }

        /// <summary>
        /// A missing camera is not an error: the transaction still commits with nothing deleted.
        /// </summary>
        public void DeleteCamera(int projectId, int variantId, string name)
        {
            Transaction transaction = DB.Get().NewTransaction();

            try
            {
                transaction.Start();

                DataCollectionCadCamera collection = DB.Get().NewDataCollectionCadCamera();

                collection.Select(projectId, variantId, name);
                if (collection.Count > 0)
                {
                    collection.Delete(transaction);
                }

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Walks the language tree level by level from the master language and returns only leaves,
        /// that is languages without children. Example: master 1 with children [10, 11] and 10 with
        /// child [100] yields [11, 100]. A master language without children returns [master]. The
        /// return value is the number of leaves.
        /// </summary>
        protected int GetUserLanguageList(out List<int> languageIdList)
        {
            List<int> languageList = new List<int>();
            List<int> subLanguageList = new List<int>();
            languageIdList = new List<int>();

            // get master language
            languageList.Add(Languages.MasterLanguageId);

            DataCollectionLanguage languageCollection = DB.Get().NewDataCollectionLanguage();
            languageCollection.SelectAll();
            while (languageList.Count > 0)
            {
                // Children found in this level are gathered in subLanguageList and become the next
                // level, so the loop ends once a level produces no children.
                foreach (int languageId in languageList)
                {
                    // language children?
                    List<int> languageChildren;
                    if (languageCollection.GetChildren(languageId, out languageChildren) > 0)
                    {
                        subLanguageList.AddRange(languageChildren);
                    }
                    else
                    {
                        languageIdList.Add(languageId);
                    }
                }

                languageList.Clear();
                languageList.AddRange(subLanguageList);
                subLanguageList.Clear();
            }

            return languageIdList.Count;
        }

        /// <summary>
        /// Returns the language followed by each parent up to the root. Example: 100 with parent 10
        /// and grandparent 1 gives [100, 10, 1]. The count is at least 1, and GetParent writes each
        /// parent into the variable used for the next lookup.
        /// </summary>
        protected int GetLanguageHierarchy(int languageId, out List<int> languageIdList)
        {
            int parentLanguageId = languageId;
            languageIdList = new List<int>();

            DataCollectionLanguage languageCollection = DB.Get().NewDataCollectionLanguage();
            languageCollection.SelectAll();

            // first entry has to be language itself
            languageIdList.Add(languageId);
            while(languageCollection.GetParent(parentLanguageId, out parentLanguageId))
            {
                languageIdList.Add(parentLanguageId);
            }

            return languageIdList.Count;
        }
    }
}
