/*
 * Persists and queries the calculation side of CAD drawings: projects, variants, buildings,
 * storeys and CAD objects keyed by their CAD key, plus per-object values, formulas, attributes,
 * attribute trees, relations, groups, IFC guid mappings, substitutions and modification records.
 * Most methods follow one shape: select rows through a collection from DB.Get(), then change them
 * inside a transaction that is cancelled and rethrown on failure. A re-import runs in phases:
 * IdentifyExistingReportData queues the stored ids, AddObject and MarkObjectsAsExisting strike
 * objects reported again, and DeleteObsoleteReportData removes what remains. Values, formulas and
 * attributes are buffered per object registered by AddObject and handed on only when
 * CommitObjectData runs. Init must run first because it creates the collections the lookups reuse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

using CutilDotNet.Types;
using CutilDotNet.Translation;
using CutilDotNet.Util;

namespace arDotNet.Provider.Cad
{
	/// <summary>
	/// State built by one call is consumed by later ones: the id lists, the object buffers and the
	/// statistics below persist between method calls until ResetExistingReportData,
	/// CommitObjectData or ClearModificationStatistics empty them.
	/// </summary>
	public class AcDatabaseCalc : AcDatabase
	{
	// properties : public

			public AcDatabaseReset DatabaseReset { get; private set; }

	// methods : public

			public override bool Init(string schema, int majorVersion, int majorVersionExt, DbInterfaceDotNet.Layer.DatabaseConnection.DatabaseType databaseType, string connectionString, string infoConnectionString, string languageName, bool maintenance)
			{
				// Base initialization runs first; DatabaseReset is created only when it succeeded,
				// so DeleteObsoleteReportData, DeleteObsoleteStoreyData and DeleteObject need a
				// successful Init.
				bool ok = base.Init(schema, majorVersion, majorVersionExt, databaseType, connectionString, infoConnectionString, languageName, maintenance);

				DatabaseReset = ok ? new AcDatabaseReset() : null;

				// The shared collections are created whether or not base initialization succeeded;
				// each one serves the method named in its field and is reselected on every call,
				// so each call overwrites the selection of the previous one.
				cadDocuTextColl_GetDocuNumber = DB.Get().NewDataCollectionCadDocuText();
				cadDocuTextColl_InitializeDocuNumberCounter = DB.Get().NewDataCollectionCadDocuText();
				cadObjectColl_AddObject = DB.Get().NewDataCollectionCadObject();			// ensures locking of the database function at the time a calc database is opened
				cadObjectRelationColl_AddObjectObjectRelation = DB.Get().NewDataCollectionCadObjectRelation();
				cadAttributeValueColl_GetAttributeValueId = DB.Get().NewDataCollectionCadAttributeValue();			// ensures locking of the database function at the time a calc database is opened
				cadObjectValueColl_GetObjectValue = DB.Get().NewDataCollectionCadObjectValue();
				cadSurrogateColl = DB.Get().NewDataCollectionCadSurrogate();

				return ok;
			}

			/// <summary>
			/// Returns the id of the first attribute value matching the object kind, attribute and
			/// text, or 0 when the selection is empty.
			/// </summary>
			public int GetAttributeValueId(int objectKindId, int attributeId, string attributeValue)
			{
				int id = 0;
				cadAttributeValueColl_GetAttributeValueId.SelectByObjectKindIdAttributeId(objectKindId, attributeId, attributeValue, 0);
				if (cadAttributeValueColl_GetAttributeValueId.Count > 0)
					id = cadAttributeValueColl_GetAttributeValueId[0].AttributeValueId.Value;

				return id;
			}

			/// <summary>
			/// Picks the master language when neutralName is set and the current database language
			/// otherwise. It reuses the collection of GetAttributeValueId and so replaces that
			/// selection; returns false with a null string when no row exists.
			/// </summary>
			private bool GetAttributeValue(int attributeValueId, bool neutralName, out string attributeValue)
			{
				attributeValue = null;
				int languageId = neutralName ? Languages.MasterLanguageId : DB.Get().LanguageInfo.Id;
				cadAttributeValueColl_GetAttributeValueId.SelectByAttributeValueId(attributeValueId, languageId);
				if (cadAttributeValueColl_GetAttributeValueId.Count > 0)
					attributeValue = cadAttributeValueColl_GetAttributeValueId[0].Name.Value;

				return attributeValue != null;
			}

			/// <summary>
			/// Walks the languages in LanguageInfoList order and takes each value id from the first
			/// language that has it, e.g. a value present in two languages gets its name from the
			/// earlier one. Ids already in attrValueIdList, including ones the caller passed in,
			/// are skipped, and the two lists stay index-aligned. The result is the total id count,
			/// not the number added.
			/// </summary>
			public int GetAttributeValues(int objectKindId, int attributeId, ref List<string> attrValueList, ref List<int> attrValueIdList)
			{
				DataCollectionCadAttributeValue coll_ = DB.Get().NewDataCollectionCadAttributeValue();
				coll_.SelectAttributeValues(objectKindId, attributeId, DB.Get().LanguageInfoList);

				foreach (LanguageInfo languageInfo in DB.Get().LanguageInfoList)
				{
					foreach (DataObjectCadAttributeValue dataObject in coll_)
						if (dataObject.LanguageId.Value == languageInfo.Id && !attrValueIdList.Contains(dataObject.AttributeValueId.Value))
						{
							attrValueList.Add(dataObject.Name.Value);
							attrValueIdList.Add(dataObject.AttributeValueId.Value);
						}
				}
				return attrValueIdList.Count;
			}

			/// <summary>
			/// The caller's list is cleared, then filled with distinct craft ids of deleted crafts;
			/// rows repeated per language collapse to one entry.
			/// </summary>
			public int GetDeletedCrafts(ref List<int> deletedCraftIdList)
			{
				DataCollectionCadCraft coll_ = DB.Get().NewDataCollectionCadCraft();
				deletedCraftIdList.Clear();
				coll_.SelectDeleted(DB.Get().LanguageInfoList);
				foreach (DataObjectCadCraft dataObject in coll_)
					if (!deletedCraftIdList.Contains(dataObject.CraftId.Value))
						deletedCraftIdList.Add(dataObject.CraftId.Value);

				return deletedCraftIdList.Count;
			}

			/// <summary>
			/// While this dictionary is set, GetDocuNumber reads stored numbers from it instead of
			/// querying object rows.
			/// </summary>
			public void InitDocuNumberDictionary(int projectId, int variantId)
			{
				docuNumberDictionary = new DocuNumberDictionary();
				docuNumberDictionary.Load(projectId, variantId);
			}

			/// <summary>
			/// Setting the field to null switches GetDocuNumber back to the database lookup;
			/// calling this before InitDocuNumberDictionary dereferences null.
			/// </summary>
			public void ClearDocuNumberDictionary()
			{
				docuNumberDictionary.Clear();
				docuNumberDictionary = null;
			}

			/// <summary>
			/// Returns a stored documentation number when the CAD key is known with the same object
			/// kind, a newly drawn counter value when firstNotLast asks for one, or
			/// currentDocuNumber unchanged. A zero current number or a non-empty key takes the
			/// first branch; otherwise a positive current number with firstNotLast lifts the stored
			/// counter to it so later draws do not reuse it.
			/// </summary>
			public int GetDocuNumber(int projectId, int variantId, int storeyId, int objectKindId, string cadDbKey, bool firstNotLast, int currentDocuNumber)
			{
				int id = currentDocuNumber;

				bool hasCounterForObjectKind = false;
				// Example: current 0 with an unknown key ensures a counter row and, with
				// firstNotLast, draws a new number; current 7 with an empty key skips to the
				// counter-raising branch.
				if (id == 0 || !string.IsNullOrEmpty(cadDbKey))
				{
					if (!string.IsNullOrEmpty(cadDbKey))
					{
						DocuNumber docuNumber = null;
						// Without a loaded dictionary the object row is searched by key over the
						// whole variant when storeyId is 0 and within that storey otherwise; the
						// object kind is kept with the number so a kind change can be detected.
						if (docuNumberDictionary == null)
						{
							// AutoCAD-Zeichnung wurde geladen
							DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
							if (storeyId == 0)
								coll_.SelectObjectByCadId(projectId, variantId, cadDbKey);
							else
								coll_.SelectObject(cadDbKey, storeyId);

							if (coll_.Count > 0)
								docuNumber = new DocuNumber(coll_[0].DocuText.Value, coll_[0].ObjectKindId.Value);
						}
						else
						{
							// Importdaten einer IFC-Datei werden gesichtet
							if (!docuNumberDictionary.TryGetValue(cadDbKey, out docuNumber))
								docuNumber = null;
						}

						if (docuNumber != null)
						{
							// A stored number is used only while the object kind still matches;
							// after a kind change id stays at currentDocuNumber, and if that is 0
							// a new number is drawn below.
							if (docuNumber.ObjectKindId == objectKindId)
								id = firstNotLast ? docuNumber.First : docuNumber.Last;
						}
						else
						{
							// An unknown key ensures the counter row exists; the flag stops the
							// block below from checking a second time.
							InitializeDocuNumberCounter(projectId, variantId, storeyId, objectKindId);
							hasCounterForObjectKind = true;
						}
					}

					// Only a first-number request draws a new number; asking for the last number
					// of an unknown object returns 0 or currentDocuNumber.
					if (id == 0 && firstNotLast)
					{
						if (!hasCounterForObjectKind)
							InitializeDocuNumberCounter(projectId, variantId, storeyId, objectKindId);

						// The drawn value is read back as LastDocuNr of the first row left in the
						// shared collection; if there is no row, id stays 0.
						cadDocuTextColl_GetDocuNumber.GetNewDocuTextNumber(projectId, variantId, storeyId, objectKindId);

						if (cadDocuTextColl_GetDocuNumber.Count > 0)
							id = cadDocuTextColl_GetDocuNumber[0].LastDocuNr.Value;
					}
				}
				else if (currentDocuNumber > 0 && firstNotLast)
				{
					InitializeDocuNumberCounter(projectId, variantId, storeyId, objectKindId);

					cadDocuTextColl_GetDocuNumber.Select(projectId, variantId, storeyId, objectKindId);
					// The counter only moves upward: stored 12 with current 15 writes 15, while
					// stored 20 with current 15 writes nothing.
					if (cadDocuTextColl_GetDocuNumber.Count > 0 && cadDocuTextColl_GetDocuNumber[0].LastDocuNr.Value < currentDocuNumber)
					{
						Transaction transaction = DB.Get().NewTransaction();
						try
						{
							transaction.Start();

							cadDocuTextColl_GetDocuNumber[0].LastDocuNr.Value = currentDocuNumber;
							cadDocuTextColl_GetDocuNumber[0].Save(transaction);

							transaction.Commit();
						}
						catch (Exception)
						{
							// Cancel only while the transaction is still active, then rethrow so
							// the caller sees the original exception; the same pattern recurs in
							// every writing method here.
							if (transaction.Active)
								transaction.Cancel();

							throw;
						}
					}
				}
				return id;
			}

			/// <summary>
			/// Returns the stored surrogate id for a name; a missing name is inserted and answered
			/// with 1 when ignoreNull is set and 0 otherwise. After the first call a row exists, so
			/// later SetSurrogateId calls update rather than insert.
			/// </summary>
			public int GetSurrogateId(int projectId, int variantId, string objectName, bool ignoreNull)
			{
				int id = ignoreNull ? 1 : 0;

				cadSurrogateColl.Select(projectId, variantId, objectName);

				if (cadSurrogateColl.Count > 0)
					id = cadSurrogateColl[0].SurrogateId.Value;
				else
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						DataObjectCadSurrogate dataObject = new DataObjectCadSurrogate(cadSurrogateColl)
						{
							ProjectId     = { Value = projectId },
							VariantId     = { Value = variantId },

							ObjectName    = { Value = objectName },
							SurrogateId   = { Value = id }
						};
						dataObject.Save(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
				return id;
			}

			/// <summary>
			/// Keeps the larger id: an existing row is only raised, e.g. stored 4 and given 9
			/// writes 9, while stored 9 and given 4 writes nothing; a missing row is inserted with
			/// the given value.
			/// </summary>
			public void SetSurrogateId(int projectId, int variantId, string objectName, int surrogateId)
			{
				cadSurrogateColl.Select(projectId, variantId, objectName);

				if (cadSurrogateColl.Count > 0)
				{
					if (cadSurrogateColl[0].SurrogateId.Value < surrogateId)
					{
						Transaction transaction = DB.Get().NewTransaction();
						try
						{
							transaction.Start();

							cadSurrogateColl[0].SurrogateId.Value = surrogateId;
							cadSurrogateColl[0].Save(transaction);

							transaction.Commit();
						}
						catch (Exception)
						{
							if (transaction.Active)
								transaction.Cancel();

							throw;
						}
					}
				}
				else
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						DataObjectCadSurrogate dataObject = new DataObjectCadSurrogate(cadSurrogateColl)
						{
							ProjectId     = { Value = projectId },
							VariantId     = { Value = variantId },

							ObjectName    = { Value = objectName },
							SurrogateId   = { Value = surrogateId }
						};
						dataObject.Save(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}

			/// <summary>
			/// Removes every surrogate row of the project variant in one provider call inside one
			/// transaction, bypassing cadSurrogateColl.
			/// </summary>
			public void DeleteAllSurrogateIds(int projectId, int variantId)
			{
				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					DB.Get().DataProviderCadSurrogate.DeleteSurrogateIds(transaction, projectId, variantId);

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
			}


	// methods : private
	
			private bool IsDoubleValueValid(double value, out string error)
			{
				// NaN and each infinity return false with a fixed text used in the log message;
				// finite values return true with an empty error.
				if (double.IsNaN(value))
				{
					error = "NaN";
					return false;
				}
				if (double.IsNegativeInfinity(value))
				{
					error = "NegativeInfinity";
					return false;
				}
				if (double.IsPositiveInfinity(value))
				{
					error = "PositiveInfinity";
					return false;
				}
				if (double.IsInfinity(value))
				{
					error = "Infinity";
					return false;
				}

				error = "";
				return true;
			}

			/// <summary>
			/// Ensures a counter row exists for project, variant, storey and object kind, starting
			/// at 0, so the draw and the raise in GetDocuNumber have a row to act on; an existing
			/// row is left untouched.
			/// </summary>
			private void InitializeDocuNumberCounter(int projectId, int variantId, int storeyId, int objectKindId)
			{
				cadDocuTextColl_InitializeDocuNumberCounter.Select(projectId, variantId, storeyId, objectKindId);
				if (cadDocuTextColl_InitializeDocuNumberCounter.Count == 0)
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						DataObjectCadDocuText dataObject = new DataObjectCadDocuText(cadDocuTextColl_InitializeDocuNumberCounter)
						{
							ProjectId   = { Value = projectId },
							VariantId   = { Value = variantId },

							StoreyId    = { Value = storeyId },
							ObjectKindId = { Value = objectKindId },

							LastDocuNr  = { Value = 0 }
						};
						dataObject.Save(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}

			/// <summary>
			/// Inserts or updates the object row for a CAD key and registers an empty ObjectData
			/// buffer under its id, which the value, formula, attribute and tree methods require. A
			/// positive objectId selects by id, otherwise the key is looked up in the storey; two
			/// or more matches throw before saving. A queued existing object loses its stored
			/// formula results, has its children queued as sub-objects and is struck from both
			/// pending-delete lists.
			/// </summary>
			public int AddObject(string cadDbKey, long cadTime, int objectId, int objectKindId, string previewType, string docuText, int storeyId, int parentId)
			{
				DataObjectCadObject dataObject;
				int dbId = 0;

				if (objectId > 0)
					cadObjectColl_AddObject.SelectByObjectId(objectId);
				else
					cadObjectColl_AddObject.SelectObject(cadDbKey, storeyId);  // IFC

				// The transaction starts before the branches so the formula deletion, the object
				// save and the preview share one commit.
				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();
					if (cadObjectColl_AddObject.Count == 0)
					{
						dataObject = new DataObjectCadObject(cadObjectColl_AddObject);
						// A new object draws a fresh id before its fields are set; that id is what
						// the method returns.
						dataObject.ObjectId.NewId();

						if (recordModStatistics_)
							newObjects_.Add(cadDbKey);
					}
					else if (cadObjectColl_AddObject.Count == 1)
					{
						dataObject = cadObjectColl_AddObject[0];
						if (objectIdList_.Contains(dataObject.ObjectId.Value) ||    // for IFC this seems to solve the problem of missing objects (e.g. all insulation layers)
							subObjectIdList_.Contains(dataObject.ObjectId.Value))    // for IFC also subobjects must be searched
						{
							// Alle Ergebnisdaten zum Objekt müssen gelöscht werden da möglicherweise die Geometrie gewechselt hat...
							DB.Get().DataProviderCadObjectFormulaBase.DeleteByObjectId(transaction, dataObject.ObjectId.Value);

							// Children go into subObjectIdList_ so those the import no longer
							// reports are removed by DeleteObsoleteSubObjects; children reported
							// again are struck when their own AddObject runs.
							IdentifyExistingSubObjects(dataObject.ObjectId.Value);
						}
						objectIdList_.RemoveAll(id => id == dataObject.ObjectId.Value);     // not a live list, the real object has been reported again
						subObjectIdList_.RemoveAll(id => id == dataObject.ObjectId.Value);  // not a live list, the real object has been reported again

						// New objects are recorded by the incoming key, modified ones by the key
						// stored before this update; they differ only when the lookup went by
						// objectId.
						if (recordModStatistics_)
							modifiedObjects_.Add(dataObject.CadId.Value);
					}
					else
					{
						throw new ApplicationException("no unique object with cadDbKey " + cadDbKey);
					}

					dbId = dataObject.ObjectId.Value;

					dataObject.CadId.Value       = cadDbKey;
					dataObject.CadTime.Value     = cadTime;
					dataObject.DocuText.Value    = docuText;
					dataObject.ObjectKindId.Value = objectKindId;
					dataObject.ParentId.Value    = parentId;
					dataObject.StoreyId.Value    = storeyId;

					dataObject.Save(transaction);

					// The preview is written inside the same transaction and only when a preview
					// type is given.
					if (!string.IsNullOrEmpty(previewType))
						AddObjectPreview(transaction, dbId, objectKindId, previewType);

					transaction.Commit();

					// The buffer is registered only after the commit, so a failed save leaves no
					// entry; a second AddObject for the same id replaces the buffer, discarding
					// data collected in it so far, and logs a warning.
					if (objectDataDictionary_.ContainsKey(dbId))
					{
						AppLogging.LogWarning(string.Format("AddObject: ObjectId '{0}' assigned twice!", dbId));

						objectDataDictionary_[dbId] = new ObjectData(dbId);
					}
					else
					{
						objectDataDictionary_.Add(dbId, new ObjectData(dbId));
					}
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
				return dbId;
			}

			/// <summary>
			/// Buffers a value for an object registered by AddObject and returns -1 without effect
			/// otherwise. An existing value for the same object, value kind and craft is reused and
			/// undeleted; otherwise a new row with a fresh id joins the object's value collection.
			/// Nothing is saved here; writing is left to CommitObjectData. The returned id is the
			/// objectValueId that AddObjectValueFormula expects.
			/// </summary>
			public int AddObjectValue(int objectDbId, int valueKindId, int craftId, double value)
			{
				ObjectData objectData;
				if (objectDataDictionary_.TryGetValue(objectDbId, out objectData))
				{
					DataObjectCadObjectValue dataObject = objectData.Values.Find(objectDbId, valueKindId, craftId);
					if (dataObject == null)
					{
						dataObject = new DataObjectCadObjectValue(objectData.Values);
						dataObject.ObjectValueId.NewId();

						dataObject.ObjectId.Value  = objectDbId;
						dataObject.ValueKindId.Value  = valueKindId;
						dataObject.CraftId.Value   = craftId;
					}
					else
					{
						// may happen with IFC
						dataObject.IsDeleted = false;
					}

					string error;
					// Example: a NaN value is stored as 0.0 and logged as FormulaResultIsNotValid
					// with the text NaN and the object and value kind ids.
					if (!IsDoubleValueValid(value, out error))
					{
						value = 0.0;

						string message = string.Format("arDotNet.AcCalcDb.AddObjectValue: {0} (objectDbId == {1} / valueKindId == {2})", error, objectDbId, valueKindId);
						AppLogging.LogRC(ErrorType.FormulaResultIsNotValid, message);
					}

					dataObject.Value.Value   = value;
					return dataObject.ObjectValueId.Value;
				}
				return -1;      // object is not existing
			}
	
			/// <summary>
			/// Queries the shared value collection and does not consult objectDataDictionary_; the
			/// ref arguments keep the caller's values when no row matches.
			/// </summary>
			public bool GetObjectValue(int objectDbId, int valueKindId, int craftId, ref double value, ref int objectValueId)
			{
				bool ok = false;
				cadObjectValueColl_GetObjectValue.SelectByObjectIdValueKindIdCraftId(objectDbId, valueKindId, craftId);
				if (cadObjectValueColl_GetObjectValue.Count > 0)
				{
					value = cadObjectValueColl_GetObjectValue[0].Value.Value;
					objectValueId = cadObjectValueColl_GetObjectValue[0].ObjectValueId.Value;
					ok = true;
				}
				return ok;
			}

			/// <summary>
			/// Buffers one formula row identified by object, value, craft, id and part; calls for
			/// objects not registered by AddObject are silently ignored. An existing row is reused
			/// and undeleted, and a non-finite result becomes 0.0 with a log entry. A null geometry
			/// is stored as an empty array of size 0, which GetGeometry then skips.
			/// </summary>
			public void AddObjectValueFormula(int objectDbId, int objectValueId, int craftId, int id, int part, string docuText, string formula, double value, byte[] geometry)
			{
				ObjectData objectData;
				if (objectDataDictionary_.TryGetValue(objectDbId, out objectData))
				{
					DataObjectCadObjectFormula dataObject = objectData.Formulas.Find(objectDbId, objectValueId, craftId, id, part);
					if (dataObject == null)
					{
						dataObject = new DataObjectCadObjectFormula(objectData.Formulas);

						dataObject.ObjectId.Value = objectDbId;
						dataObject.ObjectValueId.Value = objectValueId;
						dataObject.CraftId.Value   = craftId;
						dataObject.Id.Value  = id;
						dataObject.Part.Value  = part;
					}
					else
					{
						// may happen with IFC
						dataObject.IsDeleted = false;
					}

					string error;
					if (!IsDoubleValueValid(value, out error))
					{
						value = 0.0;

						string message = string.Format("arDotNet.AcCalcDb.AddObjectValueFormula: {0} (objectDbId == {1} / objectValueId == {2} / docuText == \"{3}\")", error, objectDbId, objectValueId, docuText);
						AppLogging.LogRC(ErrorType.FormulaResultIsNotValid, message);
					}

					dataObject.DocuText.Value = docuText;
					dataObject.Formula.Value  = formula;
					dataObject.Value.Value    = value;

					if (geometry != null)
					{
						dataObject.Geometry.Value     = geometry;
						dataObject.GeometrySize.Value = geometry.Length;
					}
					else
					{
						dataObject.Geometry.Value     = new byte[0];
						dataObject.GeometrySize.Value = 0;
					}
				}
			}

			/// <summary>
			/// Stores geometry only: docu text, formula and value are overwritten with empty
			/// strings and 0.0, also on a row already buffered.
			/// </summary>
			public void AddObjectValueFormulaGeometry(int objectDbId, int objectValueId, int craftId, int id, int part, byte[] geometry)
			{
				AddObjectValueFormula(objectDbId, objectValueId, craftId, id, part, string.Empty, string.Empty, 0.0, geometry);
			}

			/// <summary>
			/// The CAD key is part of the lookup, so each distinct ground-object key gets its own
			/// buffered row under the same formula.
			/// </summary>
			public void AddObjectValueFormulaGroundObject(int objectDbId, int objectValueId, int craftId, int id, string cadId)
			{
				ObjectData objectData;
				if (objectDataDictionary_.TryGetValue(objectDbId, out objectData))
				{
					DataObjectCadObjectFormulaGroundObject dataObject = objectData.GroundObjects.Find(objectDbId, objectValueId, craftId, id, cadId);
					if (dataObject == null)
					{
						dataObject = new DataObjectCadObjectFormulaGroundObject(objectData.GroundObjects);

						dataObject.ObjectId.Value = objectDbId;
						dataObject.ObjectValueId.Value = objectValueId;
						dataObject.CraftId.Value   = craftId;
						dataObject.Id.Value  = id;
					}
					else
					{
						// may happen with IFC
						dataObject.IsDeleted = false;
					}

					dataObject.CadId.Value = cadId;
				}
			}

			/// <summary>
			/// Buffers one attribute per object and attribute id, replacing value and value id on
			/// an existing row. A value id of 0 means a non-standard value that GetObjectAttribute
			/// returns as stored text; a nonzero id refers to an attribute value looked up by
			/// language. Returns -1 for an object not registered in the current batch.
			/// </summary>
			public int AddObjectAttribute(int objectDbId, int attributeId, string value, int attributeValueId)
			{
				ObjectData objectData;
				if (objectDataDictionary_.TryGetValue(objectDbId, out objectData))
				{
					DataObjectCadObjectAttribute dataObject = objectData.Attributes.Find(objectDbId, attributeId);
					if (dataObject == null)
					{
						dataObject = new DataObjectCadObjectAttribute(objectData.Attributes);
						dataObject.ObjectAttributeId.NewId();

						dataObject.ObjectId.Value  = objectDbId;
						dataObject.AttributeId.Value  = attributeId;
					}
					else
					{
						// may happen with IFC
						dataObject.IsDeleted = false;
					}

					dataObject.AttributeValueId.Value = attributeValueId;
					dataObject.Value.Value   = value;
					return dataObject.ObjectAttributeId.Value;
				}
				return -1;      // object is not existing
			}

			/// <summary>
			/// Hands each buffer to its Commit and then empties the dictionary, so the buffer
			/// methods return -1 or do nothing until AddObject registers objects again. If a Commit
			/// throws, the loop stops and every entry stays in the dictionary.
			/// </summary>
			public void CommitObjectData()
			{
				foreach (ObjectData objectData in objectDataDictionary_.Values)
				{
					objectData.Commit();
				}
				objectDataDictionary_.Clear();
			}

			/// <summary>
			/// Buffers a tree node keyed by object, parent, type and name; subtype, unit and value
			/// are rewritten on every call. Returns the node id, or -1 for an object not registered
			/// by AddObject.
			/// </summary>
			public int SetAttrTreeNode(int objectDbId, int parentId, string type, int subType, string unit, string name, string value)
			{
				ObjectData objectData;
				if (objectDataDictionary_.TryGetValue(objectDbId, out objectData))
				{
					DataObjectCadObjectAttrTree dataObject = objectData.AttrTreeNodes.Find(objectDbId, parentId, type, name);
					if (dataObject == null)
					{
						dataObject = new DataObjectCadObjectAttrTree(objectData.AttrTreeNodes);
						dataObject.Id.NewId();

						dataObject.ObjectId.Value   = objectDbId;
						dataObject.ParentId.Value   = parentId;
						dataObject.Type.Value       = type;
						dataObject.Name.Value       = name;
					}
					else
					{
						dataObject.IsDeleted = false;
					}

					dataObject.SubType.Value    = subType;
					dataObject.Unit.Value       = unit;
					dataObject.Value.Value      = value;

					return dataObject.Id.Value;
				}
				return -1; // object is not existing
			}

			/// <summary>
			/// Deletes the group rows of the objects on every storey of the variant in one
			/// transaction; storeys for which GetObjectsOfStorey reports nothing are skipped.
			/// </summary>
			public void RemoveObjectGroups(int projectId, int variantId)
			{
				List<int> storeyIdList = new List<int>();
				GetStoreyIdList(projectId, variantId, ref storeyIdList);

				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					foreach (int storeyId in storeyIdList)
					{
						List<int> objectIdList;
						if (GetObjectsOfStorey(storeyId, out objectIdList))
							DB.Get().DataProviderCadObjectGroup.DeleteByIdList(transaction, objectIdList);
					}

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
			}

			/// <summary>
			/// Inserts the group row only when the same id, group and type are absent, so repeated
			/// calls add nothing.
			/// </summary>
			public void AddObjectGroupItem(int id, int groupId, int type)
			{
				DataCollectionCadObjectGroup coll_ = DB.Get().NewDataCollectionCadObjectGroup();
				coll_.Select(id, groupId, type);
				if (coll_.Count == 0)
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						DataObjectCadObjectGroup dataObject = new DataObjectCadObjectGroup(coll_)
						{
							Id       = { Value = id },
							GroupId  = { Value = groupId },
							Type     = { Value = type }
						};
						dataObject.Save(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}

			/// <summary>
			/// Links two objects and returns the relation id; a zero id throws before any query. A
			/// new pair gets a fresh id and IsUnique true. Existing rows for the pair all take the
			/// new relation id, and IsUnique is true only when exactly one row exists, e.g. two
			/// rows both become false; with several rows the last row's id is returned.
			/// </summary>
			public int AddObjectObjectRelation(int objectId, int objectId2, int relationId)
			{
				int id = 0;
				if (objectId == 0 || objectId2 == 0)
					throw new ApplicationException("AddObjectObjectRelation: objectId oder objectId2 ist 0!");

				cadObjectRelationColl_AddObjectObjectRelation.SelectByObjectIdObjectId2(objectId, objectId2);
				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					if (cadObjectRelationColl_AddObjectObjectRelation.Count == 0)
					{
						DataObjectCadObjectRelation dataObject = new DataObjectCadObjectRelation(cadObjectRelationColl_AddObjectObjectRelation);
						dataObject.Id.NewId();
						id = dataObject.Id.Value;

						dataObject.IsUnique.Value  = true;
						dataObject.ObjectId.Value     = objectId;
						dataObject.ObjectId2.Value    = objectId2;
						dataObject.RelationId.Value  = relationId;
						dataObject.Save(transaction);
					}
					else
					{
						bool isUnique = cadObjectRelationColl_AddObjectObjectRelation.Count == 1;
						foreach (DataObjectCadObjectRelation dataObject in cadObjectRelationColl_AddObjectObjectRelation)
						{
							dataObject.RelationId.Value = relationId;
							dataObject.IsUnique.Value = isUnique;
							dataObject.Save(transaction);
							id = dataObject.Id.Value;
						}
					}
					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
				return id;
			}

			/// <summary>
			/// Same storey walk as RemoveObjectGroups, deleting relation rows of the listed objects
			/// instead.
			/// </summary>
			public void RemoveObjectRelations(int projectId, int variantId)
			{
				List<int> storeyIdList = new List<int>();
				GetStoreyIdList(projectId, variantId, ref storeyIdList);

				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					foreach (int storeyId in storeyIdList)
					{
						List<int> objectIdList;
						if (GetObjectsOfStorey(storeyId, out objectIdList))
							DB.Get().DataProviderCadObjectRelation.DeleteByIdList(transaction, objectIdList);
					}

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
			}

			/// <summary>
			/// Creates or updates the project with this number under the current norm and returns
			/// its id. A new project gets a fresh id, the current norm and zero catalogue fields;
			/// number, name and description are written in both cases.
			/// </summary>
			public int CheckProject(string number, string name, string description)
			{
				int id = 0;
				DataCollectionCadProject coll_ = DB.Get().NewDataCollectionCadProject();
				coll_.SelectByNumber(DB.Get().Norm.Id, number);
				DataObjectCadProject dataObject;
				if (coll_.Count == 0)
				{
					dataObject = new DataObjectCadProject(coll_);
					dataObject.ProjectId.NewId();
					dataObject.NormId.Value = DB.Get().Norm.Id;
					dataObject.CatOwner.Value = 0;
					dataObject.CatVersion.Value = 0;
				}   
				else
				{
					dataObject = coll_[0];
				}
				id = dataObject.ProjectId.Value;

				int length = DB.Get().DataProviderCadProject.Description.FieldLength;
				// Example: with a field length of 255, a 300-character description keeps its first
				// 255 characters.
				if (description.Length > length)
					description = description.Substring(0, length);     // avoid "string too long"-error

				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					dataObject.Number.Value     = number;
					dataObject.Name.Value       = name;
					dataObject.Description.Value = description;
					dataObject.Save(transaction);

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
				return id;
			}

			/// <summary>
			/// Returns 0 when no project has this number under the current norm, the id for exactly
			/// one, and throws for more than one.
			/// </summary>
			public int GetProjectId(string number)
			{
				int projectId = 0;
				DataCollectionCadProject coll_ = DB.Get().NewDataCollectionCadProject();
				coll_.SelectByNumber(DB.Get().Norm.Id, number);
				if (coll_.Count == 1)
					projectId = coll_[0].ProjectId.Value;
				else if (coll_.Count > 1)
					throw new ApplicationException("No unique project " + number);

				return projectId;
			}

			/// <summary>
			/// Number and name are set only when the project exists; otherwise the ref values keep
			/// what the caller passed.
			/// </summary>
			public bool GetProject(int projectId, ref string projectNumber, ref string projectName)
			{
				DataCollectionCadProject coll_ = DB.Get().NewDataCollectionCadProject();
				coll_.SelectByProjectId(projectId);
				bool ok = coll_.Count > 0;
				if (ok)
				{
					projectNumber = coll_[0].Number.Value;
					projectName   = coll_[0].Name.Value;
				}

				return ok;
			}

			public bool GetVariant(int variantId, ref string variantName, ref int projectId)
			{
				DataCollectionCadVariant coll_ = DB.Get().NewDataCollectionCadVariant();
				coll_.SelectByVariantId(variantId);
				bool ok = coll_.Count > 0;
				if (ok)
				{
					variantName = coll_[0].Name.Value;
					projectId   = coll_[0].ProjectId.Value;
				}

				return ok;
			}

			/// <summary>
			/// Returns the variant with this name, creating it with the given calc version and
			/// empty reference fields when missing; several matches throw. An existing variant
			/// keeps its calc version; SetCalcVersionOfVariant changes it.
			/// </summary>
			public int GetVariantOfProject(int projectId, string name, int calcVersion)
			{
				int variantId = 0;
				DataCollectionCadVariant coll_ = DB.Get().NewDataCollectionCadVariant();
				coll_.SelectByProjectIdName(projectId, name);
				if (coll_.Count == 0)
				{
					DataObjectCadVariant dataObject = new DataObjectCadVariant(coll_);

					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						dataObject.VariantId.NewId();
						dataObject.ProjectId.Value    = projectId;
						dataObject.Name.Value         = name;
						dataObject.CalcVersion.Value  = calcVersion;
						dataObject.BaudProject.Value  = "";
						dataObject.BaudVariant.Value  = 0;

						variantId = dataObject.VariantId.Value;
						dataObject.Save(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
				else if (coll_.Count == 1)
					variantId = coll_[0].VariantId.Value;
				else
					throw new ApplicationException("No unique variant of " + name);

				return variantId;
			}
	
			/// <summary>
			/// Returns 0 when the variant is not found.
			/// </summary>
			public int GetCalcVersionOfVariant(int projectId, int variantId)
			{
				int calcVersion = 0;
				DataCollectionCadVariant coll_ = DB.Get().NewDataCollectionCadVariant();
				coll_.SelectVariant(projectId, variantId);
				if (coll_.Count > 0)
					calcVersion = coll_[0].CalcVersion.Value;

				return calcVersion;
			}

			/// <summary>
			/// Returns false without writing when the variant is missing, and true only after the
			/// commit.
			/// </summary>
			public bool SetCalcVersionOfVariant(int projectId, int variantId, int calcVersion)
			{
				bool ok = false;
				DataCollectionCadVariant coll_ = DB.Get().NewDataCollectionCadVariant();
				coll_.SelectVariant(projectId, variantId);
				if (coll_.Count > 0)
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						coll_[0].CalcVersion.Value = calcVersion;
						coll_[0].Save(transaction);

						transaction.Commit();
						ok = true;
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
				return ok;
			}

			/// <summary>
			/// Returns 0 for no match, the id for one, and throws for several buildings with the
			/// name.
			/// </summary>
			public int GetBuildingId(int projectId, int variantId, string name)
			{
				int id = 0;
				DataCollectionCadBuilding coll_ = DB.Get().NewDataCollectionCadBuilding();
				coll_.SelectByProjectIdVariantIdName(projectId, variantId, name);
				if (coll_.Count == 1)
					id = coll_[0].BuildingId.Value;
				else if (coll_.Count > 1)
					throw new ApplicationException("No unique building " + name);

				return id;
			}

			/// <summary>
			/// Storeys are read from the ValvaTray collection; 0 for no match, the id for one, an
			/// exception for several.
			/// </summary>
			public int GetStoreyId(int buildingId, string name)
			{
				int id = 0;
				DataCollectionValvaTray coll_ = DB.Get().NewDataCollectionValvaTray();
				coll_.SelectUniqueStorey(buildingId, name);
				if (coll_.Count == 1)
					id = coll_[0].StoreyId.Value;
				else if (coll_.Count > 1)
					throw new ApplicationException("No unique storey " + name);

				return id;
			}
			
			/// <summary>
			/// Upserts a building by project, variant and name and returns its id; description and
			/// Niveau are overwritten on every call.
			/// </summary>
			public int CheckBuilding(int projectId, int variantId, string name, string description, double niveau)
			{
				int id;
				DataObjectCadBuilding dataObject;
				DataCollectionCadBuilding coll_ = DB.Get().NewDataCollectionCadBuilding();
				coll_.SelectByProjectIdVariantIdName(projectId, variantId, name);
				if (coll_.Count == 0)
				{
					dataObject = new DataObjectCadBuilding(coll_);
					dataObject.BuildingId.NewId();
				}
				else
				{
					dataObject = coll_[0];
				}
				id = dataObject.BuildingId.Value;

				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					dataObject.ProjectId.Value   = projectId;
					dataObject.VariantId.Value   = variantId;
					dataObject.Name.Value        = name;
					dataObject.Description.Value = description;
					dataObject.Niveau.Value      = niveau;
					dataObject.Save(transaction);

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}

				return id;
			}

			/// <summary>
			/// Upserts a storey by building and name, reusing the first match if several exist.
			/// Only name and building are written; number, heights and widths are set by
			/// UpdateStorey.
			/// </summary>
			public int CheckStorey(int buildingId, string storeyName)
			{
				int id = 0;
				DataObjectValvaTray dataObject;
				DataCollectionValvaTray coll_ = DB.Get().NewDataCollectionValvaTray();
				coll_.SelectUniqueStorey(buildingId, storeyName);
				if (coll_.Count > 0)
				{
					dataObject = coll_[0];
				}
				else
				{
					dataObject = new DataObjectValvaTray(coll_);
					dataObject.StoreyId.NewId();
				}
				id = dataObject.StoreyId.Value;
				
				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					dataObject.StoreyId.Value = id;
					dataObject.Name.Value      = storeyName;
					dataObject.BuildingId.Value = buildingId;
					dataObject.Save(transaction);

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
				
				return id;
			}

			/// <summary>
			/// Records the storey as processed and queues all its objects as deletion candidates; a
			/// storey already recorded is skipped so its objects are not queued twice.
			/// DeleteObsoleteStoreyData later removes storeys never recorded here.
			/// </summary>
			public void IdentifyExistingReportData(int storeyId)
			{
				if (!storeyIdList_.Contains(storeyId))
				{
					storeyIdList_.Add(storeyId);
					List<int> storeyObjectIdList;
					if (GetObjectsOfStorey(storeyId, out storeyObjectIdList))
						objectIdList_.AddRange(storeyObjectIdList);
				}
			}

			/// <summary>
			/// An unknown key does nothing, even when append is false, so earlier candidates
			/// survive.
			/// </summary>
			public void IdentifyExistingReportData(int projectId, int variantId, string cadDbKey, bool append)
			{
				int objectId;
				GetObjectId(projectId, variantId, cadDbKey, out objectId);
				if (objectId > 0)
					IdentifyExistingReportData(objectId, append);
			}

			/// <summary>
			/// Queues the object and, recursively, every descendant. Without append, the candidate
			/// lists and the statistics are reset first; the recursive calls always append, so only
			/// the top call resets. Ids are not deduplicated, which AddObject tolerates because it
			/// removes every occurrence.
			/// </summary>
			public void IdentifyExistingReportData(int objectId, bool append)
			{
				if (objectId > 0)
				{
					if (!append)
						ResetExistingReportData();
					
					objectIdList_.Add(objectId);

					DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
					coll_.SelectChildren(objectId);
					foreach (DataObjectCadObject dataObject in coll_)
						IdentifyExistingReportData(dataObject.ObjectId.Value, true);   // recursion
				}
			}

			/// <summary>
			/// Strikes the objects found by key on the storey, and all their descendants, from the
			/// deletion candidates. Keys go in chunks of 1000, e.g. 2500 keys make three queries
			/// starting at 0, 1000 and 2000.
			/// </summary>
			public void MarkObjectsAsExisting(int storeyId, List<string> cadDbKeyList)
			{
				if (cadDbKeyList.Count > 0)
				{
					DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
					for (int i = 0; i < cadDbKeyList.Count; i += 1000)
					{
						coll_.SelectByCadIdList(storeyId, cadDbKeyList, i, 1000);
						if (coll_.Count > 0)
						{
							// first remove children (except if they are modified again)
							List<int> objectIdList = new List<int>(coll_.Count);
							foreach (DataObjectCadObject dataObject in coll_)
								objectIdList.Add(dataObject.ObjectId.Value);
							RemoveChildrenFromObjectIdList(objectIdList);
						}
						coll_.Clear();
					}
				}
			}

			/// <summary>
			/// Sets the stored CAD time to 0 for each listed key on any storey of the variant, as
			/// ReadCadTimes and GetCadTime then report. All chunks are saved under one transaction,
			/// so a failure rolls back every chunk.
			/// </summary>
			public void ResetCadTime(int projectId, int variantId, List<string> cadDbKeyList)
			{
				if (cadDbKeyList.Count > 0)
				{
					List<int> storeyIdList = new List<int>();
					GetStoreyIdList(projectId, variantId, ref storeyIdList);

					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
						for (int i = 0; i < cadDbKeyList.Count; i += 1000)
						{
							coll_.SelectByCadIdList(storeyIdList, cadDbKeyList, i, 1000);
							foreach (DataObjectCadObject dataObject in coll_)
								dataObject.CadTime.Value = 0;
							coll_.Save(transaction);
							coll_.Clear();
						}

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}

			/// <summary>
			/// Removes the given ids and, depth-first, all descendants from objectIdList_; the
			/// deepest level is removed first and the given level last, and recursion stops at a
			/// level without children.
			/// </summary>
			private void RemoveChildrenFromObjectIdList(List<int> objectIdList)
			{
				if (objectIdList.Count > 0)
				{
					DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
					coll_.SelectChildren(objectIdList);
					if (coll_.Count > 0)
					{
						// next level recursion
						List<int> childrenList = new List<int>(coll_.Count);
						foreach (DataObjectCadObject dataObject in coll_)
							childrenList.Add(dataObject.ObjectId.Value);
						RemoveChildrenFromObjectIdList(childrenList);
					}

					objectIdList_.RemoveAll(id => objectIdList.Contains(id));    // not deleted if parent object is modified again
				}
			}

			/// <summary>
			/// Clears candidates, processed storeys, sub-objects and statistics;
			/// recordModStatistics_ keeps its setting.
			/// </summary>
			public void ResetExistingReportData()
			{
				ClearModificationStatistics();
				objectIdList_.Clear();
				storeyIdList_.Clear();
				subObjectIdList_.Clear();
			}

			/// <summary>
			/// Deletes queued sub-objects first in their own transaction, then every object still
			/// in objectIdList_, that is queued and never reported again. With statistics enabled
			/// their keys join deletedObjects_ without duplicates. The list is emptied only after a
			/// successful commit.
			/// </summary>
			public void DeleteObsoleteReportData()
			{
				DeleteObsoleteSubObjects();

				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					if (recordModStatistics_)
					{
						DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
						coll_.SelectObjects(objectIdList_);
						foreach (DataObjectCadObject dataObject in coll_)
						{
							if (!deletedObjects_.Contains(dataObject.CadId.Value))
								deletedObjects_.Add(dataObject.CadId.Value);
						}
					}

					DatabaseReset.DeleteObjectList(objectIdList_);

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
				objectIdList_.Clear();
			}

			/// <summary>
			/// Removes data and row of each variant storey not recorded by
			/// IdentifyExistingReportData in this pass; when no storey was recorded, every storey
			/// of the variant is removed.
			/// </summary>
			public void DeleteObsoleteStoreyData(int projectId, int variantId)
			{
				DataCollectionValvaTray coll_ = DB.Get().NewDataCollectionValvaTray();
				coll_.SelectStoreys(projectId, variantId);
				if (coll_.Count > 0)
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						foreach (DataObjectValvaTray dataObject in coll_)
						{
							if (!storeyIdList_.Contains(dataObject.StoreyId.Value))
							{
								// Storey data goes through DatabaseReset before the storey row
								// itself, all in one transaction.
								DatabaseReset.DeleteStoreyData(transaction, dataObject.StoreyId.Value);
								dataObject.Delete(transaction);
							}
						}

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}

			/// <summary>
			/// Deletes the variant's buildings that have no storey, e.g. buildings 3 and 4 with
			/// storeys only under 3 deletes building 4.
			/// </summary>
			public void DeleteObsoleteBuildings(int projectId, int variantId)
			{
				DataCollectionCadBuilding coll_ = DB.Get().NewDataCollectionCadBuilding();
				coll_.SelectByProjectIdVariantId(projectId, variantId);
				if (coll_.Count > 0)
				{
					List<int> buildingIdList = new List<int>();
					foreach (DataObjectCadBuilding dataObject in coll_)
						buildingIdList.Add(dataObject.BuildingId.Value);

					DataCollectionValvaTray subColl_ = DB.Get().NewDataCollectionValvaTray();
					// A building with storeys is removed from the list on its first storey row;
					// later rows find nothing to remove since the ids are distinct.
					subColl_.SelectByBuildingIdList(buildingIdList);
					foreach (DataObjectValvaTray dataObject in subColl_)
						buildingIdList.Remove(dataObject.BuildingId.Value);

					if (buildingIdList.Count > 0)
					{
						Transaction transaction = DB.Get().NewTransaction();
						try
						{
							transaction.Start();

							foreach (DataObjectCadBuilding dataObject in coll_)
							{
								if (buildingIdList.Contains(dataObject.BuildingId.Value))
									dataObject.Delete(transaction);
							}

							transaction.Commit();
						}
						catch (Exception)
						{
							if (transaction.Active)
								transaction.Cancel();

							throw;
						}
					}
				}
			}

			/// <summary>
			/// Adds each child, and its deeper descendants via GetChildrenOfObject, to
			/// subObjectIdList_; a child already listed is skipped together with that descent.
			/// </summary>
			private void IdentifyExistingSubObjects(int objectId)
			{
				DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
				coll_.SelectChildren(objectId);
				foreach (DataObjectCadObject dataObject in coll_)
				{
					if (!subObjectIdList_.Contains(dataObject.ObjectId.Value))
					{
						subObjectIdList_.Add(dataObject.ObjectId.Value);

						// collect all sub level objects of existing objekt
						GetChildrenOfObject(dataObject.ObjectId.Value, ref subObjectIdList_);
					}
				}
				coll_.Clear();
			}

			/// <summary>
			/// Records keys in statistics when enabled, deletes every queued sub-object and clears
			/// the list before the commit, so the list is empty even if the commit throws.
			/// </summary>
			public void DeleteObsoleteSubObjects()
			{
				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					if (recordModStatistics_)
					{
						DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
						coll_.SelectObjects(subObjectIdList_);
						foreach (DataObjectCadObject dataObject in coll_)
						{
							if (!deletedObjects_.Contains(dataObject.CadId.Value))
								deletedObjects_.Add(dataObject.CadId.Value);
						}
					}

					DatabaseReset.DeleteObjectList(subObjectIdList_);
					subObjectIdList_.Clear();

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
			}
			
			/// <summary>
			/// A missing storey throws before any transaction starts; the name is only used in that
			/// message, and roomHeight is stored as RawHeight.
			/// </summary>
			public void UpdateStorey(int storeyId, int number, string name, double start, double height, double roomHeight, double widthFloor, double widthCeiling)
			{
				DataCollectionValvaTray coll_ = DB.Get().NewDataCollectionValvaTray();
				coll_.SelectByStoreyId(storeyId);
				if (coll_.Count == 0)
					throw new ApplicationException("No storey with id = " + storeyId.ToString() + " (" + name + ")");

				DataObjectValvaTray dataObject = coll_[0];

				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					dataObject.Number.Value      = number;
					dataObject.Start.Value       = start;
					dataObject.Height.Value      = height;
					dataObject.RawHeight.Value   = roomHeight;
					dataObject.FloorWidth.Value  = widthFloor;
					dataObject.CeilingWidth.Value = widthCeiling;
					dataObject.Save(transaction);

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
			}

			/// <summary>
			/// Sets value and returns true only when exactly one option row matches; zero or
			/// several rows leave value unchanged.
			/// </summary>
			public bool GetOption(int normId, int craftId, int objectKindId, int valueKindId, ref double value)
			{
				bool exists = false;
				DataCollectionCadOption coll_ = DB.Get().NewDataCollectionCadOption();
				coll_.SelectOption(normId, craftId, objectKindId, valueKindId);
				if (coll_.Count == 1)
				{
					value = coll_[0].Value.Value;
					exists = true;
				}
				return exists;
			}

			public void GetFreeObjects(int projectId, int variantId, bool includeChildren, ref List<string> cadDbKeyList)
			{
				DB.Get().DataProviderCadObject.GetFreeObjectList(projectId, variantId, includeChildren, ref cadDbKeyList);
			}
			
			/// <summary>
			/// This collection is created on first use rather than in Init. With findSubKeys the
			/// key matches as a prefix, so keys of sub-objects starting with it count as well.
			/// </summary>
			public bool IsObjectInDatabase(int projectId, int variantId, string cadDbKey, bool findSubKeys)
			{
				bool exists = false;
				if (cadObjectColl_IsObjectInDatabase == null)
					cadObjectColl_IsObjectInDatabase = DB.Get().NewDataCollectionCadObject();

				if (findSubKeys)
					cadObjectColl_IsObjectInDatabase.SelectObjectsByCadIdPrefix(projectId, variantId, cadDbKey);
				else
					cadObjectColl_IsObjectInDatabase.SelectObjectByCadId(projectId, variantId, cadDbKey);

				if (cadObjectColl_IsObjectInDatabase.Count > 0)
					exists = true;

				return exists;
			}

			/// <summary>
			/// Removes from the caller's list each key already stored on a variant storey; lookups
			/// run in chunks of 1000, and removal afterwards drops one occurrence per found row.
			/// </summary>
			public void RemoveExistingObjectsFromList(int projectId, int variantId, ref List<string> cadDbKeyList)
			{
				if (cadDbKeyList.Count > 0)
				{
					List<int> storeyIdList = new List<int>();
					GetStoreyIdList(projectId, variantId, ref storeyIdList);

					if (storeyIdList.Count > 0)
					{
						List<string> existingCadDbKeyList = new List<string>();
						DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
						for (int i = 0; i < cadDbKeyList.Count; i += 1000)
						{
							coll_.SelectByCadIdList(storeyIdList, cadDbKeyList, i, 1000);
							foreach (DataObjectCadObject dataObject in coll_)
								existingCadDbKeyList.Add(dataObject.CadId.Value);
							coll_.Clear();
						}

						foreach (string cadDbKey in existingCadDbKeyList)
							cadDbKeyList.Remove(cadDbKey);
					}
				}
			}

			/// <summary>
			/// Maps the object's storey back to names through the index-aligned lists from
			/// GetStoreyList; only the first object row is used, and the ref values are untouched
			/// on failure.
			/// </summary>
			public bool GetBuildingAndStorey(int projectId, int variantId, string cadDbKey, ref string building, ref string storey)
			{
				bool ok = false;
				List<int> buildingIdList = new List<int>();
				List<string> buildingNameList = new List<string>();
				List<int> storeyIdList = new List<int>();
				List<string> storeyNameList = new List<string>();
				GetStoreyList(projectId, variantId, ref buildingIdList, ref buildingNameList, ref storeyIdList, ref storeyNameList);
				if (storeyIdList.Count > 0)
				{
					DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
					coll_.SelectByCadIdStoreyIdList(cadDbKey, storeyIdList);
					if (coll_.Count > 0)
					{
						for (int i = 0; i < storeyIdList.Count; i++)
							if (storeyIdList[i] == coll_[0].StoreyId.Value)
							{
								building = buildingNameList[i];
								storey = storeyNameList[i];
								ok = true;
								break;
							}
					}
				}
				return ok;
			}

			/// <summary>
			/// A value id of 0 returns the stored text; otherwise the referenced attribute value's
			/// name in master or current language is returned. False when the object, attribute or
			/// referenced value is missing.
			/// </summary>
			public bool GetObjectAttribute(int projectId, int variantId, string cadDbKey, int attributeId, bool neutralName, ref string value)
			{
				bool ok = false;

				int objectId;
				GetObjectId(projectId, variantId, cadDbKey, out objectId);
				if (objectId > 0)
				{
					DataCollectionCadObjectAttribute coll_ = DB.Get().NewDataCollectionCadObjectAttribute();
					coll_.SelectByObjectIdAttributeId(objectId, attributeId);
					if (coll_.Count > 0)
					{
						if (coll_[0].AttributeValueId.Value == 0)
						{
							value = coll_[0].Value.Value;
							ok = true;
						}
						else
							ok = GetAttributeValue(coll_[0].AttributeValueId.Value, neutralName, out value);
					}
				}
				return ok;
			}

			/// <summary>
			/// Maps each IFC guid to its CAD id; a guid on several rows keeps the first row's CAD
			/// id.
			/// </summary>
			public Hashtable ReadIfcGuids(int projectId, int variantId)
			{
				Hashtable modelListGuid = new Hashtable();
				DataCollectionCadIfcMapping coll_ = DB.Get().NewDataCollectionCadIfcMapping();
				coll_.Select(projectId, variantId);
				foreach (DataObjectCadIfcMapping dataObject in coll_)
				{
					if (!modelListGuid.ContainsKey(dataObject.Guid.Value))
						modelListGuid.Add(dataObject.Guid.Value, dataObject.CadId.Value);
				}

				return modelListGuid;
			}

			public bool GetCadIdFromIfcGuidMapping(int projectId, int variantId, string guid, ref string cadId)
			{
				bool ok = false;
				DataCollectionCadIfcMapping coll_ = DB.Get().NewDataCollectionCadIfcMapping();
				coll_.SelectByGuid(projectId, variantId, guid);
				if (coll_.Count > 0)
				{
					cadId = coll_[0].CadId.Value;
					ok = true;
				}
				return ok;
			}
			
			/// <summary>
			/// Reverse of GetCadIdFromIfcGuidMapping; guid keeps the caller's value when no row
			/// matches.
			/// </summary>
			public bool GetGuidFromIfcGuidMapping(int projectId, int variantId, string cadId, ref string guid)
			{
				bool ok = false;
				DataCollectionCadIfcMapping coll_ = DB.Get().NewDataCollectionCadIfcMapping();
				coll_.SelectByCadId(projectId, variantId, cadId);  // use foreign cadId if A2L is resulted from IFC
				if (coll_.Count > 0)
				{
					guid = coll_[0].Guid.Value;
					ok = true;                                     // old cadId found by guid for model compare
				}
				return ok;
			}
			
			/// <summary>
			/// Returns the CAD id already mapped to the guid, or maps the guid to newCadId and
			/// returns that. If saving fails, cadId is reset to an empty string before the
			/// exception propagates.
			/// </summary>
			public void SetOrGetCadIfcMapping(int projectId, int variantId, string newCadId, string guid, ref string cadId)
			{
				DataCollectionCadIfcMapping coll_ = DB.Get().NewDataCollectionCadIfcMapping();
				coll_.SelectByGuid(projectId, variantId, guid);
				if (coll_.Count == 0)
				{
					// new IFC guid found
					cadId = newCadId;
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						DataObjectCadIfcMapping dataObject = new DataObjectCadIfcMapping(coll_)
						{
							ProjectId = { Value = 0 },                  // no project and variant specific data!
							VariantId = { Value = 0 },                  // no project and variant specific data!
							CadId     = { Value = newCadId },
							Guid      = { Value = guid }
						};
						dataObject.Save(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						cadId = string.Empty;

						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
				else
				{
					// already existing, that is not an error
					cadId = coll_[0].CadId.Value;
				}
			}

			/// <summary>
			/// Records an unknown value once per project, variant, attribute and value; repeated
			/// calls add nothing.
			/// </summary>
			public void AddUnknownSubstitutionValue(int projectId, int variantId, int attributeId, string value)
			{
				DataCollectionCadSubstUnknown coll_ = DB.Get().NewDataCollectionCadSubstUnknown();
				coll_.SelectValues(projectId, variantId, attributeId, value);

				if (coll_.Count == 0)
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						DataObjectCadSubstUnknown dataObject = new DataObjectCadSubstUnknown(coll_)
						{
							ProjectId  = { Value = projectId },
							VariantId  = { Value = variantId },
							AttributeId = { Value = attributeId },
							Value      = { Value = value }
						};
						dataObject.Save(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}

			/// <summary>
			/// Deletes every row matching all four keys; no match starts no transaction.
			/// </summary>
			public void DeleteUnknownSubstitutionValue(int projectId, int variantId, int attributeId, string value)
			{
				DataCollectionCadSubstUnknown coll_ = DB.Get().NewDataCollectionCadSubstUnknown();
				coll_.SelectValues(projectId, variantId, attributeId, value);
				if (coll_.Count > 0)
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						coll_.Delete(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}

			/// <summary>
			/// An attributeId of 0 widens the deletion to every attribute of the variant.
			/// </summary>
			public void DeleteUnknownSubstitutionValues(int projectId, int variantId, int attributeId)
			{
				DataCollectionCadSubstUnknown coll_ = DB.Get().NewDataCollectionCadSubstUnknown();

				if (attributeId == 0)
					coll_.SelectValues(projectId, variantId);
				else
					coll_.SelectValues(projectId, variantId, attributeId);

				if (coll_.Count > 0)
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						coll_.Delete(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}

			/// <summary>
			/// For each master-language row with this value, takes the first translation in
			/// LanguageInfoList order whose language state is 0 or 2; rows in other states are
			/// passed over, and the outer loop stops at the first success.
			/// </summary>
			public bool GetTranslationOfSubstValue(string value, ref string translation)
			{
				bool ok = false;
				DataCollectionCadSubstValue substCollection  = DB.Get().NewDataCollectionCadSubstValue();
				DataCollectionCadSubstValue valueCollection  = DB.Get().NewDataCollectionCadSubstValue();
				substCollection.SelectByValue(value, Languages.MasterLanguageId);
				foreach (DataObjectCadSubstValue dataObject in substCollection)
				{
					foreach (LanguageInfo li in DB.Get().LanguageInfoList)
					{
						valueCollection.SelectByValueId(dataObject.ValueId.Value, li.Id);
						if (valueCollection.Count > 0)
						{
							if (valueCollection[0].LanguageState.Value == 0 || valueCollection[0].LanguageState.Value == 2)
							{
								translation = valueCollection[0].Value.Value;
								ok = true;
								break;
							}
						}
					}
					if (ok)
						break;
				}
				return ok;
			}

			/// <summary>
			/// Builds index-aligned lists of unknown values and their substitutions for the unknown
			/// values selected with the fixed id 11. Empty values are dropped and the rest are
			/// matched language by language; rules for the found ids give rule ids and rule-value
			/// ids, whose texts become values and substitutions. Returns false with both lists
			/// cleared when no pair results or the counts differ.
			/// </summary>
			private bool GetNewSubstitutions(int projectId, int variantId, ref List<string> values, ref List<string> substitutions)
			{
				bool ok = true;

				values.Clear();
				substitutions.Clear();

				List<string> unknownvalues = new List<string>();
				DB.Get().DataProviderCadSubstUnknown.GetUnknownValues(projectId, variantId, 11, ref unknownvalues);

				// Walking backwards keeps the remaining indexes valid while entries are removed.
				for (int i = unknownvalues.Count - 1; i >= 0; i--)
					if (unknownvalues[i].Length == 0)
						unknownvalues.RemoveAt(i);      // remove empty entries

				if (unknownvalues.Count > 0)
				{
					List<int> substValueIdList = new List<int>();
					foreach (LanguageInfo li in DB.Get().LanguageInfoList)
					{
						List<string> foundValues = new List<string>();
						// substValueIdList gathers ids across all languages, while each found text
						// is removed so later languages only try what is still unknown.
						DB.Get().DataProviderCadSubstValue.GetValueIdList(11, unknownvalues, li.Id, ref substValueIdList, ref foundValues);

						// remove found valid inputs (compared with all possible input languages)
						foreach (string found in foundValues)
							unknownvalues.Remove(found);

						// stop immediatelly if there is nothing unknown
						if (unknownvalues.Count == 0)
							break;
					}

					if (substValueIdList.Count > 0)
					{
						List<int> substRuleIdList = new List<int>();
						List<int> substRuleRuleValueIdList = new List<int>();

						DB.Get().DataProviderCadSubstRule.GetRules(substValueIdList, ref substRuleIdList, ref substRuleRuleValueIdList);

						// Both rule lists must be non-empty and of equal length, since their
						// entries pair up by index.
						if (substRuleIdList.Count > 0 && substRuleIdList.Count == substRuleRuleValueIdList.Count)
						{
							// Example: rule ids [5, 6] and rule-value ids [8, 9] form [5, 6, 8,
							// 9]; indexes below 2 feed values and the rest substitutions, so the
							// text of 5 pairs with that of 8 as long as each id finds a text.
							List<int> valueIdList = new List<int>();
							valueIdList.AddRange(substRuleIdList);
							valueIdList.AddRange(substRuleRuleValueIdList);

							DataCollectionCadSubstValue coll_ = DB.Get().NewDataCollectionCadSubstValue();
							coll_.SelectByValueIdList(valueIdList);

							// exchange ids without input language
							for (int i = 0; i < valueIdList.Count; i++)
							{
								DataObjectCadSubstValue found = null;
								// Each id takes its text from the first language in
								// LanguageInfoList order that has one.
								foreach (LanguageInfo li in DB.Get().LanguageInfoList)
								{
									foreach (DataObjectCadSubstValue dataObject in coll_)
										if (dataObject.ValueId.Value == valueIdList[i] && dataObject.LanguageId.Value == li.Id)
										{
											found = dataObject;
											break;
										}

									if (found != null)
									{
										if (i < substRuleIdList.Count)
											values.Add(found.Value.Value);
										else
											substitutions.Add(found.Value.Value);

										break;
									}
								}
							}
						}
					}
				}

				// when .ToList().Count is different, then some are no longer unknown and for these it is
				// necessary to reload content
				if (values.Count == 0 || values.Count != substitutions.Count)
				{
					values.Clear();
					substitutions.Clear();
					ok = false;
				}
				return ok;
			}

			/// <summary>
			/// Replaces unknown material texts that now have substitutions in stored attributes of
			/// objects on the variant's storeys and returns the CAD keys of changed objects. The
			/// caller's list is cleared first and stays empty when there is nothing to substitute.
			/// All updates share one transaction, and the keys are read after it commits.
			/// </summary>
			public void RefreshUnknownMaterialData(int projectId, int variantId, ref List<string> cadDbKeyList)
			{
				cadDbKeyList.Clear();

				List<string> values = new List<string>();
				List<string> substitutions = new List<string>();
				if (GetNewSubstitutions(projectId, variantId, ref values, ref substitutions))
				{
					List<int> storeyIdList = new List<int>();
					GetStoreyIdList(projectId, variantId, ref storeyIdList);

					if (storeyIdList.Count > 0)
					{
						List<int> objectKindIdList = new List<int>();
						List<int> ATTR_ID_LIST = new List<int>
						{
							 11,	// ATTR_MATERIAL_SHORT
							 29,	// ATTR_MATERIAL_1
							 24,	// ATTR_MATERIAL_COMPONENTS
							 30,	// ATTR_MATERIAL_COMPONENTS_1
							 38,
							 39,
						};

						// Only object kinds returned for these attribute ids are searched, and
						// only their objects on the variant's storeys.
						DB.Get().DataProviderObjectAttrSel.GetObjectKindIdList(ATTR_ID_LIST, ref objectKindIdList);
						if (objectKindIdList.Count > 0)
						{
							List<int> objectIdList = new List<int>();
							DB.Get().DataProviderCadObject.GetObjectIdList(storeyIdList, objectKindIdList, ref objectIdList);
							if (objectIdList.Count > 0)
							{
								DataCollectionCadObjectAttribute coll_ = DB.Get().NewDataCollectionCadObjectAttribute();
								coll_.Select(objectIdList, ATTR_ID_LIST);
								if (coll_.Count > 0)
								{
									List<int> modifiedObjectIdList = new List<int>();
									string[] separator = new string[] { "; " };

									Transaction transaction = DB.Get().NewTransaction();
									try
									{
										transaction.Start();

										for (int i = 0; i < coll_.Count; i++)
										{
											bool modified = false;

											if (coll_[i].AttributeValueId.Value == 0)   // not standard values
											{
												// Single-material attributes must equal a value
												// exactly and take the matching substitution whole.
												if (coll_[i].AttributeId.Value == 11 || coll_[i].AttributeId.Value == 29)
												{
													for (int j = 0; j < values.Count; j++)
														if (coll_[i].Value.Value.Equals(values[j]))
														{
															coll_[i].Value.Value = substitutions[j];
															coll_[i].Save(transaction);
															modified = true;
															break;
														}
												}
												else if (coll_[i].AttributeId.Value == 24 || coll_[i].AttributeId.Value == 30)
												{
												// Component lists are split on the separator, each
												// part is replaced, and the parts are rejoined, e.g.
												// "A; B" with B mapped to C becomes "A; C".
												string[] materials = coll_[i].Value.Value.Split(separator, StringSplitOptions.None);
													if (materials.GetLength(0) > 0)
													{
														for (int j = 0; j < materials.GetLength(0); j++)
															for (int k = 0; k < values.Count; k++)
																if (materials[j].Equals(values[k]))
																{
																	materials[j] = substitutions[k];
																	modified = true;
																	break;
																}

														if (modified)
														{
															string val = materials[0];
															for (int i2 = 1; i2 < materials.GetLength(0); i2++)
																val += separator[0] + materials[i2];

															coll_[i].Value.Value = val;
															coll_[i].Save(transaction);

															objectIdList.Remove(coll_[i].ObjectId.Value);
														}
													}
												}
											}

											// Each changed attribute adds its object id, so an
											// object with two changed attributes appears twice in
											// the list passed to GetCadDbKeyList.
											if (modified)
												modifiedObjectIdList.Add(coll_[i].ObjectId.Value);
										}

										transaction.Commit();
									}
									catch (Exception)
									{
										if (transaction.Active)
											transaction.Cancel();

										throw;
									}

									if (modifiedObjectIdList.Count > 0)
										DB.Get().DataProviderCadObject.GetCadDbKeyList(modifiedObjectIdList, ref cadDbKeyList);
								}
							}
						}
					}
				}
			}

			/// <summary>
			/// Appends, without clearing, keys of objects of the kind on the named storey of the
			/// first building with that name; an unknown building or storey adds nothing.
			/// </summary>
			public void GetObjects(int projectId, int variantId, string buildingName, string storeyName, int objectKindId, ref List<string> cadDbKeyList)
			{
				DataCollectionCadBuilding coll_ = DB.Get().NewDataCollectionCadBuilding();
				coll_.SelectByProjectIdVariantIdName(projectId, variantId, buildingName);
				if (coll_.Count > 0)
				{
					DataCollectionValvaTray subColl_ = DB.Get().NewDataCollectionValvaTray();
					subColl_.SelectUniqueStorey(coll_[0].BuildingId.Value, storeyName);
					if (subColl_.Count > 0)
					{
						DataCollectionCadObject objectColl_ = DB.Get().NewDataCollectionCadObject();
						objectColl_.SelectObjects(subColl_[0].StoreyId.Value, objectKindId);

						for (int i = 0; i < objectColl_.Count; i++)
							cadDbKeyList.Add(objectColl_[i].CadId.Value);
					}
				}
			}

			/// <summary>
			/// Only the first project with this number under the current norm is checked for a
			/// variant with the name.
			/// </summary>
			public bool IsExistingDrawing(string project, string variant)
			{
				bool existing = false;
				DataCollectionCadProject dataCollectionProject = DB.Get().NewDataCollectionCadProject();
				dataCollectionProject.SelectByNumber(DB.Get().Norm.Id, project);
				if (dataCollectionProject.Count > 0) 
				{
					DataCollectionCadVariant dataCollectionVariant = DB.Get().NewDataCollectionCadVariant();
					dataCollectionVariant.SelectByProjectIdName(dataCollectionProject[0].ProjectId.Value, variant);
					if (dataCollectionVariant.Count > 0)
						existing = true;
				}
				return existing;
			}

			/// <summary>
			/// Walks up from the object found by key to the ancestor with ParentId 0 and returns
			/// its key; an object without parent is its own main object. Rows sharing the key are
			/// tried in order until one resolves.
			/// </summary>
			public bool GetCadIdOfMainObject(int projectId, int variantId, string cadDbKey, ref string mainCadDbKey)
			{
				bool ok = false;
				List<int> storeyIdList = new List<int>();
				GetStoreyIdList(projectId, variantId, ref storeyIdList);

				DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
				coll_.SelectObject(cadDbKey, storeyIdList);
				for (int i = 0; !ok && i < coll_.Count; i++)
				{
					if (coll_[i].ParentId.Value != 0)
						ok = FindMainObject(coll_[i].ParentId.Value, ref mainCadDbKey);
					else
					{
						mainCadDbKey = coll_[i].CadId.Value;
						ok = true;
					}
				}
				return ok;
			}

			/// <summary>
			/// Resolves main-object keys level by level: each pass appends keys of rows without
			/// parent and selects the parents of the rest, ending when a pass selects nothing.
			/// Output order follows the levels, not the input list.
			/// </summary>
			public void GetCadIdListOfMainObjects(int projectId, int variantId, List<string> cadDbKeyList, ref List<string> mainCadDbKeyList)
			{
				List<int> storeyIdList = new List<int>();
				GetStoreyIdList(projectId, variantId, ref storeyIdList);

				DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
				coll_.SelectByCadIdList(storeyIdList, cadDbKeyList, 0, cadDbKeyList.Count);

				List<int> parentIdList = new List<int>();
				while (coll_.Count > 0)
				{
					foreach (DataObjectCadObject dataObject in coll_)
						if (dataObject.ParentId.Value == 0)
						{
							mainCadDbKeyList.Add(dataObject.CadId.Value);
						}
						else
						{
							parentIdList.Add(dataObject.ParentId.Value);
						}

					coll_.SelectObjects(parentIdList);
					parentIdList.Clear();
				}
			}
			
			// private

			private bool FindMainObject(int objectId, ref string mainCadDbKey)
			{
				bool ok = false;
				DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
				coll_.SelectByObjectId(objectId);
				if (coll_.Count > 0)
				{
					if (coll_[0].ParentId.Value == 0)
					{
						mainCadDbKey = coll_[0].CadId.Value;
						ok = true;
					}
					else
					ok = FindMainObject(coll_[0].ParentId.Value, ref mainCadDbKey);
				}
				return ok;
			}
						
			/// <summary>
			/// Appends geometry blobs of the object's formulas with nonzero size, with value kind
			/// and formula key, to three index-aligned lists, for all crafts or one craft.
			/// objectKindId is set only for the top object, and children are handled recursively
			/// when requested. Returns the total list count, including entries the caller passed
			/// in.
			/// </summary>
			public int GetGeometry(int projectId, int variantId, string cadDbKey, bool includeChildren, bool loadAllCrafts, int craftId, ref UInt16 objectKindId, ref List<byte[]> geometryList, ref List<int> valueKindIds, ref List<string> formulaKeyList)
			{
				DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
				coll_.SelectObjectByCadId(projectId, variantId, cadDbKey);
				if (coll_.Count > 0)
				{
					objectKindId = (UInt16)coll_[0].ObjectKindId.Value;

					DataCollectionCadObjectFormula subColl_ = DB.Get().NewDataCollectionCadObjectFormula();
					if (loadAllCrafts)
						subColl_.SelectByObjectId(coll_[0].ObjectId.Value);
					else
						subColl_.SelectByObjectIdCraftId(coll_[0].ObjectId.Value, craftId);

					foreach (DataObjectCadObjectFormula dataObject in subColl_)
					{
						if (dataObject.GeometrySize.Value > 0)
						{
							// Each geometry costs one extra value query via GetValueKindId; the
							// list overload below batches this lookup.
							valueKindIds.Add(GetValueKindId(dataObject.ObjectValueId.Value));
							formulaKeyList.Add(dataObject.Key());
							geometryList.Add(dataObject.Geometry.Value);
						}
					}

					if (includeChildren)
					{
						UInt16 objKindId = 0;
						// The parent's id is read from coll_[0] before the reselect replaces the
						// rows with its children.
						coll_.SelectChildren(coll_[0].ObjectId.Value); 

						foreach (DataObjectCadObject dataObject in coll_)
						{  
							GetGeometry(projectId, variantId, dataObject.CadId.Value, true, loadAllCrafts, craftId, ref objKindId, ref geometryList, ref valueKindIds, ref formulaKeyList);
						}
					}
				}
				return geometryList.Count;
			}

			/// <summary>
			/// Batched form: loads objects by key, their formulas, and those formulas' value kinds
			/// in three queries, then appends key, object kind, blob, value kind and formula key
			/// per geometry to five index-aligned lists. A value kind missing from the map becomes
			/// 0.
			/// </summary>
			public int GetGeometry(int projectId, int variantId, List<string> cadDbKeyList, List<string> includeChildrenList, bool loadAllCrafts, int craftId, ref List<string> cadIds, ref List<int> objectKindIds, ref List<byte[]> geometryList, ref List<int> valueKindIds, ref List<string> formulaKeyList)
			{
				List<int> includeChildrenObjectIdList = new List<int>();

				DataCollectionCadObject objectColl = DB.Get().NewDataCollectionCadObject();
				objectColl.SelectObjectByCadIdList(projectId, variantId, cadDbKeyList);

				Dictionary<int, Tuple<string, int>> objectMap = new Dictionary<int, Tuple<string, int>>();
				foreach (DataObjectCadObject dataObject in objectColl)
				{
					// Dictionary.Add throws if an object id appears twice in the selection.
					objectMap.Add(dataObject.ObjectId.Value, new Tuple<string, int>(dataObject.CadId.Value, dataObject.ObjectKindId.Value));

					// Children are expanded only for objects whose key is in includeChildrenList.
					if (includeChildrenList.Contains(dataObject.CadId.Value))
						includeChildrenObjectIdList.Add(dataObject.ObjectId.Value);
				}

				DataCollectionCadObjectFormula formulaColl = DB.Get().NewDataCollectionCadObjectFormula();
				if (loadAllCrafts)
					formulaColl.SelectByObjectIdList(objectMap.Keys.ToList());
				else
					formulaColl.SelectByObjectIdListCraftId(objectMap.Keys.ToList(), craftId);

				List<int> objectValueIdList = new List<int>();
				foreach (DataObjectCadObjectFormula dataObject in formulaColl)
				{
					objectValueIdList.Add(dataObject.ObjectValueId.Value);
				}

				DataCollectionCadObjectValue valueColl = DB.Get().NewDataCollectionCadObjectValue();
				valueColl.SelectByObjectValueIdList(objectValueIdList);

				Dictionary<int, int> valueKindMap = new Dictionary<int, int>();
				foreach (DataObjectCadObjectValue dataObject in valueColl)
				{
					valueKindMap.Add(dataObject.ObjectValueId.Value, dataObject.ValueKindId.Value);
				}

				foreach (DataObjectCadObjectFormula dataObject in formulaColl)
				{
					Tuple<string, int> result;
					// Formula rows without geometry, or of objects absent from the map, are
					// skipped.
					if (objectMap.TryGetValue(dataObject.ObjectId.Value, out result) && dataObject.GeometrySize.Value > 0)
					{
						int valueKindId;
						if (!valueKindMap.TryGetValue(dataObject.ObjectValueId.Value, out valueKindId))
							valueKindId = 0;

						cadIds.Add(result.Item1);
						objectKindIds.Add(result.Item2);
						geometryList.Add(dataObject.Geometry.Value);
						valueKindIds.Add(valueKindId);
						formulaKeyList.Add(dataObject.Key());
					}
				}

				if (includeChildrenObjectIdList.Count > 0)
				{
					List<string> subCadDbKeyList = new List<string>();

					// The child keys are passed as both lists, so every descendant level is
					// expanded down to the leaves.
					objectColl.SelectChildren(includeChildrenObjectIdList);
					foreach (DataObjectCadObject dataObject in objectColl)
					{  
						subCadDbKeyList.Add(dataObject.CadId.Value);
					}

					// recursion for childrens
					GetGeometry(projectId, variantId, subCadDbKeyList, subCadDbKeyList, loadAllCrafts, craftId, ref cadIds, ref  objectKindIds, ref geometryList, ref valueKindIds, ref formulaKeyList);
				}

				return geometryList.Count;
			}

			/// <summary>
			/// Returns 0 when no value row exists.
			/// </summary>
			private int GetValueKindId(int objectValueId)
			{
				int valueKindId = 0;
				DataCollectionCadObjectValue coll_ = DB.Get().NewDataCollectionCadObjectValue();
				coll_.SelectByObjectValueId(objectValueId);
				if (coll_.Count > 0)
					valueKindId = coll_[0].ValueKindId.Value;

				return valueKindId;
			}

			/// <summary>
			/// Appends translated room-use texts across all norms, keeping the first row per code;
			/// a code in state 1 is marked seen but not listed, so later rows with that code are
			/// skipped too.
			/// </summary>
			public void GetRoomUse(ref List<string> textList)
			{
				List<string> codeList = new List<string>();

				DataCollectionRoomUse coll_ = DB.Get().NewDataCollectionRoomUse();
				coll_.Select(DB.Get().NormList);
				foreach (DataObjectRoomUse dataObject in coll_)
				{
					if (!codeList.Contains(dataObject.Code.Value))
					{
						if (dataObject.State.Value != 1) // 1: no availability
							textList.Add(TrtMsg.TranslateText(dataObject.Text.Value));
						codeList.Add(dataObject.Code.Value);
					}
				}
			}

			/// <summary>
			/// A missing or unavailable code yields an empty string.
			/// </summary>
			public void GetRoomUse(string code, ref string use)
			{
				DataCollectionRoomUse coll_ = DB.Get().NewDataCollectionRoomUse();
				coll_.Select(code, DB.Get().NormList);
				if (coll_.Count > 0 && coll_[0].State.Value != 1)
					use = TrtMsg.TranslateText(coll_[0].Text.Value);
				else
					use = string.Empty;
			}

			/// <summary>
			/// A missing or unavailable code yields an empty string.
			/// </summary>
			public void GetRoomCode(int type, string code, ref string text)
			{
				DataCollectionRoomCode coll_ = DB.Get().NewDataCollectionRoomCode();
				coll_.Select(type, code, DB.Get().NormList);
				if (coll_.Count > 0 && coll_[0].State.Value != 1)
					text = TrtMsg.TranslateText(coll_[0].Text.Value);
				else
					text = string.Empty;
			}

			/// <summary>
			/// Fills index-aligned code and text lists for child codes under the same
			/// first-row-per-code rule as GetRoomUse.
			/// </summary>
			public void GetRoomCode(int type, string parentCode, ref List<string> codeList, ref List<string> textList)
			{
				List<string> codeListComplete = new List<string>();

				DataCollectionRoomCode coll_ = DB.Get().NewDataCollectionRoomCode();
				coll_.SelectChildren(type, parentCode, DB.Get().NormList);
				foreach (DataObjectRoomCode dataObject in coll_)
				{
					if (!codeListComplete.Contains(dataObject.Code.Value))
					{
						if (dataObject.State.Value != 1) // 1: no availability
						{
							codeList.Add(dataObject.Code.Value);
							textList.Add(TrtMsg.TranslateText(dataObject.Text.Value));
						}
						codeListComplete.Add(dataObject.Code.Value);
					}
				}
			}
			
			/// <summary>
			/// The deletion itself is delegated to DatabaseReset; the returned keys join the
			/// statistics without deduplication.
			/// </summary>
			public void DeleteObject(int projectId, int variantId, string cadDbKey, ref List<string> deletedObjectList)
			{
				DatabaseReset.DeleteObject(projectId, variantId, cadDbKey, ref deletedObjectList);

				if (recordModStatistics_)
					deletedObjects_.AddRange(deletedObjectList);
			}

			/// <summary>
			/// Existing geometry rows for the value are deleted first in the same transaction, so
			/// null geometry only deletes.
			/// </summary>
			public void SetObjectGeometry(int objectValueId, byte[] geometry)
			{
				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					DB.Get().DataProviderCadObjectGeometry.DeleteByObjectValueId(transaction, objectValueId);

					if (geometry != null)
					{
						DataObjectCadObjectGeometry dataObject = new DataObjectCadObjectGeometry(DB.Get().NewDataCollectionCadObjectGeometry())
						{
							ObjectValueId = { Value = objectValueId },
							Geometry      = { Value = geometry },
							GeometrySize  = { Value = geometry.Length },
						};

						dataObject.Save(transaction);
					}
					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
			}
			
			/// <summary>
			/// True only for a non-null blob with positive stored size; without a row the outputs
			/// are null and 0.
			/// </summary>
			public bool GetObjectGeometry(int objectValueId, out byte[] geometry, out int geometrySize)
			{
				geometry = null;
				geometrySize = 0;
				
				DataCollectionCadObjectGeometry coll_ = DB.Get().NewDataCollectionCadObjectGeometry();
				coll_.SelectByObjectValueId(objectValueId);
				if (coll_.Count > 0)
				{
					geometry = coll_[0].Geometry.Value;
					geometrySize = coll_[0].GeometrySize.Value;
				}

				return geometry != null && geometrySize > 0;
			}

			/// <summary>
			/// The caller's table is cleared first; Hashtable.Add throws if a key occurs twice on
			/// the storey.
			/// </summary>
			public void ReadCadTimes(int storeyId, ref Hashtable cadTimes)
			{
				cadTimes.Clear();
				DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
				coll_.SelectByStoreyId(storeyId);
				foreach (DataObjectCadObject dataObject in coll_)
					cadTimes.Add(dataObject.CadId.Value, dataObject.CadTime.Value);
			}

			/// <summary>
			/// Returns 0 when the key is on no storey of the variant; the first match wins.
			/// </summary>
			public long GetCadTime(int projectId, int variantId, string cadDbKey)
			{
				List<int> storeyIdList = new List<int>();
				GetStoreyIdList(projectId, variantId, ref storeyIdList);
				if (storeyIdList.Count > 0)
				{
					DataCollectionCadObject coll_ = DB.Get().NewDataCollectionCadObject();
					coll_.SelectByCadIdStoreyIdList(cadDbKey, storeyIdList);
					if (coll_.Count > 0)
						return coll_[0].CadTime.Value;
				}
				return 0;
			}

			/// <summary>
			/// Negative ids count as 0. For 0 a new key is drawn from the table; a positive id is
			/// returned as given after EnsureCorrectLastId is called with it.
			/// </summary>
			public int GetNewModificationId(int projectId, int variantId, int id)
			{
				int newId = Math.Max(0, id);
				if (newId == 0)
				{
					newId = DB.Get().DataProviderCadModificationBase.GetNewKeyForTable();
				}
				else if (newId > 0)
				{
					// increment database to given id (in case if wrong database content)
					DB.Get().DataProviderCadModificationBase.EnsureCorrectLastId(id);
				}
				return newId;
			}

			/// <summary>
			/// Stores a modification under id, drawing a new id when 0 and handing it back through
			/// the ref parameter; an existing record with that id is deleted and rewritten. Null
			/// data is allowed only for type 0, and ModDataSize is set only when data is given.
			/// </summary>
			public void SaveModification(int projectId, int variantId, ref int id, string cadDbKey, int type, byte[] data)
			{
				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					DataCollectionCadModification coll_ = DB.Get().NewDataCollectionCadModification();

					if (id == 0)
					{
						id = DB.Get().DataProviderCadModificationBase.GetNewKeyForTable();
					}
					else
					{
						coll_.SelectModification(projectId, variantId, id);
						if (coll_.Count > 0)
							coll_.Delete(transaction);
					}

					DataObjectCadModification dataObject = new DataObjectCadModification(coll_);
					dataObject.ProjectId.Value = projectId;
					dataObject.VariantId.Value = variantId;
					dataObject.Id.Value        = id;
					dataObject.CadId.Value     = cadDbKey;
					dataObject.ModType.Value   = type;
					if (data != null)
					{
						dataObject.ModData.Value     = data;
						dataObject.ModDataSize.Value = data.Length;
					}
					else if (type != 0) // !changed
					{
						// The exception reaches the catch below, whose Active check guards against
						// cancelling a second time before it rethrows.
						transaction.Cancel();
						throw new InvalidDataException("data of modification must not be null!");
					}

					dataObject.Save(transaction);
					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
			}
			
			/// <summary>
			/// Outputs are null or 0 when the modification does not exist.
			/// </summary>
			public bool LoadModification(int projectId, int variantId, int id, out string cadDbKey, out int type, out byte[] data, out int dataSize)
			{
				bool ok = false;
				DataCollectionCadModification coll_ = DB.Get().NewDataCollectionCadModification();
				coll_.SelectModification(projectId, variantId, id);
				if (coll_.Count > 0)
				{
					ok              = true;
					cadDbKey        = coll_[0].CadId.Value;
					type            = coll_[0].ModType.Value;
					data            = coll_[0].ModData.Value;
					dataSize        = coll_[0].ModDataSize.Value;
				}
				else
				{
					cadDbKey        = null;
					type            = 0;
					data            = null;
					dataSize        = 0;
				}

				return ok;
			}

			/// <summary>
			/// cadDbKey is set only when the record exists and tells the caller which object it
			/// belonged to.
			/// </summary>
			public void DeleteModification(int projectId, int variantId, int id, ref string cadDbKey)
			{
				DataCollectionCadModification coll_ = DB.Get().NewDataCollectionCadModification();
				coll_.SelectModification(projectId, variantId, id);

				if (coll_.Count > 0)
				{
					cadDbKey = coll_[0].CadId.Value;
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						coll_.Delete(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}

			/// <summary>
			/// A type of 0 deletes modifications of every type for the key.
			/// </summary>
			public void DeleteModificationsOfObject(int projectId, int variantId, string cadDbKey, int type)
			{
				DataCollectionCadModification coll_ = DB.Get().NewDataCollectionCadModification();

				if (type == 0)
					coll_.SelectModifications(projectId, variantId, cadDbKey);
				else
					coll_.SelectModifications(projectId, variantId, cadDbKey, type);

				if (coll_.Count > 0)
				{
					Transaction transaction = DB.Get().NewTransaction();
					try
					{
						transaction.Start();

						coll_.Delete(transaction);

						transaction.Commit();
					}
					catch (Exception)
					{
						if (transaction.Active)
							transaction.Cancel();

						throw;
					}
				}
			}
			
			public int CountModifications(int projectId, int variantId)
			{
				DataCollectionCadModificationBase coll_ = DB.Get().NewDataCollectionCadModificationBase();
				return coll_.CountModifications(projectId, variantId);
			}
	
			/// <summary>
			/// Appends ids and types of the variant's modifications, every type for filter 0; the
			/// return is the selected count, not the list sizes.
			/// </summary>
			public int GetListOfModifications(int projectId, int variantId, int typeFilter, ref List<int> idList, ref List<int> typeList)
			{
				DataCollectionCadModificationBase coll_ = DB.Get().NewDataCollectionCadModificationBase();

				if (typeFilter == 0)
					coll_.SelectModifications(projectId, variantId);
				else
					coll_.SelectModifications(projectId, variantId, typeFilter);

				foreach (DataObjectCadModificationBase dataObject in coll_)
				{
					idList.Add(dataObject.Id.Value);
					typeList.Add(dataObject.ModType.Value);
				}
				return coll_.Count;
			}

			/// <summary>
			/// Same as the variant-wide overload but restricted to one CAD key.
			/// </summary>
			public int GetListOfModifications(int projectId, int variantId, string cadDbKey, int typeFilter, ref List<int> idList, ref List<int> typeList)
			{
				DataCollectionCadModificationBase coll_ = DB.Get().NewDataCollectionCadModificationBase();

				if (typeFilter == 0)
					coll_.SelectModifications(projectId, variantId, cadDbKey);
				else
					coll_.SelectModifications(projectId, variantId, cadDbKey, typeFilter);

				foreach (DataObjectCadModificationBase dataObject in coll_)
				{
					idList.Add(dataObject.Id.Value);
					typeList.Add(dataObject.ModType.Value);
				}
				return coll_.Count;
			}

			/// <summary>
			/// Finds the key of the modification, then selects that key's modifications with this
			/// id, type filter and ignore list; returns 0 and leaves cadDbKey untouched when the id
			/// is unknown.
			/// </summary>
			public int GetListOfDependentModifications(int projectId, int variantId, int id, int typeFilter, ref List<int> ignoreDependentIdList, ref string cadDbKey, ref List<int> idList, ref List<int> typeList)
			{
				int n = 0;
				DataCollectionCadModificationBase coll_ = DB.Get().NewDataCollectionCadModificationBase();
				coll_.SelectModification(projectId, variantId, id); // get cadDbKey of given modification (probably deleted modification)

				if (coll_.Count > 0)
				{
					cadDbKey = coll_[0].CadId.Value;

					coll_.Clear();

					coll_ = DB.Get().NewDataCollectionCadModificationBase();
					coll_.SelectModifications(projectId, variantId, cadDbKey, id, typeFilter, ignoreDependentIdList);

					foreach (DataObjectCadModificationBase dataObject in coll_)
					{
						idList.Add(dataObject.Id.Value);
						typeList.Add(dataObject.ModType.Value);
					}

					n = coll_.Count;
				}
				return n;
			}

			/// <summary>
			/// While enabled, AddObject, DeleteObject and the delete passes collect keys into the
			/// three statistics lists.
			/// </summary>
			public void RecordModificationStatistics(bool record)
			{
				recordModStatistics_ = record;
			}

			/// <summary>
			/// Replaces the content of the caller's lists with copies; the internal lists are kept.
			/// </summary>
			public void GetModificationStatistics(ref List<string> newObjects, ref List<string> modifiedObjects, ref List<string> deletedObjects)
			{
				newObjects.Clear();
				newObjects.AddRange(newObjects_);
				modifiedObjects.Clear();
				modifiedObjects.AddRange(modifiedObjects_);
				deletedObjects.Clear();
				deletedObjects.AddRange(deletedObjects_);
			}

			public void ClearModificationStatistics()
			{
				newObjects_.Clear();
				modifiedObjects_.Clear();
				deletedObjects_.Clear();
			}

			/// <summary>
			/// Collects index-aligned parameter names and values for rules of a kind: a rule id
			/// seen in an earlier language is skipped later, so each rule's parameters come from
			/// the first language in LanguageInfoList order that has it. Parameters are read in
			/// chunks of 1000 rule ids.
			/// </summary>
			public void GetRules(int ruleKind, ref List<string> paramNameList, ref List<string> paramValueList)
			{
				List<int> idAll = new List<int>();
				foreach (LanguageInfo languageInfo in DB.Get().LanguageInfoList)
				{
					DataCollectionCadRule coll_ = DB.Get().NewDataCollectionCadRule();
					coll_.SelectByRuleKind(ruleKind, languageInfo.Id);
					if (coll_.Count > 0)
					{
						List<int> idList = new List<int>();
						foreach (DataObjectCadRule dataObject in coll_)
						{
							if (!idAll.Contains(dataObject.RuleId.Value))
								idList.Add(dataObject.RuleId.Value);
						}
						coll_.Clear();
						idAll.AddRange(idList);

						DataCollectionCadRuleParameter subColl_ = DB.Get().NewDataCollectionCadRuleParameter();
						for (int i = 0; i < idList.Count; i += 1000)
						{
							subColl_.SelectRules(idList, languageInfo.Id, i, 1000);
							foreach (DataObjectCadRuleParameter dataObject in subColl_)
							{
								paramNameList.Add(dataObject.ParamName.Value);
								paramValueList.Add(dataObject.ParamValue.Value);
							}
							subColl_.Clear();
						}
					}
				}
			}

			/// <summary>
			/// guid keeps the caller's value when no mapping exists.
			/// </summary>
			public bool GetGuidMapping(int projectId, int variantId, int mask, ref string guid)
			{
				bool ok = false;
				DataCollectionCadGuidMapping coll_ = DB.Get().NewDataCollectionCadGuidMapping();
				coll_.Select(projectId, variantId, mask);
				if (coll_.Count > 0)
				{
					guid = coll_[0].Guid.Value;
					ok = true;
				}
				return ok;
			}

			/// <summary>
			/// Upserts the guid for project, variant and mask; a new row is created when none
			/// matches.
			/// </summary>
			public void SetGuidMapping(int projectId, int variantId, int mask, string guid)
			{
				DataObjectCadGuidMapping dataObject;
				DataCollectionCadGuidMapping coll_ = DB.Get().NewDataCollectionCadGuidMapping();
				coll_.Select(projectId, variantId, mask);
				if (coll_.Count > 0)
				{
					dataObject = coll_[0];
				}
				else
				{
					dataObject = new DataObjectCadGuidMapping(coll_);
				}
				Transaction transaction = DB.Get().NewTransaction();
				try
				{
					transaction.Start();

					dataObject.ProjectId.Value = projectId;
					dataObject.VariantId.Value = variantId;
					dataObject.Mask.Value = mask;
					dataObject.Guid.Value = guid;
					dataObject.Save(transaction);

					transaction.Commit();
				}
				catch (Exception)
				{
					if (transaction.Active)
						transaction.Cancel();

					throw;
				}
			}


	// members : private

			private bool recordModStatistics_;

			/// <summary>
			/// Created in Init and reused by the method in each name; every call overwrites the
			/// previous selection.
			/// </summary>
			private DataCollectionCadDocuText cadDocuTextColl_GetDocuNumber;
			private DataCollectionCadDocuText cadDocuTextColl_InitializeDocuNumberCounter;
			private DataCollectionCadObject cadObjectColl_AddObject;
			private DataCollectionCadObjectRelation cadObjectRelationColl_AddObjectObjectRelation;
			private DataCollectionCadAttributeValue cadAttributeValueColl_GetAttributeValueId;
			private DataCollectionCadObjectValue cadObjectValueColl_GetObjectValue;
			private DataCollectionCadSurrogate cadSurrogateColl;
			/// <summary>
			/// Created on first use by IsObjectInDatabase.
			/// </summary>
			private DataCollectionCadObject cadObjectColl_IsObjectInDatabase;

			/// <summary>
			/// Null unless InitDocuNumberDictionary has run; GetDocuNumber chooses its source by
			/// it.
			/// </summary>
			private DocuNumberDictionary docuNumberDictionary;

			// storage for guid based modifications (IFC)
			private readonly Dictionary<int, ObjectData> objectDataDictionary_ = new Dictionary<int, ObjectData>();

			/// <summary>
			/// Deletion candidates: filled by IdentifyExistingReportData, struck by AddObject and
			/// MarkObjectsAsExisting, consumed by DeleteObsoleteReportData.
			/// </summary>
			private readonly List<int> objectIdList_ = new List<int>(); // all objects in the database currently being processed
			private readonly List<int> storeyIdList_ = new List<int>(); // all storeys in the database currently being processed
			/// <summary>
			/// Not readonly because IdentifyExistingSubObjects passes it by ref to
			/// GetChildrenOfObject.
			/// </summary>
			private List<int> subObjectIdList_ = new List<int>(); // all subobjects in the database currently being processed

			/// <summary>
			/// Filled only while recordModStatistics_ is set; new and modified keys are added
			/// without deduplication.
			/// </summary>
			private readonly List<string> newObjects_ = new List<string>();
			private readonly List<string> modifiedObjects_ = new List<string>();
			private readonly List<string> deletedObjects_ = new List<string>();
	}
}
