/*
 * Serves as the base for the CAD table providers and hands out integer keys from blocks reserved
 * through the get_new_limit database function. A block is fetched per table and per id range, then
 * ids are counted up locally until its limit, so most keys need no query. The cache lives in each
 * provider instance, and ResetIdCache makes the next key fetch a fresh block.
 */
namespace arDotNet.Provider.Cad {
  using DbInterfaceDotNet;
  using DbInterfaceDotNet.Provider;
  using System;

  public class DataProviderTableCad : DataProviderTable {

    private int step = 10;
    private int LastId { get; set; }
    /// <summary>
    /// int.MinValue marks that no block has been fetched yet.
    /// </summary>
    private int Limit { get; set; } = int.MinValue;
    /// <summary>
    /// Id range of the block fetched last.
    /// </summary>
    private int LimitRangeId { get; set; }

    public int Step {
      get { return step; }
      // Values of zero or below become 1, so setting 0 gives a Step of 1.
      set { step = value > 0 ? value : 1; }
    }

    public DatabaseManagerCad DatabaseManagerCad {
      get {
        // The cast throws InvalidCastException when the manager passed in is not a
        // DatabaseManagerCad.
        return (DatabaseManagerCad) DatabaseManager;
      }
    }

    public DataProviderTableCad(DatabaseManager databaseManager, string tableName, string displayName) : base(databaseManager, tableName, displayName) {
    }

    public void ResetIdCache() {
      LastId = 0;
      Limit = int.MinValue;
    }

    public override void NewKey(DataFieldBase dataFieldBase) {
      // Only integer fields can receive a generated key; any other field type throws.
      if (dataFieldBase is DataFieldInteger dataFieldInteger) {
        dataFieldInteger.Value = GetNewKeyForTable();
      } else {
        throw new ApplicationException("invalid fieldtype");
      }
    }

    internal int GetNewKeyForTable() {
      return GetNewKeyForTable(DatabaseManagerCad.LanguageInfo.LanguageMode.RangeId);
    }

    internal int GetNewKeyForTable(int rangeId) {
      // A new block is fetched when none exists yet, the current one is used up or it lies in
      // another id range.
      if ((Limit == int.MinValue) || (LastId >= Limit) || (rangeId != LimitRangeId)) {
        Limit = GetNewLimitForTable(rangeId);
        LimitRangeId = rangeId;
        // Treats the returned value as the block's upper end: with Step 10 and limit 110, LastId
        // becomes 100, the calls return 101 through 110, and the call after 110 fetches a new
        // block.
        LastId = Limit - Step;
      }
      ++LastId;
      return LastId;
    }

    internal int GetNewLimitForTable(int rangeId) {
      string commandText;
      commandText = $"SELECT get_new_limit('{TableName}' , {rangeId} , {Step} ) AS ID";
      DbInterfaceDotNet.Layer.DatabaseQuery databaseQuery;
      databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(commandText);
      
      if (databaseQuery.Read()) {
        bool isNull;
        int id;
        id = databaseQuery.FieldAsInteger("ID", out isNull);
        // A null result or no row both throw, so no key is handed out without a fetched limit.
        if (isNull) {
          throw new ApplicationException("ID is null");
        } else {
          return id;
        }
      } else {
        throw new ApplicationException("NewLimit failed " + TableName);
      }
    }
  }

}
