/*
 * Gives table K50 and its column names as constants. Rows pair a RECID_K02 with a VARIABLE and a
 * TEXT, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class PositionVariableTable
   {
    public const string TABLE_NAME  = "K50"         ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    /// <summary>
    /// The same column name appears in VariableTable and PriceTable. The suffix matches
    /// PositionTable.TABLE_NAME ("K02").
    /// </summary>
    public const string RECID_K02   = "RECID_K02"  ; /* int    */ 
    public const string VARIABLE    = "VARIABLE"   ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // PositionVariableTable
 } // ArCalcCost 
