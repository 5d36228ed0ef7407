/*
 * Gives table M01 and its column names as constants. MLVNUM links it by name to
 * ManualPositionTable and ManualVariableTable, and NPKKAP links it to CalcTextTable.
 */
namespace ArCalcCost
 {
  public static class ManualTextTable
   {
    public const string TABLE_NAME  = "M01"          ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string MLVNUM      = "MLVNUM"     ; /* char   */ 
    public const string NPKKAP      = "NPKKAP"     ; /* char   */ 
    /// <summary>
    /// INDEX is a reserved word in common SQL dialects, so any statement that uses it as a column
    /// name needs identifier quoting.
    /// </summary>
    public const string INDEX       = "INDEX"      ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    /// <summary>
    /// RTF is marked char here, while CalcTextRtfTable.RTF is marked text.
    /// </summary>
    public const string RTF         = "RTF"        ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int MLVNUM_LEN    =   8 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // ManualTextTable
 } // ArCalcCost 
