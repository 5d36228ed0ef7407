/*
 * Describes one CAD object kind: its names, its highlight pen and color, its parent relation and
 * the value kinds and attributes allowed for it. LoadPen syncs the pen and RGB parts with the ini
 * setting and the native highlight table. GetSortedValuesAndAttributes gathers the values of every
 * object of this kind in the current variant. WriteToDB saves name and description for the current
 * norm and language, with a write flag taken from a comparison against the nearest ancestor
 * language that has a row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using arDotNet.Calc;
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;
using DbInterfaceDotNet;
using Image = System.Drawing.Image;

namespace ArCalcCad;

public class CadObjectKindMod : CadDataModLangBase {
    public string NeutralName { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public int Pen { get; private set; }
    public short Red { get; private set; }
    public short Green { get; private set; }
    public short Blue { get; private set; }
    public CadObjectKindRelationMod ObjectKindRelation { get; set; }
    public Dictionary<int, CadValueKindMod> ValueKinds { get; set; }
    public Dictionary<int, CadAttributeIdMod> Attributes { get; set; }
    public int ParentId => ObjectKindRelation?.ParentId ?? 0;
    public bool IsCostRelevant => CadObjectKindBroker.IsCostRelevant(Id);
    /// <summary>
    /// True only when the attributes contain key 11; false when Attributes is null.
    /// </summary>
    public bool IsProdMappingRelevant => Attributes?.ContainsKey(11) ?? false;


    public CadObjectKindMod(int id) : base(id) {
        Name = string.Empty;
        NeutralName = string.Empty;
        Description = string.Empty;
        Pen = 0;
        Red = 0;
        Green = 0;
        Blue = 0;
        ObjectKindRelation = null;
        ValueKinds = new Dictionary<int, CadValueKindMod>();
        Attributes = new Dictionary<int, CadAttributeIdMod>();

    }

    public class NameComparer : IComparer<CadObjectKindMod> {
        public virtual int Compare(CadObjectKindMod objectKindA, CadObjectKindMod objectKindB) {
            // Uses string.CompareTo, which compares by the current culture.
            return objectKindA.Name.CompareTo(objectKindB.Name);
        }
    }


    public class AttrValNameComparer : IComparer<CadModBase> {
        public int Compare(CadModBase o1, CadModBase o2) {
            // An attribute's name is used first, then a value kind's name, and any other object
            // sorts as an empty string.
            string name1 = (o1 as CadAttributeIdMod)?.Name ?? (o1 as CadValueKindMod)?.Name ?? string.Empty;
            string name2 = (o2 as CadAttributeIdMod)?.Name ?? (o2 as CadValueKindMod)?.Name ?? string.Empty;
            return name1.CompareTo(name2);
        }
    }


    public override string ToString() {
        return Name;
    }

    public string ExportString() {
        return $"objectkind;{Id};{Name};{Description};";
    }

    /// <summary>
    /// Walks every storey of every building in the current variant and merges the lists of all
    /// objects whose kind is this one.
    /// </summary>
    public override CadValueAndAttributeList GetSortedValuesAndAttributes() {
        CadValueAndAttributeList result = new CadValueAndAttributeList();
        foreach (CadBuildingMod cadBuilding in CadVariantBroker.CadVariant.Buildings.Values) {
            foreach (ValvaTrayMod valvaTray in cadBuilding.Storeys.Values) {
                foreach (CadObjectMod cadObject in valvaTray.Objects.Values) {
                    if (cadObject.ObjectKindId == Id)
                        result.Merge(cadObject.GetSortedValuesAndAttributes());
                }
            }
        }

        return result;
    }

    public List<CadModBase> SortedAttrValList() {
        List<CadModBase> sortedList = new();
        // Attributes and value kinds end up in one list, ordered by name only.
        sortedList.AddRange(Attributes.Values);
        sortedList.AddRange(ValueKinds.Values);
        sortedList.Sort(new AttrValNameComparer());
        return sortedList;
    }

    public void LoadPen() {
        // A color stored in the ini file is pushed to the native highlight table first, so the
        // read below returns it.
        if (CadIniBroker.GetIniColor(Id, out int pen)) {
            Util.GetCallArCalc2Dll.SetHighlightColor((ushort) Id, pen);
        }

        // The locals start with the current values, and the properties change only when the native
        // call returns 0.
        pen = Pen;
        short red = Red;
        short green = Green;
        short blue = Blue;
        int ret = Util.GetCallArCalc2Dll.GetHighlightColor(Id, ref pen, ref red, ref green, ref blue);
        if (ret == 0) {
            Pen = pen;
            Red = red;
            Green = green;
            Blue = blue;
        }
    }


    public override bool CopyFrom(CadModBase o) {
        // Without this check, clearing the own dictionaries would also empty the source, and the
        // copy would lose every entry.
        if (this == o)
            return true;

        if (base.CopyFrom(o) && o is CadObjectKindMod obj) {
            Name = obj.Name;
            NeutralName = obj.NeutralName;
            Description = obj.Description;
            Pen = obj.Pen;
            Red = obj.Red;
            Green = obj.Green;
            Blue = obj.Blue;
            ObjectKindRelation = obj.ObjectKindRelation;
            // Entries are copied into this instance's dictionaries, so later changes to the
            // source's dictionaries do not affect this one.
            ValueKinds.Clear();
            foreach (KeyValuePair<int, CadValueKindMod> valueKind in obj.ValueKinds) {
                ValueKinds.Add(valueKind.Key, valueKind.Value);
            }

            Attributes.Clear();
            foreach (KeyValuePair<int, CadAttributeIdMod> attrId in obj.Attributes) {
                Attributes.Add(attrId.Key, attrId.Value);
            }

            return true;
        }

        return false;
    }

    public void WriteToDB() {
        DataObjectCadObjectKind dataObjectCadObjectKindDest;
        DataCollectionCadObjectKind dataCollectionCadObjectKind =
            DB.Get().NewDataCollectionCadObjectKind();
        dataCollectionCadObjectKind.Select(Id, DB.Get().Norm.Id, DB.Get().LanguageInfo.Id);

        // An existing row is reused only when exactly one matches; otherwise a new row is created
        // for this kind, norm and language.
        if (dataCollectionCadObjectKind.Count == 1) {
            dataObjectCadObjectKindDest = dataCollectionCadObjectKind[0];
        }
        else {
            dataObjectCadObjectKindDest = new DataObjectCadObjectKind(dataCollectionCadObjectKind);
            dataObjectCadObjectKindDest.ObjectKindId.Value = Id;
            dataObjectCadObjectKindDest.NormId.Value = DB.Get().Norm.Id;
            dataObjectCadObjectKindDest.LanguageId.Value = DB.Get().LanguageInfo.Id;
        }

        dataObjectCadObjectKindDest.Name.Value = Util.String2DbString(Name);
        dataObjectCadObjectKindDest.Description.Value = Util.String2DbString(Description);

        var defFieldBases =
            new List<DbInterfaceDotNet.Provider.DefinitionFieldBase> {
                DB.Get().DataProviderCadObjectKind.LanguageId
            };
        bool write = false;
        int langId = DB.Get().LanguageInfo.Id;
        // Walks up the language tree one parent at a time and stops at the first ancestor with a
        // row. The LanguageId field is passed to the comparison, and with no such ancestor, write
        // stays false.
        while (DB.Get().LanguageTree.GetParentLanguageId(langId, out langId)) {
            dataCollectionCadObjectKind.Select(Id, DB.Get().Norm.Id, langId);

            if (dataCollectionCadObjectKind.Count == 1) {
                write = dataCollectionCadObjectKind[0].CompareTo(dataObjectCadObjectKindDest, defFieldBases);
                break;
            }
        }

        WriteToDB(dataObjectCadObjectKindDest, write);
    }
}
