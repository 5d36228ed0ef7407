using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml.Linq;
using arDotNet.Calc;
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;
using DbInterfaceDotNet;

namespace ArCalcCad
{
	/// <summary>
	/// Modell für eine CAD-Variante
	/// </summary>
	public class CadVariantMod : CadDataModBase
	{
		/// <summary>
		/// Projektnummer
		/// </summary>
		public string Number { get; set; } = string.Empty;
		/// <summary>
		/// Bezeichnung
		/// </summary>
		public string Name { get; set; } = string.Empty;
		/// <summary>
		/// Langbezeichnung
		/// </summary>
		public string Description { get; set; } = string.Empty;
		/// <summary>
		/// Besitzer des Bauelementekataloges
		/// </summary>
		public int CatalogueOwner { get; set; }
		/// <summary>
		/// Version des Bauelementekataloges
		/// </summary>
		public int CatalogueVersion { get; set; }
		/// <summary>
		/// Id des Projekts
		/// </summary>
		public int ProjectId { get; private set; }
		/// <summary>
		/// Variante
		/// </summary>
		public string Filename { get; set; } = string.Empty;
		/// <summary>
		/// BAULA-AD-Projekt
		/// </summary>
		public string BauadProject { get; set; } = string.Empty;

		int m_bauadVariant;
		/// <summary>
		/// BAULA-AD-Varianten-Nr.
		/// </summary>
		public int BauadVariant
		{
			get
			{
				return m_bauadVariant;
			}
			set
			{
				// Negative input is clamped to 0, so the packed value written by SaveData never
				// goes below 0.
				m_bauadVariant = Math.Max(value, 0);
			}
		}

		int m_bauadOgl;
		/// <summary>
		/// Index-Opt-Lauf
		/// </summary>
		public int BauadOgl
		{
			get
			{
				return m_bauadOgl;
			}

			set
			{
				m_bauadOgl = Math.Max(value, 0);
			}
		}

		Multimap<int, CadObjectMod> m_objectKinds;
		/// <summary>
		/// Multimap der Objektart-IDs auf die enthaltenen Objekte
		/// </summary>
		public Multimap<int, CadObjectMod> ObjectKinds
		{
			get
			{
				// Every access goes through CheckEvaluationData. The first read loads buildings,
				// storeys and objects from the database.
				CheckEvaluationData();
				return m_objectKinds;
			}
			private set
			{
				m_objectKinds = value;
			}
		}

		Dictionary<int, CadObjectMod> m_cadObjects;
		/// <summary>
		/// Objekte der Variante
		/// </summary>
		public Dictionary<int, CadObjectMod> CadObjects
		{
			get
			{
				CheckEvaluationData();
				return m_cadObjects;
			}
			private set
			{
				m_cadObjects = value;
			}
		}

		Dictionary<int, CadBuildingMod> m_buildings;
		/// <summary>
		/// Gebäude der Variante
		/// </summary>
		public Dictionary<int, CadBuildingMod> Buildings
		{
			get
			{
				CheckEvaluationData();
				return m_buildings;
			}
			private set
			{
				m_buildings = value;
			}
		}

		/// <summary>
		/// Variablen der Variante
		/// </summary>
		public Dictionary<int, string> Variants { get; private set; } = new Dictionary<int, string>();

		/// <summary>
		/// interne Liste der Mapping-Tabellen/Voreinstellungen
		/// </summary>
		private MatProdMappingList MappingsInternal { get; set; }

		/// <summary>
		/// Liste mit Mapping-Tabellen/Voreinstellungen für Baustoffe und Produkte/Leistungen
		/// </summary>
		public MatProdMappingList Mappings
		{
			get
			{
				// Loaded lazily and cached. ResetProdMappingList clears it, and the next read
				// merges the project preset again.
				if (MappingsInternal == null)
				{
					CadMatProdMappingPresetMod mProjSpecificPreset =
						CadMatProdMappingPresetBroker.GetProjectPreset(ProjectId);

					MappingsInternal =
						CadMatProdMappingPresetBroker.GetMergedMappingList(mProjSpecificPreset, true);
				}

				return MappingsInternal;
			}
		}

