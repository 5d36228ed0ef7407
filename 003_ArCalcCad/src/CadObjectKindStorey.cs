/*
 * Collects the values and attributes of every object of one object kind on one storey into a
 * single merged, sorted list. The storey is fetched again through CadVariantBroker by the stored
 * tray's id on every call, so the kept ValvaTray reference only supplies that id.
 */
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
  public class CadObjectKindStorey : CadDataModBase
  {
    public CadObjectKindMod CadObjectKind { get; set; }
    public ValvaTrayMod ValvaTray { get; set; }

    /// <summary>
    /// The base id is the tray's id, or 0 without a tray, so instances for different object kinds
    /// on the same tray share one id.
    /// </summary>
    public CadObjectKindStorey(CadObjectKindMod cadObjectKind, ValvaTrayMod valvaTray) : base(valvaTray == null ? 0 : valvaTray.Id)
    {
      CadObjectKind = cadObjectKind;
      ValvaTray = valvaTray;
    }

    public override CadValueAndAttributeList GetSortedValuesAndAttributes()
    {
      var ret = new CadValueAndAttributeList();
      if (CadObjectKind != null && ValvaTray != null) {
        // If the broker no longer knows this id, the result stays an empty list.
        var valvaTray = CadVariantBroker.GetStoreyById(ValvaTray.Id);
        if (valvaTray != null) {
          foreach (var cadObject in valvaTray.Objects.Values) {
            if (cadObject.ObjectKindId == CadObjectKind.Id) {
              ret.Merge(cadObject.GetSortedValuesAndAttributes());
            }
          }
        }
      }

      return ret;
    }

    public override bool CopyFrom(CadModBase o)
    {
      if (base.CopyFrom(o)) {
        CadObjectKindStorey other = o as CadObjectKindStorey;
        if (other != null) {
          // Both references are shared with the source, not cloned.
          CadObjectKind = other.CadObjectKind;
          ValvaTray = other.ValvaTray;
          return true;
        }
      }
      return false;
    }
  }
}
