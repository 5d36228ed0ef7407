/*
 * Gives option values and dictionaries of them value-based equality, so that sets of option
 * values, such as presets compared with current options, can be compared by content. OptionValue
 * compares its id, value and active flag. OptionValueDictionary compares its entries pairwise
 * through that operator. Both override GetHashCode to match their equality, using FNV-style
 * constants.
 */
using CutilDotNet.Xml;
using System.Collections.Generic;
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public class OptionValue
    {
        [XmlExportImport]
        public int OptionId { get; internal set; }
        [XmlExportImport]
        public double Value { get; internal set; }
        [XmlExportImport]
        public bool Active { get; internal set; } = true;

        public OptionValue()
        {

        }
        public OptionValue(OptionValue v)
        {
            OptionId = v.OptionId;
            Value = v.Value;
            Active = v.Active;
        }
        public OptionValue(CadOptionMod opt)
        {
            OptionId = opt.Id;
            Value = opt.Value;
            Active = opt.Active;
        }

        public OptionValue(DataObjectCadOptionPresetValue doPresetValue)
        {
            OptionId = doPresetValue.OptionId.Value;
            Value = doPresetValue.Value.Value;
            Active = doPresetValue.Active.Value;
        }

        public static bool operator ==(OptionValue a, OptionValue b)
        {
            if (ReferenceEquals(a, b))
                return true;
            // Value is compared with exact double equality. A NaN value is therefore only equal to
            // the same instance, which the reference check above catches.
            return !ReferenceEquals(a, null)
                   && !ReferenceEquals(b, null)
                   && a.OptionId == b.OptionId
                   && a.Value == b.Value
                   && a.Active == b.Active;
        }

        public static bool operator !=(OptionValue a, OptionValue b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            // Equals delegates to the == operator, so both give the same result.
            return obj is OptionValue o && o == this;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = (int)2166136261;
                // Each field is mixed in, in a fixed order, and equal objects share all three
                // fields, so they hash alike.
                hash = (hash * 16777619) ^ OptionId.GetHashCode();
                hash = (hash * 16777619) ^ Value.GetHashCode();
                hash = (hash * 16777619) ^ Active.GetHashCode();
                return hash;
            }
        }
    }

    public class OptionValueDictionary : Dictionary<int, OptionValue>
    {
        public static bool operator ==(OptionValueDictionary a, OptionValueDictionary b)
        {
            if (ReferenceEquals(a, b))
                return true;

            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;

            if (a.Count != b.Count)
                return false;

            foreach (var o in b.Values)
            {
                // Entries of b are looked up in a by the value's OptionId, not by b's key. For
                // example, a {1: opt(1)} and b {1: opt(1)} are equal, but a differing Value or
                // Active makes them unequal.
                if (!a.ContainsKey(o.OptionId) || a[o.OptionId] != o)
                    return false;

            }
            return true;
        }

        public static bool operator !=(OptionValueDictionary a, OptionValueDictionary b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is OptionValueDictionary o && o == this;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = (int)2166136261;
                // Adds up each key combined with its value's hash, so equal dictionaries filled
                // in another order hash alike.
                foreach (var item in this)
                {
                    hash += (item.Key.GetHashCode() * 16777619) ^ item.Value.GetHashCode();
                }
                return hash;
            }
        }
    }
}
