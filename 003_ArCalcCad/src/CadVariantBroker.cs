using System;
using System.Collections.Generic;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;
using arDotNet.Calc;

namespace ArCalcCad
{
	/// <summary>
	/// Broker für das aktuelle CadVariant-Modell
	/// </summary>
	public static class CadVariantBroker
	{
		/// <summary>
		/// Model CadVariant
		/// </summary>
		public static CadVariantMod CadVariant { get; private set; }

		public static int ProjectId
		{
			get
			{
				return CadVariant?.ProjectId ?? 0;
			}
		}

		/// <summary>
		/// Sind freie Materialien vorhanden?
		/// </summary>
		public static bool HasFreeMaterials
		{
			get
			{
				return CadVariant?.HasFreeMaterials ?? false;
			}
		}

		/// <summary>
		/// Sind unbekannte Materialien vorhanden?
		/// </summary>
		public static bool HasUnknownMaterials
		{
			get
			{
				return CadVariant?.HasUnknownMaterials ?? false;
			}
		}

		public static Dictionary<string, double> BasicQuantities
		{
			get
			{
				return CadVariant?.BasicQuantities ?? null;
			}
		}

		/// <summary>
		/// CadVariant initialisieren
		/// </summary>
		public static CadVariantMod InitCadVariant(string projectNr, string filename, bool reload, bool applyProdMappings)
		{
			// Forces a reload whenever the project or file changes, or no buildings are loaded.
			// Reading Buildings here may itself trigger a database load.
			if (reload || CadVariant == null || CadVariant.Number != projectNr ||
				CadVariant.Filename != filename || CadVariant.Buildings.Count == 0)
			{
				DataObjectCadProject doProject = null;
				DataObjectCadVariant doVariant = null;

				DataCollectionCadProject dcProject = DB.Get().NewDataCollectionCadProject();

				// A missing norm falls back to id 0.
				dcProject.SelectByNumber(DB.Get().Norm?.Id ?? 0, projectNr);
				if (dcProject.Count > 0)
				{
					doProject = dcProject[0];

					DataCollectionCadVariant dcVariant = DB.Get().NewDataCollectionCadVariant();

					dcVariant.SelectByProjectIdName(doProject.ProjectId.Value, filename);
					if (dcVariant.Count > 0)
					{
						doVariant = dcVariant[0];
					}
				}

				// The model is always replaced, even if no project was found. In that case
				// CadVariant stays set with an empty Number, and null is returned below.
				CadVariant = new CadVariantMod(doProject, doVariant);

				ArCalcCadConfig.InitConfig(true);

				// no valid Project/ Variant found
				if (string.IsNullOrEmpty(CadVariant.Number))
				{
					// These broker caches are cleared so stale data from a previous project is not
					// used.
					CadProjectAttributeBroker.Attributes?.Clear();
					CadProjectOverrideBroker.ProjectOverride?.Clear();
					CadProjectValueBroker.Values?.Clear();

					return null;
				}
			}
			else
			{
				// Initialisieren für neue Berechnung (nur CATOwner und CATVersion muss evtl. nachgezogen werden)
				ArCalcCadConfig.InitConfig(false);
			}

			// Attributes and values must be read before SetProjValMacVar, which takes its inputs
			// from these brokers.
			CadProjectAttributeBroker.ReadAttributes();
			CadProjectOverrideBroker.ReadOverrides();
			CadProjectValueBroker.ReadValues();

			SetProjValMacVar();

			if (applyProdMappings)
			{
				CadVariant.ApplyProdMappings();
			}

			return CadVariant;
		}

		/// <summary>
		/// set special variables (MAC)
		/// </summary>
		public static void SetProjValMacVar()
		{
			string v_Klassifikation7 = string.Empty;
			string v_Klassifikation8 = string.Empty;
			string v_Klassifikation9 = string.Empty;

			double v_UmbauenAnteilBGF = 0.0, v_UmbauenAnteilEW = 0.0, v_UmbauenAnteilKG = 0.0;

			foreach (CadProjectAttributeMod item in CadProjectAttributeBroker.Attributes)
			{
				switch (item.AttributeId)
				{
					// Attributes 55–57 and value kinds 276, 277 and 288 are passed on. When an id
					// occurs more than once, the last item wins. Ids that are absent keep their
					// empty or 0 defaults.
					case 55:
						v_Klassifikation7 = item.Value;
						break;
					case 56:
						v_Klassifikation8 = item.Value;
						break;
					case 57:
						v_Klassifikation9 = item.Value;
						break;
				}
			}

			foreach (CadProjectValueMod item in CadProjectValueBroker.Values)
			{
				switch (item.ValueKindId)
				{
					case 276:
						v_UmbauenAnteilKG = item.Value;
						break;

					case 288:
						v_UmbauenAnteilBGF = item.Value;
						break;

					case 277:
						v_UmbauenAnteilEW = item.Value;
						break;
				}
			}

			Util.GetCallArCalc2Dll.SetProjValMacVar(v_Klassifikation7, v_Klassifikation8, v_Klassifikation9,
				v_UmbauenAnteilBGF, v_UmbauenAnteilEW, v_UmbauenAnteilKG);
		}


