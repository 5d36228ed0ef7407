/*
 * Keeps a static table of object kinds built from the database for every norm and language pair,
 * with the value kinds and attributes allowed for each kind. Those allowed ids are cached per kind
 * in a buffer that survives rereads until ClearBuffer. The Add...ToBuffer methods extend that
 * cache, and changes reach the object kinds on the next ReadObjectKinds. The value kind and
 * attribute brokers must already be loaded, because their lookups fill the kinds. A toggle decides
 * whether every kind counts as cost relevant.
 */
using System.Collections.Generic;
using System.Linq;
using arDotNet.Calc;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet;
using Cutil2dll;

namespace ArCalcCad;

public static class CadObjectKindBroker {
    /// <summary>
    /// Starts true in BimConnect and otherwise false, and is evaluated once when the class is first
    /// used.
    /// </summary>
    private static bool ShowAllObjectKinds { get; set; } = SystemUtil.IsBimConnect();

    public static Dictionary<int, CadObjectKindMod> ObjectKinds { get; } = new Dictionary<int, CadObjectKindMod>();

    private static Dictionary<int, ComboList> ObjectKindsBuffer { get; } = new Dictionary<int, ComboList>();


    /// <summary>
    /// Does nothing for a kind that is not yet in the buffer, and skips an id already listed.
    /// </summary>
    public static void AddAttributeToBuffer(int objectKindId, int attributeId) {
        if (ObjectKindsBuffer.TryGetValue(objectKindId, out ComboList comboList) &&
            !comboList.AttributeIds.Contains(attributeId))
            comboList.AttributeIds.Add(attributeId);
    }

    public static void AddValueKindToBuffer(int objectKindId, int valueKindId) {
        if (ObjectKindsBuffer.TryGetValue(objectKindId, out ComboList comboList) &&
            !comboList.ValueKindIds.Contains(valueKindId))
            comboList.ValueKindIds.Add(valueKindId);
    }

    /// <summary>
    /// After clearing, the next ReadObjectKinds queries the allowed value kinds and attributes from
    /// the database again.
    /// </summary>
    public static void ClearBuffer() {
        ObjectKindsBuffer.Clear();
    }

    /// <summary>
    /// Only the kind table is cleared, so buffered id lists, including ids added via the
    /// Add...ToBuffer methods, are reused when rebuilding.
    /// </summary>
    internal static void ReadObjectKinds() {
        ObjectKinds.Clear();
        foreach (NormLanguage normLanguage in arDotNet.Provider.Cad.DB.Get().NormLanguageList) {
            AddObjectKinds(normLanguage);
        }
    }

    private static void AddObjectKinds(NormLanguage normLanguage) {
        DataCollectionCadObjectKind dataObjectKinds =
            arDotNet.Provider.Cad.DB.Get().NewDataCollectionCadObjectKind();

        dataObjectKinds.Select(normLanguage.Norm.Id, normLanguage.LanguageInfo.Id);

        foreach (DataObjectCadObjectKind dataObjectCadObjectKind
                 in dataObjectKinds) {
            AddObjectKind(normLanguage, dataObjectCadObjectKind);
        }
    }