		/// <summary>
		/// verwendete Liste der Mapping-Tabellen/Voreinstellungen löschen.
		/// die nächste Abfrage lädt die Mapping-Liste neu aus der Datenbank
		/// </summary>
		public void ResetProdMappingList()
		{
			MappingsInternal = null;
		}

		public void ApplyProdMappings()
		{
			foreach( CadObjectMod cadObject in CadObjects.Values )
			{
				cadObject.ApplyProdMappings();
			}
		}

		/// <summary>
		/// Mapping-Attribute löschen
		/// </summary>
		public void RemoveProdMappings()
		{
			// Only objects flagged as mapping-relevant are passed. The broker returns at once on a
			// null sequence.
			CadVariantBroker.RemoveProdMappings(CadObjects?.Values?.Where(o => o.IsProdMappingRelevant));
		}

		#region Buildings, Storeys, CadObjects

		/// <summary>
		/// prüft ob Bauwerke und Objekte zu dieser Variante geladen sind.
		/// wenn nicht, werden diese hier nachgeladen.
		/// Beziehungen zwischen Ebenen und Objekten
		/// </summary>
		private void CheckEvaluationData()
		{
			// All three collections are rebuilt together whenever any one of them is null. A
			// partial reset therefore also discards the buildings, objects and object-kind index.
			if( (m_buildings == null) || (m_cadObjects == null) || (m_objectKinds == null) )
			{
				m_buildings = new Dictionary<int, CadBuildingMod>();
				m_cadObjects = new Dictionary<int, CadObjectMod>();
				m_objectKinds = new Multimap<int, CadObjectMod>();


				DataCollectionCadBuilding dcBuilding = DB.Get().NewDataCollectionCadBuilding();

				dcBuilding.SelectByProjectIdVariantId( ProjectId, Id );

				foreach( DataObjectCadBuilding doBuilding in dcBuilding )
				{
					// Each building is handed m_cadObjects and fills it while loading, which is
					// why objects are not selected separately here.
					CadBuildingMod building = new CadBuildingMod( doBuilding, m_cadObjects );

					m_buildings.Add( building.Id, building );
				}

				// Goes through the property rather than the field. That is safe only because
				// m_cadObjects is already non-null at this point, so CheckEvaluationData does not
				// run again.
				foreach( CadObjectMod cadObject in CadObjects.Values )
				{
					m_objectKinds.AddValue( cadObject.ObjectKindId, cadObject );
				}


				// Constraints ObjectAttrSelect/ -value
				// um das Nachladen einzelner Constraint-Fälle zu vermeiden wird hier alles auf einmal nachgeladen

				List<int> storeyIds = new List<int>();

				foreach( CadBuildingMod building in m_buildings.Values )
				{
					foreach( ValvaTrayMod storey in building.Storeys.Values )
					{
						storeyIds.Add( storey.Id );
					}
				}


				// Marks every attribute and value selection relation for all storeys as loaded in
				// one query. Without this, each constraint case would be fetched on its own later.
				if( DB.Get().DataProviderObjectAttrSel.GetRelations( storeyIds, out List<Tuple<int, int>> oasRelations ) )
				{
					foreach( Tuple<int, int> relation in oasRelations )
					{
						ObjectAttrSelBroker.SetLoaded( relation.Item1, relation.Item2, true );
					}
				}


				if( DB.Get().DataProviderObjectValueSel.GetRelations( storeyIds, out List<Tuple<int, int>> ovsRelations ) )
				{
					foreach( Tuple<int, int> relation in ovsRelations )
					{
						ObjectValueSelBroker.SetLoaded( relation.Item1, relation.Item2, true );
				}
				}
			}
		}

		/// <summary>
		/// Objekt zur Objekt-Id ermitteln
		/// </summary>
		public CadObjectMod GetObjectByObjectId(int objectId)
		{
			if( CadObjects.TryGetValue(objectId, out var cadObject) )
			{ 
				return cadObject;
			}

			return null;
		}

