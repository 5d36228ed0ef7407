/*
 * Defines the CALROREX_COST_ASSIGN table, whose rows bind a cost name, formula and conditions to
 * an object kind, type, value kind and craft, keyed by assignment id and language. GetAssignIdList
 * reads the assignment ids that fall inside the id range of a language mode.
 */
namespace arDotNet.Provider.Cad {
  using DbInterfaceDotNet;
  using DbInterfaceDotNet.Layer;
  using DbInterfaceDotNet.Provider;
  using System.Collections.Generic;

  public class DataProviderCostAssign : DataProviderTableCad {

    public readonly DefinitionFieldIntegerId AssignId;
    public readonly DefinitionFieldString CostName;
    public readonly DefinitionFieldInteger ObjectKindId;
    public readonly DefinitionFieldInteger TypeId;
    public readonly DefinitionFieldInteger ValueKindId;
    public readonly DefinitionFieldInteger CraftId;
    public readonly DefinitionFieldString Formula;
    public readonly DefinitionFieldString Conditions;
    public readonly DefinitionFieldInteger LanguageId;
    public readonly DefinitionFieldInteger LanguageState;

    public DataProviderCostAssign(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_COST_ASSIGN", "CostAssign") {
      AssignId = new DefinitionFieldIntegerId(this, "ASSIGN_ID");
      CostName = new DefinitionFieldString(this, "COST_NAME", 255);
      ObjectKindId = new DefinitionFieldInteger(this, "OBJECT_KIND_ID");
      TypeId = new DefinitionFieldInteger(this, "TYPE_ID");
      ValueKindId = new DefinitionFieldInteger(this, "VALUE_KIND_ID");
      CraftId = new DefinitionFieldInteger(this, "CRAFT_ID");
      Formula = new DefinitionFieldString(this, "FORMULA", 255);
      Conditions = new DefinitionFieldString(this, "CONDITIONS", 4095);
      LanguageId = new DefinitionFieldInteger(this, "LANGUAGE_ID");
      LanguageState = new DefinitionFieldInteger(this, "LANGUAGE_STATE");

      // AssignId together with LanguageId forms the key, so one assignment id can exist for
      // several languages.
      KeyFields(AssignId);
      KeyFields(LanguageId);
    }

    public void GetAssignIdList(LanguageMode languageMode, ref List<int> assignIdList) {
      string commandText;
      DatabaseQuery databaseQuery;

      // Both bounds are inclusive and results come distinct and ascending: with StartId 1000 and
      // LastId 1999, each stored id from 1000 to 1999 is returned once, even when several language
      // rows share it.
      commandText = $"SELECT DISTINCT {AssignId.FieldName} FROM {TableName} WHERE {languageMode.StartId} <= {AssignId.FieldName} AND {AssignId.FieldName} <= {languageMode.LastId} ORDER BY {AssignId.FieldName}";

      databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(commandText);
      while (databaseQuery.Read()) {
        bool isNull;
        int assignId;

        assignId = databaseQuery.FieldAsInteger(AssignId.FieldName, out isNull);
        if (!isNull) {
          // Ids are appended to the caller's list, which is not cleared first, and null ids are
          // skipped.
          assignIdList.Add(assignId);
        }

      }

    }

  }

}