		/// <summary>
		/// aktuelle CadVariant verwerfen
		/// </summary>
		public static void ClearCadVariant()
		{
			CadVariant = null;

			ObjectAttrSelBroker.ResetLoaded();
			ObjectValueSelBroker.ResetLoaded();
		}

		/// <summary>
		/// current project and variant
		/// </summary>
		/// <param name="project"></param>
		/// <param name="variant"></param>
		/// <returns>
		/// <code>true</code> every thing is okay<br></br>
		/// <code>false</code> no project/ variant was set
		/// </returns>
		public static bool GetProjectAndVariant(out string project, out string variant)
		{
			if( CadVariant != null )
			{
				project = CadVariant.Number;
				variant = CadVariant.Filename;

				return true;
			}
			else
			{
				project = string.Empty;
				variant = string.Empty;

				return false;
			}
		}

		/// <summary>
		/// Objektes aus CadVariant holen
		/// </summary>
		/// <param name="objectId"></param>
		/// <returns></returns>
		public static CadObjectMod GetObjectByObjectId(int objectId)
		{
			return CadVariant?.GetObjectByObjectId( objectId );
		}

		/// <summary>
		/// Objektes aus CadVariant holen
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static CadObjectMod GetObjectByCADId(string id)
		{
			return CadVariant?.GetObjectByCADId( id );
		}

		/// <summary>
		/// Objekte anhand ObjectKindId aus CADVariant holen
		/// </summary>
		/// <param name="objectKindId">Objektart</param>
		/// <param name="objectList">gefundene Objekte/ empty wenn nichts gefunden wurde /</param>
		/// <returns>
		/// <code>true</code> Objektart gefunden<br></br>
		/// <code>false</code> Objektart nicht gefunden
		/// </returns>
		public static bool GetObjectListByObjectKindId(int objectKindId, out List<CadObjectMod> objectList)
		{
			objectList = new List<CadObjectMod>();

			if (CadVariant != null)
			{
				foreach (CadObjectMod item in CadVariant.CadObjects.Values)
				{
					if (item.ObjectKindId == objectKindId)
					{
						objectList.Add(item);
					}
				}
			}

			return objectList.Count > 0;
		}

