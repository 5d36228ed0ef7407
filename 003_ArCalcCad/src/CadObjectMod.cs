/*
 * Wraps one CAD object row and loads its attributes, values, costs and formulas from the database
 * only when they are first read, keeping each in a dictionary until ResetData drops them. Values
 * feed GetFormulaValue, which turns cost formulas into numbers; costs are recomputed from the
 * current values whenever they are read, and any that differ are written back in a transaction.
 * ApplyProdMappings writes attributes through SaveAttribute, which saves the row and then replaces
 * the cached entry, and it passes the chosen EPD and DPP data to an external call for this object
 * and its top-most parent. Parents are found by id through CadVariantBroker, so walking upward
 * works only while the current variant holds those objects. GetDisplayText builds a label from the
 * name, the docu text, a few kind-specific attributes, the room and the storey, building or
 * variant.
 */
using System;
using System.Collections.Generic;

using Cutil2dll;
using TrtMsg = CutilDotNet.Translation.TrtMsg;

using CutilDotNet.Translation;
using CutilDotNet.Util;

using arDotNet;
using arDotNet.Provider.Cad;
using arDotNet.Calc;

using ExcelDotNet;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace ArCalcCad
{
    /// <summary>
    /// Wrapper Klasse für die Datenbankobjekte
    /// </summary>
    public class CadObjectMod : CadDataModBase
    {
        #region private members
        /// <summary>
        /// Keyed by attribute id, so an object holds at most one attribute per id; stays null until
        /// Attributes is first read, and ResetData sets it back to null.
        /// </summary>
        private Dictionary<int, CadObjectAttributeMod> m_attributes = null;
        /// <summary>
        /// Keyed by cost name only; while it is filled, the first row read for a name wins.
        /// </summary>
        private Dictionary<string, CadObjectCostMod> m_costs = null;
        /// <summary>
        /// Keyed by CadObjectValueMod.Key; GetValueByValueKindId finds entries by expecting that
        /// key to begin with the value-kind id followed by "/".
        /// </summary>
        private Dictionary<string, CadObjectValueMod> m_values = null;
        /// <summary>
        /// Holds only formula rows that have a non-empty docu text, keyed by
        /// CadObjectFormulaMod.Key.
        /// </summary>
        private Dictionary<string, CadObjectFormulaMod> m_formulas = null;
        /// <summary>
        /// Both trees are built on first access; the calculation tree is created with the extra
        /// "calc" argument.
        /// </summary>
        private CadObjectAttrTreeMod m_attrTree = null;
        private CadObjectAttrTreeMod m_calcAttrTree = null;
        #endregion

        #region public properties

        /// <summary>
        /// Text für die Anzeige
        /// </summary>
        public string DisplayText
        {
            // Short label with no attribute list, room or hierarchy. Storey, building and variant
            // objects still get their own suffixes, because the switch in GetDisplayText forces
            // those flags whatever is passed in.
            get { return GetDisplayText(false, false, false); }
        }

        /// <summary>
        /// Long Text für die Anzeige
        /// </summary>
        public string LongDisplayText
        {
            // Same as DisplayText, but the default branch adds the bracketed attribute list. A
            // construction position can also get its related room this way.
            get { return GetDisplayText(true, false, false); }
        }

        /// <summary>
        /// Liefert Anzeigetext mit der Möglichkeit weitere Objekt-Attributen an den Basistext anzuhängen
        /// </summary>
        /// <param name="longText">Material, Anzahl, Epd, Dpp anhängen</param>
        /// <param name="appendRoom">Raum anhäng</param>
        /// <param name="appendHierarchy">Gebäude und Geschoss anhängen</param>
        /// <returns></returns>
        public string GetDisplayText(bool longText, bool appendRoom, bool appendHierarchy)
        {
            // Storey, building and variant objects keep the bare Name; only the default branch
            // replaces it with name plus docu text.
            string displayText = this.Name;
            bool bAppendHierarchy = appendHierarchy;
            // The building name is worth showing only when the current variant has more than one
            // building; with a single building it would add nothing.
            bool bAppendBuilding = appendHierarchy && this.Variant.Buildings.Count > 1;
            bool bAppendVariant = false;
            CadObjectMod caObjRoom = null;
            // Kind-specific flags override the caller's hierarchy request. Storeys always show
            // their storey, buildings show only their building, and variants show only the variant
            // number.
            switch (this.ObjectKindId)
            {
                // The building flag is kept from the computation above, so a storey shows its
                // building only when hierarchy was requested and there are several buildings.
                case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_GESCHOSS:
                    bAppendHierarchy = true;
                    break;

                case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_GEBAEUDE:
                    bAppendHierarchy = false;
                    bAppendBuilding = true;
                    break;

                case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_VARIANTE:
                    bAppendHierarchy = false;
                    bAppendBuilding = false;
                    bAppendVariant = true;
                    break;

                default:
                    // Example: Name "Wand" and DocuText "W1" give "Wand, W1"; an empty or null
                    // docu text leaves just "Wand".
                    displayText = String.IsNullOrEmpty(this.DocuText) ? this.Name : this.Name + ", " + this.DocuText;

                    if (longText)
                    {
                        List<string> attrList = new List<string>();
                        {
                            if (ObjectKindId == (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_BAUST_POS)
                            {
                                // Construction positions take their room from the relation
                                // objects, not the parent chain. Because caObjRoom is appended
                                // after the switch, the room shows up with longText even when
                                // appendRoom is false.
                                caObjRoom = this.GetRelObject((int)AcCalcConstCad.CadObjectKind.OBJ_KIND_ROOM);
                            }
                            else if (AcCalcConst.IsPlyObject(ObjectKindId))     //Bei Platten das Material ausgeben
                            {
                                // An empty default is passed so that a missing material adds
                                // nothing; the method's own default "none" would otherwise end up
                                // in the label.
                                string strMat = this.GetAttributeValue((int)AcCalcConstCad.CadAttributeId.CAD_ATTR_MATERIAL, "");
                                if (!String.IsNullOrEmpty(strMat))
                                {
                                    attrList.Add(TrtMsg.Get(TrtMsg.Group.CAD, 85, "Material:") + " \"" + strMat + "\"");
                                }
                            }
                            else if (this.ObjectKindId == (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_MAATANFORDERUNG)     //Bei Maßanforderung den Namen ausgeben
                            {
                                string strName = this.GetAttributeValue((int)AcCalcConstCad.CadAttributeId.CAD_ATTR_NAME, "");
                                if (!String.IsNullOrEmpty(strName))
                                {
                                    attrList.Add(TrtMsg.Get(TrtMsg.Group.GENERAL, 2596, "Name:") + " \"" + strName + "\"");
                                }
                            }
                            else if (this.ObjectKindId == (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_KANTE)     //Bei Kante außen, innen ausgeben
                            {
                                // Only the two enumerated values add a word; an inside/outside
                                // attribute carrying any other value id adds nothing.
                                CadObjectAttributeMod attrAussenInnen = this.GetAttribute((int)AcCalcConstCad.CadAttributeId.CAD_ATTR_OUTSIDE_INSIDE);
                                if (attrAussenInnen != null)
                                {
                                    if (attrAussenInnen.AttributeValId == (int)AcCalcConstCad.CadAttributeValueId.CAD_ATTR_OUTSIDE)
                                    {
                                        attrList.Add(TrtMsg.Get(TrtMsg.Group.GENERAL, 6879, "außen"));
                                    }
                                    else if (attrAussenInnen.AttributeValId == (int)AcCalcConstCad.CadAttributeValueId.CAD_ATTR_INSIDE)
                                    {
                                        attrList.Add(TrtMsg.Get(TrtMsg.Group.GENERAL, 6880, "innen"));
                                    }
                                }
                            }

                            // The craft id comes from the craft-id value kind (0 when absent); an
                            // unknown craft or id 0 adds no craft entry.
                            CadCraftMod caCraft = CadCraftBroker.GetCraftById(this.GetCraftId());
                            if (caCraft != null && (long)caCraft.Id != 0)
                            {
                                attrList.Add(TrtMsg.Get(TrtMsg.Group.HVAC, 92, "Gewerk:") + " \"" + caCraft.Name + "\"");
                            }
                        }

                        if (attrList.Count > 0)
                        {
                            // Example: Material "Beton" and craft "Elektro" give "Wand, W1
                            // (<material label> "Beton", <craft label> "Elektro")", with the
                            // labels taken from TrtMsg.
                            displayText = displayText + " (" + string.Join(", ", attrList) + ")";
                        }
                    }

                    if (appendRoom)
                    {
                        switch (this.ObjectKindId)
                        {
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_BAUTEIL:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_CAD_GEOM:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_KANAL:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_KANALFORM:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_KANALINSTALL:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_ERDUNG:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_BLITZS:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_DUEBEL:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_VERT_BAUTEIL:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_LEITUNG:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_WAND:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_STECKDOSE:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_SCHALTER:
                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_LEUCHTE:
                                {
                                    // For these kinds the room is the nearest ancestor of room
                                    // kind in the parent chain; with no such ancestor caObjRoom
                                    // stays null and nothing is appended.
                                    caObjRoom = this.GetParent((int)AcCalcConstCad.CadObjectKind.OBJ_KIND_ROOM);
                                    break;
                                }

                            case (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_BAUST_POS:
                                {
                                    // Reuses the room already found in the longText branch, so the
                                    // relation list is searched only once.
                                    caObjRoom = caObjRoom ?? this.GetRelObject((int)AcCalcConstCad.CadObjectKind.OBJ_KIND_ROOM);
                                    break;
                                }
                        }
                    }

                    break;
            }

            // A room with an empty name is skipped, so no dangling " | " separator is produced.
            if (caObjRoom != null && !String.IsNullOrEmpty(caObjRoom.Name))
            {
                displayText = displayText + " | " + caObjRoom.Name;
            }

            if (bAppendHierarchy)
            {
                // Example: "Wand, W1 | R101 | EG" once room R101 and storey EG are both appended.
                displayText = displayText + " | " + this.Storey.Name;
            }

            if (bAppendBuilding)
            {
                displayText = displayText + " | " + this.Building.Name;
            }

            if (bAppendVariant)
            {
                // Variants are labelled with their number, not a name.
                displayText = displayText + " | " + this.Variant.Number;
            }

            return displayText;
        }

            #region implement abstract class
        /// <summary>
        /// Name des Objekts
        /// </summary>
        public string Name
        {
            get
            {
                string name = null;

                CadObjectAttributeMod caAttr;
                // Only room objects take their name from the name attribute; every other kind is
                // named after its object kind.
                if (this.ObjectKindId == (int)AcCalcConstCad.CadObjectKind.OBJ_KIND_ROOM
                    && this.Attributes.TryGetValue((int)AcCalcConstCad.CadAttributeId.CAD_ATTR_NAME, out caAttr))
                {
                    name = caAttr.Value;
                }

                // Falls back to the object-kind name, which is an empty string when the kind was
                // not found at construction.
                return name ?? ObjectKind;
            }
        }

        /// <summary>
        /// last rendered Image of the GroupHeader
        /// </summary>
        public System.Drawing.Image Image { get; set; }

        /// <summary>
        /// Objekt-Variante
        /// </summary>
        private CadVariantMod Variant
        {
            get
            {
                // The variant is not stored per object; it is always whatever CadVariantBroker
                // currently holds.
                return CadVariantBroker.CadVariant;
            }
        }

        /// <summary>
        /// Objekt-Gebäude-Id
        /// </summary>
        public int BuildingId
        {
            get
            {
                // Returns 0 when there is no storey or the storey has no building, so callers get
                // a number either way.
                return this.Building?.Id ?? 0;
            }
        }

        /// <summary>
        /// Objet-Gebäude
        /// </summary>
        public CadBuildingMod Building
        {
            get
            {
                return this.Storey?.Building;
            }
        }

        /// <summary>
        /// Objekt-Geschoß-Id
        /// </summary>
        public int StoreyId
        {
            get
            {
                // Returns 0 when no storey was given to the constructor.
                return this.Storey?.Id ?? 0;
            }
        }

        /// <summary>
        /// Objekt-Geschoß
        /// </summary>
        public ValvaTrayMod Storey { get; private set; }

        /// <summary>
        /// Objekt-Geschoß-Nr
        /// </summary>
        public int StoreyNr
        {
            get
            {
                return Storey?.Number ?? 0;
            }
        }

        /// <summary>
        /// Cad-Id des Objekts
        /// </summary>
        public string CadId { get; set; }

        /// <summary>
        /// Objekt-Dokumentationstext
        /// </summary>
        public string DocuText { get; set; }

        /// <summary>
        /// Cad-Zeit des Objekts
        /// </summary>
        public long CadTime { get; set; }

        /// <summary>
        /// Id des Parent-Objekts
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// Id der Objektart
        /// </summary>
        public int ObjectKindId
        {
            get
            {
                // Returns 0 when the constructor could not resolve the object kind, so no kind
                // constant matches and GetDisplayText takes its default branch.
                return this.ObjectKindMod?.Id ?? 0;
            }
        }

        /// <summary>
        /// Name der Objektart
        /// </summary>
        public string ObjectKind
        {
            get
            {
                return this.ObjectKindMod?.Name ?? String.Empty;
            }
        }

        /// <summary>
        /// Zur Kostenermittlung relevant
        /// </summary>
        public bool IsCostRelevant
        {
            get
            {
                // For an unresolved object kind, cost relevance falls back to
                // SystemUtil.IsBimConnect() instead of a fixed value.
                return ObjectKindMod?.IsCostRelevant ?? SystemUtil.IsBimConnect();
            }
        }

        /// <summary>
        /// Zur Produktzuordnung relevant
        /// </summary>
        public bool IsProdMappingRelevant
        {
            get
            {
                // Unresolved kinds are never relevant for product mapping, so ApplyProdMappings
                // and RemoveProdMappings return early for them.
                return ObjectKindMod?.IsProdMappingRelevant ?? false;
            }
        }

        /// <summary>
        /// Cad-Objektart
        /// </summary>
        private CadObjectKindMod ObjectKindMod { get; set; }

        /// <summary>
        /// Liefert String für Listen-Image-Generator
        /// </summary>
        public string PrintCompare
        {
            get
            {
                // Example: building 12, storey 3 gives "0000000012|00003|" followed by
                // Util.GetDocuTextCompare of the docu text; the zero padding lets plain string
                // order follow the numbers.
                return string.Format("{0:D10}|{1:D5}|{2}", BuildingId, StoreyNr, Util.GetDocuTextCompare(this.DocuText));
            }
        }

        /// <summary>
        /// Liste der Attribute
        /// </summary>
        public Dictionary<int, CadObjectAttributeMod> Attributes
        {
            get
            {
                // Loads from the database on first access; the loop in ReadObjectAttributes fills
                // m_attributes, which has already been created before it starts.
                if (m_attributes == null)
                {
                    this.ReadObjectAttributes();
                }
                return m_attributes;
            }
        }

        /// <summary>
        /// Liste der Kosten
        /// </summary>
        public Dictionary<string, CadObjectCostMod> Costs
        {
            get
            {
                if (m_costs == null)
                {
                    // Reading Costs for the first time can also write to the database, because
                    // ReadObjectCosts saves every cost whose recomputed value differs.
                    ReadObjectCosts();
                }
                return m_costs;
            }
        }

        /// <summary>
        /// Liste der Values
        /// </summary>
        public Dictionary<string, CadObjectValueMod> Values
        {
            get
            {
                if (m_values == null)
                {
                    // Loaded once per object until ResetData; GetFormulaValue, GetValue and the
                    // formula reader all go through this getter.
                    ReadObjectValues();
                }
                return m_values;
            }
        }

        /// <summary>
        /// Liste der Formeln
        /// </summary>
        public Dictionary<string, CadObjectFormulaMod> Formulas
        {
            get
            {
                if (m_formulas == null)
                {
                    // Reading the formulas also loads Values, because each formula row is matched
                    // to its value through GetValueByValueId.
                    ReadObjectFormulas();
                }
                return m_formulas;
            }
        }

        /// <summary>
        /// Attribut-Tree
        /// </summary>
        public CadObjectAttrTreeMod AttrTree
        {
            get
            {
                if (m_attrTree == null)
                {
                    m_attrTree = new CadObjectAttrTreeMod(this);
                }
                return m_attrTree;
            }
        }

        /// <summary>
        /// Attribut-Tree für die Berechnung nutzen
        /// </summary>
        public CadObjectAttrTreeMod CalcAttrTree
        {
            get
            {
                if (m_calcAttrTree == null)
                {
                    // The "calc" argument is what sets this tree apart from AttrTree.
                    m_calcAttrTree = new CadObjectAttrTreeMod(this, "calc");
                }
                return m_calcAttrTree;
            }
        }

        /// <summary>
        /// Sub-Objekte indiziert mit der CadObjekt-Id
        /// </summary>
        public Dictionary<int, CadObjectMod> SubObjects { get; set; }

        /// <summary>
        /// Relationsobjekte indiziert mit der CadObjekt-Id
        /// </summary>
        public Dictionary<int, CadObjectMod> RelObjects { get; set; }

        /// <summary>
        /// EPD des Objekts
        /// </summary>
        public CadObjectAttributeMod EPD
        {
            get
            {
                CadObjectAttributeMod caAttr;
                // Reading this loads the attributes if needed; it returns null when the object has
                // no EPD attribute.
                if (!this.Attributes.TryGetValue((int)AcCalcConstCad.CadAttributeId.CAD_ATTR_EPD, out caAttr))
                {
                    return null;
                }

                return caAttr;
            }
        }

        /// <summary>
        /// Originale EPD des Objekts bei Mappings
        /// </summary>
        public CadObjectAttributeMod EPDSource
        {
            get
            {
                CadObjectAttributeMod caAttr;
                // Same lookup as EPD under the source attribute id; null when absent.
                if (!this.Attributes.TryGetValue((int)AcCalcConstCad.CadAttributeId.CAD_ATTR_EPD_SOURCE, out caAttr))
                {
                    return null;
                }

                return caAttr;
            }
        }

        /// <summary>
        /// DPP des Objekts
        /// </summary>
        public CadObjectAttributeMod DPP
        {
            get
            {
                CadObjectAttributeMod caAttr;
                // Reading this loads the attributes if needed; it returns null when the object has
                // no DPP attribute.
                if (!this.Attributes.TryGetValue((int)AcCalcConstCad.CadAttributeId.CAD_ATTR_DPP, out caAttr))
                {
                    return null;
                }

                return caAttr;
            }
        }

        /// <summary>
        /// Original DPP des Objekts bei Mappings
        /// </summary>
        public CadObjectAttributeMod DPPSource
        {
            get
            {
                CadObjectAttributeMod caAttr;
                if (!this.Attributes.TryGetValue((int)AcCalcConstCad.CadAttributeId.CAD_ATTR_DPP_SOURCE, out caAttr))
                {
                    return null;
                }

                return caAttr;
            }
        }
            #endregion implement abstract class
        #endregion public propeties

        #region Methods

        public override string ToString()
        {
            // Example: "Wand, W1"; a null docu text leaves just "Wand, ".
            return this.ObjectKind + ", " + this.DocuText;
        }

        /// <summary>
        /// Gewerk-Id des Objekts aus den Werten herausfiltern
        /// </summary>
        /// <returns></returns>
        public int GetCraftId()
        {
            // 0.0 is passed as a double so that the default-value overload is chosen; the stored
            // value is truncated toward zero, and a missing craft value gives 0.
            return (int)this.GetValue((int)AcCalcConstCad.CadValueKindId.CAD_VALUE_HVAC_CRAFT_ID, 0.0);
        }

        /// <summary>
        /// Liste der doppelten sortierten Values und Attribute als <see cref="CadValueAndAttributeList"/>
        /// </summary>
        /// <returns></returns>
        public override CadValueAndAttributeList GetSortedValuesAndAttributes()
        {
            CadValueAndAttributeList ret = new CadValueAndAttributeList();

            foreach (CadObjectValueMod caValue in this.Values.Values)
            {
                // The craft-id value is left out here; the craft is exposed separately through
                // GetCraftId.
                if (caValue.ValueKindId != (int)AcCalcConstCad.CadValueKindId.CAD_VALUE_HVAC_CRAFT_ID)
                {
                    ret.Add(caValue);
                }
            }

            foreach (CadObjectAttributeMod caAttr in this.Attributes.Values)
            {
                ret.Add(caAttr);
            }

            // Values and attributes are gathered first and then sorted together by the list's own
            // SortValAttr.
            ret.SortValAttr();

            return ret;
        }

        public string SortKey()
        {
            // Example: building 12, storey 1, kind "Wand", docu "W1", id 345 give
            // "0000124999WandW1#345". Subtracting the storey number from 5000 makes higher storeys
            // produce smaller keys, so they come first within a building under ordinal order.
            return String.Format("{0:D6}{1:D4}{2}{3}#{4}", BuildingId, 5000 - StoreyNr, ObjectKind, DocuText, this.Id);
        }

        /// <summary>
        /// Liest die Attribute des Objekts
        /// </summary>
        private void ReadObjectAttributes()
        {
            // The dictionary is created before the query so that AddObjectAttribute, called in the
            // loop, has somewhere to add to.
            this.m_attributes = new Dictionary<int, CadObjectAttributeMod>();

            DataCollectionCadObjectAttribute doCollAttribute = DB.Get().NewDataCollectionCadObjectAttribute();
            doCollAttribute.SelectByObjectId(this.Id);
            for (int i = 0; i < doCollAttribute.Count; i++)
            {
                // Each row goes through AddObjectAttribute, the same path SaveAttribute uses to
                // refresh the cache after a write.
                AddObjectAttribute(doCollAttribute[i]);
            }
        }

        /// <summary>
        /// Fügt das Attribut der Liste Attributes hinzu
        /// </summary>
        /// <param name="doAttribute">Datenobjekt cad_object_attribute</param>
        private void AddObjectAttribute(DataObjectCadObjectAttribute doAttribute)
        {
            int attrId = doAttribute.AttributeId.Value;
            // Rows whose attribute id is unknown to CadAttributeIdBroker are logged and skipped
            // rather than cached.
            CadAttributeIdMod caAttrId = CadAttributeIdBroker.GetAttributeIdById(attrId);
            if (caAttrId != null)
            {
                CadObjectAttributeMod caAttr = new CadObjectAttributeMod(doAttribute.ObjectAttributeId.Value)
                {
                    AttributeIdMod = caAttrId,
                };

                // A positive value id means an enumerated value resolved through
                // CadAttributeValBroker; otherwise the free-text value from the row is used.
                if (doAttribute.AttributeValueId.Value > 0)
                {
                    caAttr.AttributeValMod = CadAttributeValBroker.GetAttributeValById(doAttribute.AttributeValueId.Value);
                }
                else
                {
                    caAttr.Value = doAttribute.Value.Value;
                }

                // Dictionary.Add throws on an existing key, so a second row with the same
                // attribute id for this object raises an exception; SaveAttribute removes the old
                // entry first for this reason.
                this.m_attributes.Add(caAttr.AttributeId, caAttr);
                // Reports the pair of this object kind and attribute id to
                // ObjectAttrSelBroker.SetLoaded.
                ObjectAttrSelBroker.SetLoaded(this.ObjectKindId, caAttrId.Id, true);
            }
            else
            {
                // Logs the unknown attribute id and caches nothing for this row.
                AppLogging.LogWarning(String.Format("AttributeId {0} not found", attrId));
            }
        }

        /// <summary>
        /// Liest die Values des Objekts
        /// </summary>
        private void ReadObjectValues()
        {
            // The cache is created empty first, so an object without value rows still ends up with
            // an empty dictionary, not null.
            this.m_values = new Dictionary<string, CadObjectValueMod>();

            DataCollectionCadObjectValue dcValues = DB.Get().NewDataCollectionCadObjectValue();
            dcValues.SelectByObjectId(this.Id);
            for (int i = 0; i < dcValues.Count; i++)
            {
                int valueKindId = dcValues[i].ValueKindId.Value;
                // Rows whose value kind is unknown to CadValueKindBroker are logged and skipped.
                CadValueKindMod caValKind = CadValueKindBroker.GetValueKindById(valueKindId);
                if (caValKind != null)
                {
                    CadObjectValueMod caValue = new CadObjectValueMod(dcValues[i].ObjectValueId.Value)
                    {
                        CraftId = dcValues[i].CraftId.Value,
                        Value = dcValues[i].Value.Value,
                        ValueKind = caValKind
                    };

                    // The craft name is filled in only when the craft id resolves; otherwise Craft
                    // stays unset.
                    CadCraftMod caCraft = CadCraftBroker.GetCraftById(dcValues[i].CraftId.Value);
                    if (caCraft != null)
                    {
                        caValue.Craft = caCraft.Name;
                    }

                    // Add throws if two rows produce the same Key.
                    this.m_values.Add(caValue.Key, caValue);
                    // Reports the pair of this object kind and value kind to
                    // ObjectValueSelBroker.SetLoaded.
                    ObjectValueSelBroker.SetLoaded(this.ObjectKindId, caValKind.Id, true);
                }
                else
                {
                    AppLogging.LogWarning(String.Format("Value kind {0} not found", valueKindId));
                }
            }
        }

        /// <summary>
        /// Fügt dem Objekt eine CadObjectCost hinzu
        /// </summary>
        /// <param name="sCostName">Name der Kostengruppe</param>
        /// <param name="sFormula">Berechnungsformel</param>
        /// <param name="bAuto">Kosten automatisch oder manuell erfasst</param>
        /// <param name="assignId">Zuordnungs-Option für <see cref="CadObjectCostMod"/>.<see cref="CadCostAssignMod"/>.</param>
        /// <returns></returns>
        public CadObjectCostMod AddObjectCost(string sCostName, string sFormula, bool bAuto, int assignId)
        {
            DataObjectCadObjectCost doCoCost;
            DataCollectionCadObjectCost collCoCost = DB.Get().NewDataCollectionCadObjectCost();
            // The existing row is looked up by object, current craft and cost name. The cache,
            // however, is keyed by cost name alone.
            collCoCost.SelectByObjectIdCraftIdCostName(this.Id, this.GetCraftId(), sCostName);

            if (collCoCost.Count > 0)
            {
                // When several rows match, the first one is updated; a new row with a fresh id is
                // created only when none match.
                doCoCost = collCoCost[0];
            }
            else
            {
                doCoCost = new DataObjectCadObjectCost(collCoCost);
                doCoCost.CostId.NewId();
            }

            Transaction trans = DB.Get().NewTransaction();
            CadObjectCostMod cadCost;
            try
            {
                // The transaction is started inside the try, so a failure before it becomes active
                // is rethrown without a cancel.
                trans.Start();
                doCoCost.AutoFlag.Value = bAuto;
                doCoCost.CostName.Value = sCostName;
                doCoCost.ObjectId.Value = this.Id;
                doCoCost.AssignFormula.Value = sFormula;
                doCoCost.AssignId.Value = assignId;
                doCoCost.CraftId.Value = this.GetCraftId();

                double value;
                // A null formula or one that fails to evaluate leaves value at 0, and 0 is then
                // stored as the cost value; the return flag is ignored here.
                this.GetFormulaValue(sFormula, out value);

                doCoCost.Value.Value = value;

                doCoCost.Save(trans);
                // The commit comes before the cache update below, so a failed save leaves Costs
                // unchanged.
                trans.Commit();
            }
            catch (Exception e)
            {
                // Cancels only a transaction that is still active, then rethrows the original
                // exception to the caller.
                if (trans.Active)
                {
                    trans.Cancel();
                }

                throw;
            }

            // The in-memory cost is built from the saved row, so it carries the id and values
            // exactly as written.
            cadCost = new CadObjectCostMod(doCoCost.CostId.Value)
            {
                ObjectId = doCoCost.ObjectId.Value,
                CostName = doCoCost.CostName.Value,
                Formula = doCoCost.AssignFormula.Value,
                Auto = doCoCost.AutoFlag.Value,
                AssignId = doCoCost.AssignId.Value,
                Value = doCoCost.Value.Value
            };

            // Reading Costs may load them from the database first, and that load already contains
            // the row just saved; either way the entry under this name ends up as the new object.
            if (!this.Costs.ContainsKey(cadCost.CostName))
            {
                this.Costs.Add(cadCost.CostName, cadCost);
            }
            else
            {
                this.Costs[cadCost.CostName] = cadCost;
            }

            return cadCost;
        }

        /// <summary>
        /// Speichert die dpnamischen Änderungen der Properties von <paramref name="cadObjectCost"/> in der zugehörigen DB-Tabelle
        /// </summary>
        /// <param name="cadObjectCost">Kosten-Datenobjekt</param>
        public void UpdateObjectCost(CadObjectCostMod cadObjectCost)
        {
            DataCollectionCadObjectCost collCoCost = DB.Get().NewDataCollectionCadObjectCost();
            collCoCost.SelectByCostId(cadObjectCost.Id);

            // Nothing is written unless exactly one row has this cost id; no match or duplicate
            // rows return silently.
            if (collCoCost.Count != 1)
            {
                return;
            }

            Transaction trans = DB.Get().NewTransaction();
            try
            {
                trans.Start();

                // Only the formula and the value are written back; the other cost fields keep
                // their stored contents.
                collCoCost[0].AssignFormula.Value = cadObjectCost.Formula;
                collCoCost[0].Value.Value = cadObjectCost.Value;

                collCoCost[0].Save(trans);
                trans.Commit();
            }
            catch (Exception e)
            {
                if (trans.Active)
                {
                    trans.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Liest die Kosten des Objekts
        /// </summary>
        private void ReadObjectCosts()
        {
            this.m_costs = new Dictionary<string, CadObjectCostMod>();

            DataCollectionCadObjectCost dcCost = DB.Get().NewDataCollectionCadObjectCost();
            // The dictionary is filled completely before any value is recomputed, so every formula
            // is evaluated against the same loaded values.
            dcCost.SelectByObjectId(this.Id);
            for (int i = 0; i < dcCost.Count; i++)
            {
                CadObjectCostMod cost = new CadObjectCostMod(dcCost[i].CostId.Value)
                {
                    ObjectId = dcCost[i].ObjectId.Value,
                    CostName = dcCost[i].CostName.Value,
                    Formula = dcCost[i].AssignFormula.Value,
                    Auto = dcCost[i].AutoFlag.Value,
                    AssignId = dcCost[i].AssignId.Value,
                    Value = dcCost[i].Value.Value
                };
                // The assignment option is resolved from AssignId through CostAssignBroker for
                // every cost read from the database.
                cost.CostAssign = CostAssignBroker.GetCostAssign(cost.AssignId);

                // When several rows share a cost name, only the first one read is kept.
                if (!this.m_costs.ContainsKey(cost.CostName))
                {
                    this.m_costs.Add(cost.CostName, cost);
                }
            }

            foreach (CadObjectCostMod cost in this.m_costs.Values)
            {
                double formulaValue;
                // Each formula is evaluated against the current values; a formula that cannot be
                // evaluated yields 0.
                this.GetFormulaValue(cost.Formula, out formulaValue);

                // Example: a stored value of 10 with a formula now giving 12 sets 12 in memory and
                // saves it through UpdateObjectCost; a formula that fails to evaluate turns a
                // stored 10 into 0.
                if (formulaValue != cost.Value)
                {
                    cost.Value = formulaValue;
                    // Auch update in DB
                    this.UpdateObjectCost(cost);
                }
            }
        }

        /// <summary>
        /// Liest die Formeln des Objekts
        /// </summary>
        private void ReadObjectFormulas()
        {
            this.m_formulas = new Dictionary<string, CadObjectFormulaMod>();

            DataCollectionCadObjectFormulaBase dcFormulaBase = DB.Get().NewDataCollectionCadObjectFormulaBase();
            dcFormulaBase.SelectByObjectId(this.Id);
            for (int i = 0; i < dcFormulaBase.Count; i++)
            {
                // Formula rows without docu text are not cached at all.
                if (!String.IsNullOrEmpty(dcFormulaBase[i].DocuText.Value))
                {
                    var doFormulaBase = dcFormulaBase[i];
                    // The value kind comes from the object value this formula refers to; it is
                    // null when that value is not in Values.
                    CadValueKindMod kind = this.GetValueByValueId(dcFormulaBase[i].ObjectValueId.Value)?.ValueKind ?? null;
                    CadCraftMod craft = CadCraftBroker.GetCraftById(dcFormulaBase[i].CraftId.Value) ?? null;
                    CadObjectFormulaMod formula = new CadObjectFormulaMod(doFormulaBase, kind, craft);
                    // Add throws when two formula rows produce the same Key.
                    this.m_formulas.Add(formula.Key, formula);
                }
            }
        }

        public void ResetData()
        {
            // Only the lazily loaded caches are cleared, and each is reread on its next access;
            // SubObjects, RelObjects, Storey and Image keep their contents.
            this.m_attributes = null;
            this.m_values = null;
            this.m_attrTree = null;
            this.m_calcAttrTree = null;
            this.m_costs = null;
            this.m_formulas = null;
        }

        /// <summary>
        /// Constructor einer <see cref="CadObjectMod"/>
        /// </summary>
        /// <param name="dataCadObject">Datenobjekt (Tabelle cad_object)</param>
        /// <param name="storey">Geschoß des Objekts</param>
        public CadObjectMod(DataObjectCadObject dataCadObject, ValvaTrayMod storey)
            : base(dataCadObject.ObjectId.Value)
        {
            // Puts every cache into the not-loaded state, so nothing is read from the database
            // until a property is first accessed.
            this.ResetData();       // set all referenced collections to null

            this.SubObjects = new Dictionary<int, CadObjectMod>();
            this.RelObjects = new Dictionary<int, CadObjectMod>();

            // The storey is passed in, not read from the row; Building, BuildingId and StoreyNr
            // are all derived from it.
            this.Storey = storey;
            this.CadId = dataCadObject.CadId.Value;
            this.DocuText = dataCadObject.DocuText.Value;
            this.CadTime = dataCadObject.CadTime.Value;
            this.ParentId = dataCadObject.ParentId.Value;
            // An unknown kind id is logged but does not stop construction; the object then reports
            // kind id 0 and an empty kind name.
            this.ObjectKindMod = CadObjectKindBroker.GetObjectKindById(dataCadObject.ObjectKindId.Value);
            if (ObjectKindMod == null)
            {
                AppLogging.LogWarning(String.Format("ObjectKindId {0} not found", dataCadObject.ObjectKindId.Value));
            }
        }

        /// <summary>
        /// Liefert das Parent-Objekt
        /// </summary>
        /// <returns></returns>
        public CadObjectMod GetParent()
        {
            // A ParentId of 0 or less means the object has no parent.
            if (this.ParentId <= 0)
            {
                return null;
            }

            // The parent is resolved through the current variant, so a parent that variant does
            // not hold comes back as whatever the broker returns for a missing id.
            return CadVariantBroker.GetObjectByObjectId(this.ParentId);
        }

        /// <summary>
        /// Liefert das Parent mit der richtigen Objektart
        /// </summary>
        /// <param name="objectKindId">Objektart-Id</param>
        /// <returns></returns>
        public CadObjectMod GetParent(int objectKindId)
        {
            CadObjectMod caObj = this.GetParent();
            // The search starts at the parent, never at this object, and returns null when no
            // ancestor has the requested kind.
            while (caObj != null && caObj.ObjectKindId != objectKindId)
            {
                caObj = caObj.GetParent();
            }

            return caObj;
        }

        /// <summary>
        /// Sucht einen Rohbauteil
        /// </summary>
        /// <returns></returns>
        public CadObjectMod GetTopMostParent()
        {
            CadObjectMod caTop = null;

            // Keeps climbing while a parent exists and remembers the last one reached; an object
            // without a parent returns null, not itself.
            CadObjectMod CurObj = this.GetParent();
            while (CurObj != null)
            {
                caTop = CurObj;
                CurObj = CurObj.GetParent();
            }

            return caTop;
        }

        /// <summary>
        /// Liefert den dem Objekt zugeordneten Wert
        /// </summary>
        /// <param name="valueKindId">Die Id der Wertart</param>
        /// <returns></returns>
        public CadObjectValueMod GetValueByValueKindId(int valueKindId)
        {
            // The trailing "/" keeps kind 17 from matching keys of kind 170. When several crafts
            // share a kind, the first key in dictionary order is returned.
            string findKey = String.Format("{0}/", valueKindId);
            foreach (string key in this.Values.Keys)
            {
                if (key.StartsWith(findKey))
                {
                    return this.Values[key];
                }
            }

            return null;
        }

        /// <summary>
        /// Liefert den dem Objekt zugeordneten Wert
        /// </summary>
        /// <param name="valueId">Die Id des Werts</param>
        /// <returns></returns>
        public CadObjectValueMod GetValueByValueId(int valueId)
        {
            foreach (CadObjectValueMod caValue in this.Values.Values)
            {
                // Linear search over the cached values by object value id; returns null when none
                // matches.
                if (caValue.Id == valueId)
                    return caValue;
            }

            return null;
        }

        /// <summary>
        /// Liefert den dem Objekt zugeordneten Wert
        /// </summary>
        /// <param name="valueKindId">Die Id der Wertart</param>
        /// <param name="defaultValue">Wert, falls beim Wert nichts eingetragen ist</param>
        /// <returns></returns>
        public double GetValue(int valueKindId, double defaultValue = 0)
        {
            // A missing value gives defaultValue; a value that exists is returned unchanged even
            // when it is 0.
            return GetValueByValueKindId(valueKindId)?.Value ?? defaultValue;
        }

        /// <summary>
        /// Liefert den auf die angegebene Nachkommestellen gerundeten Wert des Objekts
        /// </summary>
        /// <param name="valueKindId">Die Id der Wertart</param>
        /// <param name="decimals">Anzahl der Nachkommastellen</param>
        /// <returns>der Wert auf die angegebene Nachkommestellen gerundet</returns>
        public double GetValue(int valueKindId, int decimals)
        {
            CadObjectValueMod caValue = this.GetValueByValueKindId(valueKindId);

            if (caValue != null)
            {
                // AwayFromZero rounds 2.5 with 0 decimals to 3, where the default banker's
                // rounding would give 2. A missing value gives 0.
                return Math.Round(caValue.Value, decimals, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        /// <summary>
        /// Liefert den auf die angegebene Nachkommestellen gerundeten Wert des Objekts
        /// </summary>
        /// <param name="valueKindId">Die Id der Wertart</param>
        /// <param name="factor">Faktor</param>
        /// <param name="decimals">Anzahl der Nachkommastellen</param>
        /// <returns>der Wert auf die angegebene Nachkommestellen gerundet</returns>
        public double GetValue(int valueKindId, double factor, int decimals)
        {
            CadObjectValueMod caValue = this.GetValueByValueKindId(valueKindId);

            if (caValue != null)
            {
                // Scaling happens before rounding: a value of 1.255 with factor 100 and 0 decimals
                // is rounded from about 125.5, not from 1.255. A missing value gives 0.
                return Math.Round(caValue.Value * factor, decimals, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        /// <summary>
        /// Prüft, ob für das Objekt der Wert vorhanden ist
        /// </summary>
        /// <param name="valueKindId">die Id der Wertart</param>
        /// <returns></returns>
        public bool HasValue(int valueKindId)
        {
            return GetValueByValueKindId(valueKindId) != null;
        }

        /// <summary>
        /// Liefert das Objektattribut
        /// </summary>
        /// <param name="attributeId">Id des Attributs</param>
        /// <returns></returns>
        public CadObjectAttributeMod GetAttribute(int attributeId)
        {
            CadObjectAttributeMod caAttr;

            // Reading Attributes loads them from the database the first time, so this lookup can
            // trigger a query.
            if (this.Attributes.TryGetValue(attributeId, out caAttr))
            {
                return caAttr;
            }
            return null;
        }

        /// <summary>
        /// Liefert den Wert des Objektattributs
        /// </summary>
        /// <param name="attributeId">Id des Attributs</param>
        /// <param name="defaultValue">Wert, falls beim Attribut nichts eingetragen ist</param>
        /// <returns></returns>
        public string GetAttributeValue(int attributeId, string defaultValue = "none")
        {
            // The default "none" applies only when the attribute is missing or its Value is null;
            // GetDisplayText passes "" to avoid showing that word.
            return this.GetAttribute(attributeId)?.Value ?? defaultValue;
        }

        /// <summary>
        /// Prüft, ob für das Objekt das Attribut vorhanden ist
        /// </summary>
        /// <param name="attributeId">Id des Attributs</param>
        /// <returns></returns>
        public bool HasAttribute(int attributeId)
        {
            return this.GetAttribute(attributeId) != null;
        }

        /// <summary>
        /// Liefert das Objektkosten anhand des Kostennamen
        /// </summary>
        /// <param name="costName">Kostenname</param>
        /// <returns></returns>
        public CadObjectCostMod GetCadObjectCostByName(string costName)
        {
            CadObjectCostMod cost;
            // Returns null for an unknown cost name; the first access to Costs may recompute and
            // save stored values.
            if (!Costs.TryGetValue(costName, out cost))
            {
                return null;
            }

            return cost;
        }

        /// <summary>
        /// Kosten-Datenobjekt aus der DB löschen
        /// </summary>
        /// <param name="cadObjectCost">Kosten-Datenobjekt</param>
        public void DeleteCadObjectCostFromDb(CadObjectCostMod cadObjectCost)
        {
            DataCollectionCadObjectCost collCoCost = DB.Get().NewDataCollectionCadObjectCost();
            collCoCost.SelectByCostId(cadObjectCost.Id);

            // Nothing is deleted unless exactly one row carries this cost id.
            if (collCoCost.Count != 1)
            {
                return;
            }

            Transaction trans = DB.Get().NewTransaction();
            try
            {
                trans.Start();
                // The row is only marked as deleted here; the deletion reaches the database
                // through Save inside the transaction.
                collCoCost[0].Delete();
                collCoCost[0].Save(trans);
                trans.Commit();
            }
            catch (Exception e)
            {
                if (trans.Active)
                {
                    trans.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Kosten-Datenobjekt löschen
        /// </summary>
        /// <param name="cadObjectCost">Kosten-Datenobjekt</param>
        public void DeleteCadObjectCost(CadObjectCostMod cadObjectCost)
        {
            // Löschen in der DB
            DeleteCadObjectCostFromDb(cadObjectCost);

            // Löschen im Cache
            Costs.Remove(cadObjectCost.CostName);
        }

        /// <summary>
        /// Alle Kosten des Objektes löschen
        /// </summary>
        public void DeleteAllCadObjectCosts()
        {
            // Each cost is deleted in its own transaction, so if one fails, the earlier deletions
            // stay committed and Clear is never reached.
            foreach (var cost in Costs.Values)
            {
                // Löschen in der DB
                DeleteCadObjectCostFromDb(cost);
            }

            // Löschen im Cache
            Costs.Clear();
        }

        /// <summary>
        /// Formel-Ergebnis berechnen
        /// </summary>
        /// <param name="formula">Formel</param>
        /// <param name="value">Formelergebnis</param>
        /// <returns><code>bool</code> Berechenbar</returns>
        public bool GetFormulaValue(string formula, out double value)
        {
            // value is set to 0 at the start, so every failure path leaves 0 in the out parameter.
            value = 0.0;
            // A null formula counts as not computable.
            if (formula == null)
            {
                return false;
            }

            ArCalcExpression expression = new ArCalcExpression();
            // Formula variables are named by the value-kind id as text, for example kind 17
            // becomes "17". For two values of the same kind with different crafts, the last one read is used.
            Dictionary<string, double> vars = new Dictionary<string, double>();
            foreach (CadObjectValueMod val in this.Values.Values)
            {
                vars[val.ValueKindId.ToString()] = val.Value;
            }

            // An empty formula skips evaluation and reports success with a value of 0.
            if (formula.Length > 0)
            {
                double temp;
                int retCode = expression.Eval(formula, vars, out temp);
                // A return code of 0 means success; any other code leaves value at 0 and returns
                // false.
                if (retCode == 0)
                {
                    value = temp;
                }

                return retCode == 0;
            }

            return true;
        }

        /// <summary>
        /// Wendet alle Objekt-spezifischen Produktzuordnungen an
        /// </summary>
        public void ApplyProdMappings()
        {
            // Object kinds without product mapping relevance, including unresolved kinds, are left
            // completely untouched.
            if (!IsProdMappingRelevant)  // Gibt es keine Produktspezifischen Mappings für diese Objektart?
            {
                return;
            }

            // The top-most parent's CadId is passed to the external calls together with the
            // object's own; it is empty when the object has no parent.
            string strTopId = GetTopMostParent()?.CadId ?? string.Empty;
            // With no mappings left in the variant, the EPD and DPP attributes are removed through
            // the external call and nothing is saved in the database here.
            if (CadVariantBroker.CadVariant.Mappings.Count == 0) // Sind überhaupt noch Mappings vorhanden?
            {
                // Alle Mapping-Attribute von Objekt (und nachfolgend von Topobjekt) löschen
                Util.GetCallArCalc2Dll.DelEPD_DPPAttrs(CadId, strTopId);

                return;
            }

            // Both the material attribute and the object kind's neutral name are needed to look up
            // mappings; without either one the method returns without changing anything.
            string strMatGuid = GetAttribute((int)AcCalcConstCad.CadAttributeId.CAD_ATTR_MATERIAL)?.Value;
            string strObjKindGuid = ObjectKindMod?.NeutralName;
            if (strMatGuid == null || strObjKindGuid == null)
            {
                return;
            }

            // If the object already carries any of the attribute ids from
            // AcCalcConst.GetProdMappingAttributes, it is left as it is.
            if (AcCalcConst.GetProdMappingAttributes().Exists(new Predicate<int>((ca) => 
            {
                return Attributes.ContainsKey(ca);
            })))
            {
                // Falls ein Objekt manuell Epd/Dpp bekommen hat lassen wir das so
                return;
            }

            // Die External-Daten "EPD" und "DPP" ermitteln und am Objekt setzen
            string strEpdGuid = string.Empty;
            string strEpdName = string.Empty;
            string strDppGuid = string.Empty;
            string strDppName = string.Empty;
            // Collects the attribute ids already filled by a match, so later types with the same
            // attribute id are skipped and the final loop does not clear them.
            List<int> attrIdList = new List<int>(); // Zu setzende AttributeIds
            foreach (CadMatProdMappingTypeMod caMappingType in CadMatProdMappingTypeBroker.GetDistinctTypes())
            {
                // The first type that finds a match fills its attribute id; other types sharing
                // that id are not tried.
                if (attrIdList.Contains(caMappingType.AttributeId))
                {
                    // Externe Daten sind bereits besetzt
                    continue;
                }

                // Sources are tried in the order GetSourcesFromType returns them, and the first
                // one yielding a usable mapping ends the search for this type.
                List<CadMatProdMappingSourceMod> collMappingSource = CadMatProdMappingTypeBroker.GetSourcesFromType(caMappingType.Id);
                foreach (CadMatProdMappingSourceMod caMappingSource in collMappingSource)
                {
                    // Mappings are matched on material, object kind, source and type together.
                    List<CadMatProdMappingMod> MatchedProdMappings = CadVariantBroker.CadVariant.Mappings.Get
                    (
                        strMatGuid, strObjKindGuid, caMappingSource, caMappingType
                    );

                    // A null or empty result moves on to the next source.
                    if (MatchedProdMappings == null || MatchedProdMappings.Count == 0)
                    {
                        continue;
                    }

                    // Die Production (Aus-der-Schleife-Springen) startet hier.
                    bool bProductionStarted = false;

                    foreach (CadMatProdMappingMod caMappingData in MatchedProdMappings)
                    {
                        // Only a mapping whose constraint formula passes CheckCondition for this
                        // object is used; if none pass, the next source is tried.
                        if (!ArCalcExpression.CheckCondition(this, caMappingData.Constraints.Formula))
                        {
                            continue;
                        }
                        
                        // A mapping without a value saves an empty string as the type attribute.
                        string strMappingDataGuid = caMappingData.Value?.Guid ?? string.Empty;

                        // Produktzuordnung gefunden!
                        SaveAttribute(caMappingType.AttributeId, 0, strMappingDataGuid);
                        // The source is recorded through its own attribute id and attribute value
                        // id with empty text; SaveAttribute ignores attribute id 0.
                        SaveAttribute(caMappingSource.AttributeId, caMappingSource.AttributeValueId, string.Empty);

                        // Only EPD and DPP types feed the external call; matches for other
                        // attribute ids are saved on the object but not passed on.
                        switch (caMappingType.AttributeId)
                        {
                            case (int)AcCalcConstCad.CadAttributeId.CAD_ATTR_EPD:
                                strEpdGuid = strMappingDataGuid;
                                // The name handed to the external call is the neutral name of the
                                // source's attribute value, not the mapping's.
                                strEpdName = caMappingSource.AttributeValue.NeutralName;
                                break;

                            case (int)AcCalcConstCad.CadAttributeId.CAD_ATTR_DPP:
                                strDppGuid = strMappingDataGuid;
                                strDppName = caMappingSource.AttributeValue.NeutralName;
                                break;
                        }

                        // Only the first passing mapping is applied.
                        bProductionStarted = true; // Production gefunden. Wir unterbrechen die Schleifen.
                        break;
                    }

                    // The flag ends the source loop as well, so each type is applied at most once.
                    if (bProductionStarted)
                    {
                        attrIdList.Add(caMappingType.AttributeId);
                        break; // Sobald wir eine Produktion gefunden haben, starten wir keine weitere
                    }
                }
            }

            // If no type matched, the external EPD and DPP attributes are removed; otherwise the
            // collected values are set, and a GUID or name that was not found stays an empty
            // string.
            if (attrIdList.Count == 0)
            {
                Util.GetCallArCalc2Dll.DelEPD_DPPAttrs(CadId, strTopId);
            }
            else
            {
                Util.GetCallArCalc2Dll.SetEPD_DPPAttrs(CadId, strTopId, strEpdGuid, strEpdName, strDppGuid, strDppName);
            }

            // In die Typenlist alle ermittelten Attribute herausholen und prüfen, ob etwa ein AttrTyp noch nicht
            // gesetzt wurde. In dem Fall, den AttrTyp vergeben und im Attrtyp-String nichts setzen, also Wert leeren.
            foreach (var caMappingType in CadMatProdMappingTypeBroker.Types)
            {
                // Types already filled by a match are left as they are.
                if (attrIdList.Contains(caMappingType.AttributeId))
                {
                    continue;
                }

                // Every unmatched type gets its attribute saved with empty text, and its id is
                // recorded so that another type sharing the id is not saved twice.
                SaveAttribute(caMappingType.AttributeId, 0, string.Empty);
                attrIdList.Add(caMappingType.AttributeId);
            }
        }

        /// <summary>
        /// Entfernt alle Produktspezifischen Mappings vom Objekt
        /// </summary>
        public void RemoveProdMappings()
        {
            // Like ApplyProdMappings, this does nothing for object kinds without product mapping
            // relevance.
            if (!IsProdMappingRelevant)
            {
                return;
            }

            // Removal is handed to CadVariantBroker as a list containing only this object.
            CadVariantBroker.RemoveProdMappings(new List<CadObjectMod>() { this });
        }

        /// <summary>
        /// Speichert ein Attribut
        /// </summary>
        /// <param name="attributeId"></param>
        private void SaveAttribute(int attributeId, int attributeValueId, string value)
        {
            // Attribute id 0 is ignored; ApplyProdMappings can pass it through a mapping source.
            if (attributeId == 0)
            {
                return;
            }

            DataCollectionCadObjectAttribute dcCollAttr = DB.Get().NewDataCollectionCadObjectAttribute();
            // Updates the first existing row for this object and attribute id; a new row with a
            // fresh id is created only when none exists.
            dcCollAttr.SelectByObjectIdAttributeId(this.Id, attributeId);

            Transaction trans = DB.Get().NewTransaction();
            try
            {
                trans.Start();

                DataObjectCadObjectAttribute doAttr = dcCollAttr.IsAny ? dcCollAttr[0] : null;
                if (doAttr == null)
                {
                    doAttr = new DataObjectCadObjectAttribute(dcCollAttr);
                    doAttr.ObjectAttributeId.NewId();
                    doAttr.ObjectId.Value = this.Id;
                    doAttr.AttributeId.Value = attributeId;
                }

                // Both fields are overwritten together, so saving free text with value id 0
                // replaces any earlier enumerated value and the other way round.
                doAttr.AttributeValueId.Value = attributeValueId;
                doAttr.Value.Value = value;

                doAttr.Save(trans);
                trans.Commit();

                // Remove comes before AddObjectAttribute because Dictionary.Add throws on an
                // existing key. If the attributes were not loaded yet, the getter reads them here,
                // and that read already includes the row just saved.
                this.Attributes.Remove(attributeId);
                AddObjectAttribute(doAttr);
            }
            catch (Exception e)
            {
                if (trans.Active)
                {
                    trans.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Liefert das Relkationsobjektobjekt
        /// </summary>
        /// <param name="objectKindId">id der Objektart</param>
        /// <returns></returns>
        public CadObjectMod GetRelObject(int objectKindId)
        {
            // Returns the first relation object of the given kind in dictionary order, or null.
            foreach (CadObjectMod caRel in this.RelObjects.Values)
            {
                if (caRel.ObjectKindId == objectKindId)
                {
                    return caRel;
                }
            }

            return null;
        }

        public override bool CopyFrom(CadModBase o)
        {
            // Nothing is copied unless the base copy succeeds; if o is not a CadObjectMod, the
            // base part stays copied and false is returned.
            if (base.CopyFrom(o))
            {
                CadObjectMod obj = o as CadObjectMod;
                if (obj != null)
                {
                    this.Storey = obj.Storey;
                    this.CadId = obj.CadId;
                    this.DocuText = obj.DocuText;
                    this.CadTime = obj.CadTime;
                    this.ParentId = obj.ParentId;
                    this.ObjectKindMod = obj.ObjectKindMod;
                    this.Image = obj.Image;
                    // The cache dictionaries are assigned by reference, so both objects share the
                    // same instances afterwards, and a change through either one shows up in the
                    // other.
                    this.m_attributes = obj.m_attributes;
                    this.m_costs = obj.m_costs;
                    this.m_values = obj.m_values;
                    this.m_formulas = obj.m_formulas;
                    // SubObjects and RelObjects are shared by reference in the same way.
                    this.SubObjects = obj.SubObjects;
                    this.RelObjects = obj.RelObjects;
                    // Both attribute trees are copied into this object's trees. The lazy getters
                    // create them first if needed.
                    this.AttrTree.CopyFrom(obj.AttrTree);
                    this.CalcAttrTree.CopyFrom(obj.CalcAttrTree);
                    return true;
                }
            }
            return false;
        }
        #endregion Methods
    }
}