    /// <summary>
    /// The first row seen for a kind id creates the kind. Later rows for the same id, from other
    /// norms or languages, only set the neutral name when their language is the master language.
    /// </summary>
    private static CadObjectKindMod AddObjectKind(NormLanguage normLanguage,
        DataObjectCadObjectKind dataObjectCadObjectKind) {
        CadObjectKindMod objectKind = GetObjectKindById(dataObjectCadObjectKind.ObjectKindId.Value);

        if (objectKind == null) {
            objectKind = new CadObjectKindMod(dataObjectCadObjectKind.ObjectKindId.Value) {
                Name = dataObjectCadObjectKind.Name.Value,
                Description = dataObjectCadObjectKind.Description.Value,
                ObjectKindRelation = CadObjectKindRelationBroker.GetById(dataObjectCadObjectKind.ObjectKindId.Value)
            };

            // Kind id 0 receives every known value kind and attribute instead of a per-kind
            // selection.
            if (objectKind.Id == 0) {
                foreach (KeyValuePair<int, CadValueKindMod> keyValuePair in CadValueKindBroker.ValueKinds) {
                    objectKind.ValueKinds.Add(keyValuePair.Key, keyValuePair.Value);
                }

                foreach (KeyValuePair<int, CadAttributeIdMod> keyValuePair in CadAttributeIdBroker.AttributeIds) {
                    objectKind.Attributes.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }
            else {
                // The selection is read from the database only once per kind while the buffer
                // holds it.
                if (!ObjectKindsBuffer.ContainsKey(objectKind.Id)) {
                    ComboList newCombo = new ComboList();
                    DataCollectionObjectValueSel dataObjectValueSels =
                        arDotNet.Provider.Cad.DB.Get().NewDataCollectionObjectValueSel();
                    dataObjectValueSels.SelectByObjectKindId(objectKind.Id);
                    foreach (DataObjectObjectValueSel dataObjectValueSel in dataObjectValueSels) {
                        newCombo.ValueKindIds.Add(dataObjectValueSel.ValueKindId.Value);
                    }

                    DataCollectionObjectAttrSel dataObjectAttrSels =
                        arDotNet.Provider.Cad.DB.Get().NewDataCollectionObjectAttrSel();
                    dataObjectAttrSels.SelectByObjectKindId(objectKind.Id);
                    foreach (DataObjectObjectAttrSel dataObjectAttrSel in dataObjectAttrSels) {
                        newCombo.AttributeIds.Add(dataObjectAttrSel.AttributeId.Value);
                    }

                    ObjectKindsBuffer.Add(objectKind.Id, newCombo);
                }

                if (ObjectKindsBuffer.TryGetValue(objectKind.Id, out ComboList comboList)) {
                    foreach (int valueKindId in comboList.ValueKindIds) {
                        CadValueKindMod valueKind = CadValueKindBroker.GetValueKindById(valueKindId);
                        // Ids with no matching value kind or attribute in the brokers are skipped.
                        if (valueKind != null)
                            objectKind.ValueKinds.Add(valueKind.Id, valueKind);
                    }

                    foreach (int attributeId in comboList.AttributeIds) {
                        CadAttributeIdMod attributeIdMod = CadAttributeIdBroker.GetAttributeIdById(attributeId);
                        if (attributeIdMod != null)
                            objectKind.Attributes.Add(attributeIdMod.Id, attributeIdMod);
                    }
                }
            }

            // The pen is loaded before the kind is added to the table.
            objectKind.LoadPen();
            ObjectKinds.Add(objectKind.Id, objectKind);
        }

        if (objectKind != null && normLanguage.LanguageInfo.IsMasterLanguage()) {
            // The neutral name comes from the master-language row, trimmed, whichever language
            // created the kind.
            objectKind.NeutralName = dataObjectCadObjectKind.Name.Value.Trim();
        }

        return objectKind;
    }


    /// <summary>
    /// A new color is stored only when the dialog returns 0 and the pen changed. LoadPen then
    /// applies the stored color to the highlight and reads the RGB parts back.
    /// </summary>
    public static void SelectColorDialog(int left, int top, CadObjectKindMod cadObjKind) {
        int newPen = -1;

        int ret = Util.GetCallArCalc2Dll.SelectColorDialog(left, top, cadObjKind.Pen, ref newPen);
        if (ret == 0 && newPen != cadObjKind.Pen) {
            CadIniBroker.SetIniColor(cadObjKind.Id, newPen);
            cadObjKind.LoadPen();
        }
    }


    /// <summary>
    /// Linear search with case-sensitive string equality; the first match wins. Kinds without a
    /// master-language row keep an empty neutral name.
    /// </summary>
    public static CadObjectKindMod GetObjectKindByNeutralName(string neutralName) {
        foreach (CadObjectKindMod objectKind in ObjectKinds.Values) {
            if (objectKind.NeutralName.Equals(neutralName))
                return objectKind;
        }

        return null;
    }

    public static CadObjectKindMod GetObjectKindById(int id) {
        return ObjectKinds.TryGetValue(id, out var result)
            ? result
            : null;
    }

    /// <summary>
    /// With onlyMainObjectKinds, only kinds that have no relation entry are returned.
    /// </summary>
    public static List<CadObjectKindMod> GetObjectKindList(bool onlyMainObjectKinds, bool sorted) {
        List<CadObjectKindMod> objectKindMods = new List<CadObjectKindMod>();
        foreach (CadObjectKindMod objectKind in ObjectKinds.Values) {
            if (!onlyMainObjectKinds || objectKind.ObjectKindRelation == null)
                objectKindMods.Add(objectKind);
        }

        if (sorted)
            objectKindMods.Sort(new CadObjectKindMod.NameComparer());

        return objectKindMods;
    }

    public static void ToggleShowAllObjectKinds() {
        // in BimConnect always everything is returned
        ShowAllObjectKinds = (!ShowAllObjectKinds) || SystemUtil.IsBimConnect();
    }

    public static bool IsCostRelevant(int objKindId) {
        // True for every kind in BimConnect or while the toggle is on; otherwise only ids that
        // AcCalcConst lists as cost relevant.
        return ((SystemUtil.IsBimConnect()) || ShowAllObjectKinds || AcCalcConst.IsCostRelevantId(objKindId));
    }

    /// <summary>
    /// Holds the allowed value kind ids and attribute ids of one object kind.
    /// </summary>
    private class ComboList {
        public List<int> ValueKindIds { get; set; } = new();
        public List<int> AttributeIds { get; set; } = new();
    }
}
