/*
 * Gives table K15 and its column names as constants. A row ties a PREISART and an INDEX to a
 * RECID_K01, with a TEXT and the shared audit columns.
 */
namespace ArCalcCost
 {
  public static class PriceIndexTable
   {
    public const string TABLE_NAME  = "K15"        ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    /// <summary>
    /// PREISART also appears in PriceInfoTable and PriceTable.
    /// </summary>
    public const string PREISART    = "PREISART"   ; /* char   */ 
    public const string RECID_K01   = "RECID_K01"  ; /* int    */ 
    /// <summary>
    /// Needs the same identifier quoting as ManualTextTable.INDEX.
    /// </summary>
    public const string INDEX       = "INDEX"      ; /* char   */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // PriceIndexTable 
 } // ArCalcCost   
