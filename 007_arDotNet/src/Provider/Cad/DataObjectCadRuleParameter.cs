/*
 * Holds one rule parameter record as six typed fields and compares two such records field by
 * field. The constructor binds each field to this object and to the matching member of the
 * collection's DataProviderCadRuleParameter. IsEqualTo first applies the base check, which passes
 * for the same instance or for any object whose provider reports the same table name. It then
 * requires the same class and equal values in all six fields.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Daten eines Regelparameters
  /// </summary>
  public class DataObjectCadRuleParameter : DataObjectTableCad {
    public readonly DataFieldInteger RuleId;
    public readonly DataFieldInteger ParamNo;
    public readonly DataFieldString ParamName;
    public readonly DataFieldString ParamValue;
    public readonly DataFieldInteger LanguageId;
    public readonly DataFieldInteger LanguageState;
    /// <summary>
    /// Konstruktor für einen Regelparameter.
    /// </summary>
    /// <param name="dataCollectionCadRuleParameter"></param>
    public DataObjectCadRuleParameter (
        DataCollectionCadRuleParameter dataCollectionCadRuleParameter)
      : base (dataCollectionCadRuleParameter) {
      // Assoziationen
      RuleId = new DataFieldInteger (this,
          dataCollectionCadRuleParameter.DataProviderCadRuleParameter.RuleId);
      ParamNo = new DataFieldInteger (this,
          dataCollectionCadRuleParameter.DataProviderCadRuleParameter.ParamNo);
      ParamName = new DataFieldString (this,
          dataCollectionCadRuleParameter.DataProviderCadRuleParameter.ParamName);
      ParamValue = new DataFieldString (this,
          dataCollectionCadRuleParameter.DataProviderCadRuleParameter.ParamValue);
      LanguageId = new DataFieldInteger (this,
          dataCollectionCadRuleParameter.DataProviderCadRuleParameter.LanguageId);
      LanguageState = new DataFieldInteger (this,
          dataCollectionCadRuleParameter.DataProviderCadRuleParameter.LanguageState);
    }
    /// <summary>
    /// Prüft ob Regelparameter gleich ist.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      // Trivialfälle
      if (!base.IsEqualTo (obj)) { return false; }
      // The base check reads obj's DataProviderTable unless obj is this same instance, so obj must
      // not be null. Passing that check only means the table names match, so an object of another
      // class on the same table fails this cast and yields false.
      DataObjectCadRuleParameter objTarget = obj as DataObjectCadRuleParameter;
      if (objTarget == null) { return false; }
      // Attribute
      if (RuleId.Value != objTarget.RuleId.Value) { return false; }
      // Fields are compared in declaration order and the first difference ends the check. For
      // example, two parameters differing only in ParamValue pass RuleId, ParamNo and ParamName
      // and then return false.
      if (ParamNo.Value != objTarget.ParamNo.Value) { return false; }
      if (ParamName.Value != objTarget.ParamName.Value) { return false; }
      if (ParamValue.Value != objTarget.ParamValue.Value) { return false; }
      if (LanguageId.Value != objTarget.LanguageId.Value) { return false; }
      if (LanguageState.Value != objTarget.LanguageState.Value) { return false; }
      return true;
    }
  }
}