		/// <summary>
		/// Unterobjekte eines Objekts als Liste zurückgeben
		/// </summary>
		/// <param name="cadObject"></param>
		/// <returns></returns>
		public List<CadObjectMod> GetChildObjects(CadObjectMod cadObject)
		{
			List<CadObjectMod> cadObjectList = new List<CadObjectMod>();

			if( cadObject != null )
			{
				// This is a linear scan over all objects on every call. No parent index is kept.
				foreach( var item in CadObjects )
				{
					if( item.Value.ParentId == cadObject.Id )
					{
						cadObjectList.Add( item.Value );
					}
				}
			}
			return cadObjectList;
		}

		/// <summary>
		/// Objekt zur CAD-Id ermitteln
		/// </summary>
		public CadObjectMod GetObjectByCADId(string id)
		{
			foreach( KeyValuePair<int, CadObjectMod> pair in CadObjects )
			{
				if(pair.Value.CadId == id)
				{
					return pair.Value;
				}
			}

			return null;
		}

		/// <summary>
		/// Objekte ermitteln, deren CAD-Id mit dem Präfix beginnt
		/// </summary>
		public List<CadObjectMod> FindObjectByCadIdPrefix(string cadIdPrefix)
		{
			List<CadObjectMod> cadObjectList = new List<CadObjectMod>();

			foreach( KeyValuePair<int, CadObjectMod> pair in CadObjects )
			{
				// StartsWith throws if cadIdPrefix is null. It also throws if any object's CadId
				// is null.
				if( pair.Value.CadId.StartsWith( cadIdPrefix ) )
				{
					cadObjectList.Add( pair.Value );
				}
			}

			return cadObjectList;
		}

		/// <summary>
		/// Objektes löschen
		/// </summary>
		/// <param name="cadObject"></param>
		public void DelObject(CadObjectMod cadObject)
		{
			// Removes the object from both the id map and the kind index so the two stay
			// consistent. The storey's own list is handled by CadVariantBroker.DelCadObject.
			CadObjects.Remove(cadObject.Id);
			ObjectKinds.RemoveValue(cadObject.ObjectKindId, cadObject);
		}


		#endregion Buildings, Storeys, CAD-Objects


		/// <summary>
		/// Prüfung, ob ein CAD-Key in der Datenbank existiert
		/// </summary>
		/// <param name="cadDbKey"></param>
		/// <param name="findSubKeys"></param>
		/// <returns></returns>
		public bool IsObjectInDatabase(string cadDbKey, bool findSubKeys)
		{
			// CAD-Key in Datenbank vergleichen
			DataCollectionCadObject dcObject = DB.Get().NewDataCollectionCadObject();
			if (findSubKeys)
			{
				dcObject.SelectObjectsByCadIdPrefix(ProjectId, Id, cadDbKey);
			}
			else
			{
				dcObject.SelectObjectByCadId(ProjectId, Id, cadDbKey);
			}

			return (dcObject.Count > 0);
		}

		#region freie Materialien und unbekannte Daten aus dem CAD-Plan

		private List<string> m_freeMaterials;
		/// <summary>
		/// aus dem Plan gelesene freie Materialien
		/// </summary>
		public List<string> FreeMaterials
		{
			get
			{
				CheckFreeValues();
				return m_freeMaterials;
			}
			private set
			{
				m_freeMaterials = value;
			}
		}

		private List<string> m_unknownMaterials;
		/// <summary>
		/// aus dem Plan gelesene, unbekannte Materialien, die in Produkte umgesetzt werden sollen
		/// </summary>
		public List<string> UnknownMaterials
		{
			get
			{
				CheckUnknownValues();
				return m_unknownMaterials;
			}
			private set
			{
				m_unknownMaterials = value;
			}
		}

		/// <summary>
		/// Sind freie Materialien vorhanden
		/// </summary>
		public bool HasFreeMaterials
		{
			get
			{
				return FreeMaterials.Count > 0;
			}
		}

		/// <summary>
		/// Sind unbekannte Materialien vorhanden?
		/// </summary>
		public bool HasUnknownMaterials
		{
			get
			{
				return UnknownMaterials.Count > 0;
			}
		}


