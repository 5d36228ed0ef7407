/*
 * Holds one numeric value of a CAD object, identified by its value kind and craft. DisplayValue
 * formats the number by the value kind's type, shows a translated placeholder when the base class
 * flags differing values, and prefixes a sum sign when IsSum is set. Key and PrintCompare build
 * the strings used to identify and order values.
 */
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;
using DbInterfaceDotNet;

namespace ArCalcCad;

public class CadObjectValueMod : CadObjectValAttrModBase {
    // value kinds of the window report
    public const int cWindowFrameWidth = arDotNet.Calc.AcCalcConst.cAcValKindIdFrameWidth;
    /// <summary>
    /// Alias of the value kind id for height, kept next to the frame width constant.
    /// </summary>
    public const int cFensterhoehe_m = arDotNet.Calc.AcCalcConst.cAcValKindIdHeight;
    public int ValueKindId => ValueKind?.Id ?? 0;
    public string ValueKindName => ValueKind?.Name ?? string.Empty;
    public CadValueKindMod ValueKind { get; set; }
    public CadValueKindTypeMod ValueKindType => ValueKind?.ValueKindType;
    public int CraftId { get; set; }
    public string Craft { get; set; }
    public double Value { get; set; }

    public string DisplayValue {
        get {
            if (VariousValues)
                return TrtMsg.Get(TrtMsg.Group.Standard, 10068, "< various >");

            string result = ValueFormatter.Format(Value, ValueKindType);

            if (IsSum)
                result = "∑ " + result;

            return result;
        }
    }

    public bool IsSum { get; set; }

    public string Key => CalcKey(ValueKindId, CraftId);

    /// <summary>
    /// The craft id is zero-padded to 10 digits, so craft 42 gives "Name|0000000042" and
    /// non-negative ids sort as text in numeric order.
    /// </summary>
    public string PrintCompare => $"{ValueKindName}|{CraftId:D10}";

    public override string ValAttrName() {
        return ValueKindName;
    }

    public static string CalcKey(int valueKindId, int craftId) {
        // Value kind 12 with craft 3 gives "12/3"; a missing value kind gives id 0, as in "0/3".
        return $"{valueKindId}/{craftId}";
    }

    public override string ToString() {
        return ValueKindName;
    }

    public CadObjectValueMod(int id) : base(id) {
        ValueKind = null;
        CraftId = 0;
        Craft = "";
        Value = 0;
        IsSum = false;
    }


    /// <summary>
    /// Starts from id 0 and takes every field, including those of the base, from the source through
    /// CopyFrom.
    /// </summary>
    public CadObjectValueMod(CadObjectValueMod cadObjectValue) : base(0) {
        CopyFrom(cadObjectValue);
    }


    public override bool CopyFrom(CadModBase o) {
        if (base.CopyFrom(o) && o is CadObjectValueMod obj) {
            ValueKind = obj.ValueKind;
            CraftId = obj.CraftId;
            Craft = obj.Craft;
            Value = obj.Value;
            IsSum = obj.IsSum;

            return true;
        }

        return false;
    }
}
