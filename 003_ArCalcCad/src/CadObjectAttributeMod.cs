/*
 * Holds one attribute of a CAD object: the attribute's id entry plus its value, which is read from
 * a selected value entry when one is set and otherwise from a free-text string. DisplayValue shows
 * a translated placeholder when the base class flags differing values. CopyFrom takes over all
 * three fields only after the base copy succeeds.
 */
using System;
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;
using DbInterfaceDotNet;
using Convert = System.Convert;

namespace ArCalcCad;

public class CadObjectAttributeMod : CadObjectValAttrModBase {
    private string m_value;

    public int AttributeId => AttributeIdMod?.Id ?? 0;
    public CadAttributeIdMod AttributeIdMod { get; set; }
    public CadAttributeValMod AttributeValMod { get; set; }
    public int AttributeValId => AttributeValMod?.Id ?? 0;
    public string Attribute => AttributeIdMod?.Name ?? string.Empty;

    public string Value {
        // The setter writes only the free-text field, so while AttributeValMod is set, reading
        // Value returns that entry's name and not the string last assigned.
        get => AttributeValMod?.Name ?? m_value;
        set => m_value = value;
    }

    public string DisplayValue =>
        VariousValues
            ? TrtMsg.Get(TrtMsg.Group.Standard, 10068, "< various >")
            : Value;

    /// <summary>
    /// Built from the free-text field rather than Value, so a selected value entry does not appear
    /// in this string.
    /// </summary>
    public string PrintCompare => Attribute + "|" + m_value;


    public CadObjectAttributeMod(int id) : base(id) {
        AttributeValMod = null;
        AttributeIdMod = null;
        m_value = string.Empty;
    }


    public CadObjectAttributeMod(CadObjectAttributeMod cadObjectAttribute) : base(0) {
        CopyFrom(cadObjectAttribute);
    }


    public override string ValAttrName() {
        return Attribute;
    }

    public override bool CopyFrom(CadModBase o) {
        if (base.CopyFrom(o) && o is CadObjectAttributeMod obj) {
            AttributeIdMod = obj.AttributeIdMod;
            AttributeValMod = obj.AttributeValMod;
            m_value = obj.m_value;

            return true;
        }

        return false;
    }
}
