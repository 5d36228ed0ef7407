/*
 * Holds two record types. DataObjectCost stores a named cost of a variant with its quantity code,
 * formula, flags and four double fields. DataObjectCostAssign stores a named cost assignment with
 * object kind, type, value kind, craft, formula, conditions and language fields. Each constructor
 * wraps every member of its collection's provider in a field owned by the new object. Both
 * IsEqualTo overrides follow one pattern: the base check on instance or table name, a cast to the
 * own class, then a field-by-field comparison that stops at the first difference.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Vorhalten der Daten einer Kenngröße.
  /// </summary>
  public class DataObjectCost : DataObjectTableCad {
    /// <summary>
    /// CostId is the only DataFieldIntegerId here; VariantId and Flags are plain DataFieldInteger
    /// fields.
    /// </summary>
    public readonly DataFieldIntegerId CostId;
    public readonly DataFieldInteger VariantId;
    public readonly DataFieldString CostName;
    public readonly DataFieldString QuantCode;
    public readonly DataFieldString Formula;
    public readonly DataFieldInteger Flags;
    public readonly DataFieldDouble Multiplier;
    public readonly DataFieldDouble Quantity;
    public readonly DataFieldDouble Price;
    public readonly DataFieldDouble Value;
    /// <summary>
    /// The collection must expose DataProviderCost, since each of the ten fields reads its member
    /// from it.
    /// </summary>
    public DataObjectCost (DataCollectionCost dataCollectionCost)
      : base (dataCollectionCost) {
      // Attribute
      CostId = new DataFieldIntegerId (this,
          dataCollectionCost.DataProviderCost.CostId);
      VariantId = new DataFieldInteger (this,
          dataCollectionCost.DataProviderCost.VariantId);
      CostName = new DataFieldString (this,
          dataCollectionCost.DataProviderCost.CostName);
      QuantCode = new DataFieldString (this,
          dataCollectionCost.DataProviderCost.QuantCode);
      Formula = new DataFieldString (this,
          dataCollectionCost.DataProviderCost.Formula);
      Flags = new DataFieldInteger (this,
          dataCollectionCost.DataProviderCost.Flags);
      Multiplier = new DataFieldDouble (this,
          dataCollectionCost.DataProviderCost.Multiplier);
      Quantity = new DataFieldDouble (this,
          dataCollectionCost.DataProviderCost.Quantity);
      Price = new DataFieldDouble (this,
          dataCollectionCost.DataProviderCost.Price);
      Value = new DataFieldDouble (this,
          dataCollectionCost.DataProviderCost.Value);
    }
    /// <summary>
    /// Prüft auf Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      // Runs first so that records of different tables are rejected before the cast.
      if (!base.IsEqualTo (obj)) { return false; }
      // Passing the base check only means the table names match; an object of another class on
      // that table fails this cast.
      DataObjectCost objTarget = obj as DataObjectCost;
      if (objTarget == null) { return false; }
      if (CostId.Value != objTarget.CostId.Value) { return false; }
      if (VariantId.Value != objTarget.VariantId.Value) { return false; }
      if (CostName.Value != objTarget.CostName.Value) { return false; }
      if (QuantCode.Value != objTarget.QuantCode.Value) { return false; }
      if (Formula.Value != objTarget.Formula.Value) { return false; }
      if (Flags.Value != objTarget.Flags.Value) { return false; }
      // The double fields use the same != test as the other fields, with no tolerance applied
      // here.
      if (Multiplier.Value != objTarget.Multiplier.Value) { return false; }
      if (Quantity.Value != objTarget.Quantity.Value) { return false; }
      if (Price.Value != objTarget.Price.Value) { return false; }
      if (Value.Value != objTarget.Value.Value) { return false; }
      // Reached only when all ten values match.
      return true;
    }
  }
  /// <summary>
  /// Vorhalten der Daten einer Kenngröße.
  /// </summary>
  public class DataObjectCostAssign : DataObjectTableCad {
    /// <summary>
    /// AssignId is the DataFieldIntegerId of this record; the other integer fields, from
    /// ObjectKindId to LanguageState, use DataFieldInteger.
    /// </summary>
    public readonly DataFieldIntegerId AssignId;
    public readonly DataFieldString CostName;
    public readonly DataFieldInteger ObjectKindId;
    public readonly DataFieldInteger TypeId;
    public readonly DataFieldInteger ValueKindId;
    public readonly DataFieldInteger CraftId;
    public readonly DataFieldString Formula;
    public readonly DataFieldString Conditions;
    public readonly DataFieldInteger LanguageId;
    public readonly DataFieldInteger LanguageState;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="dataCollectionCostAssign"></param>
    public DataObjectCostAssign (DataCollectionCostAssign dataCollectionCostAssign)
      : base (dataCollectionCostAssign) {
      // Each field is bound to this object and to the matching member of the collection's
      // DataProviderCostAssign.
      AssignId = new DataFieldIntegerId (this,
          dataCollectionCostAssign.DataProviderCostAssign.AssignId);
      CostName = new DataFieldString (this,
          dataCollectionCostAssign.DataProviderCostAssign.CostName);
      ObjectKindId = new DataFieldInteger (this,
          dataCollectionCostAssign.DataProviderCostAssign.ObjectKindId);
      TypeId = new DataFieldInteger (this,
          dataCollectionCostAssign.DataProviderCostAssign.TypeId);
      ValueKindId = new DataFieldInteger (this,
          dataCollectionCostAssign.DataProviderCostAssign.ValueKindId);
      CraftId = new DataFieldInteger (this,
          dataCollectionCostAssign.DataProviderCostAssign.CraftId);
      Formula = new DataFieldString (this,
          dataCollectionCostAssign.DataProviderCostAssign.Formula);
      Conditions = new DataFieldString (this,
          dataCollectionCostAssign.DataProviderCostAssign.Conditions);
      LanguageId = new DataFieldInteger (this,
          dataCollectionCostAssign.DataProviderCostAssign.LanguageId);
      LanguageState = new DataFieldInteger (this,
          dataCollectionCostAssign.DataProviderCostAssign.LanguageState);
    }
    /// <summary>
    /// Prüft auf Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      if (!base.IsEqualTo (obj)) { return false; }
      // As in DataObjectCost, a null cast result for an object from the same table ends the check
      // with false.
      DataObjectCostAssign objTarget = obj as DataObjectCostAssign;
      if (objTarget == null) { return false; }
      if (AssignId.Value != objTarget.AssignId.Value) { return false; }
      if (CostName.Value != objTarget.CostName.Value) { return false; }
      if (ObjectKindId.Value != objTarget.ObjectKindId.Value) { return false; }
      if (TypeId.Value != objTarget.TypeId.Value) { return false; }
      if (ValueKindId.Value != objTarget.ValueKindId.Value) { return false; }
      if (CraftId.Value != objTarget.CraftId.Value) { return false; }
      if (Formula.Value != objTarget.Formula.Value) { return false; }
      // Conditions is compared like every other field, so two assignments with the same Formula
      // but different Conditions are unequal.
      if (Conditions.Value != objTarget.Conditions.Value) { return false; }
      if (LanguageId.Value != objTarget.LanguageId.Value) { return false; }
      if (LanguageState.Value != objTarget.LanguageState.Value) { return false; }
      // True only when all ten fields matched.
      return true;
    }
  }
}
