namespace Velnevel.Define.Cad
{
  /// <summary>
  /// Attribute kinds of CAD objects as the CAD program numbers them (the same numbers as the
  /// cAcAttrKindId constants of arDotNet.Calc.AcCalcConst).
  /// </summary>
  public enum CadAttributeId
  {
    /// <summary>
    /// Whether an object is free, that is assigned to no other object.
    /// </summary>
    ItemAssignment = arDotNet.Calc.AcCalcConst.cAcAttrKindIdIsFreeObject,
  }

  /// <summary>
  /// Attribute value ids of CAD objects (the cAcAttrValueId constants of AcCalcConst).
  /// </summary>
  public enum CadAttributeValueId
  {
    None = arDotNet.Calc.AcCalcConst.cAcAttrValueIdNone,
  }
}
