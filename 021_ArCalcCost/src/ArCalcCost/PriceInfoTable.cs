/*
 * Gives table K20 and its column names as constants. Rows are keyed by PREISART, SPRACHE and INDEX
 * and carry TEXT and INFO, plus the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class PriceInfoTable
   {
    public const string TABLE_NAME  = "K20"        ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string PREISART    = "PREISART"   ; /* char   */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    /// <summary>
    /// Needs the same identifier quoting as ManualTextTable.INDEX.
    /// </summary>
    public const string INDEX       = "INDEX"      ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string INFO        = "INFO"       ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // PriceInfoTable 
 } // ArCalcCost   