		private List<string> m_unknownNames;
		/// <summary>
		/// aus dem Plan gelesene, unbekannte Mappingschlüssel
		/// </summary>
		public List<string> UnknownNames
		{
			get
			{
				CheckUnknownValues();
				return m_unknownNames;
			}

			private set
			{
				m_unknownNames = value;
			}
		}


		/// <summary>
		/// freie Materialien zurücksetzen
		/// </summary>
		public void ResetFreeMaterials()
		{
			m_freeMaterials = null;
		}

		/// <summary>
		/// unbekannte Materialien und Mappingschlüssel zurücksetzen
		/// </summary>
		public void ResetUnknownValues()
		{
			m_unknownMaterials = null;
			m_unknownNames = null;
		}

		/// <summary>
		/// lädt die freien Materialien nach, falls noch nicht geschehen
		/// </summary>
		private void CheckFreeValues()
		{
			// Built once from attribute 11 substitution values. Call ResetFreeMaterials to force a
			// reload.
			if( m_freeMaterials == null )
			{
				m_freeMaterials = new List<string>();

				// Attribut 11: Material
				foreach( var s in CadSubstValueBroker.GetFree( 11 ) )
				{
					m_freeMaterials.Add( s.Value );
				}
			}
		}

		/// <summary>
		/// prüft das Vorhandensein unbekannter Daten, und lädt sie hier nach
		/// </summary>
		private void CheckUnknownValues()
		{
			if( (m_unknownMaterials == null) || (m_unknownNames == null) )
			{
				m_unknownMaterials = new List<string>();
				m_unknownNames = new List<string>();

				DataCollectionCadSubstUnknown dcSubstUnknown = DB.Get().NewDataCollectionCadSubstUnknown();

				dcSubstUnknown.SelectValues( ProjectId, Id );

				foreach( DataObjectCadSubstUnknown doSubstUnknown in dcSubstUnknown )
				{
					// Attribut 11: Material
					if( doSubstUnknown.AttributeId.Value == 11 )
					{
						// A value from the plan only counts as unknown while no substitution
						// exists for it.
						if( !CadSubstValueBroker.HasSubstValue( doSubstUnknown.Value.Value, 11 ) )
						{
							m_unknownMaterials.Add( doSubstUnknown.Value.Value );
						}
					}
					// Attribut 12: Mappingschlüssel
					else if( doSubstUnknown.AttributeId.Value == 12 )
					{
						if( !CadSubstValueBroker.HasSubstValue( doSubstUnknown.Value.Value, 12 ) )
						{
							m_unknownNames.Add( doSubstUnknown.Value.Value );
						}
					}
				}
			}
		}

		#endregion freie Materialien und unbekannte Daten aus dem CAD-Plan


		/// <summary>
		/// Grundmengen pro Variante
		/// </summary>
		public Dictionary<string, double> BasicQuantities
		{
			get
			{
				CheckBasicQuantities();
				return m_basicQuantities;
			}

			private set
			{
				m_basicQuantities = value;
			}
		}
		Dictionary<string, double> m_basicQuantities;

		/// <summary>
		/// ermittelt die Grundmengen, falls noch nicht geschehen
		/// </summary>
		private void CheckBasicQuantities()
		{
			if( m_basicQuantities == null )
			{
				m_basicQuantities = new Dictionary<string, double>();

				// These are running totals over all objects. bog and auf are accumulated but never
				// stored in BasicQuantities.
				double awu = 0, awo = 0, awe = 0, bdp = 0, bgp = 0, nbp = 0, bog = 0, auf = 0;

				string key34 = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4513, "AWE##Außenwandeinbauten");

				string keyAWFU = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4514, "AWFU##Außenwandfläche unter Terrain");
				string keyAWFO = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4515, "AWFO##Außenwandfläche über Terrain");

