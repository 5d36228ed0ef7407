/*
 * Holds one formula row of a CAD object with its value kind and craft name. The data-object
 * constructor reads each database field's Value once; afterwards only Formula can change, and only
 * from inside the assembly. DisplayValue formats the number with the formula-specific decimal
 * places, and PrintCompare is the row's Key.
 */
using arDotNet.Provider.Cad;

namespace ArCalcCad;

public class CadObjectFormulaMod : CadModBase {
    public int Id { get; private set; }
    public int Part { get; private set; }
    public int ObjectId { get; private set; }
    public int ValueId { get; private set; }
    public string DocuText { get; private set; }
    public string Formula { get; internal set; }
    public int CraftId { get; private set; }
    public string Craft { get; private set; }
    public double Value { get; private set; }
    public CadValueKindMod ValueKind { get; private set; }
    public CadValueKindTypeMod ValueKindType => ValueKind?.ValueKindType;

    public string DisplayValue =>
        ValueFormatter.Format(Value, ValueKindType, ValueFormatter.DecimalPlacesFormula);

    public string PrintCompare => Key;
    public string Key { get; private set; }

    public override string ToString() {
        return Id.ToString();
    }

    /// <summary>
    /// Each field is taken from the row's Value at construction time. A null craft yields an empty
    /// Craft name while CraftId still comes from the row.
    /// </summary>
    public CadObjectFormulaMod(DataObjectCadObjectFormulaBase formula,
        CadValueKindMod valueKind, CadCraftMod craft) {
        ObjectId = formula.ObjectId.Value;
        ValueId = formula.ObjectValueId.Value;
        DocuText = formula.DocuText.Value;
        Formula = formula.Formula.Value;
        CraftId = formula.CraftId.Value;
        Id = formula.Id.Value;
        Part = formula.Part.Value;
        Value = formula.Value.Value;
        // The key is computed by the data object and stored, so later edits to Formula do not
        // change it.
        Key = formula.Key();
        ValueKind = valueKind;
        Craft = craft?.Name ?? string.Empty;
    }

    /// <summary>
    /// If CopyFrom returns false, for example when the base copy fails, the new instance keeps
    /// default values.
    /// </summary>
    public CadObjectFormulaMod(CadObjectFormulaMod formula) {
        CopyFrom(formula);
    }

    public override bool CopyFrom(CadModBase o) {
        if (base.CopyFrom(o) && o is CadObjectFormulaMod obj) {
            ObjectId = obj.ObjectId;
            ValueId = obj.ValueId;
            Id = obj.Id;
            Part = obj.Part;
            DocuText = obj.DocuText;
            Formula = obj.Formula;
            CraftId = obj.CraftId;
            Craft = obj.Craft;
            Value = obj.Value;
            ValueKind = obj.ValueKind;
            Key = obj.Key;
            return true;
        }

        return false;
    }
}
