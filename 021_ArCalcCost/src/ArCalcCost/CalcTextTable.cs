/*
 * Gives table K01 and its column names as constants. CalcTextRtfTable.RECID_K01 and
 * PriceIndexTable.RECID_K01 are named after this table, and NPKKAP also appears in
 * LicenseCheckTable, KagLinkTable and ManualTextTable.
 */
namespace ArCalcCost
 {
  public static class CalcTextTable
   {
    public const string TABLE_NAME  = "K01"        ; 
    public const string RECID       = "RECID"      ; /* bigint */ 
    public const string NPKKAP      = "NPKKAP"     ; /* char   */ 
    public const string VERSION     = "VERSION"    ; /* char   */ 
    public const string SPRACHE     = "SPRACHE"    ; /* char   */ 
    /// <summary>
    /// AUSGABE and FLAGS are the int columns here; all the other content columns are char.
    /// </summary>
    public const string AUSGABE     = "AUSGABE"    ; /* int    */ 
    public const string TEXT        = "TEXT"       ; /* char   */ 
    public const string FLAGS       = "FLAGS"      ; /* int    */ 
    public const string ERFASST     = "ERFASST"    ; /* char   */ 
    public const string ERF_TIME    = "ERF_TIME"   ; /* datetime */ 
    public const string MUTATOR     = "MUTATOR"    ; /* char   */ 
    public const string MUT_TIME    = "MUT_TIME"   ; /* datetime */ 
    public const string TIMESTAMP   = "TIMESTAMP"  ; /* datetime */ 
    public const string REV_COUNT   = "REV_COUNT"  ; /* int    */ 

    /// <summary>
    /// TEXT_LEN is 65. TEXT is the only content column with a width constant, besides the ERFASST
    /// and MUTATOR widths of 10 that recur in most of these classes.
    /// </summary>
    public const int TEXT_LEN      =  65 ; 
    public const int ERFASST_LEN   =  10 ; 
    public const int MUTATOR_LEN   =  10 ; 
   } // CalcTextTable
 } // ArCalcCost 
