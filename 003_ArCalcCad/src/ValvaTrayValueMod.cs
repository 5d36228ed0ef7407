namespace ArCalcCad
{
    /// <summary>
    /// A single storey value of one value kind; CopyFrom copies its plain fields after the base
    /// copy.
    /// </summary>
    public class ValvaTrayValueMod : CadModBase
    {
        public int ValueKindId { get; set; }

        public string ValueKind { get; set; }

        public string ValueKindDesc { get; set; }

        public double Value { get; set; }

        /// <summary>
        /// Copies all properties but not the reference to a cloned version of o
        /// </summary>
        /// <param name="o"></param>
        /// <returns>true if successfully done</returns>
        public override bool CopyFrom(CadModBase o)
        {
            // Returns false when the base copy fails or o is not a storey value, leaving the
            // fields unchanged in the second case.
            if (base.CopyFrom(o))
            {
                if (o is ValvaTrayValueMod valvaTrayValueMod)
                {
                    ValueKindId = valvaTrayValueMod.ValueKindId;
                    ValueKind = valvaTrayValueMod.ValueKind;
                    ValueKindDesc = valvaTrayValueMod.ValueKindDesc;
                    Value = valvaTrayValueMod.Value;
                    return true;
                }
            }
            return false;
        }
    }
}