				string keyAWF = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4516, "AWF##Außenwandfläche");

				string keyBOF = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4517, "BOF##Bodenplattenfläche");
				
				foreach( var cadObj in CadObjects.Values )
				{
					// Außenfassade über Terrain (AWFO) aus CAD-Objekt
					if( cadObj.ObjectKindId == 58 )
					{
						// Value kind 24 is summed for object kinds 58 and 59. A missing value
						// contributes 0.
						awo += cadObj.GetValue( 24, 0 );
					}

					// Außenfassade unter Terrain (AWFU) aus CAD-Objekt
					if (cadObj.ObjectKindId == 59)
					{
						awu += cadObj.GetValue( 24, 0 );
					}

					// Mengenermittlung für Costs (EKP/ KFG)
					foreach ( var cadObjCost in cadObj.Costs.Values )
					{
						// AWE - E 3.1 E 3.2
						if ( cadObjCost.CostName.StartsWith( "E 3.1" ) || cadObjCost.CostName.StartsWith( "E 3.2" ) )
						{
							awe += cadObjCost.Value;
						}

						//BOF
						if ( cadObjCost.CostName.StartsWith( "C 1.3" ) )
						{
							bdp += cadObjCost.Value;
						}

						if ( cadObjCost.CostName.StartsWith( "C 1.4" ) )
						{
							bgp += cadObjCost.Value;
						}

						if ( cadObjCost.CostName.StartsWith( "C 1.5" ) )
						{
							nbp += cadObjCost.Value;
						}

						if( cadObjCost.CostName.StartsWith( "F 2.1" ) )
						{
							bog += cadObjCost.Value;
						}

						//Umfang
						if( cadObjCost.CostName.StartsWith( "F 1.1" ) || cadObjCost.CostName.StartsWith( "F 1.2" ) || cadObjCost.CostName.StartsWith( "F 1.3" ) )
						{
							auf += cadObjCost.Value;
						}
					}
				}


				// Mengen aus den Werten der CAD-Objekte übernehmen

				foreach( var variantItem in CadObjects.Values )
				{
					foreach( var value in variantItem.Values.Values )
					{
						int key = value.ValueKindId;

						string strKey = string.Empty;

						//Geschossvolumen
						if( key == 19 )
						{
							strKey = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4510, "GV##Geschossvolumen");
						}
						// Flächen vom CAD-Objekt
						else if( key == 137 )
						{
							strKey = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4511, "KF##Konstruktionsflaeche");
						}
						else if( key == 21 )
						{
							strKey = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4512, "NGF##Nettogeschossflaeche");
						}
						else if( key == 125 )
						{
							strKey = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4231, "HNF##Hauptnutzfläche");
						}
						else if( key == 126 )
						{
							strKey = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4232, "NNF##Nebennutzfläche");
						}
						else if( key == 127 )
						{
							strKey = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4233, "VF##Verkehrsfläche");
						}
						else if( key == 129 )
						{
							strKey = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4509, "NF##Nutzfläche");
						}
						else if( key == 135 )
						{
							strKey = TrtMsg.Get(TrtMsg.Group.DATAMOD, 4508, "GF##Geschossfläche");
						}

						// Keys that match no case stay empty and are ignored by
						// SetBasicQuantities. When several objects carry the same value kind, the
						// values are summed.
						SetBasicQuantities( strKey, ( m_basicQuantities.TryGetValue( strKey, out double prev ) ? prev : 0 ) + value.Value );
					}
				}

				SetBasicQuantities( key34, awe );

				// Außenfassade unter Terrain aus CAD-Objekten
				SetBasicQuantities( keyAWFU, awu );

				// Außenfassade über Terrain aus CAD-Objekten
				SetBasicQuantities( keyAWFO, awo );

				// Außenwandfläche gesamt
				if( BasicQuantities.ContainsKey( keyAWFU ) && BasicQuantities.ContainsKey( keyAWFO ) )
				{
					SetBasicQuantities( keyAWF, BasicQuantities[keyAWFU] + BasicQuantities[keyAWFO] + awe );
				}

				// Flächen aus Kostenbuchungen
				// C1.3, C1.4, C1.5
				SetBasicQuantities( keyBOF, bdp+bgp+nbp );
				
			}
		}

		/// <summary>
		/// Schlüssel/Wert-Paar setzen oder hinzufügen
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		private void SetBasicQuantities(string key, double value)
		{
			// Empty keys are dropped, and so are calls made before the dictionary exists. An
			// existing key is overwritten.
			if(!string.IsNullOrEmpty(key) && m_basicQuantities != null)
			{
				if( m_basicQuantities.ContainsKey( key ) )
				{
					m_basicQuantities[key] = value;
				}
				else
				{
					m_basicQuantities.Add( key, value );
				}
			}
		}


		/// <summary>
		/// Ermittlung sortierter Werte / Attribute auf der Variante oder auf dem Draufsichts-Objekt -falls vorhanden-
		/// </summary>
		/// <returns></returns>
		public override CadValueAndAttributeList GetSortedValuesAndAttributes()
		{
			CadObjectMod draufsicht = null;

			foreach( var bd in Buildings.Values )
			{
				foreach( var so in bd.Storeys.Values )
				{
					foreach( var o in so.Objects.Values )
					{
						// Objektart 86: Draufsicht
						if( o.ObjectKindId == 86 )
						{
							draufsicht = o;
							break;
						}
					}

					if( draufsicht != null )
					{
						break;
					}
				}

				if( draufsicht != null )
				{
					break;
				}
			}

			if( draufsicht != null )
			{
				return draufsicht.GetSortedValuesAndAttributes();
			}

			return base.GetSortedValuesAndAttributes();
		}

		/// <summary>
		/// speichert Katalogbesitzer und -version im Projekt
		/// sowie die BAULA-AD-Daten der Variante in der Datenbank
		/// </summary>
		public void SaveData()
		{
			// Without a project number nothing is saved, neither the project nor the variant.
			if( string.IsNullOrEmpty( Number ) )
			{
				return;
			}

			DataCollectionCadProject dcProject = DB.Get().NewDataCollectionCadProject();

			dcProject.SelectByNumber( DB.Get().Norm.Id, Number );

			// Only a unique match is updated. With zero or several projects for the number, the
			// catalogue data is silently not written.
			if( dcProject.Count == 1 )
			{
				Transaction transaction = DB.Get().NewTransaction();

				try
				{
					transaction.Start();

					dcProject[0].CatOwner.Value = CatalogueOwner;
					dcProject[0].CatVersion.Value = CatalogueVersion;
					dcProject[0].Save( transaction );

					transaction.Commit();
				}
				catch(Exception)
				{
					// Rolls back only if the transaction was actually started, then rethrows to
					// the caller.
					if( transaction.Active )
					{
						transaction.Cancel();
					}
					throw;
				}
			}

			// The variant update runs in its own transaction. If it fails, the project update
			// above stays committed.
			DataCollectionCadVariant dcVariant = DB.Get().NewDataCollectionCadVariant();

			dcVariant.SelectByVariantId( Id );

			if( dcVariant.Count == 1 )
			{
				Transaction transaction = DB.Get().NewTransaction();

				try
				{
					transaction.Start();

					dcVariant[0].BaudProject.Value = BauadProject;
					// Packs both BAULA-AD numbers into one column as variant * 1000 + run index,
					// e.g. variant 3 and run 7 give 3007. The constructor splits it again with /
					// 1000 and % 1000, so a run index of 1000 or more would not round-trip.
					dcVariant[0].BaudVariant.Value = m_bauadVariant * 1000 + m_bauadOgl;
					dcVariant[0].Save( transaction );

					transaction.Commit();
				}
				catch(Exception)
				{
					if( transaction.Active )
					{
						transaction.Cancel();
					}
					throw;
				}
			}
		}

		/// <summary>
		/// Variante aus den Projektdaten initialisieren
		/// </summary>
		/// <param name="doCadProject"></param>
		public CadVariantMod(DataObjectCadProject doCadProject) : base( 0 )
		{
			ProjectId = doCadProject.ProjectId.Value;
			Number = doCadProject.Number.Value;
			Name = doCadProject.Name.Value;
			Description = doCadProject.Description.Value;
		}

		/// <summary>
		/// Variante aus Projekt- und Variantendaten initialisieren
		/// </summary>
		/// <param name="doCadProject"></param>
		/// <param name="doCadVariant"></param>
		public CadVariantMod(DataObjectCadProject doCadProject, DataObjectCadVariant doCadVariant) :
			base( doCadVariant?.VariantId.Value ?? 0 )
		{
			// Clears the global loaded flags so the next CheckEvaluationData reloads the relations
			// for this variant.
			ObjectAttrSelBroker.ResetLoaded();
			ObjectValueSelBroker.ResetLoaded();

			if( doCadProject != null )
			{
				ProjectId = doCadProject.ProjectId.Value;
				Number = doCadProject.Number.Value;
				Name = doCadProject.Name.Value;
				Description = doCadProject.Description.Value;

				if( !doCadProject.CatOwner.IsNull )
				{
					CatalogueOwner = doCadProject.CatOwner.Value;
				}

				if( !doCadProject.CatVersion.IsNull )
				{
					CatalogueVersion = doCadProject.CatVersion.Value;
				}

				if( doCadVariant != null )
				{
					Filename = doCadVariant.Name.Value;
					BauadProject = doCadVariant.BaudProject.Value;

					// With nothing stored, both numbers start at 1 rather than 0. The setters only
					// clamp negatives to 0.
					if( doCadVariant.BaudVariant.IsNull )
					{
						m_bauadVariant = 1;
						m_bauadOgl = 1;
					}
					else
					{
						// Reverses the packing done in SaveData: a stored 3007 gives variant 3 and
						// run index 7.
						m_bauadVariant = doCadVariant.BaudVariant.Value / 1000;
						m_bauadOgl = doCadVariant.BaudVariant.Value % 1000;
					}
				}
			}
		}

		/// <summary>
		/// Neueste cadTime einer Variante bestimmen
		/// </summary>
		/// <returns></returns>
		public long MaxCadTime()
		{
			// Returns -1 when the variant has no objects.
			long maxCadTime = -1;

			foreach( CadObjectMod cadObject in CadObjects.Values )
			{
				if( maxCadTime < cadObject.CadTime )
				{
					maxCadTime = cadObject.CadTime;
				}
			}

			return maxCadTime;
		}

		/// <summary>
		/// übernimmt geänderte Kataloginformationen und speichert sie
		/// </summary>
		public void RefreshEkpCatalogueInformation()
		{
			if( !DB.Get().EkpCatalogueInformation.IsValid ) return;

			// Saves only when owner or version actually differ, so unchanged catalogues cause no
			// database write.
			if ( CatalogueOwner != DB.Get().EkpCatalogueInformation.Owner ||
					CatalogueVersion != DB.Get().EkpCatalogueInformation.Version)
			{
				CatalogueOwner = DB.Get().EkpCatalogueInformation.Owner;
				CatalogueVersion = DB.Get().EkpCatalogueInformation.Version;

				SaveData();
			}
		}


		public void ClearImages()
		{
			CadObjectBroker.ClearImages( CadObjects );
		}

		/// <summary>
		/// copy objects into this instance
		/// </summary>
		/// <param name="o"></param>
		/// <returns>
		/// <code>true</code> copy was successful<br></br>
		/// <code>false</code> parameter <code>o</code> is <code>null</code>
		/// </returns>
		public override bool CopyFrom(CadModBase o)
		{
			if( base.CopyFrom( o ) )
			{
				if( o is CadVariantMod )
				{
					var other = ( CadVariantMod )o;

					Number = other.Number;
					Name = other.Name;
					Description = other.Description;
					CatalogueOwner = other.CatalogueOwner;
					CatalogueVersion = other.CatalogueVersion;
					ProjectId = other.ProjectId;
					Filename = other.Filename;
					BauadProject = other.BauadProject;
					m_bauadVariant = other.m_bauadVariant;
					m_bauadOgl = other.m_bauadOgl;
					// Collections are shared by reference with the source instance, not copied.
					// MappingsInternal and the basic quantities are not taken over.
					ObjectKinds = other.ObjectKinds;
					Buildings = other.Buildings;
					Variants = other.Variants;
					FreeMaterials = other.FreeMaterials;
					UnknownMaterials = other.UnknownMaterials;
					UnknownNames = other.UnknownNames;
					CadObjects = other.CadObjects;

					return true;
				}
			}

			return false;
		}
	}
}
