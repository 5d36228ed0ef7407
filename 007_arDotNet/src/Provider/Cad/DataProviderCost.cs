/*
 * Defines the CALROREX_COST table, with one row per cost line of a variant holding name, quantity
 * code, formula, flags and four double columns, and deletes all cost lines of one variant at once.
 */
namespace arDotNet.Provider.Cad {
  using DbInterfaceDotNet;
  using DbInterfaceDotNet.Layer;
  using DbInterfaceDotNet.Provider;
  using System;

  public class DataProviderCost : DataProviderTableCad {

    /// <summary>
    /// Sole key field of the table; VariantId and every other column are plain data.
    /// </summary>
    public readonly DefinitionFieldIntegerId CostId;
    public readonly DefinitionFieldInteger VariantId;
    public readonly DefinitionFieldString CostName;
    public readonly DefinitionFieldString QuantCode;
    public readonly DefinitionFieldString Formula;
    public readonly DefinitionFieldInteger Flags;
    public readonly DefinitionFieldDouble Multiplier;
    public readonly DefinitionFieldDouble Quantity;
    public readonly DefinitionFieldDouble Price;
    public readonly DefinitionFieldDouble Value;

    public DataProviderCost(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_COST", "Cost") {
      CostId = new DefinitionFieldIntegerId(this, "COST_ID");
      VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
      CostName = new DefinitionFieldString(this, "COST_NAME", 255);
      QuantCode = new DefinitionFieldString(this, "QUANT_CODE", 255);
      Formula = new DefinitionFieldString(this, "FORMULA", 255);
      Flags = new DefinitionFieldInteger(this, "FLAGS");
      Multiplier = new DefinitionFieldDouble(this, "MULTIPLIER", 4);
      Quantity = new DefinitionFieldDouble(this, "QUANTITY", 4);
      Price = new DefinitionFieldDouble(this, "PRICE", 4);
      Value = new DefinitionFieldDouble(this, "VALUE", 4);

      KeyFields(CostId);
    }

    /// <summary>
    /// Builds one equality condition on the fully qualified VariantId column and hands it to the
    /// base Delete inside the caller's transaction; a variant with no cost rows deletes nothing.
    /// </summary>
    public void DeleteByVariantId(Transaction transaction, int variantId) {
      Delete(transaction, DatabaseHelper.Condition(VariantId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, variantId));
    }
  }

}