		/// <summary>
		/// Suche Ebene anhand StoreyId
		/// </summary>
		/// <param name="storeyId">StoreyId</param>
		/// <returns>
		/// <code>ValvaTrayMod</code> Ebene gefunden<br></br>
		/// <code>null</code> Ebene nicht gefunden
		/// </returns>
		public static ValvaTrayMod GetStoreyById(int storeyId)
		{
			if(CadVariant != null)
			{
				foreach(var building in CadVariant.Buildings.Values)
				{
					if( building.Storeys.TryGetValue( storeyId, out var valvaTray) )
					{
						return valvaTray;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Bauwerk zur Id ermitteln
		/// </summary>
		/// <param name="buildingId">Id des gesuchten Bauwerks</param>
		/// <returns>
		/// <code>CadBuildingMod</code> Bauwerk gefunden<br></br>
		/// <code>null</code> Bauwerk nicht gefunden
		/// </returns>
		public static CadBuildingMod GetBuildingById(int buildingId)
		{
			if( ( CadVariant != null ) && ( CadVariant.Buildings != null ) )
			{
				if(!CadVariant.Buildings.TryGetValue(buildingId, out var bld) )
				{
					return null;
				}

				return bld;
			}

			return null;
		}


		/// <summary>
		/// neues CadObjekt anlegen, ggfs. in CadVariant integrieren wenn alles passt
		/// </summary>
		/// <param name="dataObjectCadObject"></param>
		/// <returns></returns>
		private static CadObjectMod NewCadObject(DataObjectCadObject dataObjectCadObject)
		{
			if( dataObjectCadObject == null )
			{
				return null;
			}

			// Objects whose storey is not loaded in the current variant are not created.
			var storey = GetStoreyById(dataObjectCadObject.StoreyId.Value);

			if (storey == null)
			{
				return null;
			}

			var cadObject = new CadObjectMod(dataObjectCadObject, storey);

			// Registration order matters: the object is added first, then sub-objects and
			// relations are adjusted against the full object map, then it is indexed by kind.
			storey.AddObject(cadObject, CadVariant.CadObjects);
			storey.AdjustSubObjects(CadVariant.CadObjects);
			storey.AdjustRelations(CadVariant.CadObjects);

			CadVariant.ObjectKinds.AddValue(cadObject.ObjectKindId, cadObject);

			return cadObject;
		}

		/// <summary>
		/// CadObject zu cadid suchen
		/// </summary>
		/// <param name="cadid"></param>
		/// <returns></returns>
		public static CadObjectMod NewCadObject(string cadid)
		{
			if( CadVariant == null )
			{
				return null;
			}

			DataCollectionCadObject dcCadObjectBase = DB.Get().NewDataCollectionCadObject();

			dcCadObjectBase.SelectObjectByCadId( CadVariant.ProjectId, CadVariant.Id, cadid );

			// Zero or duplicate matches for the CAD id both yield null.
			if( dcCadObjectBase.Count == 1 )
			{
				return NewCadObject( dcCadObjectBase[0] );
			}

			return null;
		}

		/// <summary>
		/// CadObject zu objectid suchen
		/// </summary>
		/// <param name="objectId"></param>
		/// <returns></returns>
		public static CadObjectMod NewCadObject(int objectId)
		{
			DataCollectionCadObject dcCadObjectBase = DB.Get().NewDataCollectionCadObject();

			dcCadObjectBase.SelectByObjectId( objectId );

			if( dcCadObjectBase.Count == 1 )
			{
				return NewCadObject( dcCadObjectBase[0] );
			}

			return null;
		}


		/// <summary>
		/// CadObjektes an allen Belegungsstellen löschen
		/// </summary>
		/// <param name="cadObj"></param>
		public static void DelCadObject(CadObjectMod cadObj)
		{
			// Removes the object from its storey first, then from the variant's maps. Each step is
			// skipped when its owner is null.
			cadObj.Storey?.DelObject(cadObj);
			CadVariant?.DelObject(cadObj);
		}

		/// <summary>
		/// Prüfung, ob sich die ObjectKind einer Instanz geändert hat
		/// </summary>
		/// <param name="cadObj"></param>
		/// <returns></returns>
		public static bool HasObjectKindChanged(CadObjectMod cadObj)
		{
			if( CadVariant == null )
			{
				return false;
			}

			DataCollectionCadObject dc = DB.Get().NewDataCollectionCadObject();

			dc.SelectObjectByCadId( CadVariant.ProjectId, CadVariant.Id, cadObj.CadId );

			// Returns false if the object is not in the database or if its CAD id is ambiguous.
			if( dc.Count == 1 && dc[0].ObjectKindId.Value != cadObj.ObjectKindId )
			{
				return true;
			}


			return false;
		}

		/// <summary>
		/// Suche das Stockwerk des Objektes anhand des CAD-Bezeichner
		/// </summary>
		/// <param name="cadid"></param>
		/// <returns></returns>
		public static int GetStoreyOfObjectInDb(string cadid)
		{
			if( CadVariant == null )
			{
				return -1;
			}

			DataCollectionCadObject dcObject = DB.Get().NewDataCollectionCadObject();

			dcObject.SelectObjectByCadId( CadVariant.ProjectId, CadVariant.Id, cadid );

			if( dcObject.Count == 1 )
			{
				return dcObject[0].StoreyId.Value;
			}

			return -1;
		}


		/// <summary>
		/// Veraltungsdatum zur Ermittlung des neusten Berechnungsstandes der DB ausgeben
		/// </summary>
		/// <returns></returns>
		public static long MaxCadTime()
		{
			return CadVariant?.MaxCadTime() ?? -1;
		}


		/// <summary>
		/// Setzen und Speichern BAULA-AD-Variablen
		/// </summary>
		/// <param name="prj"></param>
		/// <param name="var"></param>
		/// <param name="ogl"></param>
		public static void SetBauadData(string prj, int var, int ogl)
		{
			if (CadVariant == null)
			{
				return;
			}

			CadVariant.BauadProject = prj;

			CadVariant.BauadVariant = var;

			CadVariant.BauadOgl = ogl;

			CadVariant.SaveData();
		}


		/// <summary>
		/// Teilattribute mit Produkt/Leistungs-Mapping-Schlüsseln aus den gegebenen Objekten entfernen
		/// </summary>
		/// <param name="cadObjectList"></param>
		public static void RemoveProdMappings(IEnumerable<CadObjectMod> cadObjectList)
		{
			if(cadObjectList == null)
			{
				return;
			}

			// Attribut-IDs ermitteln, die Mapping-Schlüssel enthalten o.ä.
			var attrMapList = AcCalcConst.GetProdMappingAttributes();

			List<int> affectedObjectAttrList = new List<int>();

			// Attribute ermitteln, die Mapping-Schlüssel enthalten o.ä.
			foreach( var cadObject in cadObjectList )
			{
				foreach(var attrId in attrMapList)
				{
					// An attribute id of 0 or below means the object has no such attribute.
					// Otherwise it is removed from memory now and deleted from the database below.
					int attrObjectAttributeId = cadObject.GetAttribute(attrId)?.Id ?? 0;

					if(attrObjectAttributeId > 0)
					{
						affectedObjectAttrList.Add(attrObjectAttributeId);

						cadObject.Attributes.Remove(attrId);
					}
				}
			}

			Transaction transaction = DB.Get().NewTransaction();

			try
			{
				transaction.Start();

				//detached (in DB) attributes
				DB.Get().DataProviderCadObjectAttribute.DeleteByObjectAttributeIdList(transaction, affectedObjectAttrList);
				transaction.Commit();
			}
			catch(Exception e)
			{
				if(transaction.Active)
				{
					transaction.Cancel();
				}
				CutilDotNet.Util.AppLogging.LogException(e);
			}
		}
	}
}
