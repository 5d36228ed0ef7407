/*
 * Removes CAD data from the database, either all of it at once or by project, variant, storey,
 * object or object list. ResetDatabase truncates a fixed set of CAD tables through ResetTable,
 * resets each table's last-id entry, and then deletes the project-mapping rows of several option
 * and material-mapping collections. The targeted path runs DeleteProject → DeleteVariant →
 * DeleteStoreyData → DeleteObjectListData → DeleteObjectValues and DeleteObjectRelations. Most of
 * these steps share the transaction that their caller started, but DeleteObjectRelations and each
 * DeleteVariant call commit on their own. Each transactional method cancels a still-active
 * transaction on failure and rethrows. ResetPreviews clears picture references and picture rows
 * with two plain SQL commands.
 */
using System;
using System.Collections.Generic;
using CutilDotNet.Util;
using utilUIDotNet;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Class that implements cad database service methods for reset
    /// </summary>
    public class AcDatabaseReset : AcDatabase
    {
        /// <summary>
        /// Only delegates to the base constructor; the class keeps no state of its own.
        /// </summary>
        public AcDatabaseReset() : base() {}

        /// <summary>
        /// Resets the database.
        /// </summary>
        public void ResetDatabase()
        {
            // Each call truncates one table independently. ResetTable logs its own failures
            // instead of throwing, so the following calls still run even when an earlier table
            // could not be truncated.
            ResetTable(DB.Get().DataProviderCadObjectAttribute);
            ResetTable(DB.Get().DataProviderCadObjectAttrTree);
            ResetTable(DB.Get().DataProviderCadObjectCost);
            ResetTable(DB.Get().DataProviderCadObjectFormula);
            ResetTable(DB.Get().DataProviderCadObjectFormulaGroundObject);
            ResetTable(DB.Get().DataProviderCadObjectGeometry);
            ResetTable(DB.Get().DataProviderCadObjectGroup);
            ResetTable(DB.Get().DataProviderCadObjectPreview);
            ResetTable(DB.Get().DataProviderCadObjectRelation);
            ResetTable(DB.Get().DataProviderCadObjectValue);
            ResetTable(DB.Get().DataProviderCadPicture);
            ResetTable(DB.Get().DataProviderCadSubstUnknown);
            ResetTable(DB.Get().DataProviderCadModification);
            ResetTable(DB.Get().DataProviderCadObject);
            ResetTable(DB.Get().DataProviderCadPreviewType);
            ResetTable(DB.Get().DataProviderCadDocuText);
            ResetTable(DB.Get().DataProviderCadGuidMapping);
            ResetTable(DB.Get().DataProviderCadIfcMapping);
            ResetTable(DB.Get().DataProviderValvaTray);
            ResetTable(DB.Get().DataProviderCadBuilding);
            ResetTable(DB.Get().DataProviderCost);
            ResetTable(DB.Get().DataProviderCadVariant);
            ResetTable(DB.Get().DataProviderCadProject);
            ResetTable(DB.Get().DataProviderCadProjectAttribute);
            ResetTable(DB.Get().DataProviderCadProjectOverride);
            ResetTable(DB.Get().DataProviderCadProjectValue);
            ResetTable(DB.Get().DataProviderCadCamera);
            // Unlike the truncates above, these five steps delete only the rows selected by
            // SelectProjectMappings, each in its own transaction. They rethrow on failure, which
            // stops the steps that follow.
            ResetCadOptionProject();
            ResetCadOptionProjectPreset();
            ResetMatProdMapping();
            ResetMatProdMappingRank();
            ResetMatProdMappingProjectPreset();
        }

        /// <summary>
        /// Builds the TRUNCATE statement by concatenating the provider's TableName. It then asks
        /// DataProviderCadLastId to reset its entry for the same provider.
        /// </summary>
        private void ResetTable(DataProviderTableCad provider)
        {
            try
            {
                this.ExecuteCommand("TRUNCATE TABLE " + provider.TableName);
                // Reached only when the truncate did not throw, so a failed truncate leaves the
                // last-id entry as it was.
                DB.Get().DataProviderCadLastId.ResetTable(provider);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed so that ResetDatabase can go on with the
                // next table.
                AppLogging.LogException(ex);
            }
        }

        /// <summary>
        /// The same shape repeats in the four methods below: start, select, delete and commit in
        /// one transaction. On error the transaction is cancelled if it is still active, and the
        /// exception is rethrown.
        /// </summary>
        private void ResetCadOptionProject()
        {
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var collection = DB.Get().NewDataCollectionCadOptionProject();
                // The select runs without the transaction; only the Delete of the selected rows is
                // enlisted in it.
                collection.SelectProjectMappings();
                collection.Delete(transaction);
                transaction.Commit();
            }
            catch (System.Exception)
            {
                // Cancel is called only while the transaction is still active, for example when
                // the failure happened before Commit ended it.
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        private void ResetCadOptionProjectPreset()
        {
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var collection = DB.Get().NewDataCollectionCadOptionProjectPreset();
                collection.SelectProjectMappings();
                collection.Delete(transaction);
                transaction.Commit();
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        private void ResetMatProdMapping()
        {
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var collection = DB.Get().NewDataCollectionMatProdMapping();
                collection.SelectProjectMappings();
                collection.Delete(transaction);
                transaction.Commit();
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        private void ResetMatProdMappingRank()
        {
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var collection = DB.Get().NewDataCollectionMatProdMappingRank();
                collection.SelectProjectMappings();
                collection.Delete(transaction);
                transaction.Commit();
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        private void ResetMatProdMappingProjectPreset()
        {
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var collection = DB.Get().NewDataCollectionMatProdMappingProjectPreset();
                collection.SelectProjectMappings();
                collection.Delete(transaction);
                transaction.Commit();
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        /// <summary>
        /// Deletes an object (and all child objects) inside the database by cad Id
        /// </summary>
        /// <param name="cadDbKey">cad database key (unique inside all projects)</param>
        internal void DeleteObject(int projectId, int variantId, string cadDbKey, ref List<string> deletedObjectList)
        {
            // A single transaction covers both the object data and the object rows. The relation
            // deletions triggered below commit separately.
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();

                // get object id(s) by cad id
                var collection = DB.Get().NewDataCollectionCadObject();
                // Several rows can match one cad key within the given project and variant. Each
                // row's id, and the ids of its children, are gathered into one list.
                collection.SelectObjectByCadId(projectId, variantId, cadDbKey);
                List<int> objectIdList = new List<int>();
                for (int i = 0; i < collection.Count; i++)
                {
                    // GetChildrenOfObject receives the same list by reference, so child ids are
                    // appended after their parent's id.
                    objectIdList.Add(collection[i].ObjectId.Value);
                    // get object id of child objects
                    GetChildrenOfObject(collection[i].ObjectId.Value, ref objectIdList);
                }

                // Dependent data is removed before the object rows themselves are deleted further
                // down.
                DeleteObjectListData(transaction, objectIdList);

                // return cad id list of all objects to be deleted
                collection.Clear();
                // Reselecting by the full id list also returns the child rows. As a result,
                // deletedObjectList gets the cad id of every object about to be removed. The
                // caller's list is appended to, not cleared.
                collection.SelectObjects(objectIdList);
                for (int i = 0; i < collection.Count; i++)
                {
                    deletedObjectList.Add(collection[i].CadId.Value);
                }

                // delete object list
                collection.Delete(transaction);

                // Commits only the data and object-row deletions. Relations removed by
                // DeleteObjectRelations were already committed in their own transactions.
                transaction.Commit();
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        /// <summary>
        /// Deletes relations of all objects having the object id given.
        /// </summary>
        /// <param name="objectId"></param>
        private void DeleteObjectRelations(int objectId)
        {
            // Opens its own transaction even when it is called from DeleteObjectListData while the
            // caller's transaction is still open.
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();

                // first set IS_UNIQUE to true for all other objects sharing the same relationship
                var myObjectRelations = DB.Get().NewDataCollectionCadObjectRelation();
                myObjectRelations.SelectByObjectId(objectId);
                for (int i = 0; i < myObjectRelations.Count; i++)
                {
                    var otherObjectRelations = DB.Get().NewDataCollectionCadObjectRelation();
                    // For each object that this one points to through ObjectId2, the code finds
                    // the relations from other objects to that same target. Example: if objects 5
                    // and 7 both relate to 9 and object 5 is deleted, exactly one row (7→9)
                    // remains, and it is marked unique. If 7 and 8 also both relate to 9, the
                    // count is 2 and nothing is changed.
                    otherObjectRelations.SelectByObjectId2NotObjectId(myObjectRelations[i].ObjectId2.Value, objectId);
                    if (otherObjectRelations.Count == 1)
                    {
                        otherObjectRelations[0].IsUnique.Value = true;
                        otherObjectRelations[0].Save(transaction);
                    }
                }

                // now delete from object relation table
                myObjectRelations.Delete(transaction);
                // Reuses the collection to remove the rows in which the object appears on the
                // ObjectId2 side. Together with the Delete above, this removes relations in both
                // directions.
                myObjectRelations.SelectByObjectId2(objectId);
                myObjectRelations.Delete(transaction);

                transaction.Commit();
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }

        }

        /// <summary>
        /// Deletes values of all objects given.
        /// </summary>
        /// <param name="transaction">transaction</param>
        /// <param name="objectIdList">list of object identifiers to delete their values</param>
        private void DeleteObjectValues(Transaction transaction, List<int> objectIdList)
        {
            // Works inside the caller's transaction. On failure it cancels that transaction
            // itself, so when the caller's catch block runs it finds the transaction no longer
            // active.
            try
            {
                //first delete geometry
                var objectValues = DB.Get().NewDataCollectionCadObjectValue();
                objectValues.SelectByObjectIdList(objectIdList);
                // Geometry rows are found through the selected value rows. They are therefore
                // deleted before the values that identify them.
                DB.Get().DataProviderCadObjectGeometry.DeleteByObjectValueIdList(transaction, objectValues);

                //then delete values
                DB.Get().DataProviderCadObjectValue.DeleteByObjectIdList(transaction, objectIdList);
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
     }

        /// <summary>
        /// Deletes a project
        /// </summary>
        /// <param name="projectId">Identifier of project</param>
        public void DeleteProject(int projectId)
        {
            // first delete all variants of project
            var projects = DB.Get().NewDataCollectionCadProject();
            // The project rows are selected once and deleted at the end of this method. The loop
            // only uses them to find their variants.
            projects.SelectByProjectId(projectId);
            for (int i = 0; i < projects.Count; i++)
            {
                // delete all objects inside the variant
                var variants = DB.Get().NewDataCollectionCadVariant();
                variants.SelectByProjectId(projects[i].ProjectId.Value);
                for (int j = 0; j < variants.Count; j++)
                {
                    // Each DeleteVariant call starts and commits its own transaction. Variants
                    // already deleted stay deleted if a later variant or the project transaction
                    // below fails.
                    DeleteVariant(projectId, variants[j].Name.Value);
                }
            }

            // This second transaction removes the project-level rows only after all of the
            // project's variants have been handled.
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();

                // delete all options
                var cadOptions = DB.Get().NewDataCollectionCadOptionProject();
                // Options, attributes, overrides, user values and material mappings are all
                // selected by project id. They are deleted before the project rows themselves.
                cadOptions.SelectByProjectId(projectId);
                cadOptions.Delete(transaction);

                var cadOptionsPreset = DB.Get().NewDataCollectionCadOptionProjectPreset();
                cadOptionsPreset.SelectByProjectId(projectId);
                cadOptionsPreset.Delete(transaction);

                // delete all attributes
                var cadAttributes = DB.Get().NewDataCollectionCadProjectAttribute();
                cadAttributes.Select(projectId);
                cadAttributes.Delete(transaction);

                // delete all overrides
                var cadOverrides = DB.Get().NewDataCollectionCadProjectOverride();
                cadOverrides.Select(projectId);
                cadOverrides.Delete(transaction);

                // delete all user values
                var cadUserValues = DB.Get().NewDataCollectionCadProjectValue();
                cadUserValues.Select(projectId);
                cadUserValues.Delete(transaction);

                // delete all material mappings
                var mapping = DB.Get().NewDataCollectionMatProdMapping();
                mapping.Select(projectId);
                mapping.Delete(transaction);
                var mappingPreset = DB.Get().NewDataCollectionMatProdMappingProjectPreset();
                mappingPreset.Select(projectId);
                mappingPreset.Delete(transaction);

                // finally delete project
                projects.Delete(transaction);

                // Commits the project-level deletions together. The variant deletions were
                // committed earlier, separately.
                transaction.Commit();
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        /// <summary>
        /// Delete a variant.
        /// </summary>
        /// <param name="projectId">Identifier of project</param>
        /// <param name="variant">Name of variant</param>
        public void DeleteVariant(int projectId, string variant)
        {
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                var variants = DB.Get().NewDataCollectionCadVariant();
                // Matches variants by project and name. All of the following deletions use each
                // matched variant's id.
                variants.SelectByProjectIdName(projectId, variant);
                for (int i = 0; i < variants.Count; i++)
                {
                    // delete all modifications
                    DB.Get().DataProviderCadModificationBase.DeleteByProjectIdVariantId(transaction, projectId, variants[i].VariantId.Value);
                    // Modifications, unknown substitutions and costs are deleted by variant before
                    // the buildings and storeys.
                    DB.Get().DataProviderCadSubstUnknown.DeleteByProjectIdVariantId(transaction, projectId, variants[i].VariantId.Value);
                    DB.Get().DataProviderCost.DeleteByVariantId(transaction, variants[i].VariantId.Value);

                    // delete all cad documents
                    var cadDocuments = DB.Get().NewDataCollectionCadBuilding();
                    cadDocuments.SelectByProjectIdVariantId(projectId, variants[i].VariantId.Value);
                    for (int j = 0; j < cadDocuments.Count; j++)
                    {
                        var cadDocumentStoreys = DB.Get().NewDataCollectionValvaTray();
                        // For each building, the storeys are selected so that each storey's
                        // objects can be removed before the storey rows of that building are
                        // deleted.
                        cadDocumentStoreys.SelectByBuildingId(cadDocuments[j].BuildingId.Value);
                        for (int k = 0; k < cadDocumentStoreys.Count; k++)
                        {
                            // delete all objects inside the storey
                            DeleteStoreyData(transaction, cadDocumentStoreys[k].StoreyId.Value);
                        }
                        // delete all storeys inside the document
                        DB.Get().DataProviderValvaTray.DeleteByBuildingId(transaction, cadDocuments[j].BuildingId.Value);
                    }
                    // Buildings are deleted only after their storeys and the objects inside them.
                    DB.Get().DataProviderCadBuilding.DeleteByProjectIdVariantId(transaction, projectId, variants[i].VariantId.Value);

                    // delete all mappings
                    DB.Get().DataProviderCadGuidMapping.DeleteByProjectIdVariantId(transaction, projectId, variants[i].VariantId.Value);
                    // GUID and IFC mappings are removed per project and variant in the same
                    // transaction.
                    DB.Get().DataProviderCadIfcMapping.DeleteByProjectIdVariantId(transaction, projectId, variants[i].VariantId.Value);

                    // delete all cameras
                    DB.Get().DataProviderCadCamera.DeleteByProjectIdVariantId(transaction, projectId, variants[i].VariantId.Value);

                }

                // delete variant
                variants.Delete(transaction);

                // One commit covers every matched variant. A failure in any of them cancels the
                // deletions made for all of them in this call.
                transaction.Commit();
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        /// <summary>
        /// Deletes all cad objects inside a storey.
        /// </summary>
        /// <param name="transaction">Database transaction</param>
        /// <param name="storeyId">identifier of the storey</param>
        internal void DeleteStoreyData(Transaction transaction, int storeyId)
        {
            // Uses the caller's transaction and does not commit it.
            try
            {
                // get object id(s) by storey id
                var collection = DB.Get().NewDataCollectionCadObject();
                collection.SelectByStoreyId(storeyId);
                // An empty storey skips the object-data deletion, but DeleteByStoreyId below still
                // runs.
                if (collection.Count > 0)
                {
                    // collect object id(s)
                    List<int> objectIdList = new List<int>();
                    for (int i = 0; i < collection.Count; i++)
                    {
                        // Only the storey's own objects are collected here, unlike DeleteObject,
                        // which also gathers child objects.
                        objectIdList.Add(collection[i].ObjectId.Value);
                    }

                    // delete all objects list
                    DeleteObjectListData(transaction, objectIdList);
                }
                // delete the objects of the storey
                DB.Get().DataProviderCadObject.DeleteByStoreyId(transaction, storeyId);
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        /// <summary>
        /// Deletes all data of the cad objects contained in the list.
        /// </summary>
        /// <param name="transaction">database transaction</param>
        /// <param name="objectIdList">list of object identifiers</param>
        private void DeleteObjectListData(Transaction transaction, List<int> objectIdList)
        {
            // Deletes per-object data from each table by the id list, ending with the values and
            // their geometry. All of these share the given transaction.
            try
            {
                // delete all attributes
                DB.Get().DataProviderCadObjectAttribute.DeleteByObjectIdList(transaction, objectIdList);

                // delete all attribute groups
                DB.Get().DataProviderCadObjectAttrTree.DeleteByObjectIdList(transaction, objectIdList);

                // delete all costs
                DB.Get().DataProviderCadObjectCost.DeleteByObjectIdList(transaction, objectIdList);

                // delete all formulas
                DB.Get().DataProviderCadObjectFormulaBase.DeleteByObjectIdList(transaction, objectIdList);

                // delete all ground objects
                DB.Get().DataProviderCadObjectFormulaGroundObject.DeleteByObjectIdList(transaction, objectIdList);

                // delete object groups
                DB.Get().DataProviderCadObjectGroup.DeleteByIdList(transaction, objectIdList);

                // delete object previews
                DB.Get().DataProviderCadObjectPreview.DeleteByObjectIdList(transaction, objectIdList);

                // delete object values
                DeleteObjectValues(transaction, objectIdList);

            }
            catch (System.Exception)
            {
                // A failure cancels the shared transaction before rethrowing, so the relation loop
                // below is not reached.
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }

            // delete object relations
            foreach (var objectId in objectIdList)
            {
                // Runs after the try block. Each object's relations are removed and committed
                // through DeleteObjectRelations in a separate transaction, while the caller's
                // transaction is still open.
                DeleteObjectRelations(objectId);
            }
        }

        /// <summary>
        /// Deletes all cad objects contained in the list together with their data.
        /// </summary>
        /// <param name="objectIdList_">list of object identifiers</param>
        internal void DeleteObjectList(List<int> objectIdList_)
        {
            // Deletes the object data first, then the object rows, all within this one
            // transaction. The relation deletions inside DeleteObjectListData commit on their own.
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();

                // delete all object data
                DeleteObjectListData(transaction, objectIdList_);
              
                // delete object list
                DB.Get().DataProviderCadObject.DeleteByObjectIdList(transaction, objectIdList_);

                // If the object-row deletion fails, the data deletions are cancelled with it.
                // Relations that were already removed stay removed.
                transaction.Commit();
            }
            catch (System.Exception)
            {
                if (transaction.Active)
                    transaction.Cancel();
                throw;
            }
        }

        /// <summary>
        /// Resets all pictures.
        /// </summary>
        public void ResetPreviews()
		{
			// Clears the picture id of every preview type before deleting all picture rows. The
			// two commands run without a shared transaction, so each one takes effect on its own.
			ExecuteCommand("UPDATE calrorex_cad_preview_type SET PICTURE_ID = 0");
            ExecuteCommand("DELETE FROM calrorex_cad_picture");
        }
	}
}
